/*
 * Holds one glucose reading of a patient with its calculation flags and comment. Its time slice is
 * judged from MeasureDT by the patient's custom condition, in the three-argument constructor or
 * again through FuncRefreshTimeSlice, and the meal and night tests read only that stored slice.
 * FuncRefreshDB writes value, flags and comment back to the patient's table, finding the row by
 * the measurement time as text, and PatientResultComparer orders readings by measurement time with
 * nulls first.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// One stored glucose reading of a patient.
    /// </summary>
    public class PatientResult
    {
        #region 数据字段
        /// <summary>
        /// 测量时间
        /// </summary>
        public DateTime MeasureDT;
        /// <summary>
        /// 血糖值 (mg/dL)
        /// </summary>
        public float BloodSugar;
        /// <summary>
        /// 是否参与计算
        /// </summary>
        public bool EnableInCalc = true;
        /// <summary>
        /// 是否手动设置过参与计算
        /// </summary>
        public bool IsManualSetEnable;
        /// <summary>
        /// 是否手动添加
        /// </summary>
        public bool IsManualAdd;
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment = string.Empty;
        /// <summary>
        /// 时间段
        /// </summary>
        private eTimeSlice _timeSlice = eTimeSlice.Night;
        #endregion

        #region 属性
        /// <summary>
        /// Read-only outside this class; it changes only through FuncRefreshTimeSlice, so a reading
        /// built with the parameterless constructor reports Night until it is refreshed.
        /// </summary>
        public eTimeSlice TimeSlice
        {
            get { return _timeSlice; }
        }
        #endregion

        #region 构造
        public PatientResult()
        {
        }

        public PatientResult(DateTime measureDT, float bloodSugar, PatientCustomCondition patientCustomCondition)
        {
            MeasureDT = measureDT;
            BloodSugar = bloodSugar;
            // Must follow the MeasureDT assignment, because the slice is judged from it.
            FuncRefreshTimeSlice(patientCustomCondition);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 按病人定制条件重新判断时间段
        /// </summary>
        public void FuncRefreshTimeSlice(PatientCustomCondition patientCustomCondition)
        {
            // Stores the judged slice; after the patient's time settings change, call this again
            // or the stored slice stays the old one.
            _timeSlice = patientCustomCondition.FuncJudgeTimeSlice(MeasureDT);
        }

        public bool FuncIsBefMeal()
        {
            // Night is neither before nor after a meal, so for a Night reading both this and
            // FuncIsAftMeal return false.
            return _timeSlice == eTimeSlice.BefBreakfast || _timeSlice == eTimeSlice.BefLunch || _timeSlice == eTimeSlice.BefDinner;
        }

        public bool FuncIsAftMeal()
        {
            return _timeSlice == eTimeSlice.AftBreakfast || _timeSlice == eTimeSlice.AftLunch || _timeSlice == eTimeSlice.AftDinner;
        }

        public bool FuncIsNight()
        {
            return _timeSlice == eTimeSlice.Night;
        }

        /// <summary>
        /// 更新数据库中该结果的标志和备注（按测量时间找到行）
        /// </summary>
        /// <param name="tableName">the patient's results table, "PatientResult" + id, unquoted</param>
        public void FuncRefreshDB(string tableName)
        {
            // The table name is wrapped in double quotes with embedded quotes doubled, so it is
            // read as one identifier; the WHERE clause updates every row whose stored time text
            // equals this reading's.
            string sql = "UPDATE \"" + tableName.Replace("\"", "\"\"") + "\" SET bloodSugar =@bloodSugar,enableInCalc =@enableInCalc,isManualSetEnable =@isManualSetEnable,isManualAdd =@isManualAdd,comment =@comment WHERE measureDT =@measureDT;";
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                // Written the way the results are inserted, so the time text matches the stored row.
                command.Parameters.AddWithValue("@bloodSugar", BloodSugar.ToString(CultureInfo.InvariantCulture));
                // Booleans are stored as the text "1" or "0".
                command.Parameters.AddWithValue("@enableInCalc", EnableInCalc ? "1" : "0");
                command.Parameters.AddWithValue("@isManualSetEnable", IsManualSetEnable ? "1" : "0");
                command.Parameters.AddWithValue("@isManualAdd", IsManualAdd ? "1" : "0");
                command.Parameters.AddWithValue("@comment", Comment ?? string.Empty);
                // The invariant-culture text must equal the text stored at insert; if it differs,
                // no row matches and ExecuteNonQuery changes nothing without raising an error.
                command.Parameters.AddWithValue("@measureDT", MeasureDT.ToString(CultureInfo.InvariantCulture));
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Any failure surfaces as a plain Exception whose message is the fixed text
                    // followed directly by the driver's message.
                    throw new Exception("UPDATE PatientResult To DB Error" + ex.Message);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// PatientResult的比较器，按照测量时间排序
    /// </summary>
    public class PatientResultComparer : IComparer<PatientResult>
    {
        public int Compare(PatientResult x, PatientResult y)
        {
            // Nulls sort before every reading, and two nulls compare equal.
            if (x == null)
            {
                return y == null ? 0 : -1;
            }
            if (y == null)
            {
                return 1;
            }
            // Readings with the same measurement time compare as 0, so their relative order after
            // a sort is not fixed by this comparer.
            return x.MeasureDT.CompareTo(y.MeasureDT);
        }
    }
}
