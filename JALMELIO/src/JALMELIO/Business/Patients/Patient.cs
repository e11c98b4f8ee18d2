/*
 * Holds one patient's profile and diabetes settings, and loads, edits and saves that patient's
 * blood sugar results in SQLite through the shared connection from DataBaseConfig. Results live in
 * a per-patient table named PatientResult followed by the id. FuncQueryResult creates that table
 * if needed, then reads, parses and sorts its rows and wraps them in a PatientResultManager.
 * FuncRefreshResult, FuncManualAddResult, FuncRefreshCustomCondition and FuncCalcute hand their
 * work to that manager together with the shared PatientCustomCondition. Each of them does nothing
 * until FuncQueryResult has built the manager. FuncRefreshDB writes the profile and custom
 * condition back to the Patients row whose id matches.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Runtimes;
using System.Windows.Forms;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// 患者类型
    /// </summary>
    public class Patient
    {
        #region 属性

        /// <summary>
        /// Id also names the results table and drives Equals, so changing it after FuncQueryResult
        /// leaves the loaded results and the table name used by later calls out of step.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public JALMELIO.Business.Commons.eSex Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        public DateTime Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        public JALMELIO.Business.Commons.eDiabetesType DiabetesType
        {
            get { return _diabetesType; }
            set { _diabetesType = value; }
        }

        public DateTime DiabetesConfirmDt
        {
            get { return _diabetesConfirmDt; }
            set { _diabetesConfirmDt = value; }
        }

        public string Pharmacy
        {
            get { return _pharmacy; }
            set { _pharmacy = value; }
        }

        public string Postil
        {
            get { return _postil; }
            set { _postil = value; }
        }

        public string FirstDoctorIndex
        {
            get { return _firstDoctorIndex; }
            set { _firstDoctorIndex = value; }
        }

        public string LastDoctorIndex
        {
            get { return _lastDoctorIndex; }
            set { _lastDoctorIndex = value; }
        }

        /// <summary>
        /// The same instance is passed to the result manager on each refresh, add or calculation,
        /// so edits made through this property apply from the next such call.
        /// </summary>
        public PatientCustomCondition PatientCustomCondition
        {
            get { return _patientCustomCondition; }
            set { _patientCustomCondition = value; }
        }

        /// <summary>
        /// Has no setter: it is null until FuncQueryResult completes, so callers of this property
        /// must allow for null.
        /// </summary>
        public PatientResultManager PatientResultManager
        {
            get { return _patientResultManager; }
        }

        /// <summary>
        /// Starts as mg/dL and is saved to the showUnit column by FuncRefreshDB.
        /// </summary>
        public string ShowUnit
        {
            get { return _showUnit; }
            set { _showUnit = value; }
        }

        #endregion

        #region 数据字段

        /// <summary>
        /// 病人识别号
        /// </summary>
        private string _id = string.Empty;
        /// <summary>
        /// 病人姓
        /// </summary>
        private string _lastName = string.Empty;
        /// <summary>
        /// 病人名
        /// </summary>
        private string _firstName = string.Empty;
        /// <summary>
        /// 病人性别
        /// </summary>
        private eSex _sex;
        /// <summary>
        /// 病人出生日期
        /// </summary>
        private DateTime _birthday;
        /// <summary>
        /// 糖尿病类型
        /// </summary>
        private eDiabetesType _diabetesType;
        /// <summary>
        /// 确诊时间
        /// </summary>
        private DateTime _diabetesConfirmDt;
        /// <summary>
        /// 服用药物
        /// </summary>
        private string _pharmacy;
        /// <summary>
        /// 医嘱等
        /// </summary>
        private string _postil;
        /// <summary>
        /// 首次就医医生检查号
        /// </summary>
        private string _firstDoctorIndex;
        /// <summary>
        /// 最近就医医生检查号
        /// </summary>
        private string _lastDoctorIndex;
        /// <summary>
        /// 病人备注
        /// </summary>
        public string Comment;
        /// <summary>
        /// 用户自定义参数
        /// </summary>
        private PatientCustomCondition _patientCustomCondition = new PatientCustomCondition();
        /// <summary>
        /// 血糖结果集,从设备获取的结果集读取过来的是全结果
        /// </summary>
        private PatientResultManager _patientResultManager;
        /// <summary>
        /// 标记结果集是否已经读取
        /// </summary>
        private bool _isReadDBed = false;
        /// <summary>
        /// 血糖单位 mg/dL or mmol/L
        /// </summary>
        private string _showUnit = "mg/dL";
        #endregion

        #region 构造
        /// <summary>
        /// 通过病人识别号、姓名、性别、出生日期、糖尿病类型、确诊时间构造病人对象
        /// </summary>
        /// <param name="id">识别号</param>
        /// <param name="firstName">名</param>
        /// <param name="lastName">姓</param>
        /// <param name="sex">性别</param>
        /// <param name="birthday">生日</param>
        /// <param name="diabetesType">糖尿病类型</param>
        /// <param name="diabetesConfirmDt">确诊时间</param>
        public Patient(string id, string firstName, string lastName, eSex sex, DateTime birthday,
            eDiabetesType diabetesType, DateTime diabetesConfirmDt)
        {
            this._id = id;
            this._lastName = lastName;
            this._firstName = firstName;
            this._sex = sex;
            this._birthday = birthday;
            this._diabetesType = diabetesType;
            this._diabetesConfirmDt = diabetesConfirmDt;
            // Replaces the instance made by the field initializer, so each patient built here
            // starts with a fresh PatientCustomCondition.
            _patientCustomCondition = new PatientCustomCondition();
        }

        /// <summary>
        /// Leaves Id and the names as empty strings and the custom condition as a new instance; all
        /// other fields keep their type defaults.
        /// </summary>
        public Patient()
        {
        }
        #endregion

        #region 方法
        /// <summary>
        /// 从Patient对应数据表中查询结果集
        /// 新建Patient对象完成后必须立即调用该方法
        /// </summary>
        /// <returns></returns>
        public void FuncQueryResult()
        {
            // The flag makes loading happen once per object; later calls return without touching
            // the database, so later changes in the table are not reread into this object.
            if (!_isReadDBed)
            {
                List<PatientResult> patientResultList = new List<PatientResult>();
                // Double quotes inside the id are doubled so the whole name stays one quoted
                // SQLite identifier; for example id A"1 gives table "PatientResultA""1". Creating
                // the table first means a patient with no stored results reads an empty list
                // instead of failing.
                string sql = "CREATE TABLE IF NOT EXISTS \"PatientResult" + (_id ?? string.Empty).Replace("\"", "\"\"") + "\" (measureDT TEXT,bloodSugar REAL,enableInCalc INTEGER,isManualSetEnable INTEGER,isManualAdd INTEGER,comment TEXT);";
                using (SQLiteCommand comm = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    comm.ExecuteNonQuery();
                }
                // Built with the same quoting as the CREATE statement so both refer to one table;
                // the other methods repeat this expression when passing the name to the manager.
                string tableName = "\"PatientResult" + (_id ?? string.Empty).Replace("\"", "\"\"") + "\"";
                sql = @"SELECT * FROM " + tableName + ";";
                using (SQLiteCommand comm = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
                {
                    // The reader is closed in the finally block even when a row fails to parse,
                    // but such a failure leaves the flag unset and the manager unchanged, so a
                    // later call retries the whole load.
                    SQLiteDataReader dr = comm.ExecuteReader();
                    try
                    {
                        while (dr.Read())
                        {
                            PatientResult patientResult = new PatientResult();
                            // measureDT is stored as text in the invariant culture. Any NULL
                            // column throws on these casts and parses.
                            patientResult.MeasureDT = DateTime.Parse((string)dr["measureDT"], CultureInfo.InvariantCulture);
                            patientResult.BloodSugar = float.Parse(dr["bloodSugar"].ToString());
                            // Any nonzero stored integer counts as true, so 2 reads as true just
                            // like 1; the same rule applies to the next two flags.
                            patientResult.EnableInCalc = (int.Parse(dr["enableInCalc"].ToString()) == 0) ? false : true;
                            patientResult.IsManualSetEnable = (int.Parse(dr["isManualSetEnable"].ToString()) == 0) ? false : true;
                            patientResult.IsManualAdd = (int.Parse(dr["isManualAdd"].ToString()) == 0) ? false : true;
                            patientResult.Comment = (string)dr["comment"];
                            // Each result gets its time slice from the current custom condition as
                            // it is read, before sorting.
                            patientResult.FuncRefreshTimeSlice(_patientCustomCondition);
                            patientResultList.Add(patientResult);
                        }
                    }
                    finally
                    {
                        dr.Close();
                    }

                    // Rows from a SELECT without ORDER BY come back in no guaranteed order, so the
                    // list is sorted by PatientResultComparer before the manager receives it.
                    PatientResultComparer patientResultComparer = new PatientResultComparer();
                    patientResultList.Sort(patientResultComparer);

                    //生成结果集管理对象
                    _patientResultManager = new PatientResultManager(patientResultList);
                    // Set only after the manager exists, so this flag and the null checks in the
                    // other methods agree.
                    _isReadDBed = true;
                }
            }
        }
        /// <summary>
        /// 刷新结果
        /// </summary>
        /// <param name="lstDeviceResult"></param>
        public void FuncRefreshResult(List<DeviceResult> lstDeviceResult)
        {
            // Both the manager and the device list must be present; a null list is ignored without
            // error.
            if (this._patientResultManager != null && lstDeviceResult != null)
            {
                // The table name is quoted the same way as when loading. The refresh is skipped
                // silently if results were never loaded.
                _patientResultManager.FuncRefreshResults(lstDeviceResult, "\"PatientResult" + (_id ?? string.Empty).Replace("\"", "\"\"") + "\"", _patientCustomCondition);
            }
        }
        /// <summary>
        /// 手动添加结果
        /// </summary>
        /// <param name="measureDt">测量时间</param>
        /// <param name="bloodSugar">血糖值</param>
        public void FuncManualAddResult(DateTime measureDt, float bloodSugar)
        {
            if (this._patientResultManager != null)
            {
                // Silently skipped before results are loaded; the table name is quoted exactly as
                // in FuncQueryResult so the manager writes to the same table.
                _patientResultManager.FuncManualAddResult(measureDt, bloodSugar, "\"PatientResult" + (_id ?? string.Empty).Replace("\"", "\"\"") + "\"", _patientCustomCondition);
            }
        }
        /// <summary>
        /// 刷新结果集里的标志
        /// </summary>
        public void FuncRefreshCustomCondition()
        {
            if (this._patientResultManager != null)
            {
                // Call this after editing PatientCustomCondition so the loaded results receive the
                // new settings; before FuncQueryResult it does nothing.
                _patientResultManager.FuncFreshPatientCustomCondition(this._patientCustomCondition);
            }
        }
        /// <summary>
        /// 计算
        /// </summary>
        public void FuncCalcute()
        {
            if (this._patientResultManager != null)
            {
                // Runs over the loaded results with the current condition; before FuncQueryResult
                // it is silently skipped.
                _patientResultManager.FuncCalcute(_patientCustomCondition);
            }
        }
        /// <summary>
        /// 更新设置项到数据库
        /// </summary>
        /// <returns></returns>
        public bool FuncRefreshDB()
        {
            //执行sql语句
            string sql = "UPDATE Patients SET lastName =@p0,firstName =@p1,sex =@p2,brithday =@p3,diabetesType =@p4,diabetesConfirmDt =@p5,pharmacy =@p6,postil =@p7,firstDoctorIndex =@p8,lastDoctorIndex =@p9,showUnit = @p39,comment =@p10,BefMealLow =@p11,BefMealHigh =@p12,AftMealLow =@p13,AftMealHigh =@p14,HypoglycemiaLow =@p15,HyperglycemiaHigh =@p16,Monday =@p17,Tuesday =@p18,Wednesday =@p19,Thursday =@p20,Friday =@p21,Saturday =@p22,Sunday =@p23,befBreakfastHour =@p24,befBreakfastMinute =@p25,aftBreakfastHour =@p26,aftBreakfastMinute =@p27,befLunchHour =@p28,befLunchMinute =@p29,aftLunchHour =@p30,aftLunchMinute =@p31,befDinnerHour =@p32,befDinnerMinute =@p33,aftDinnerHour =@p34,aftDinnerMinute =@p35,nightHour =@p36,nightMinute =@p37 where id = @p38;";

            // Parameters are named by array position, so index i binds @pi. Comment at index 10
            // binds @p10, Id at 38 binds the WHERE clause, and ShowUnit at 39 binds @p39, even
            // though showUnit appears earlier in the SQL text. A new column needs its value
            // appended and the next free number used. Sex and DiabetesType are stored by enum
            // name, and the weekday flags become 1 or 0.
            object[] values = new object[] { this.LastName, this.FirstName, this.Sex.ToString(), this.Birthday, this.DiabetesType.ToString(),
                this.DiabetesConfirmDt, this.Pharmacy, this.Postil, this.FirstDoctorIndex, this.LastDoctorIndex, this.Comment,
                this.PatientCustomCondition.BefMealLow, this.PatientCustomCondition.BefMealHigh, this.PatientCustomCondition.AftMealLow, this.PatientCustomCondition.AftMealHigh,
                this.PatientCustomCondition.HypoglycemiaLow, this.PatientCustomCondition.HyperglycemiaHigh, this.PatientCustomCondition.Monday == true ? 1 : 0,
                this.PatientCustomCondition.Tuesday == true ? 1 : 0, this.PatientCustomCondition.Wednesday == true ? 1 : 0,
                this.PatientCustomCondition.Thursday == true ? 1 : 0, this.PatientCustomCondition.Friday == true ? 1 : 0,
                this.PatientCustomCondition.Saturday == true ? 1 : 0, this.PatientCustomCondition.Sunday == true ? 1 : 0,
                this.PatientCustomCondition.befBreakfastHour, this.PatientCustomCondition.befBreakfastMinute, this.PatientCustomCondition.aftBreakfastHour,
                this.PatientCustomCondition.aftBreakfastMinute,
                this.PatientCustomCondition.befLunchHour, this.PatientCustomCondition.befLunchMinute, this.PatientCustomCondition.aftLunchHour,
                this.PatientCustomCondition.aftLunchMinute,
                this.PatientCustomCondition.befDinnerHour, this.PatientCustomCondition.befDinnerMinute, this.PatientCustomCondition.aftDinnerHour,
                this.PatientCustomCondition.aftDinnerMinute,
                this.PatientCustomCondition.nightHour, this.PatientCustomCondition.nightMinute, this.Id, this.ShowUnit };
            using (SQLiteCommand sqlComm = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Every value is bound as a string in the invariant culture, including the 0/1
                    // weekday flags and the hour/minute numbers. A null value becomes an empty string.
                    sqlComm.Parameters.AddWithValue("@p" + i, Convert.ToString(values[i], CultureInfo.InvariantCulture));
                }
                try
                {
                    sqlComm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The failure is rethrown as a plain Exception whose message carries the
                    // original text; the original exception is not attached as the inner
                    // exception.
                    throw new Exception("UPDATE Patient Info To DB Error" + ex.Message);
                }
            }
            // Reached only when the update ran, so the method either returns true or throws; it
            // also returns true when no row had the given id, since the affected row count is not
            // checked.
            return true;
        }
        public override string ToString()
        {
            if (this._id != null)
            {
                // For example, id P01, last name L and first name F give P01:L F.
                return this._id + ":" + _lastName + " " + _firstName;
            }
            // Only a null id falls back to the type name; an empty id still takes the branch
            // above.
            return base.ToString();
        }
        public override bool Equals(object obj)
        {
            // Equality compares Id only, so two Patient objects with the same id, or both with a
            // null id, are equal whatever their other fields hold.
            if (obj is Patient && _id == (obj as Patient).Id)
                return true;
            else
                return false;
        }
        #endregion
    }
}
