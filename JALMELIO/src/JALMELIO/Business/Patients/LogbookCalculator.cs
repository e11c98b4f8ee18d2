/*
 * Lays a patient's filtered readings out as logbook rows with seven time slots each. FuncCalculate
 * walks the readings in order and keeps the rows of the current day. Each reading goes into the
 * first of those rows whose slot for it is free, or into a new row. LogbookLine stores one reading
 * per slot and maps a time slice to its field.
 */
using System;
using System.Collections.Generic;
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Patients
{
    public class LogbookCalculator
    {
        /// <summary>
        /// 日志: a line a day with the day's reading in each of the seven slots; a second reading
        /// in a slot of that day goes to the next line of the same day (a new one when needed).
        /// </summary>
        public LogbookResult FuncCalculate(AnalysisCondition analysisCondition)
        {
            LogbookResult logbookResult = new LogbookResult();
            List<LogbookLine> lstDayLine = new List<LogbookLine>();//当天的行
            for (int i = 0; i < analysisCondition.LstAnalysisPatientResult.Count; i++)
            {
                PatientResult patientResult = analysisCondition.LstAnalysisPatientResult[i];
                // The rows of the current day are kept only while readings share a date. This
                // assumes readings for a day come together, as the time-ordered list from
                // AnalysisCondition provides.
                if (lstDayLine.Count > 0 && lstDayLine[0].Dt.Date != patientResult.MeasureDT.Date)
                {
                    lstDayLine.Clear();
                }
                LogbookLine line = null;
                // The first row with a free slot wins. For example, readings at 7:50 and 8:20 both
                // before breakfast: the first fills row 1, and the second finds that slot taken
                // and starts row 2 for the same day.
                for (int j = 0; j < lstDayLine.Count && line == null; j++)
                {
                    if (lstDayLine[j].FuncGetSlot(patientResult.TimeSlice) == null)
                    {
                        line = lstDayLine[j];
                    }
                }
                if (line == null)
                {
                    line = new LogbookLine();
                    line.Dt = patientResult.MeasureDT.Date;
                    lstDayLine.Add(line);
                    // New rows are appended to the result as they are created, so same-day rows
                    // follow each other.
                    logbookResult.lstLogbookLine.Add(line);
                }
                line.FuncSetSlot(patientResult);
            }
            return logbookResult;
        }
    }

    public class LogbookResult
    {
        public List<LogbookLine> lstLogbookLine = new List<LogbookLine>();
    }

    public class LogbookLine
    {
        public DateTime Dt;//日期
        public PatientResult BefBreakfast;//早餐前
        public PatientResult AftBreakfast;//早餐后
        public PatientResult BefLunch;//午餐前
        public PatientResult AftLunch;//午餐后
        public PatientResult BefDinner;//晚餐前
        public PatientResult AftDinner;//晚餐后
        public PatientResult Night;//夜间

        /// <summary>
        /// Any slice other than the six meal slices maps to Night. FuncSetSlot uses the same
        /// default, so a reading stored by it is always found here.
        /// </summary>
        public PatientResult FuncGetSlot(eTimeSlice timeSlice)
        {
            switch (timeSlice)
            {
                case eTimeSlice.BefBreakfast: return BefBreakfast;
                case eTimeSlice.AftBreakfast: return AftBreakfast;
                case eTimeSlice.BefLunch: return BefLunch;
                case eTimeSlice.AftLunch: return AftLunch;
                case eTimeSlice.BefDinner: return BefDinner;
                case eTimeSlice.AftDinner: return AftDinner;
                default: return Night;
            }
        }

        public void FuncSetSlot(PatientResult patientResult)
        {
            switch (patientResult.TimeSlice)
            {
                case eTimeSlice.BefBreakfast: BefBreakfast = patientResult; break;
                case eTimeSlice.AftBreakfast: AftBreakfast = patientResult; break;
                case eTimeSlice.BefLunch: BefLunch = patientResult; break;
                case eTimeSlice.AftLunch: AftLunch = patientResult; break;
                case eTimeSlice.BefDinner: BefDinner = patientResult; break;
                case eTimeSlice.AftDinner: AftDinner = patientResult; break;
                default: Night = patientResult; break;
            }
        }
    }
}
