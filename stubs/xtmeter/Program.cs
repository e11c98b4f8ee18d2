// Stands in for: the XT glucose meter on its serial line.
// It plays the meter over standard input and output, which start.sh joins to a pseudo-terminal with
// socat; it follows the frame layout written at the top of
// JALMELIO/src/Valneno/Communication/Converter/BracketDataConverter.cs (it shares no code with
// the program). Its state: a running clock that X44 sets, the options that X88, X99, XBB and
// XB1..XB4 set, the temperature and voltages that X33 sets, the serial number and unit given at
// its start, and the readings read at its start from a CSV file ("yyyy-MM-dd HH:mm[:ss],mg/dL" a line; empty lines and lines starting with '#'
// are skipped), which X55 clears.
// Usage: mono xtmeter.exe READINGS.csv [SERIAL] [UNIT: mg/dL or mmol/L]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace XTMeterStandIn
{
    class Reading
    {
        public DateTime Time;
        public int MgDl;
    }

    class Meter
    {
        const byte Address = 0x20, Read = 0x52, Write = 0x57, Done = 0x88, Refused = 0x99;
        const byte Off = 0x11, On = 0x22;

        Stream output;
        TimeSpan clockOffset = TimeSpan.Zero;
        string serial, pcbaSerial, version = "1.00";
        byte unit;
        List<Reading> readings;
        DateTime customFrom = DateTime.MinValue;
        byte hypo, operateModel, buttonModel, dateModel, hypoModel, ketoneModel;
        byte[] alarms = new byte[15];
        byte[] sensors = { 0x00, 0xFA, 0x04, 0xB0, 0x0B, 0xB8 }; // 25.0 °C, 1200 mV, 3000 mV until X33 sets them

        public Meter(Stream output, string serial, byte unit, List<Reading> readings)
        {
            this.output = output;
            this.serial = serial;
            this.pcbaSerial = "B" + serial;
            this.unit = unit;
            this.readings = readings;
            Defaults();
        }

        void Defaults()
        {
            hypo = 70;
            operateModel = Off;
            buttonModel = On;
            dateModel = Off;
            hypoModel = Off;
            ketoneModel = Off;
            for (int i = 0; i < 5; i++)
            {
                alarms[i * 3] = Off;
                alarms[i * 3 + 1] = 0;
                alarms[i * 3 + 2] = 0;
            }
        }

        DateTime Now { get { return DateTime.Now + clockOffset; } }

        static byte[] Time6(DateTime t)
        {
            return new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second };
        }

        static bool TryTime6(byte[] d, out DateTime t)
        {
            t = DateTime.MinValue;
            if (d.Length != 6 || d[1] < 1 || d[1] > 12 || d[2] < 1 || d[2] > DateTime.DaysInMonth(2000 + d[0], d[1])
                || d[3] > 23 || d[4] > 59 || d[5] > 59)
            {
                return false;
            }
            t = new DateTime(2000 + d[0], d[1], d[2], d[3], d[4], d[5]);
            return true;
        }

        static byte[] Record(Reading r)
        {
            byte[] d = new byte[8];
            Array.Copy(Time6(r.Time), d, 6);
            d[6] = (byte)(r.MgDl >> 8);
            d[7] = (byte)r.MgDl;
            return d;
        }

        void Send(byte code, byte kind, byte[] data)
        {
            byte[] frame = new byte[data.Length + 6];
            frame[0] = 0x5B;
            frame[1] = (byte)(data.Length + 3);
            frame[2] = Address;
            frame[3] = code;
            frame[4] = kind;
            Array.Copy(data, 0, frame, 5, data.Length);
            frame[frame.Length - 1] = 0x5D;
            output.Write(frame, 0, frame.Length);
            output.Flush();
        }

        // A read reply that counts the readings, then one frame per reading, oldest first.
        void SendReadings(byte code, List<Reading> list)
        {
            int n = Math.Min(list.Count, 65535);
            Send(code, Read, new byte[] { (byte)(n >> 8), (byte)n });
            for (int i = 0; i < n; i++)
            {
                Send(code, Read, Record(list[i]));
            }
        }

        static bool OffOn(byte b)
        {
            return b == Off || b == On;
        }

        public void Answer(byte code, byte kind, byte[] d)
        {
            if (kind == Read)
            {
                switch (code)
                {
                    case 0x11: Send(code, Read, readings.Count == 0 ? new byte[0] : Record(readings[readings.Count - 1])); return;
                    case 0x22: SendReadings(code, readings); return;
                    case 0x33: Send(code, Read, (byte[])sensors.Clone()); return;
                    case 0x44: Send(code, Read, Time6(Now)); return;
                    case 0x55: Send(code, Read, new byte[] { (byte)(readings.Count == 0 ? 0 : 1) }); return;
                    case 0x66: Send(code, Read, Encoding.ASCII.GetBytes(version)); return;
                    case 0x77: Send(code, Read, Encoding.ASCII.GetBytes(serial)); return;
                    case 0x78: Send(code, Read, Encoding.ASCII.GetBytes(pcbaSerial)); return;
                    case 0x88: Send(code, Read, new byte[] { hypo }); return;
                    case 0x99: Send(code, Read, new byte[] { operateModel }); return;
                    case 0xAA: Send(code, Read, new byte[] { unit }); return;
                    case 0xBB: Send(code, Read, new byte[] { buttonModel }); return;
                    case 0xDD: SendReadings(code, readings.FindAll(r => r.Time >= customFrom)); return;
                    case 0xB1: Send(code, Read, new byte[] { dateModel }); return;
                    case 0xB2: Send(code, Read, new byte[] { hypoModel }); return;
                    case 0xB3: Send(code, Read, new byte[] { ketoneModel }); return;
                    case 0xB4: Send(code, Read, (byte[])alarms.Clone()); return;
                }
                Console.Error.WriteLine("xtmeter: no read of 0x{0:X2}", code);
                return;
            }
            bool ok = false;
            DateTime t;
            switch (code)
            {
                case 0x44:
                    if (ok = TryTime6(d, out t)) clockOffset = t - DateTime.Now;
                    break;
                case 0x33:
                    if (ok = d.Length == 6) sensors = d;
                    break;
                case 0x55:
                    if (ok = d.Length == 1 && d[0] == 0x00) readings.Clear();
                    break;
                case 0x88:
                    if (ok = d.Length == 1 && d[0] >= 40 && d[0] <= 120) hypo = d[0];
                    break;
                case 0x99:
                    if (ok = d.Length == 1 && OffOn(d[0])) operateModel = d[0];
                    break;
                case 0xBB:
                    if (ok = d.Length == 1 && OffOn(d[0])) buttonModel = d[0];
                    break;
                case 0xCC:
                    ok = d.Length == 0;
                    break;
                case 0xDD:
                    if (ok = TryTime6(d, out t)) customFrom = t;
                    break;
                case 0xEE:
                    if (ok = d.Length == 0) Defaults();
                    break;
                case 0xB1:
                    if (ok = d.Length == 1 && OffOn(d[0])) dateModel = d[0];
                    break;
                case 0xB2:
                    if (ok = d.Length == 1 && OffOn(d[0])) hypoModel = d[0];
                    break;
                case 0xB3:
                    if (ok = d.Length == 1 && OffOn(d[0])) ketoneModel = d[0];
                    break;
                case 0xB4:
                    ok = d.Length == 15;
                    for (int i = 0; ok && i < 5; i++)
                    {
                        ok = OffOn(d[i * 3]) && d[i * 3 + 1] <= 23 && d[i * 3 + 2] <= 59;
                    }
                    if (ok) alarms = d;
                    break;
            }
            // X11, X22, X66, X77, X78 and XAA are only reported: their writes are refused.
            Send(code, Write, new byte[] { ok ? Done : Refused });
        }
    }

    class Program
    {
        static List<Reading> LoadReadings(string path)
        {
            List<Reading> list = new List<Reading>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] parts = line.Split(',');
                list.Add(new Reading
                {
                    Time = DateTime.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
                    MgDl = (int)Math.Round(double.Parse(parts[1].Trim(), CultureInfo.InvariantCulture))
                });
            }
            list.Sort((a, b) => a.Time.CompareTo(b.Time));
            return list;
        }

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: xtmeter.exe READINGS.csv [SERIAL] [mg/dL|mmol/L]");
                return 2;
            }
            List<Reading> readings = LoadReadings(args[0]);
            string serial = args.Length > 1 ? args[1] : "XT0000001";
            byte unit = (byte)(args.Length > 2 && args[2] == "mmol/L" ? 0x00 : 0x01);
            Stream input = Console.OpenStandardInput();
            Meter meter = new Meter(Console.OpenStandardOutput(), serial, unit, readings);
            Console.Error.WriteLine("xtmeter: {0}, {1} readings", serial, readings.Count);

            // Frames: 0x5B LEN ADDR CODE KIND DATA 0x5D; anything else is skipped up to the next 0x5B.
            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[256];
            int n;
            while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    buffer.Add(chunk[i]);
                }
                while (true)
                {
                    int start = buffer.IndexOf(0x5B);
                    if (start < 0)
                    {
                        buffer.Clear();
                        break;
                    }
                    buffer.RemoveRange(0, start);
                    if (buffer.Count < 2 || buffer.Count < buffer[1] + 3)
                    {
                        break;
                    }
                    int len = buffer[1];
                    if (len < 3 || buffer[len + 2] != 0x5D)
                    {
                        buffer.RemoveAt(0);
                        continue;
                    }
                    byte[] frame = buffer.GetRange(2, len).ToArray();
                    buffer.RemoveRange(0, len + 3);
                    if (frame[0] != 0x20)
                    {
                        continue;
                    }
                    byte[] data = new byte[len - 3];
                    Array.Copy(frame, 3, data, 0, data.Length);
                    meter.Answer(frame[1], frame[2], data);
                }
            }
            return 0;
        }
    }
}
