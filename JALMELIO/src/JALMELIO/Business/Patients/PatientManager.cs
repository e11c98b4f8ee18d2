/*
 * Keeps one shared, in-memory dictionary of patients keyed by id, mirrored in the SQLite Patients
 * table on DataBaseConfig's connection. Initialize calls FuncLoadDB, which creates the table if
 * needed and turns every row into a Patient with its PatientCustomCondition. FuncNewPatient
 * inserts the id and then lets Patient.FuncRefreshDB write the other columns. FuncRemovePatient
 * deletes the row, unlinks the patient's meters and drops its results table. Dictionary work is
 * locked on the dictionary itself, and CurPatient is cleared when that patient is removed.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Runtimes;
using Valneno.Util.Interfaces.Initialize;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// 病人管理: the patients of the Patients table (the columns Patient.FuncRefreshDB updates).
    /// </summary>
    public class PatientManager : IInitialization
    {
        /// <summary>
        /// This guards only the creation of the single instance.
        /// </summary>
        private static object _sync = new object();
        private static PatientManager _instance = null;

        private Dictionary<string, Patient> _dicPatient = new Dictionary<string, Patient>();
        private Patient _curPatient;

        /// <summary>
        /// Returns the dictionary itself, not a copy, so reads through it bypass the lock the
        /// methods below take.
        /// </summary>
        public Dictionary<string, Patient> DicPatient
        {
            get { return _dicPatient; }
        }

        public Patient CurPatient
        {
            get { return _curPatient; }
            set { _curPatient = value; }
        }

        private PatientManager()
        {
        }

        /// <summary>
        /// The lock ensures that two threads calling at the same time still get one instance.
        /// </summary>
        public static PatientManager GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new PatientManager();
                }
            }
            return _instance;
        }

        /// <summary>
        /// DicPatient stays empty until this runs.
        /// </summary>
        public void FuncLoadDB()
        {
            //检测是否已经创建表，如果没有，则创建
            string sql = "CREATE TABLE IF NOT EXISTS Patients(id TEXT PRIMARY KEY NOT NULL,lastName TEXT,firstName TEXT,sex TEXT,brithday TEXT,diabetesType TEXT,diabetesConfirmDt TEXT,pharmacy TEXT,postil TEXT,firstDoctorIndex TEXT,lastDoctorIndex TEXT,showUnit TEXT,comment TEXT,"
                + "BefMealLow REAL,BefMealHigh REAL,AftMealLow REAL,AftMealHigh REAL,HypoglycemiaLow REAL,HyperglycemiaHigh REAL,"
                + "Monday INTEGER,Tuesday INTEGER,Wednesday INTEGER,Thursday INTEGER,Friday INTEGER,Saturday INTEGER,Sunday INTEGER,"
                + "befBreakfastHour INTEGER,befBreakfastMinute INTEGER,aftBreakfastHour INTEGER,aftBreakfastMinute INTEGER,befLunchHour INTEGER,befLunchMinute INTEGER,"
                + "aftLunchHour INTEGER,aftLunchMinute INTEGER,befDinnerHour INTEGER,befDinnerMinute INTEGER,aftDinnerHour INTEGER,aftDinnerMinute INTEGER,nightHour INTEGER,nightMinute INTEGER);";
            // IF NOT EXISTS makes this step harmless on every start after the first.
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                command.ExecuteNonQuery();
            }
            //读病人表
            sql = "SELECT * FROM Patients;";
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    // A row whose sex, type, dates or numbers do not parse throws and ends the
                    // load. Rows read before it remain in the dictionary.
                    while (dr.Read())
                    {
                        // Values are read back the way FuncRefreshDB writes them (invariant culture).
                        Patient patient = new Patient((string)dr["id"], Convert.ToString(dr["firstName"]), Convert.ToString(dr["lastName"]),
                            (eSex)Enum.Parse(typeof(eSex), Convert.ToString(dr["sex"])), DateTime.Parse(Convert.ToString(dr["brithday"]), CultureInfo.InvariantCulture),
                            (eDiabetesType)Enum.Parse(typeof(eDiabetesType), Convert.ToString(dr["diabetesType"])), DateTime.Parse(Convert.ToString(dr["diabetesConfirmDt"]), CultureInfo.InvariantCulture));
                        patient.Pharmacy = Convert.ToString(dr["pharmacy"]);
                        patient.Postil = Convert.ToString(dr["postil"]);
                        patient.FirstDoctorIndex = Convert.ToString(dr["firstDoctorIndex"]);
                        patient.LastDoctorIndex = Convert.ToString(dr["lastDoctorIndex"]);
                        patient.ShowUnit = Convert.ToString(dr["showUnit"]);
                        patient.Comment = Convert.ToString(dr["comment"]);
                        PatientCustomCondition condition = patient.PatientCustomCondition;
                        // Numbers go through invariant-culture text both ways, so a stored 3.9
                        // reads back as 3.9 even on a machine that writes decimals with a comma.
                        condition.BefMealLow = float.Parse(Convert.ToString(dr["BefMealLow"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        condition.BefMealHigh = float.Parse(Convert.ToString(dr["BefMealHigh"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        condition.AftMealLow = float.Parse(Convert.ToString(dr["AftMealLow"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        condition.AftMealHigh = float.Parse(Convert.ToString(dr["AftMealHigh"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        condition.HypoglycemiaLow = float.Parse(Convert.ToString(dr["HypoglycemiaLow"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        condition.HyperglycemiaHigh = float.Parse(Convert.ToString(dr["HyperglycemiaHigh"], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        // Any stored value other than "0", including an empty one, counts as a
                        // chosen day.
                        condition.Monday = Convert.ToString(dr["Monday"]) != "0";
                        condition.Tuesday = Convert.ToString(dr["Tuesday"]) != "0";
                        condition.Wednesday = Convert.ToString(dr["Wednesday"]) != "0";
                        condition.Thursday = Convert.ToString(dr["Thursday"]) != "0";
                        condition.Friday = Convert.ToString(dr["Friday"]) != "0";
                        condition.Saturday = Convert.ToString(dr["Saturday"]) != "0";
                        condition.Sunday = Convert.ToString(dr["Sunday"]) != "0";
                        condition.befBreakfastHour = int.Parse(Convert.ToString(dr["befBreakfastHour"]));
                        condition.befBreakfastMinute = int.Parse(Convert.ToString(dr["befBreakfastMinute"]));
                        condition.aftBreakfastHour = int.Parse(Convert.ToString(dr["aftBreakfastHour"]));
                        condition.aftBreakfastMinute = int.Parse(Convert.ToString(dr["aftBreakfastMinute"]));
                        condition.befLunchHour = int.Parse(Convert.ToString(dr["befLunchHour"]));
                        condition.befLunchMinute = int.Parse(Convert.ToString(dr["befLunchMinute"]));
                        condition.aftLunchHour = int.Parse(Convert.ToString(dr["aftLunchHour"]));
                        condition.aftLunchMinute = int.Parse(Convert.ToString(dr["aftLunchMinute"]));
                        condition.befDinnerHour = int.Parse(Convert.ToString(dr["befDinnerHour"]));
                        condition.befDinnerMinute = int.Parse(Convert.ToString(dr["befDinnerMinute"]));
                        condition.aftDinnerHour = int.Parse(Convert.ToString(dr["aftDinnerHour"]));
                        condition.aftDinnerMinute = int.Parse(Convert.ToString(dr["aftDinnerMinute"]));
                        condition.nightHour = int.Parse(Convert.ToString(dr["nightHour"]));
                        condition.nightMinute = int.Parse(Convert.ToString(dr["nightMinute"]));
                        // If the load runs again, patients already in the dictionary keep their
                        // objects; only new ids are added.
                        lock (this._dicPatient)
                        {
                            if (!this._dicPatient.ContainsKey(patient.Id))
                            {
                                this._dicPatient.Add(patient.Id, patient);
                            }
                        }
                    }
                }
            }
        }

        public Patient FuncGetPatient(string id)
        {
            lock (this._dicPatient)
            {
                // A null id returns null instead of reaching ContainsKey, which would throw.
                if (id != null && this._dicPatient.ContainsKey(id))
                {
                    return this._dicPatient[id];
                }
            }
            return null;
        }

        /// <summary>
        /// 新建病人: adds the patient and stores its row (the id, then every column through
        /// Patient.FuncRefreshDB).
        /// </summary>
        public void FuncNewPatient(Patient patient)
        {
            lock (this._dicPatient)
            {
                // Uniqueness is checked against the dictionary, inside the same lock as the add,
                // so two calls cannot both pass the check for one id.
                if (this._dicPatient.ContainsKey(patient.Id))
                {
                    throw new Exception(SBusiness.PatientIdExists);
                }
                string sql = "INSERT INTO Patients(id) VALUES(@id);";
                using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    command.Parameters.AddWithValue("@id", patient.Id);
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The insert error is rethrown with a prefix. At that point nothing has
                        // been added to the dictionary.
                        throw new Exception("Add Patient To DB Error" + ex.Message);
                    }
                }
                // Only the id column exists so far; FuncRefreshDB fills the rest before the
                // patient appears in the dictionary.
                patient.FuncRefreshDB();
                this._dicPatient.Add(patient.Id, patient);
            }
        }

        /// <summary>
        /// 删除病人: removes the patient, its row, its results table and its meters' links.
        /// </summary>
        public void FuncRemovePatient(string id)
        {
            lock (this._dicPatient)
            {
                // Removing an id that is not present does nothing here, and the database steps
                // below still run.
                this._dicPatient.Remove(id);
                if (_curPatient != null && _curPatient.Id == id)
                {
                    _curPatient = null;
                }
                string sql = "DELETE FROM Patients WHERE id =@id;";
                using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();
                }
                // Its meters belong to no patient any more, so they are offered a new profile.
                foreach (string deviceId in DevicePatientManager.GetInstance().FuncGetDeviceIds(id))
                {
                    // Each meter linked to this patient gets an empty patient id.
                    DevicePatientManager.GetInstance().FuncSetPatientId(deviceId, string.Empty);
                }
                // The results table is named "PatientResult" plus the id, with each double quote
                // doubled so the id stays inside the quoted name. For example, id 12"3 gives
                // "PatientResult12""3".
                sql = "DROP TABLE IF EXISTS \"PatientResult" + id.Replace("\"", "\"\"") + "\";";
                using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The IInitialization entry point; it only loads the table.
        /// </summary>
        public void Initialize()
        {
            this.FuncLoadDB();
        }
    }
}
