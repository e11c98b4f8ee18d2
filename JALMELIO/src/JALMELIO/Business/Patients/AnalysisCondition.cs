/*
 * Picks, from one patient's readings, those inside QueryTimeManager's query window. When the
 * window is limited to workdays or to days off, it also keeps only readings whose day matches,
 * judged by the patient's own workday settings. All filtering happens once, in the constructor,
 * and the kept readings stay in their input order.
 */
using System.Collections.Generic;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Utils;

namespace JALMELIO.Business.Patients
{
    /// <summary>
    /// 分析条件: the readings of the query period (QueryTimeManager StartTime..EndTime) that
    /// match its work/off filter, in time order.
    /// </summary>
    public class AnalysisCondition
    {
        private List<PatientResult> _lstAnalysisPatientResult = new List<PatientResult>();

        public List<PatientResult> LstAnalysisPatientResult
        {
            get { return _lstAnalysisPatientResult; }
        }

        public AnalysisCondition(List<PatientResult> lstPatientResult, PatientCustomCondition patientCustomCondition)
        {
            QueryTimeManager queryTimeManager = QueryTimeManager.GetInstance();
            for (int i = 0; i < lstPatientResult.Count; i++)
            {
                PatientResult patientResult = lstPatientResult[i];
                // The window is half-open: StartTime is included and EndTime excluded. For
                // example, a start of midnight on the 1st and an end of midnight on the 8th covers
                // exactly seven days.
                if (patientResult.MeasureDT < queryTimeManager.StartTime || patientResult.MeasureDT >= queryTimeManager.EndTime)
                {
                    continue;
                }
                // With All, every day passes. Otherwise a reading is kept only when
                // FuncJudgeIsWorkday gives the same answer as "WorkDay was chosen".
                if (queryTimeManager.EWorkOffType != eWorkOffType.All
                    && patientCustomCondition.FuncJudgeIsWorkday(patientResult.MeasureDT) != (queryTimeManager.EWorkOffType == eWorkOffType.WorkDay))
                {
                    continue;
                }
                _lstAnalysisPatientResult.Add(patientResult);
            }
        }
    }
}
