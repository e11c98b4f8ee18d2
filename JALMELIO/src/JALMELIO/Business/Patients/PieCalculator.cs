/*
 * Counts readings above, within and below the patient's target range for each of seven time
 * slices, then adds up overall totals. PieCalculator walks LstAnalysisPatientResult once and skips
 * readings not enabled for calculation. It classifies each remaining reading by its TimeSlice
 * against thresholds from PatientCustomCondition. The counts go into a new PieResult, whose three
 * Total fields are filled only after the loop.
 */
using JALMELIO.Business.Commons;

namespace JALMELIO.Business.Patients
{
    public class PieCalculator
    {

        public PieResult FuncCalculate(AnalysisCondition analysisCondition,PatientCustomCondition patientCustomCondition)
        {
            PieResult pieResult = new PieResult();
            for (int i = 0; i < analysisCondition.LstAnalysisPatientResult.Count; i++)
            {
                PatientResult patientResult = analysisCondition.LstAnalysisPatientResult[i];
                // Disabled readings appear in no count, including the totals.
                if (patientResult.EnableInCalc)
                {
                    // A TimeSlice value outside the seven cases matches no case and is counted
                    // nowhere.
                    switch (patientResult.TimeSlice)
                    {
                        // Above means strictly greater than High and below means strictly less
                        // than Low; the bounds themselves count as within. With BefMealHigh 7.0
                        // and BefMealLow 4.0, a reading of 7.0 is within, 7.1 is above and 3.9 is
                        // below.
                        case eTimeSlice.BefBreakfast:
                            if (patientResult.BloodSugar > patientCustomCondition.BefMealHigh)
                            {
                                pieResult.BeforeBreakfastAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.BefMealLow)
                            {
                                pieResult.BeforeBreakfastBelow++;
                            }
                            else
                            {
                                pieResult.BeforeBreakfastWithin++;
                            }
                            break;
                        // The three after-meal slices use the AftMeal bounds instead of the
                        // BefMeal ones.
                        case eTimeSlice.AftBreakfast:
                            if (patientResult.BloodSugar > patientCustomCondition.AftMealHigh)
                            {
                                pieResult.AfterBreakfastAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.AftMealLow)
                            {
                                pieResult.AfterBreakfastBelow++;
                            }
                            else
                            {
                                pieResult.AfterBreakfastWithin++;
                            }
                            break;
                        case eTimeSlice.BefLunch:
                            if (patientResult.BloodSugar > patientCustomCondition.BefMealHigh)
                            {
                                pieResult.BeforeLunchAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.BefMealLow)
                            {
                                pieResult.BeforeLunchBelow++;
                            }
                            else
                            {
                                pieResult.BeforeLunchWithin++;
                            }
                            break;
                        case eTimeSlice.AftLunch:
                            if (patientResult.BloodSugar > patientCustomCondition.AftMealHigh)
                            {
                                pieResult.AfterLunchAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.AftMealLow)
                            {
                                pieResult.AfterLunchBelow++;
                            }
                            else
                            {
                                pieResult.AfterLunchWithin++;
                            }
                            break;
                        case eTimeSlice.BefDinner:
                            if (patientResult.BloodSugar > patientCustomCondition.BefMealHigh)
                            {
                                pieResult.BeforeDinnerAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.BefMealLow)
                            {
                                pieResult.BeforeDinnerBelow++;
                            }
                            else
                            {
                                pieResult.BeforeDinnerWithin++;
                            }
                            break;
                        case eTimeSlice.AftDinner:
                            if (patientResult.BloodSugar > patientCustomCondition.AftMealHigh)
                            {
                                pieResult.AfterDinnerAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.AftMealLow)
                            {
                                pieResult.AfterDinnerBelow++;
                            }
                            else
                            {
                                pieResult.AfterDinnerWithin++;
                            }
                            break;
                        // Night has no bounds of its own and reuses the before-meal pair.
                        case eTimeSlice.Night:
                            if (patientResult.BloodSugar > patientCustomCondition.BefMealHigh)
                            {
                                pieResult.NightAbove++;
                            }
                            else if (patientResult.BloodSugar < patientCustomCondition.BefMealLow)
                            {
                                pieResult.NightBelow++;
                            }
                            else
                            {
                                pieResult.NightWithin++;
                            }
                            break;
                    }
                }
            }
            // Each total sums its seven per-slice counts. TotalAbove + TotalWithin + TotalBelow
            // equals the number of enabled readings whose slice is one of the seven.
            pieResult.TotalAbove = pieResult.BeforeBreakfastAbove + pieResult.AfterBreakfastAbove + pieResult.BeforeLunchAbove
                + pieResult.AfterLunchAbove + pieResult.BeforeDinnerAbove + pieResult.AfterDinnerAbove + pieResult.NightAbove;
            pieResult.TotalWithin = pieResult.BeforeBreakfastWithin + pieResult.AfterBreakfastWithin + pieResult.BeforeLunchWithin
                + pieResult.AfterLunchWithin + pieResult.BeforeDinnerWithin + pieResult.AfterDinnerWithin + pieResult.NightWithin;
            pieResult.TotalBelow = pieResult.BeforeBreakfastBelow + pieResult.AfterBreakfastBelow + pieResult.BeforeLunchBelow +
                pieResult.AfterLunchBelow + pieResult.BeforeDinnerBelow + pieResult.AfterDinnerBelow + pieResult.NightBelow;
            return pieResult;
        }
    }

    /// <summary>
    /// Plain counters that start at zero. FuncCalculate creates a fresh instance on every call, so
    /// counts never carry over between calculations.
    /// </summary>
    public class PieResult
    {
        public int BeforeBreakfastAbove;//早前高于
        public int BeforeBreakfastWithin;//早前正常
        public int BeforeBreakfastBelow;//早前低于

        public int AfterBreakfastAbove;//早后高于
        public int AfterBreakfastWithin;//早后正常
        public int AfterBreakfastBelow;//早后低于

        public int BeforeLunchAbove;//中前高于
        public int BeforeLunchWithin;//中前正常
        public int BeforeLunchBelow;//中前低于

        public int AfterLunchAbove;//中后高于
        public int AfterLunchWithin;//中后正常
        public int AfterLunchBelow;//中后低于

        public int BeforeDinnerAbove;//晚前高于
        public int BeforeDinnerWithin;//晚前正常
        public int BeforeDinnerBelow;//晚前低于

        public int AfterDinnerAbove;//晚后高于
        public int AfterDinnerWithin;//晚后正常
        public int AfterDinnerBelow;//晚后低于

        public int NightAbove;//睡前高于
        public int NightWithin;//睡前正常
        public int NightBelow;//睡前低于

        public int TotalAbove;//左总高于
        public int TotalWithin;//左总正常
        public int TotalBelow;//左总低于
    }
}
