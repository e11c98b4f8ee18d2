/*
 * Keeps an in-memory dictionary of doctors keyed by id, mirrored in a SQLite Doctors table on the
 * shared DataBaseConfig connection. GetInstance returns one process-wide instance. Initialize runs
 * FuncLoadDB, which creates the table if needed and fills the dictionary; it must run before
 * lookups can find stored doctors. Adding and removing change the table and the dictionary
 * together under a lock on the dictionary, and FuncGetDoctor reads through the same lock.
 * CurDoctor holds a selected doctor and is only stored and returned here.
 */
using System;
using System.Collections.Generic;
using Valneno.Util.Interfaces.Initialize;
using System.Data.SQLite;
using Valneno.Log;

namespace JALMELIO.Business.Doctors
{
    public class DoctorManager : IInitialization
    {
        private static object _sync = new object();
        private static DoctorManager _instance = null;

        /// <summary>
        /// DicDoctor returns this same instance, so code that changes it through that property
        /// skips both the lock and the table.
        /// </summary>
        private Dictionary<string, Doctor> _dicDoctor = new Dictionary<string, Doctor>();
        private Doctor _curDoctor;

        public Dictionary<string, Doctor> DicDoctor
        {
            get
            {
                return _dicDoctor;
            }
        }
        public Doctor CurDoctor
        {
            get
            {
                return _curDoctor;
            }
            set
            {
                _curDoctor = value;
            }
        }

        private DoctorManager()
        {

        }

        /// <summary>
        /// The lock makes concurrent first calls create just one instance.
        /// </summary>
        public static DoctorManager GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new DoctorManager();
                }
            }
            return _instance;
        }

        public void FuncLoadDB()
        {
            //检测是否已经创建表，如果没有，则创建
            string sql = "CREATE TABLE IF NOT EXISTS Doctors(id TEXT PRIMARY KEY NOT NULL, level INTEGER,lastName TEXT,firstName TEXT,password TEXT,comment TEXT);";
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                command.ExecuteNonQuery();
            }
            //读医生对应表
            sql = "SELECT * FROM Doctors;";
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Doctor doctor = new Doctor();
                        doctor.Id = (string)dr["id"];
                        // Level goes through ToString and int.Parse, so any numeric storage form
                        // converts. A NULL level becomes an empty string, and int.Parse then
                        // throws FormatException.
                        doctor.Level = int.Parse(dr["level"].ToString());
                        // These direct casts throw on NULL columns. FuncAddDoctor writes empty
                        // strings in place of null names, password and comment, so rows it adds
                        // can be read back here.
                        doctor.LastName = (string)dr["lastName"];
                        doctor.FirstName = (string)dr["firstName"];
                        doctor.Password = (string)dr["password"];
                        doctor.Comment = (string)dr["comment"];                        

                        // Ids already in the dictionary are skipped, so a second load only adds
                        // ids not yet present.
                        if (!this._dicDoctor.ContainsKey(doctor.Id))
                        {
                            this._dicDoctor.Add(doctor.Id, doctor);
                        }
                    }
                }
            }
        }

        public void FuncAddDoctor(Doctor doctor)
        {
            lock (this._dicDoctor)
            {
                // A doctor whose id is already known is ignored without error, and no row is
                // written.
                if (!this._dicDoctor.ContainsKey(doctor.Id))
                {
                    string	sql = "INSERT INTO Doctors VALUES(@id,@level,@lastName,@firstName,@password,@comment);";
                    using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                    {
                        command.Parameters.AddWithValue("@id", doctor.Id);
                        command.Parameters.AddWithValue("@level", doctor.Level);
                        command.Parameters.AddWithValue("@lastName", doctor.LastName ?? string.Empty);
                        command.Parameters.AddWithValue("@firstName", doctor.FirstName ?? string.Empty);
                        command.Parameters.AddWithValue("@password", doctor.Password ?? string.Empty);
                        command.Parameters.AddWithValue("@comment", doctor.Comment ?? string.Empty);
                        try
                        {
                            command.ExecuteNonQuery();
                            // The dictionary changes only after the insert succeeds. A failed
                            // insert leaves both stores as they were and is rethrown with the
                            // original message appended to a fixed prefix.
                            this._dicDoctor.Add(doctor.Id, doctor);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception("Add Doctor To DB Error" + ex.Message);
                        }
                    }
                }
            }
        }

        public void FuncRemoveDoctor(Doctor doctor)
        {
            lock (this._dicDoctor)
            {
                if (this._dicDoctor.ContainsKey(doctor.Id))
                {
                    // Delegates to the id overload. Taking the same lock again is allowed because
                    // C# lock is reentrant on the same thread.
                    this.FuncRemoveDoctor(doctor.Id);
                }

            }
        }
        public void FuncRemoveDoctor(string id)
        {
            lock (this._dicDoctor)
            {
                if (this._dicDoctor.ContainsKey(id))
                {
                    // In contrast to FuncAddDoctor, the dictionary entry is removed before the
                    // DELETE runs.
                    this._dicDoctor.Remove(id);
                    using (SQLiteCommand command = new SQLiteCommand("DELETE FROM Doctors WHERE id =@id;", DataBaseConfig.GetInstance().Conn))
                    {
                        command.Parameters.AddWithValue("@id", id);
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public Doctor FuncGetDoctor(string id)
        {
            lock (this._dicDoctor)
            {
                if (this._dicDoctor.ContainsKey(id))
                {
                    return this._dicDoctor[id];
                }
            }
            // An unknown id returns null rather than throwing.
            return null;
        }

        public void Initialize()
        {
            this.FuncLoadDB();
        }
        
    }
}
