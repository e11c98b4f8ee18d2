/*
 * Runs a serial port with a background reader thread. Open starts the thread, which reads in
 * chunks and passes each chunk up through Receive, while Send writes bytes directly and returns
 * null.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Valneno.Communication.Manager;

namespace Valneno.Communication.Buses
{
    /// <summary>
    /// A bus on System.IO.Ports.SerialPort (8 data bits, no parity, one stop bit); a thread reads
    /// the port and hands what comes up the pipe.
    /// </summary>
    public class SPCommBus : CommBus
    {
        private SerialPort _port;
        private Thread _reader;
        private volatile bool _open = false;

        public override void Init(Property config)
        {
            _port = new SerialPort(config.GetProperty(PropertyName_Port), int.Parse(config.GetProperty(PropertyName_Baud)));
            // The 200 ms timeout wakes the reader regularly so it notices _open turning false;
            // Close therefore waits at most about that long.
            _port.ReadTimeout = 200;
        }

        public override void Open()
        {
            _port.Open();
            // This is set before the thread starts, or its loop would end at once. It is volatile
            // so the reader sees Close clear it.
            _open = true;
            _reader = new Thread(FuncRead);
            _reader.IsBackground = true;
            _reader.Start();
        }

        public override void Close()
        {
            _open = false;
            // Join comes before closing the port, so the reader is not inside Read when the port
            // goes away.
            _reader.Join();
            _port.Close();
        }

        public override object Send(object data)
        {
            byte[] bytes = (byte[])data;
            _port.Write(bytes, 0, bytes.Length);
            return null;
        }

        private void FuncRead()
        {
            byte[] buffer = new byte[512];
            while (_open)
            {
                int count;
                try
                {
                    count = _port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    // The port is gone (unplugged); the next send reports it.
                    break;
                }
                // Copy only the count bytes read, since buffer is reused by the next Read.
                byte[] bytes = new byte[count];
                Array.Copy(buffer, bytes, count);
                Receive(bytes);
            }
        }
    }
}
