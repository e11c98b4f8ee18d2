/*
 * Holds one doctor record and turns typed passwords into salted PBKDF2-SHA256 strings, which it
 * later checks against. It keeps the doctor-to-patient links in a DoctorPatients table on
 * DataBaseConfig's shared SQLite connection and mirrors them in LstPatientId. FuncLoadRelationDB
 * creates that table if needed and fills the list; RelationPatientDB does not create it.
 * FuncQueryPatient filters PatientManager's patients through that list. FuncDiagnosePatient adds a
 * link when the patient is not yet in the list. LstPatientId only sees links that one of these
 * methods has read or written.
 */
using System;
using System.Data.SQLite;
using System.Security.Cryptography;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Patients;
using System.Collections.Generic;
using Valneno.Business;
using Valneno.Business.Communications;
using Valneno.Xml;

namespace JALMELIO.Business.Doctors
{
    //医生类
    public class Doctor
    {
        /*
        1:住院医生 记录患者登记
        5:主治医生 过程质量分析
        9:主任医师
        */
        public string Id;
        /// <summary>
        /// Compared numerically with the eDoctorLevel values 1, 5 and 9 in FuncQueryPatient. A
        /// level of 7, for example, is at least 5 but below 9, so it gets the related-patients
        /// behaviour.
        /// </summary>
        public int Level;
        public string LastName;
        public string FirstName;
        // The stored form of the password (FuncHashPassword), never the password as typed.
        public string Password;
        public string Comment;
        /// <summary>
        /// Only FuncLoadRelationDB and RelationPatientDB add ids here, and both skip an id that is
        /// already present.
        /// </summary>
        public List<string> LstPatientId = new List<string>();

        public Doctor(string id, int level, string lastName, string firstName, string password)
        {
            Id = id;
            Level = level;
            LastName = lastName;
            FirstName = firstName;
            // The salt is random, so two doctors with the same password get different stored
            // strings. Compare through FuncCheckPassword, never by string equality.
            Password = FuncHashPassword(password);
        }

        /// <summary>
        /// Leaves Password null, so the fields can be filled from a stored record.
        /// </summary>
        public Doctor()
        {
        }

        private const string PasswordHashPrefix = "pbkdf2$";

        /// <summary>
        /// The stored form of a password: "pbkdf2$", a random salt, "$" and the PBKDF2-SHA256 of
        /// the password with that salt, both in Base64.
        /// </summary>
        public static string FuncHashPassword(string password)
        {
            // A 16-byte salt becomes 24 Base64 characters and the 32-byte hash becomes 44. Base64
            // never uses '$', so the stored string splits into exactly three parts.
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }
            return PasswordHashPrefix + Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(DerivePassword(password, salt));
        }

        /// <summary>
        /// Checks a typed password against Password; a record saved before passwords were hashed
        /// holds the password as typed.
        /// </summary>
        public bool FuncCheckPassword(string password)
        {
            // A null Password is read as empty. Empty has no prefix, so it falls to the plain
            // comparison, where only an empty typed password matches.
            string stored = Password ?? string.Empty;
            if (!stored.StartsWith(PasswordHashPrefix))
            {
                return stored == password;
            }
            // parts[0] is the prefix text, parts[1] the Base64 salt and parts[2] the Base64 hash.
            string[] parts = stored.Split('$');
            byte[] expected = Convert.FromBase64String(parts[2]);
            byte[] actual = DerivePassword(password, Convert.FromBase64String(parts[1]));
            // diff starts non-zero when the lengths differ. The loop ORs in every byte difference
            // instead of stopping at the first mismatch. The result is true only when the lengths
            // and all bytes agree.
            int diff = expected.Length ^ actual.Length;
            for (int i = 0; i < expected.Length && i < actual.Length; i++)
            {
                diff |= expected[i] ^ actual[i];
            }
            return diff == 0;
        }

        private static byte[] DerivePassword(string password, byte[] salt)
        {
            // The stored string records only salt and hash, not the 10000 iterations, SHA-256 or
            // 32-byte length. Changing any of these makes every existing hash fail to verify.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password ?? string.Empty, salt, 10000, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(32);
            }
        }
        /// <summary>
        /// Creates DoctorPatients if it is missing, then merges this doctor's rows into
        /// LstPatientId. A second call adds nothing already present.
        /// </summary>
        public void FuncLoadRelationDB()
        {
            //创建中间表
            string strBuff = "CREATE TABLE IF NOT EXISTS DoctorPatients" + "(doctorId TEXT ,patientId TEXT);";
            using (SQLiteCommand tempCommandBuff = new SQLiteCommand(strBuff, DataBaseConfig.GetInstance().Conn))
            {
                tempCommandBuff.ExecuteNonQuery();
            }
            //查询
            strBuff = "SELECT * FROM DoctorPatients WHERE doctorId =@doctorId;";
            using (SQLiteCommand tempCommandBuff = new SQLiteCommand(strBuff, DataBaseConfig.GetInstance().Conn))
            {
                tempCommandBuff.Parameters.AddWithValue("@doctorId", Id ?? string.Empty);
                SQLiteDataReader reader = tempCommandBuff.ExecuteReader();
                try
                {
                    while (reader.Read())
                    {
                        string pId = (string)reader["patientId"];
                        if (!LstPatientId.Contains(pId))
                        {
                            LstPatientId.Add(pId);
                        }
                    }

                }
                finally
                {
                    // Always call Close when done reading.
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Re-reads this doctor's rows before inserting, so a link stored in the table but not yet
        /// in the list is not inserted again. The id joins the list only after the INSERT succeeds.
        /// A failure is rethrown as a new exception whose message starts with "Add DoctorPatients
        /// To DB Error".
        /// </summary>
        private void RelationPatientDB(string newId)
        {

            //查询
            string strBuff = "SELECT * FROM DoctorPatients WHERE doctorId =@doctorId;";
            using (SQLiteCommand tempCommandBuff = new SQLiteCommand(strBuff, DataBaseConfig.GetInstance().Conn))
            {
                tempCommandBuff.Parameters.AddWithValue("@doctorId", Id ?? string.Empty);
                SQLiteDataReader reader = tempCommandBuff.ExecuteReader();
                try
                {
                    while (reader.Read())
                    {
                        string pId = (string)reader["patientId"];
                        if (!LstPatientId.Contains(pId))
                        {
                            LstPatientId.Add(pId);
                        }
                    }

                }
                finally
                {
                    // Always call Close when done reading.
                    reader.Close();
                }
            }
            if (!LstPatientId.Contains(newId))
            {
                strBuff = "INSERT INTO DoctorPatients VALUES(@doctorId,@patientId);";
                using (SQLiteCommand tempCommandBuff = new SQLiteCommand(strBuff, DataBaseConfig.GetInstance().Conn))
                {
                    tempCommandBuff.Parameters.AddWithValue("@doctorId", Id ?? string.Empty);
                    tempCommandBuff.Parameters.AddWithValue("@patientId", newId ?? string.Empty);
                    try
                    {
                        tempCommandBuff.ExecuteNonQuery();
                        LstPatientId.Add(newId);
                    }
                    catch (System.Exception exp)
                    {
                        throw new System.Exception("Add DoctorPatients To DB Error" + exp.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The fields change in memory before the UPDATE runs, so if it throws, the object holds
        /// the new values while the row does not. Password is written back in its current stored
        /// form, unchanged, and level is sent as text.
        /// </summary>
        public void FuncChangeInfo(int level,string lastname, string firstname, string comment)
        {
            Level = level;
            LastName = lastname;
            FirstName = firstname;
            Comment = comment;
            string sqlStr =
                "UPDATE Doctors SET level =@level,lastName =@lastName,firstName =@firstName,password =@password,comment =@comment where id =@id;";
            using (SQLiteCommand tempCommand = new SQLiteCommand(sqlStr, DataBaseConfig.GetInstance().Conn))
            {
                tempCommand.Parameters.AddWithValue("@level", level.ToString());
                tempCommand.Parameters.AddWithValue("@lastName", LastName ?? string.Empty);
                tempCommand.Parameters.AddWithValue("@firstName", FirstName ?? string.Empty);
                tempCommand.Parameters.AddWithValue("@password", Password ?? string.Empty);
                tempCommand.Parameters.AddWithValue("@comment", Comment ?? string.Empty);
                tempCommand.Parameters.AddWithValue("@id", Id ?? string.Empty);
                try
                {
                    tempCommand.ExecuteNonQuery();
                }
                catch (System.Exception exp)
                {
                    throw new System.Exception("UPDATE Doctors Info To DB Error" + exp.Message);
                }
            }
        }

        /// <summary>
        /// Level 9 or above with chiefQueryAll true returns DicPatient as PatientManager gives it,
        /// not a dictionary built here. Level 5 or above otherwise keeps only keys found in
        /// LstPatientId. Below 5 returns an empty dictionary.
        /// </summary>
        public Dictionary<string, Patient> FuncQueryPatient(bool chiefQueryAll)
        {
            Dictionary<string, Patient> dicBuffPatientId = new Dictionary<string, Patient>();
            if (Level >= (int)eDoctorLevel.ChiefDoctor && chiefQueryAll!=false)//主任查全部
            {
                //查管理全部
                dicBuffPatientId = PatientManager.GetInstance().DicPatient;
            }
            else if (Level >= (int) eDoctorLevel.Doctor)
            {
                //查关联病人
                foreach (string key in PatientManager.GetInstance().DicPatient.Keys)
                {
                    if (LstPatientId.Contains(key))
                    {
                        dicBuffPatientId.Add(key, PatientManager.GetInstance().DicPatient[key]);
                    }
                }
            }
            return dicBuffPatientId;
        }
        //疾病审核
        public void FuncDiagnosePatient(string patientId)
        {
            Patient patientBuff;
            // A patient already linked only gets LastDoctorIndex stamped. Otherwise the link is
            // written through RelationPatientDB using the fetched patient's Id, and then the stamp
            // is set.
            if (LstPatientId.Contains(patientId))
            {
                patientBuff = PatientManager.GetInstance().FuncGetPatient(patientId);
                patientBuff.LastDoctorIndex = Id;
                return;
            }
            //从数据库导入
            Patient item = PatientManager.GetInstance().FuncGetPatient(patientId);
            RelationPatientDB(item.Id);
            item.LastDoctorIndex = Id;
        }

        //新建病人
        public void FuncNewPatient(Patient patient)
        {
            // Passes the patient straight to PatientManager; it does not link the patient to this
            // doctor.
            PatientManager.GetInstance().FuncNewPatient(patient);
        }
    }
}
