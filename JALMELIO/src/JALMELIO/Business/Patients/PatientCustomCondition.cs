/*
 * Loads a patient's glucose limits, meal-time boundaries and per-weekday flags from VarConfig when
 * constructed, then answers two questions with them. FuncJudgeTimeSlice places a time of day into
 * one of seven slices by comparing it against the boundary properties. FuncJudgeIsWorkday looks up
 * the flag for a date's weekday. Every boundary is built on one fixed day, so only hour and minute
 * take part in comparisons. The public fields can be changed after construction, and the boundary
 * properties pick up the new values on their next read.
 */
using System;
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// 病人定制条件。
    /// </summary>
    public class PatientCustomCondition
    {
        /// <summary>
        /// 餐前LOW
        /// </summary>
        public float BefMealLow;
        /// <summary>
        /// 餐前HIGH
        /// </summary>
        public float BefMealHigh;
        /// <summary>
        /// 餐后LOW
        /// </summary>
        public float AftMealLow;
        /// <summary>
        /// 餐后HIGH
        /// </summary>
        public float AftMealHigh;
        /// <summary>
        /// 低血糖
        /// </summary>
        public float HypoglycemiaLow;
        /// <summary>
        /// 高血糖
        /// </summary>
        public float HyperglycemiaHigh;
       
        /// <summary>
        /// 餐前早餐时间 Hour
        /// </summary>
        public int befBreakfastHour;
        /// <summary>
        /// 餐前早餐时间 Minute
        /// </summary>
        public int befBreakfastMinute;
        /// <summary>
        /// 餐后早餐时间 Hour
        /// </summary>
        public int aftBreakfastHour;
        /// <summary>
        /// 餐后早餐时间 Minute
        /// </summary>
        public int aftBreakfastMinute;
        /// <summary>
        /// 餐前午餐时间 Hour
        /// </summary>
        public int befLunchHour;
        /// <summary>
        /// 餐前午餐时间 Minute
        /// </summary>
        public int befLunchMinute;
        /// <summary>
        /// 餐后午餐时间 Hour
        /// </summary>
        public int aftLunchHour;
        /// <summary>
        /// 餐后午餐时间 Minute
        /// </summary>
        public int aftLunchMinute;
        /// <summary>
        /// 餐前晚餐时间 Hour
        /// </summary>
        public int befDinnerHour;
        /// <summary>
        /// 餐前晚餐时间 Minute
        /// </summary>
        public int befDinnerMinute;
        /// <summary>
        /// 餐后晚餐时间 Hour
        /// </summary>
        public int aftDinnerHour;
        /// <summary>
        /// 餐后晚餐时间 Minute
        /// </summary>
        public int aftDinnerMinute;
        /// <summary>
        /// 夜间 Hour
        /// </summary>
        public int nightHour;
        /// <summary>
        /// 夜间 Minute
        /// </summary>
        public int nightMinute;

        /// <summary>
        /// 周工作日
        /// </summary>
        public bool Monday = true;
        public bool Tuesday = true;
        public bool Wednesday = true;
        public bool Thursday = true;
        public bool Friday = true;
        /// <summary>
        /// Saturday and Sunday start false and the weekdays start true, but the constructor
        /// overwrites all seven from configuration, so these initial values never survive a
        /// completed constructor.
        /// </summary>
        public bool Saturday;
        public bool Sunday;

        /// <summary>
        /// 餐前早餐
        /// </summary>
        public DateTime BefBreakfast
        {
            // Only hour and minute vary, so boundaries compare by time of day; a configured hour
            // outside 0–23 or minute outside 0–59 makes this getter throw
            // ArgumentOutOfRangeException on every read.
            get { return new DateTime(2000, 1, 1, befBreakfastHour, befBreakfastMinute, 0); }
        }
        /// <summary>
        /// 餐后早餐
        /// </summary>
        public DateTime AftBreakfast
        {
            get { return new DateTime(2000, 1, 1, aftBreakfastHour, aftBreakfastMinute, 0); }
        }

        /// <summary>
        /// 餐前午餐
        /// </summary>
        public DateTime BefLunch
        {
            get { return new DateTime(2000, 1, 1, befLunchHour, befLunchMinute, 0); }
        }
        /// <summary>
        /// 餐后午餐
        /// </summary>
        public DateTime AftLunch
        {
            get { return new DateTime(2000, 1, 1, aftLunchHour, aftLunchMinute, 0); }
        }

        /// <summary>
        /// 餐前晚餐
        /// </summary>
        public DateTime BefDinner
        {
            get { return new DateTime(2000, 1, 1, befDinnerHour, befDinnerMinute, 0); }
        }
        /// <summary>
        /// 餐后晚餐
        /// </summary>
        public DateTime AftDinner
        {
            get { return new DateTime(2000, 1, 1, aftDinnerHour, aftDinnerMinute, 0); }
        }
        /// <summary>
        /// 夜间
        /// </summary>
        public DateTime Night
        {
            // Night ends the AftDinner slice and starts the slice that also takes every time
            // before BefBreakfast.
            get { return new DateTime(2000, 1, 1, nightHour, nightMinute, 0); }
        }

        /// <summary>
        /// 病人定制条件
        /// </summary>
        public PatientCustomCondition()
        {
            //血糖范围
            BefMealLow = float.Parse(Valneno.Xml.VarConfig.GetValue("befMealLow"));
            // float.Parse reads each value with the current thread culture, so the stored decimal
            // separator must match it; text that does not parse makes the constructor throw,
            // leaving no partly filled object.
            BefMealHigh = float.Parse(Valneno.Xml.VarConfig.GetValue("befMealHigh"));
            AftMealLow = float.Parse(Valneno.Xml.VarConfig.GetValue("aftMealLow"));
            AftMealHigh = float.Parse(Valneno.Xml.VarConfig.GetValue("aftMealHigh"));
            HypoglycemiaLow = float.Parse(Valneno.Xml.VarConfig.GetValue("hypoglycemiaLow"));
            HyperglycemiaHigh = float.Parse(Valneno.Xml.VarConfig.GetValue("hyperglycemiaHigh"));

            //餐前餐后时间
            befBreakfastHour = int.Parse(Valneno.Xml.VarConfig.GetValue("befBreakfastHour"));
            // Hours and minutes are not range-checked here; a bad value only fails later, when a
            // boundary property builds its DateTime.
            befBreakfastMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("befBreakfastMinute"));
            aftBreakfastHour = int.Parse(Valneno.Xml.VarConfig.GetValue("aftBreakfastHour"));
            aftBreakfastMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("aftBreakfastMinute"));
            befLunchHour = int.Parse(Valneno.Xml.VarConfig.GetValue("befLunchHour"));
            befLunchMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("befLunchMinute"));
            aftLunchHour = int.Parse(Valneno.Xml.VarConfig.GetValue("aftLunchHour"));
            aftLunchMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("aftLunchMinute"));
            befDinnerHour = int.Parse(Valneno.Xml.VarConfig.GetValue("befDinnerHour"));
            befDinnerMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("befDinnerMinute"));
            aftDinnerHour = int.Parse(Valneno.Xml.VarConfig.GetValue("aftDinnerHour"));
            aftDinnerMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("aftDinnerMinute"));
            nightHour = int.Parse(Valneno.Xml.VarConfig.GetValue("nightHour"));
            nightMinute = int.Parse(Valneno.Xml.VarConfig.GetValue("nightMinute"));

            //工作日
            Monday = bool.Parse(Valneno.Xml.VarConfig.GetValue("monday"));      
            // bool.Parse accepts only True or False in any letter case, with surrounding spaces
            // ignored; text such as 1 or yes throws FormatException.
            Tuesday = bool.Parse(Valneno.Xml.VarConfig.GetValue("tuesday"));     
            Wednesday = bool.Parse(Valneno.Xml.VarConfig.GetValue("wednesday"));   
            Thursday = bool.Parse(Valneno.Xml.VarConfig.GetValue("thursday"));    
            Friday = bool.Parse(Valneno.Xml.VarConfig.GetValue("friday"));      
            Saturday = bool.Parse(Valneno.Xml.VarConfig.GetValue("saturday"));     
            Sunday = bool.Parse(Valneno.Xml.VarConfig.GetValue("sunday"));
        }

        /// <summary>
        /// 保存血糖范围。
        /// </summary>
        public void FuncSaveGlucoseRange()
        {
        }

        /// <summary>
        /// 判断时间段。
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public eTimeSlice FuncJudgeTimeSlice(DateTime dt)
        {
            // Dropping date and seconds puts dt on the same fixed day as the boundaries, so
            // 07:45:30 on any date becomes 07:45 and is compared only as a clock time.
            DateTime timeOfDay = new DateTime(2000, 1, 1, dt.Hour, dt.Minute, 0);

            // Each slice is half-open, running from its boundary up to but not including the next
            // one, and the chain works only when the boundaries ascend from BefBreakfast to Night;
            // with BefBreakfast 06:00 and AftBreakfast 08:00, 07:59 gives BefBreakfast and 08:00
            // gives AftBreakfast.
            if (timeOfDay >= BefBreakfast && timeOfDay < AftBreakfast)
                return eTimeSlice.BefBreakfast;
            if (timeOfDay >= AftBreakfast && timeOfDay < BefLunch)
                return eTimeSlice.AftBreakfast;

            if (timeOfDay >= BefLunch && timeOfDay < AftLunch)
                return eTimeSlice.BefLunch;
            if (timeOfDay >= AftLunch && timeOfDay < BefDinner)
                return eTimeSlice.AftLunch;

            if (timeOfDay >= BefDinner && timeOfDay < AftDinner)
                return eTimeSlice.BefDinner;
            if (timeOfDay >= AftDinner && timeOfDay < Night)
                return eTimeSlice.AftDinner;

            // Reached when no earlier range matched: times at or after Night, times before
            // BefBreakfast (03:00 with BefBreakfast at 06:00), or any time at all if the
            // boundaries are not ascending.
            return eTimeSlice.Night;
        }

        /// <summary>
        /// 判断是否是工作日。
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool FuncJudgeIsWorkday(DateTime dt)
        {
            // Each weekday returns its configured flag; the default branch is taken only for a
            // DayOfWeek value outside the seven named days, and it treats such a value as a
            // workday.
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Monday: return Monday;
                case DayOfWeek.Tuesday: return Tuesday;
                case DayOfWeek.Wednesday: return Wednesday;
                case DayOfWeek.Thursday: return Thursday;
                case DayOfWeek.Friday: return Friday;
                case DayOfWeek.Saturday: return Saturday;
                case DayOfWeek.Sunday: return Sunday;
                default: return true;
            }
        }

    }
}
