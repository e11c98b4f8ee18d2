/*
 * Starts a serial meter process for the test class through MeterFixture and checks that the
 * runtime connects to it on a chosen port and reports its serial and unit. It also checks that two
 * history downloads merge the meter's readings into the linked patient's results table just once.
 * The fixture's port, serial and instrument name are fresh per process, and the same type with
 * other arguments backs DeviceTabMeter.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Data.SQLite;
using System.Threading;
using JALMELIO.Business;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>
    /// Starts the meter stand-in (stubs/xtmeter/start.sh, found beside the pty shim that tests/run.sh
    /// preloads) on a port name of its own, with two readings, and stops it at the end.
    /// </summary>
    public class MeterFixture : IDisposable
    {
        /// <summary>
        /// Device path made of /dev/ttyUSB, the port name and this process's id; for example, name
        /// xt in process 4242 gives /dev/ttyUSBxt4242.
        /// </summary>
        public readonly string Port;
        public readonly string Serial = "XT" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// Name that CommandSyncDealer commands use to address this meter, built from the port.
        /// </summary>
        public readonly string Instrument;
        readonly Process _standIn;

        public MeterFixture() : this("xt", "mmol/L", "2024-05-01 07:30,112\n2024-05-01 12:10:05,145\n")
        {
        }

        protected MeterFixture(string portName, string unit, string readings)
        {
            Port = "/dev/ttyUSB" + portName + Process.GetCurrentProcess().Id;
            Instrument = "XTInst" + Port;
            // LD_PRELOAD holds the shim's path; two directory levels up from it is the stubs
            // folder holding xtmeter/start.sh.
            string stubs = Path.GetDirectoryName(Path.GetDirectoryName(Environment.GetEnvironmentVariable("LD_PRELOAD")));
            string csv = Path.GetTempFileName();
            // The readings go into a temp CSV under a header line; start.sh gets the port, CSV,
            // serial and unit, in that order.
            File.WriteAllText(csv, "# time,mg/dL\n" + readings);
            _standIn = Process.Start(new ProcessStartInfo("bash", string.Join(" ", Path.Combine(stubs, "xtmeter", "start.sh"), Port, csv, Serial, unit)) { UseShellExecute = false });
            // Waits up to 20 s for the port link to appear; on a timeout the constructor returns
            // anyway, and the tests' connect waits fail instead.
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
            {
                Thread.Sleep(200);
            }
        }

        public void Dispose()
        {
            _standIn.Kill();
            _standIn.WaitForExit();
            File.Delete(Port); // socat, killed, leaves its link behind
        }
    }

    /// <summary>The meter connection: the runtime finds the meter stand-in and merges its history.</summary>
    public class MeterTests : IClassFixture<MeterFixture>
    {
        readonly MeterFixture _meter;

        public MeterTests(MeterFixture meter)
        {
            _meter = meter;
        }

        [Fact]
        public void TheRuntimerFindsTheMeterAndMergesItsHistoryOnce()
        {
            Runtimer runtimer = Runtimer.GetInstance();
            runtimer.AutoPipe = false;
            runtimer.ManualPipeCOM = _meter.Port;
            bool? forced = null;
            // Captures the connect event's argument; null means the event has not fired yet.
            runtimer.DeviceConnectEvent += enable => forced = enable;
            runtimer.FuncCheckConnectEntrance();
            for (int i = 0; i < 100 && forced == null; i++)
            {
                Thread.Sleep(200);
            }
            Assert.False(forced);
            Assert.Equal(eConnectStatus.Connect, runtimer.ConnectStatus);
            Assert.Equal(_meter.Port, runtimer.pipeID);
            Assert.Equal(_meter.Serial, runtimer.McuID);
            Assert.Equal("mmol/L", runtimer.Unit);

            // Both managers reload from the database before the patient is added and linked to the
            // reported McuID.
            PatientManager.GetInstance().FuncLoadDB();
            DevicePatientManager.GetInstance().FuncLoadDB();
            Patient patient = new Patient("M" + _meter.Serial, "Meter", "Test", eSex.Woman, new DateTime(1980, 1, 1), eDiabetesType.Type1, new DateTime(2020, 1, 1));
            PatientManager.GetInstance().FuncNewPatient(patient);
            DevicePatientManager.GetInstance().FuncSetPatientId(runtimer.McuID, patient.Id);
            // The same history is downloaded twice; finding exactly the 112 and 145 rows
            // afterwards shows the second merge added no duplicates.
            for (int download = 0; download < 2; download++)
            {
                // As the main window does: the history under the connect lock, merged when no frame came for a while.
                lock (runtimer.ConnectSync)
                {
                    runtimer.FuncGetResult();
                    do
                    {
                        Thread.Sleep(300);
                    } while ((DateTime.Now - runtimer.LastRecv).TotalSeconds < 1);
                    runtimer.FuncRefreshPatientResult();
                }
            }
            using (SQLiteCommand command = new SQLiteCommand("SELECT measureDT, bloodSugar FROM \"PatientResult" + patient.Id + "\" ORDER BY bloodSugar;", DataBaseConfig.GetInstance().Conn))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                Assert.True(reader.Read());
                // The CSV's 07:30 has no seconds and reads back as 07:30:00. The values stay as
                // written under the CSV's mg/dL header, though the meter reports mmol/L.
                Assert.Equal(new DateTime(2024, 5, 1, 7, 30, 0), DateTime.Parse((string)reader["measureDT"]));
                Assert.Equal(112.0, Convert.ToDouble(reader["bloodSugar"]));
                Assert.True(reader.Read());
                Assert.Equal(145.0, Convert.ToDouble(reader["bloodSugar"]));
                Assert.False(reader.Read());
            }
        }
    }
}
