/*
 * Averages blood sugar per day for before-meal, after-meal and night readings.
 * MealABAverageCalculator walks LstAnalysisPatientResult and starts a new
 * OneDayMealABAverageResult each time the measurement date changes. It then hands the day groups
 * to MealABAverageResult. MealABAverageResult asks each group to compute its sums and averages,
 * then records them under the group's date, one dictionary per reading kind. It also keeps the
 * list of every day seen.
 */
using System;
using System.Collections.Generic;

namespace JALMELIO.Business.Patients
{
    public class MealABAverageCalculator
    {
        public MealABAverageResult FuncCalculate(AnalysisCondition analysisCondition)
        {
            MealABAverageResult mealABAverageResult = new MealABAverageResult();
            // A sentinel date, so the first sample differs from it and opens the first group.
            DateTime dtFirstDTInOneDay = new DateTime(1900, 1, 1);//第一个样本的分析日
            //以分析日分集合
            List<OneDayMealABAverageResult> lstOneDayAverageResult = new List<OneDayMealABAverageResult>();
            OneDayMealABAverageResult oneDayMealABAverageResult = null;
            for (int i = 0; i < analysisCondition.LstAnalysisPatientResult.Count; i++)
            {
                PatientResult patientResult = analysisCondition.LstAnalysisPatientResult[i];
                // Each sample is compared only with the current group's date, so input must be
                // ordered by time. Day A, day B, day A makes three groups. The two day-A groups
                // then share a key, and Add in FuncCalculateMealABAverageResult throws.
                if (patientResult.MeasureDT.Date != dtFirstDTInOneDay.Date)//逢第一个样本和换新分析天，增加新集合
                {
                    dtFirstDTInOneDay = patientResult.MeasureDT.Date;
                    oneDayMealABAverageResult = new OneDayMealABAverageResult();
                    lstOneDayAverageResult.Add(oneDayMealABAverageResult);
                    oneDayMealABAverageResult.LstPatientResult.Add(patientResult);
                }
                else
                {
                    oneDayMealABAverageResult.LstPatientResult.Add(patientResult);
                }
            }
            mealABAverageResult.FuncCalculateMealABAverageResult(lstOneDayAverageResult);
            return mealABAverageResult;
        }
    }

    public class MealABAverageResult
    {
        private List<DateTime> _lstAveDateTime = new List<DateTime>();
        private Dictionary<DateTime, float> _dicBefMealAve = new Dictionary<DateTime, float>();
        private Dictionary<DateTime, float> _dicAftMealAve = new Dictionary<DateTime, float>();
        private Dictionary<DateTime, float> _dicNightAve = new Dictionary<DateTime, float>();
        public List<DateTime> LstAveDateTime
        {
            get { return _lstAveDateTime; }
        }

        public Dictionary<DateTime, float> DicBefMealAve
        {
            get { return _dicBefMealAve; }
        }

        public Dictionary<DateTime, float> DicAftMealAve
        {
            get { return _dicAftMealAve; }
        }

        public Dictionary<DateTime, float> DicNightAve
        {
            get { return _dicNightAve; }
        }


        /// <summary>
        /// Clears everything first, so a repeated call replaces the previous results instead of
        /// adding to them.
        /// </summary>
        public void FuncCalculateMealABAverageResult(List<OneDayMealABAverageResult> lstOneDayAverageResult)
        {
            _dicBefMealAve.Clear();
            _dicAftMealAve.Clear();
            _dicNightAve.Clear();
            _lstAveDateTime.Clear();
            for (int i = 0; i < lstOneDayAverageResult.Count; i++)
            {
                OneDayMealABAverageResult oneDayAverageResult = lstOneDayAverageResult[i];
                oneDayAverageResult.FuncGetAverage();
                // The key is the date of the group's first result.
                DateTime time = oneDayAverageResult.FuncGetTime();
                // A day enters a dictionary only if it had an enabled reading of that kind, but
                // LstAveDateTime gets every day. Use ContainsKey or TryGetValue when reading by a
                // date from that list.
                if (oneDayAverageResult.BefMealNum > 0)
                {
                    _dicBefMealAve.Add(time, oneDayAverageResult.BefMealAve);
                }
                if (oneDayAverageResult.AftMealNum > 0)
                {
                    _dicAftMealAve.Add(time, oneDayAverageResult.AftMealAve);
                }
                if (oneDayAverageResult.NightNum > 0)
                {
                    _dicNightAve.Add(time, oneDayAverageResult.NightAve);
                }
                _lstAveDateTime.Add(time);
            }
        }
    }

    public class OneDayMealABAverageResult
    {
        private List<PatientResult> _lstPatientResult = new List<PatientResult>();
        /// <summary>
        /// Each Num field counts enabled readings of its kind within the one day.
        /// </summary>
        public int BefMealNum;//早中晚前天数
        public float BefMealSum;//早中晚前之和
        public float BefMealAve;//早中晚前均值

        public int AftMealNum;//早中晚后天数
        public float AftMealSum;//早中晚后之和
        public float AftMealAve;//早中晚后均值

        public int NightNum;//睡前 2 4点天数
        public float NightSum;//2 4之和
        public float NightAve;//2 4均值

        public List<PatientResult> LstPatientResult
        {
            get { return _lstPatientResult; }
            set { _lstPatientResult = value; }
        }

        /// <summary>
        /// Resets all counters so repeated calls do not accumulate.
        /// </summary>
        public void FuncGetAverage()
        {
            BefMealNum = 0;//早中晚前天数
            BefMealSum = 0f;//早中晚前之和
            BefMealAve = 0f;//早中晚前均值

            AftMealNum = 0;//早中晚后天数
            AftMealSum = 0f;//早中晚后之和
            AftMealAve = 0f;//早中晚后均值

            NightNum = 0;//睡前 2 4点天数
            NightSum = 0f;//2 4之和
            NightAve = 0f;//2 4均值

            for (int i = 0; i < _lstPatientResult.Count; i++)
            {
                PatientResult patientResult = _lstPatientResult[i];
                if (patientResult.EnableInCalc)
                {
                    // First matching test wins, so a reading counts at most once. Enabled readings
                    // matching none of the three tests are counted nowhere.
                    if (patientResult.FuncIsBefMeal())
                    {
                        BefMealNum++;
                        BefMealSum += patientResult.BloodSugar;
                    }
                    else if (patientResult.FuncIsAftMeal())
                    {
                        AftMealNum++;
                        AftMealSum += patientResult.BloodSugar;
                    }
                    else if (patientResult.FuncIsNight())
                    {
                        NightNum++;
                        NightSum += patientResult.BloodSugar;
                    }
                }
            }
            // A zero count leaves the average at 0. For example, before-meal readings of 5.0 and
            // 7.0 give a sum of 12.0, and 12.0 / 2 = 6.0.
            if (BefMealNum != 0)
            {
                BefMealAve = BefMealSum / BefMealNum;
            }
            if (AftMealNum != 0)
            {
                AftMealAve = AftMealSum / AftMealNum;
            }
            if (NightNum != 0)
            {
                NightAve = NightSum / NightNum;
            }
        }

        public DateTime FuncGetTime()
        {
            // Groups built by MealABAverageCalculator always hold at least one result, so this
            // fallback date only appears for a list filled some other way.
            if (_lstPatientResult.Count <= 0)
            {
                return new DateTime(1900, 1, 1);
            }
            PatientResult patientResult = _lstPatientResult[0];
            return patientResult.MeasureDT.Date;
        }
    }
}
