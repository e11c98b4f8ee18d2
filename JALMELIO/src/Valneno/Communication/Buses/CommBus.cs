using System.IO.Ports;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Manager;

namespace Valneno.Communication.Buses
{
    /// <summary>
    /// The bottom of a pipe: moves bytes to and from a serial port.
    /// </summary>
    public abstract class CommBus : IPort
    {
        public const string PropertyName_Port = "port";
        public const string PropertyName_Baud = "baud";

        public IPort Lower { get; set; }
        public IPort Upper { get; set; }

        /// <summary>
        /// The machine's serial port names.
        /// </summary>
        public static string[] GetCommArray()
        {
            return SerialPort.GetPortNames();
        }

        public abstract void Init(Property config);
        public abstract void Open();
        public abstract void Close();
        public abstract object Send(object data);

        public void Receive(object data)
        {
            Upper.Receive(data);
        }
    }
}
