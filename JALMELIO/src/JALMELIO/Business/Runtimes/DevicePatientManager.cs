/*
 * Tracks which patient each device belongs to. It keeps a device-to-patient dictionary in step
 * with the SQLite DevicePatients table on the shared DataBaseConfig connection. GetInstance
 * returns one process-wide instance. Initialize runs FuncLoadDB, which creates the table if
 * missing and loads its rows; this must happen before lookups or updates. FuncSetPatientId writes
 * the table first and then the dictionary, while the lookup methods read only the dictionary. No
 * lock guards the dictionary here.
 */
using System;
using System.Collections.Generic;
using Valneno.Util.Interfaces.Initialize;
using System.Data.SQLite;

namespace JALMELIO.Business.Runtimes
{
    public class DevicePatientManager : IInitialization
    {
        private static object _sync = new object();
        private static DevicePatientManager _instance = null;

        /// <summary>
        /// Keyed by device id, so each device maps to one patient while one patient may own several
        /// devices.
        /// </summary>
        private Dictionary<string, string> _dicDeviceANDPatient = new Dictionary<string, string>();
        private DevicePatientManager()
        {

        }

        public static DevicePatientManager GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new DevicePatientManager();
                }
            }
            return _instance;
        }

        public void FuncLoadDB()
        {
            //检测是否已经创建表，如果没有，则创建
            string sql = "CREATE TABLE IF NOT EXISTS DevicePatients(patientId TEXT ,deviceId TEXT);";
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                command.ExecuteNonQuery();
            }
            //读设备ID和病人ID对应表
            sql = "SELECT * FROM DevicePatients;";
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        string patientId = (string)dr["patientId"];
                        string deviceId = (string)dr["deviceId"];
                        // The table declares no key, so several rows may share a device id. Only
                        // the first such row read is kept.
                        if (!this._dicDeviceANDPatient.ContainsKey(deviceId))
                        {
                            this._dicDeviceANDPatient.Add(deviceId, patientId);
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// 根据设备的名字得到所属病人名
        /// 没有则返回string.Empty
        /// </summary>
        public string FuncGetPatientId(string deviceId)
        {
            if (this._dicDeviceANDPatient.ContainsKey(deviceId))
            {
                return this._dicDeviceANDPatient[deviceId];
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据病人名字得到该病人使用的设备,包括已经披露的历史设备
        /// </summary>
        public List<string> FuncGetDeviceIds(string patientId)
        {
            List<string> deviceIds = new List<string>();
            // Scans every entry, so the cost grows with the number of devices. An unknown patient
            // yields an empty list, never null.
            foreach (string deviceId in this._dicDeviceANDPatient.Keys)
            {
                if (this._dicDeviceANDPatient[deviceId] == patientId)
                {
                    deviceIds.Add(deviceId);
                }
            }
            return deviceIds;
        }

        /// <summary>
        /// 设置设备对应病人，相同设备则覆盖
        /// </summary>
        public void FuncSetPatientId(string deviceId, string patientId)
        {
            string sql = string.Empty;
            // The dictionary decides between UPDATE and INSERT, so it must already hold the loaded
            // rows. Otherwise a device that is already stored receives a second row.
            if (this._dicDeviceANDPatient.ContainsKey(deviceId))
            {
                // deviceId is set to its own value, so only patientId actually changes, in every
                // row carrying that device id.
                sql = "UPDATE DevicePatients SET patientId =@patientId,deviceId =@deviceId where deviceId = @deviceId;";
            }
            else
            {
                sql = "INSERT INTO DevicePatients VALUES(@patientId,@deviceId);";

            }
            //更新数据库
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                // A null patientId is written to the table as an empty string.
                command.Parameters.AddWithValue("@patientId", patientId ?? string.Empty);
                command.Parameters.AddWithValue("@deviceId", deviceId);
                try
                {
                    command.ExecuteNonQuery();
                    // The map follows the table only once the write has succeeded.
                    this._dicDeviceANDPatient[deviceId] = patientId;
                }
                catch (Exception ex)
                {
                    // Any database error is rethrown as a new exception whose message joins a
                    // fixed prefix and the original message. The original exception is not
                    // attached as inner.
                    throw new Exception("Change DevicePatients To DB Error" + ex.Message);
                }
            }
        }

        public void Initialize()
        {
            this.FuncLoadDB();
        }
    }
}
