/*
 * Wraps each outgoing body in a bracketed frame with a one-byte length. On the way up, raw bytes
 * collect in _buffer until whole frames can be cut out. Bytes before an opening bracket are
 * dropped, and a partial frame stays buffered for the next Receive.
 */
using System.Collections.Generic;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Manager;

namespace Valneno.Communication.Ports.ValnenoPorts
{
    /// <summary>
    /// Frames between brackets: 0x5B, the length of the body, the body, 0x5D (see
    /// BracketDataConverter). Bytes outside a frame are skipped.
    /// </summary>
    public class BracketPort : IPort
    {
        private const byte Open = 0x5B;
        private const byte Close = 0x5D;
        private List<byte> _buffer = new List<byte>();

        public IPort Lower { get; set; }
        public IPort Upper { get; set; }

        public void Init(Property config)
        {
        }

        public object Send(object data)
        {
            byte[] body = (byte[])data;
            List<byte> frame = new List<byte>();
            frame.Add(Open);
            frame.Add((byte)body.Length);
            frame.AddRange(body);
            frame.Add(Close);
            return Lower.Send(frame.ToArray());
        }

        public void Receive(object data)
        {
            List<byte[]> bodies = new List<byte[]>();
            lock (_buffer)
            {
                _buffer.AddRange((byte[])data);
                while (true)
                {
                    int start = _buffer.IndexOf(Open);
                    if (start < 0)
                    {
                        _buffer.Clear();
                        break;
                    }
                    _buffer.RemoveRange(0, start);
                    // This waits for more bytes until the length byte and the whole frame (length
                    // + 3 bytes) are there; for example, 5B 02 AA BB 5D needs 5.
                    if (_buffer.Count < 2 || _buffer.Count < _buffer[1] + 3)
                    {
                        break;
                    }
                    int length = _buffer[1];
                    // There is no closing bracket where the length says one should be, so this
                    // 0x5B did not start a frame: drop it and search again.
                    if (_buffer[length + 2] != Close)
                    {
                        _buffer.RemoveAt(0);
                        continue;
                    }
                    bodies.Add(_buffer.GetRange(2, length).ToArray());
                    _buffer.RemoveRange(0, length + 3);
                }
            }
            // Bodies go up after the lock is released, so Upper's handling does not run while the
            // buffer is locked.
            foreach (byte[] body in bodies)
            {
                Upper.Receive(body);
            }
        }
    }
}
