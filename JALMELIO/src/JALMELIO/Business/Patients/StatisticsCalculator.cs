/*
 * Turns a list of glucose readings into summary figures for each of seven time slices and for all
 * slices together. FuncCalculate puts the BloodSugar of every reading whose EnableInCalc is set
 * into a bucket by its TimeSlice and into a total bucket, then asks Algorithm for average,
 * standard deviation, highest, lowest and limit counts per bucket. The per-day figures use a day
 * count that FuncGetQueryDays takes from the shared QueryTimeManager window and work/off filter,
 * not from the readings. Everything lands in a flat StatisticsResult of eight blocks with the same
 * eight fields.
 */
using System;
using System.Collections.Generic;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Utils;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// Holds no state; each FuncCalculate call builds its own buckets and result.
    /// </summary>
    public class StatisticsCalculator
    {
        /// <summary>
        /// 统计: average, SD, highest, lowest, hyper and hypo counts (against the patient's
        /// hyperglycemia and hypoglycemia limits), readings and readings a day, for each time
        /// slice and for all, over the readings enabled in calculation.
        /// </summary>
        public StatisticsResult FuncCalculate(AnalysisCondition analysisCondition, PatientCustomCondition patientCustomCondition)
        {
            StatisticsResult statisticsResult = new StatisticsResult();
            //按时间段(0..6)分集合, 7为全部
            List<float>[] lstValue = new List<float>[8];
            // Every bucket starts empty rather than null, so a slice with no readings still
            // reaches Algorithm as an empty list and gets a count of 0.
            for (int i = 0; i < lstValue.Length; i++)
            {
                lstValue[i] = new List<float>();
            }
            // LstAnalysisPatientResult must be non-null; its order does not matter, since each
            // bucket only collects values.
            for (int i = 0; i < analysisCondition.LstAnalysisPatientResult.Count; i++)
            {
                PatientResult patientResult = analysisCondition.LstAnalysisPatientResult[i];
                // Readings switched off for calculation are left out of every bucket, including
                // the total, and so out of every figure.
                if (patientResult.EnableInCalc)
                {
                    // The slice's integer value is the bucket index, so eTimeSlice must map to
                    // 0..6 in the order the blocks below read: 0 before breakfast, 1 after
                    // breakfast, 2 before lunch, 3 after lunch, 4 before dinner, 5 after dinner, 6
                    // night. A value outside 0..7 throws, and 7 would be counted twice in the
                    // total.
                    lstValue[(int)patientResult.TimeSlice].Add(patientResult.BloodSugar);
                    // Bucket 7 gets every enabled value: with three enabled readings, two before
                    // breakfast and one at night, buckets 0, 6 and 7 hold 2, 1 and 3 values.
                    lstValue[7].Add(patientResult.BloodSugar);
                }
            }
            // Computed once and shared by all eight per-day figures; it depends on the query
            // window, so two calls with the same readings can differ if QueryTimeManager changed
            // in between.
            int days = FuncGetQueryDays(patientCustomCondition);

            // Before breakfast uses bucket 0; the seven blocks that follow repeat the same eight
            // figures for buckets 1 to 7.
            statisticsResult.BeforeBreakfastAverage = Algorithm.FuncAverage(lstValue[0]);
            statisticsResult.BeforeBreakfastStandardDeviation = Algorithm.FuncStdev(lstValue[0]);
            statisticsResult.BeforeBreakfastHighestGlucose = Algorithm.FuncMax(lstValue[0]);
            statisticsResult.BeforeBreakfastLowestGlucose = Algorithm.FuncMin(lstValue[0]);
            // Hyper counts use HyperglycemiaHigh and hypo counts use HypoglycemiaLow, the same two
            // limits for every slice and for the total.
            statisticsResult.BeforeBreakfastHyperTimes = Algorithm.FuncHyperTimes(lstValue[0], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.BeforeBreakfastHypoTimes = Algorithm.FuncHypoTimes(lstValue[0], patientCustomCondition.HypoglycemiaLow);
            // TestTimes is the plain count of enabled readings in the bucket.
            statisticsResult.BeforeBreakfastTestTimes = lstValue[0].Count;
            // Gets the bucket and the shared day count; what a day count of 0 yields is up to
            // FuncGetDayAverage.
            statisticsResult.BeforeBreakfastTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[0], days);

            statisticsResult.AfterBreakfastAverage = Algorithm.FuncAverage(lstValue[1]);
            statisticsResult.AfterBreakfastStandardDeviation = Algorithm.FuncStdev(lstValue[1]);
            statisticsResult.AfterBreakfastHighestGlucose = Algorithm.FuncMax(lstValue[1]);
            statisticsResult.AfterBreakfastLowestGlucose = Algorithm.FuncMin(lstValue[1]);
            statisticsResult.AfterBreakfastHyperTimes = Algorithm.FuncHyperTimes(lstValue[1], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.AfterBreakfastHypoTimes = Algorithm.FuncHypoTimes(lstValue[1], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.AfterBreakfastTestTimes = lstValue[1].Count;
            statisticsResult.AfterBreakfastTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[1], days);

            statisticsResult.BeforeLunchAverage = Algorithm.FuncAverage(lstValue[2]);
            statisticsResult.BeforeLunchStandardDeviation = Algorithm.FuncStdev(lstValue[2]);
            statisticsResult.BeforeLunchHighestGlucose = Algorithm.FuncMax(lstValue[2]);
            statisticsResult.BeforeLunchLowestGlucose = Algorithm.FuncMin(lstValue[2]);
            statisticsResult.BeforeLunchHyperTimes = Algorithm.FuncHyperTimes(lstValue[2], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.BeforeLunchHypoTimes = Algorithm.FuncHypoTimes(lstValue[2], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.BeforeLunchTestTimes = lstValue[2].Count;
            statisticsResult.BeforeLunchTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[2], days);

            statisticsResult.AfterLunchAverage = Algorithm.FuncAverage(lstValue[3]);
            statisticsResult.AfterLunchStandardDeviation = Algorithm.FuncStdev(lstValue[3]);
            statisticsResult.AfterLunchHighestGlucose = Algorithm.FuncMax(lstValue[3]);
            statisticsResult.AfterLunchLowestGlucose = Algorithm.FuncMin(lstValue[3]);
            statisticsResult.AfterLunchHyperTimes = Algorithm.FuncHyperTimes(lstValue[3], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.AfterLunchHypoTimes = Algorithm.FuncHypoTimes(lstValue[3], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.AfterLunchTestTimes = lstValue[3].Count;
            statisticsResult.AfterLunchTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[3], days);

            statisticsResult.BeforeDinnerAverage = Algorithm.FuncAverage(lstValue[4]);
            statisticsResult.BeforeDinnerStandardDeviation = Algorithm.FuncStdev(lstValue[4]);
            statisticsResult.BeforeDinnerHighestGlucose = Algorithm.FuncMax(lstValue[4]);
            statisticsResult.BeforeDinnerLowestGlucose = Algorithm.FuncMin(lstValue[4]);
            statisticsResult.BeforeDinnerHyperTimes = Algorithm.FuncHyperTimes(lstValue[4], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.BeforeDinnerHypoTimes = Algorithm.FuncHypoTimes(lstValue[4], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.BeforeDinnerTestTimes = lstValue[4].Count;
            statisticsResult.BeforeDinnerTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[4], days);

            statisticsResult.AfterDinnerAverage = Algorithm.FuncAverage(lstValue[5]);
            statisticsResult.AfterDinnerStandardDeviation = Algorithm.FuncStdev(lstValue[5]);
            statisticsResult.AfterDinnerHighestGlucose = Algorithm.FuncMax(lstValue[5]);
            statisticsResult.AfterDinnerLowestGlucose = Algorithm.FuncMin(lstValue[5]);
            statisticsResult.AfterDinnerHyperTimes = Algorithm.FuncHyperTimes(lstValue[5], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.AfterDinnerHypoTimes = Algorithm.FuncHypoTimes(lstValue[5], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.AfterDinnerTestTimes = lstValue[5].Count;
            statisticsResult.AfterDinnerTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[5], days);

            // Night uses bucket 6, the slice that FuncIsNight in PatientResult tests.
            statisticsResult.NightAverage = Algorithm.FuncAverage(lstValue[6]);
            statisticsResult.NightStandardDeviation = Algorithm.FuncStdev(lstValue[6]);
            statisticsResult.NightHighestGlucose = Algorithm.FuncMax(lstValue[6]);
            statisticsResult.NightLowestGlucose = Algorithm.FuncMin(lstValue[6]);
            statisticsResult.NightHyperTimes = Algorithm.FuncHyperTimes(lstValue[6], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.NightHypoTimes = Algorithm.FuncHypoTimes(lstValue[6], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.NightTestTimes = lstValue[6].Count;
            statisticsResult.NightTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[6], days);

            // Bucket 7 covers all enabled readings, so TotalTestTimes equals the sum of the seven
            // slice counts, and the total average is over all values, not an average of the slice
            // averages.
            statisticsResult.TotalAverage = Algorithm.FuncAverage(lstValue[7]);
            statisticsResult.TotalStandardDeviation = Algorithm.FuncStdev(lstValue[7]);
            statisticsResult.TotalHighestGlucose = Algorithm.FuncMax(lstValue[7]);
            statisticsResult.TotalLowestGlucose = Algorithm.FuncMin(lstValue[7]);
            statisticsResult.TotalHyperTimes = Algorithm.FuncHyperTimes(lstValue[7], patientCustomCondition.HyperglycemiaHigh);
            statisticsResult.TotalHypoTimes = Algorithm.FuncHypoTimes(lstValue[7], patientCustomCondition.HypoglycemiaLow);
            statisticsResult.TotalTestTimes = lstValue[7].Count;
            statisticsResult.TotalTestAveDayTimes = Algorithm.FuncGetDayAverage(lstValue[7], days);
            return statisticsResult;
        }

        /// <summary>
        /// 查询的天数: the days of StartTime..EndTime that the work/off filter keeps.
        /// </summary>
        private int FuncGetQueryDays(PatientCustomCondition patientCustomCondition)
        {
            // Reads the window and filter at call time from the shared QueryTimeManager instance.
            QueryTimeManager queryTimeManager = QueryTimeManager.GetInstance();
            int days = 0;
            // Counting starts at midnight of StartTime's day and includes each day whose midnight
            // is before EndTime. Example: StartTime 08:30 on a Monday and EndTime at the midnight
            // starting the next Monday give Monday to Sunday, 7 days; an EndTime of 00:01 that
            // next Monday would add an eighth. An EndTime at or before StartTime's midnight gives
            // 0.
            for (DateTime dt = queryTimeManager.StartTime.Date; dt < queryTimeManager.EndTime; dt = dt.AddDays(1.0))
            {
                // With All every day counts; otherwise a day counts when its workday judgement
                // equals whether the filter is WorkDay, so WorkDay keeps workdays and any other
                // type keeps the rest. In the 7-day example, with Monday to Friday judged as
                // workdays, WorkDay gives 5 and the other type gives 2.
                if (queryTimeManager.EWorkOffType == eWorkOffType.All
                    || patientCustomCondition.FuncJudgeIsWorkday(dt) == (queryTimeManager.EWorkOffType == eWorkOffType.WorkDay))
                {
                    days++;
                }
            }
            // Returned as the day count for every per-day figure of FuncCalculate.
            return days;
        }
    }

    /// <summary>
    /// Flat result filled by FuncCalculate: eight blocks (six meal slices, night and total), each
    /// with the same eight figures; the counts are int and the rest float.
    /// </summary>
    public class StatisticsResult
    {
        //早餐前
        public float BeforeBreakfastAverage;
        /// <summary>
        /// Standard deviation from Algorithm.FuncStdev over the enabled values of this slice.
        /// </summary>
        public float BeforeBreakfastStandardDeviation;
        public float BeforeBreakfastHighestGlucose;
        public float BeforeBreakfastLowestGlucose;
        /// <summary>
        /// Counted against the patient's HyperglycemiaHigh; the Hypo field below is counted against
        /// HypoglycemiaLow.
        /// </summary>
        public int BeforeBreakfastHyperTimes;
        public int BeforeBreakfastHypoTimes;
        public int BeforeBreakfastTestTimes;
        /// <summary>
        /// Derived by FuncGetDayAverage from this slice's values and the day count that
        /// FuncGetQueryDays kept.
        /// </summary>
        public float BeforeBreakfastTestAveDayTimes;

        //早餐后
        public float AfterBreakfastAverage;
        public float AfterBreakfastStandardDeviation;
        public float AfterBreakfastHighestGlucose;
        public float AfterBreakfastLowestGlucose;
        public int AfterBreakfastHyperTimes;
        public int AfterBreakfastHypoTimes;
        public int AfterBreakfastTestTimes;
        public float AfterBreakfastTestAveDayTimes;

        //午餐前
        public float BeforeLunchAverage;
        public float BeforeLunchStandardDeviation;
        public float BeforeLunchHighestGlucose;
        public float BeforeLunchLowestGlucose;
        public int BeforeLunchHyperTimes;
        public int BeforeLunchHypoTimes;
        public int BeforeLunchTestTimes;
        public float BeforeLunchTestAveDayTimes;

        //午餐后
        public float AfterLunchAverage;
        public float AfterLunchStandardDeviation;
        public float AfterLunchHighestGlucose;
        public float AfterLunchLowestGlucose;
        public int AfterLunchHyperTimes;
        public int AfterLunchHypoTimes;
        public int AfterLunchTestTimes;
        public float AfterLunchTestAveDayTimes;

        //晚餐前
        public float BeforeDinnerAverage;
        public float BeforeDinnerStandardDeviation;
        public float BeforeDinnerHighestGlucose;
        public float BeforeDinnerLowestGlucose;
        public int BeforeDinnerHyperTimes;
        public int BeforeDinnerHypoTimes;
        public int BeforeDinnerTestTimes;
        public float BeforeDinnerTestAveDayTimes;

        //晚餐后
        public float AfterDinnerAverage;
        public float AfterDinnerStandardDeviation;
        public float AfterDinnerHighestGlucose;
        public float AfterDinnerLowestGlucose;
        public int AfterDinnerHyperTimes;
        public int AfterDinnerHypoTimes;
        public int AfterDinnerTestTimes;
        public float AfterDinnerTestAveDayTimes;

        //夜间
        public float NightAverage;
        public float NightStandardDeviation;
        public float NightHighestGlucose;
        public float NightLowestGlucose;
        public int NightHyperTimes;
        public int NightHypoTimes;
        public int NightTestTimes;
        public float NightTestAveDayTimes;

        //全部
        public float TotalAverage;
        public float TotalStandardDeviation;
        public float TotalHighestGlucose;
        public float TotalLowestGlucose;
        public int TotalHyperTimes;
        public int TotalHypoTimes;
        public int TotalTestTimes;
        /// <summary>
        /// Comes from bucket 7 and the same day count as every slice.
        /// </summary>
        public float TotalTestAveDayTimes;
    }
}
