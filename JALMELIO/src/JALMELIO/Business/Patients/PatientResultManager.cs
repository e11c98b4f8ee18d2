/*
 * Holds a patient's measurement list, merges device readings into it, mirrors it into a SQLite
 * table whose name the caller supplies, and runs four calculators over it. FuncRefreshResults
 * deduplicates the incoming readings, updates blood sugar where a measurement time already exists,
 * appends the rest, re-sorts and rewrites the table. FuncManualAddResult inserts one hand-entered
 * row. Neither of these recomputes the analysis results; those come from FuncCalcute, which
 * FuncFreshPatientCustomCondition calls after refreshing the time slices. All database work uses
 * the shared DataBaseConfig connection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JALMELIO.Business.Runtimes;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// 病人结果类。
    /// </summary>
    public class PatientResultManager
    {
        /// <summary>
        /// 用于各种分析的测量结果列表
        /// </summary>
        private List<PatientResult> _lstPatientResult = new List<PatientResult>();

        /// <summary>
        /// 分析条件
        /// </summary>
        private AnalysisCondition _analysisCondition;
        /// <summary>
        /// This and the four result properties below return null until FuncCalcute has run, and
        /// they keep that run's values until it runs again.
        /// </summary>
        public AnalysisCondition AnalysisCondition
        {
            get { return _analysisCondition; }
        }

        /// <summary>
        /// 日志分析结果
        /// </summary>
        private LogbookResult _logbookResult;
        public LogbookResult LogbookResult
        {
            get { return _logbookResult; }
        }

        /// <summary>
        /// 饼图分析结果
        /// </summary>
        private PieResult _pieResult;
        public PieResult PieResult
        {
            get { return _pieResult; }
        }

        /// <summary>
        /// 统计学分析结果
        /// </summary>
        private StatisticsResult _statisticsResult;
        public StatisticsResult StatisticsResult
        {
            get { return _statisticsResult; }
        }

        /// <summary>
        /// 餐前餐后均值分析结果
        /// </summary>
        private MealABAverageResult _mealABAverageResult;
        public MealABAverageResult MealABAverageResult
        {
            get { return _mealABAverageResult; }
        }

        public PatientResultManager(List<PatientResult> lstPatientResult)
        {
            // The list is kept by reference, so the adds and sorts done here also change the
            // caller's list.
            _lstPatientResult = lstPatientResult;
        }

        /// <summary>
        /// 刷新所有。
        /// </summary>
        /// <param name="lstDeviceResultOri"></param>
        /// <param name="dbName"></param>
        /// <param name="patientCustomCondition"></param>
        public void FuncRefreshResults(List<DeviceResult> lstDeviceResultOri, string dbName, PatientCustomCondition patientCustomCondition)
        {
            //排序。
            PatientResultComparer patientResultComparer = new PatientResultComparer();
            DeviceResultComparer deviceResultComparer = new DeviceResultComparer();
            // Sorts the caller's list in place with DeviceResultComparer before the duplicate
            // pass.
            lstDeviceResultOri.Sort(deviceResultComparer);

            List<DeviceResult> lstDeviceResult = new List<DeviceResult>();

            //去除重复。
            for (int i = 0; i < lstDeviceResultOri.Count; i++)
            {
                // Contains uses DeviceResult's equality and scans everything kept so far, so the
                // first of any equal readings survives and later ones are dropped.
                if (!lstDeviceResult.Contains(lstDeviceResultOri[i]))
                    lstDeviceResult.Add(lstDeviceResultOri[i]);
            }

            if (_lstPatientResult.Count > 0)
            {
                // Snapshot taken before merging: appends made in the loop below land only in
                // _lstPatientResult, so j and j + 1 always point at original entries, and those
                // sit at the same positions in _lstPatientResult.
                List<PatientResult> lstPatientResultOri = new List<PatientResult>();
                for (int i = 0; i < _lstPatientResult.Count; i++)
                {
                    lstPatientResultOri.Add(_lstPatientResult[i]);
                }

                //按时间比较， 测量结果时间一致的更新数据库
                //测量结果时间不一致的 加入数据库重新计算

                for (int i = 0; i < lstDeviceResult.Count; i++)
                {
                    DeviceResult deviceResult = lstDeviceResult[i];
                    // The between test on j and j + 1 expects the originals in ascending time; a
                    // reading that is neither equal to entry j nor between it and the next moves
                    // on to the next j.
                    for (int j = 0; j < lstPatientResultOri.Count; j++)
                    {
                        if (deviceResult.MeasureDT == lstPatientResultOri[j].MeasureDT)
                        {
                            // Only BloodSugar is replaced, so the flags and the comment on the
                            // existing result are kept.
                            _lstPatientResult[j].BloodSugar = deviceResult.BloodSugar;
                            break;
                        }
                        else if (j == lstPatientResultOri.Count - 1)
                        {
                            // No match or gap was found before the last original. With originals
                            // at 08:00 and 12:00, both a 07:00 reading and a 13:00 reading skip j
                            // = 0 and are appended here at j = 1; with a single original, any
                            // unmatched reading is appended at j = 0.
                            _lstPatientResult.Add(new PatientResult(deviceResult.MeasureDT, deviceResult.BloodSugar, patientCustomCondition));
                            break;
                        }
                        else if (deviceResult.MeasureDT > lstPatientResultOri[j].MeasureDT && deviceResult.MeasureDT < lstPatientResultOri[j + 1].MeasureDT)
                        {
                            // A reading strictly between two neighbours, such as 10:00 between
                            // 08:00 and 12:00, is appended at the end; the sort after the loop
                            // moves it into place.
                            _lstPatientResult.Add(new PatientResult(deviceResult.MeasureDT, deviceResult.BloodSugar, patientCustomCondition));
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }                    
                }
            }
            else
            {
                // With no existing results, every deduplicated reading becomes a new result.
                for (int i = 0; i < lstDeviceResult.Count; i++)
                {
                    DeviceResult deviceResult = lstDeviceResult[i];
                    _lstPatientResult.Add(new PatientResult(deviceResult.MeasureDT, deviceResult.BloodSugar, patientCustomCondition));
                }
            }
            // Needed because all new results were appended at the end of the list.
            _lstPatientResult.Sort(patientResultComparer);
            UpdateAllResultToDB(dbName);
        }

        /// <summary>
        /// 手动添加Result。
        /// </summary>
        /// <param name="measureDt"></param>
        /// <param name="bloodSugar"></param>
        /// <param name="patientCustomCondition"></param>
        public void FuncManualAddResult(DateTime measureDt, float bloodSugar,string dbName, PatientCustomCondition patientCustomCondition)
        {
            PatientResult patientResult = new PatientResult(measureDt, bloodSugar, patientCustomCondition);
            patientResult.IsManualAdd = true;
            _lstPatientResult.Add(patientResult);
            PatientResultComparer patientResultComparer = new PatientResultComparer();
            _lstPatientResult.Sort(patientResultComparer);
            // Only this row is inserted; the rest of the table is left as it is.
            AddManualResultToDB(patientResult, dbName);
        }

        /// <summary>
        /// 刷新病人定制条件（出来后重新计算）
        /// </summary>
        /// <param name="patientCustomCondition"></param>
        public void FuncFreshPatientCustomCondition(PatientCustomCondition patientCustomCondition)
        {
            // Each result's slice is recomputed from the new boundaries before recalculating, so
            // no result keeps the slice from the condition it was created with.
            for (int i = 0; i < _lstPatientResult.Count; i++)
                _lstPatientResult[i].FuncRefreshTimeSlice(patientCustomCondition);
            FuncCalcute(patientCustomCondition);
        }

        /// <summary>
        /// 开始计算
        /// </summary>
        /// <param name="patientCustomCondition"></param>
        public void FuncCalcute(PatientCustomCondition patientCustomCondition)
        {
            // All four calculators take this AnalysisCondition, so it must be built first from the
            // current list.
            _analysisCondition = new AnalysisCondition(_lstPatientResult, patientCustomCondition);
            _logbookResult = new LogbookCalculator().FuncCalculate(_analysisCondition);
            _pieResult = new PieCalculator().FuncCalculate(_analysisCondition, patientCustomCondition);
            _statisticsResult = new StatisticsCalculator().FuncCalculate(_analysisCondition, patientCustomCondition);
            _mealABAverageResult = new MealABAverageCalculator().FuncCalculate(_analysisCondition);
        }

        /// <summary>
        /// 添加手动输入的结果。
        /// </summary>
        /// <param name="patientResult"></param>
        /// <param name="dbName"></param>
        private void AddManualResultToDB(PatientResult patientResult,string dbName)
        {
            try
            {
                // The table name is joined into the SQL text because parameters can bind only
                // values; VALUES has no column list, so the table must have exactly these six
                // columns in this order.
                string sql = @"INSERT INTO " + dbName + " VALUES(@measureDT,@bloodSugar,@enableInCalc,@isManualSetEnable,@isManualAdd,@comment);";
                using (System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    // Date and number are stored as text in the invariant culture, so reading them
                    // back does not depend on the language chosen.
                    command.Parameters.AddWithValue("@measureDT", patientResult.MeasureDT.ToString(CultureInfo.InvariantCulture));
                    command.Parameters.AddWithValue("@bloodSugar", patientResult.BloodSugar.ToString(CultureInfo.InvariantCulture));
                    // Booleans are stored as 1 or 0 text, and a null comment is stored as an empty
                    // string.
                    command.Parameters.AddWithValue("@enableInCalc", patientResult.EnableInCalc == true ? "1" : "0");
                    command.Parameters.AddWithValue("@isManualSetEnable", patientResult.IsManualSetEnable == true ? "1" : "0");
                    command.Parameters.AddWithValue("@isManualAdd", patientResult.IsManualAdd == true ? "1" : "0");
                    command.Parameters.AddWithValue("@comment", patientResult.Comment == null ? string.Empty : patientResult.Comment);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The new exception carries only the prefix followed directly by the original
                // message; the original exception is not attached as its inner exception.
                throw new Exception("Add PatientResult To DB Error"+ex.Message);
            }
        }

        /// <summary>
        /// 更新所有的Result到DB。
        /// </summary>
        /// <param name="dbName"></param>
        private void UpdateAllResultToDB(string dbName)
        {
            try
            {
                // Each statement runs alone with no enclosing transaction, so if an insert below
                // throws, the table holds only the rows inserted before it.
                string sql = "DELETE FROM " + dbName + ";";
                using (System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    command.ExecuteNonQuery();
                }
                for (int i = 0; i < _lstPatientResult.Count; i++)
                {
                    PatientResult patientResult = _lstPatientResult[i];
                    string insertSql = @"INSERT INTO " + dbName + " VALUES(@measureDT,@bloodSugar,@enableInCalc,@isManualSetEnable,@isManualAdd,@comment);";
                    // One command per result, with the same six values and text formats as
                    // AddManualResultToDB, inserted in the list's current order.
                    using (System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(insertSql, DataBaseConfig.GetInstance().Conn))
                    {
                        command.Parameters.AddWithValue("@measureDT", patientResult.MeasureDT.ToString(CultureInfo.InvariantCulture));
                        command.Parameters.AddWithValue("@bloodSugar", patientResult.BloodSugar.ToString(CultureInfo.InvariantCulture));
                        command.Parameters.AddWithValue("@enableInCalc", patientResult.EnableInCalc == true ? "1" : "0");
                        command.Parameters.AddWithValue("@isManualSetEnable", patientResult.IsManualSetEnable == true ? "1" : "0");
                        command.Parameters.AddWithValue("@isManualAdd", patientResult.IsManualAdd == true ? "1" : "0");
                        command.Parameters.AddWithValue("@comment", patientResult.Comment == null ? string.Empty : patientResult.Comment);
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Add PatientResult To DB Error" + ex.Message);
            }
        }
    }
}
