/*
 * Adds and removes a one-byte address. Send prefixes it and strips it from the reply that
 * Lower.Send returns, and Receive strips it from incoming frames. A reply or frame that does not
 * start with the address becomes null, and on the way up it is dropped.
 */
using System;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Manager;

namespace Valneno.Communication.Ports.ValnenoPorts
{
    /// <summary>
    /// Puts its address (setting "address", e.g. "0x20") before what goes down, and lets up only
    /// frames that start with it, without it.
    /// </summary>
    public class ValnenoRouterPort : IPort
    {
        private byte _address = 0x20;

        public IPort Lower { get; set; }
        public IPort Upper { get; set; }

        public void Init(Property config)
        {
            if (config != null && config.GetProperty("address") != null)
            {
                // The value is parsed as hex, so "0x20" and "20" both give 0x20.
                _address = Convert.ToByte(config.GetProperty("address"), 16);
            }
        }

        public object Send(object data)
        {
            byte[] payload = (byte[])data;
            byte[] body = new byte[payload.Length + 1];
            body[0] = _address;
            Array.Copy(payload, 0, body, 1, payload.Length);
            return FuncStrip(Lower.Send(body) as byte[]);
        }

        public void Receive(object data)
        {
            byte[] payload = FuncStrip(data as byte[]);
            if (payload != null)
            {
                Upper.Receive(payload);
            }
        }

        private byte[] FuncStrip(byte[] body)
        {
            // With address 0x20, the bytes 20 05 give 05, while 21 05 and an empty array give
            // null.
            if (body == null || body.Length == 0 || body[0] != _address)
            {
                return null;
            }
            byte[] payload = new byte[body.Length - 1];
            Array.Copy(body, 1, payload, 0, payload.Length);
            return payload;
        }
    }
}
