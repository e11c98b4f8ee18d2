/*
 * Tests run the analysis through the program's own classes. Readings made with R go to Calculate,
 * which first sets the shared QueryTimeManager to the seven days from Mon with a working-day
 * filter, then builds and calculates a PatientResultManager whose slices, logbook, statistics, pie
 * counts and meal averages are asserted. Two tests write to the database and read back through new
 * objects, switching the thread culture between the write and the read. The last test checks unit
 * conversion.
 */
using System;
using System.Collections.Generic;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Utils;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>
    /// The analysis rules, through the program's own classes, with the shipped settings
    /// (meal times 6, 8, 11, 13, 17, 19, 22 h; limits 70/130 before, 70/180 after, hypo 60,
    /// hyper 250; Monday..Friday working days). One class, so the shared QueryTimeManager is
    /// used by one test at a time.
    /// </summary>
    public class AnalysisTests
    {
        // 2024-01-01 is a Monday; the query below covers Monday 1 .. Sunday 7 January.
        private static readonly DateTime Mon = new DateTime(2024, 1, 1);

        /// <summary>
        /// enable false takes the reading out of the calculation: the tests expect it to be absent
        /// from statistics, pie counts and meal averages but still present in the logbook.
        /// </summary>
        private static PatientResult R(DateTime dt, float value, PatientCustomCondition condition, bool enable = true)
        {
            PatientResult result = new PatientResult(dt, value, condition);
            result.EnableInCalc = enable;
            return result;
        }

        /// <summary>
        /// The query goes on the process-wide QueryTimeManager before the manager is built,
        /// replacing any earlier one. It ends at Mon.AddDays(6), a Sunday, and covers that whole
        /// day: Sunday 23:59 counts, but the next Monday 00:00 does not.
        /// </summary>
        private static PatientResultManager Calculate(PatientCustomCondition condition, eWorkOffType workOff, params PatientResult[] results)
        {
            QueryTimeManager.GetInstance().FuncSetQueryInfo(eQueryType.Custom, Mon, Mon.AddDays(6));
            QueryTimeManager.GetInstance().EWorkOffType = workOff;
            PatientResultManager manager = new PatientResultManager(new List<PatientResult>(results));
            manager.FuncCalcute(condition);
            return manager;
        }

        [Fact]
        public void TimeSlicesFollowTheMealTimesAndChangedTimesReSliceTheReadings()
        {
            PatientCustomCondition c = new PatientCustomCondition();
            // Each default meal hour starts the next slice: 6:00 is already before breakfast, 8:00
            // is after it, and 12:00 lies in the 11..13 before-lunch slice. 21:59 is still after
            // dinner, while 22:00 onward and anything before 6:00, such as 5:15, is night.
            Assert.Equal(eTimeSlice.Night, c.FuncJudgeTimeSlice(Mon.AddHours(5.25)));
            Assert.Equal(eTimeSlice.BefBreakfast, c.FuncJudgeTimeSlice(Mon.AddHours(6)));
            Assert.Equal(eTimeSlice.AftBreakfast, c.FuncJudgeTimeSlice(Mon.AddHours(8)));
            Assert.Equal(eTimeSlice.BefLunch, c.FuncJudgeTimeSlice(Mon.AddHours(12)));
            Assert.Equal(eTimeSlice.AftLunch, c.FuncJudgeTimeSlice(Mon.AddHours(14)));
            Assert.Equal(eTimeSlice.BefDinner, c.FuncJudgeTimeSlice(Mon.AddHours(18)));
            Assert.Equal(eTimeSlice.AftDinner, c.FuncJudgeTimeSlice(Mon.AddHours(21.99)));
            Assert.Equal(eTimeSlice.Night, c.FuncJudgeTimeSlice(Mon.AddHours(23.5)));

            PatientResult r = R(Mon.AddHours(7.5), 100, c);
            Assert.True(r.FuncIsBefMeal() && !r.FuncIsAftMeal() && !r.FuncIsNight());
            PatientResultManager manager = Calculate(c, eWorkOffType.All, r);
            // 7:30 was before breakfast. With after-breakfast moved to 7 h, the refresh re-slices
            // it as after breakfast and rebuilds the logbook, which then holds the same object in
            // that column.
            c.aftBreakfastHour = 7;
            manager.FuncFreshPatientCustomCondition(c);
            Assert.Equal(eTimeSlice.AftBreakfast, r.TimeSlice);
            Assert.Same(r, manager.LogbookResult.lstLogbookLine[0].AftBreakfast);
        }

        [Fact]
        public void ThePeriodAndTheWorkOffFilterChooseTheReadings()
        {
            PatientCustomCondition c = new PatientCustomCondition();
            PatientResult[] all =
            {
                R(Mon.AddMinutes(-1), 100, c), R(Mon, 100, c), R(Mon.AddDays(5).AddHours(10), 100, c),
                R(Mon.AddDays(7).AddMinutes(-1), 100, c), R(Mon.AddDays(7), 100, c)
            };
            // Of the five readings, the one a minute before Mon and the first minute after Sunday
            // fall outside. WorkDay keeps only Monday 00:00; DayOff keeps only Saturday 10:00 and
            // Sunday 23:59.
            Assert.Equal(new[] { all[1], all[2], all[3] }, Calculate(c, eWorkOffType.All, all).AnalysisCondition.LstAnalysisPatientResult);
            Assert.Equal(new[] { all[1] }, Calculate(c, eWorkOffType.WorkDay, all).AnalysisCondition.LstAnalysisPatientResult);
            Assert.Equal(new[] { all[2], all[3] }, Calculate(c, eWorkOffType.DayOff, all).AnalysisCondition.LstAnalysisPatientResult);
        }

        [Fact]
        public void TheLogbookHasALineADayAndAnotherLineForASecondReadingInASlot()
        {
            PatientCustomCondition c = new PatientCustomCondition();
            PatientResult b1 = R(Mon.AddHours(7), 100, c), b2 = R(Mon.AddHours(7.5), 110, c, false);
            PatientResult l1 = R(Mon.AddHours(12), 120, c), d2 = R(Mon.AddDays(1).AddHours(20), 130, c);
            List<LogbookLine> lines = Calculate(c, eWorkOffType.All, b1, b2, l1, d2).LogbookResult.lstLogbookLine;

            // b1 and the disabled b2 both fall before breakfast on Monday. b1 shares the first
            // line with l1, b2 finds that slot taken and opens a second line with the same date,
            // and Tuesday's d2 gets its own line.
            Assert.Equal(3, lines.Count);
            Assert.True(lines[0].Dt == Mon && lines[0].BefBreakfast == b1 && lines[0].BefLunch == l1);
            Assert.True(lines[1].Dt == Mon && lines[1].BefBreakfast == b2 && lines[1].BefLunch == null);
            Assert.True(lines[2].Dt == Mon.AddDays(1) && lines[2].AftDinner == d2 && lines[2].BefBreakfast == null);
        }

        [Fact]
        public void StatisticsCountTheEnabledReadingsAndThePerDayFiguresUseTheQueryDays()
        {
            PatientCustomCondition c = new PatientCustomCondition();
            PatientResultManager manager = Calculate(c, eWorkOffType.All,
                R(Mon.AddHours(7), 50, c), R(Mon.AddDays(1).AddHours(7), 100, c), R(Mon.AddDays(2).AddHours(7), 150, c),
                R(Mon.AddDays(3).AddHours(7), 300, c, false), R(Mon.AddHours(14), 260, c));
            StatisticsResult s = manager.StatisticsResult;

            // The average is (50 + 100 + 150) / 3 = 100. The deviation is the sample one: the
            // squares 2500 + 0 + 2500 = 5000, divided by n − 1 = 2, give a root of 50; dividing by
            // 3 would give about 40.8.
            Assert.Equal(100f, s.BeforeBreakfastAverage);
            Assert.Equal(50f, s.BeforeBreakfastStandardDeviation, 3);
            Assert.True(s.BeforeBreakfastHighestGlucose == 150 && s.BeforeBreakfastLowestGlucose == 50);
            // With hypo 60 and hyper 250, 50 is the only hypo and the after-lunch 260 the only
            // hyper. The disabled 300 would have made a fourth before-breakfast test and a second
            // hyper.
            Assert.True(s.BeforeBreakfastHypoTimes == 1 && s.BeforeBreakfastHyperTimes == 0 && s.BeforeBreakfastTestTimes == 3);
            Assert.True(s.TotalTestTimes == 4 && s.TotalHyperTimes == 1 && s.AfterLunchHighestGlucose == 260);
            // Four enabled readings spread over seven query days. With no night reading, the night
            // count is 0 and the average is NaN, not zero.
            Assert.Equal(4f / 7f, s.TotalTestAveDayTimes, 4);
            Assert.Equal(0, s.NightTestTimes);
            Assert.True(float.IsNaN(s.NightAverage));

            manager = Calculate(c, eWorkOffType.WorkDay, R(Mon.AddHours(7), 50, c), R(Mon.AddDays(1).AddHours(7), 100, c));
            // WorkDay counts only Monday..Friday as days: 2 readings / 5 days = 0.4.
            Assert.Equal(2f / 5f, manager.StatisticsResult.TotalTestAveDayTimes, 4);
        }

        [Fact]
        public void PieCountsUseTheTargetOfTheSlot()
        {
            PatientCustomCondition c = new PatientCustomCondition();
            // 140 before breakfast is above 130; 150 after breakfast is within 180; 190 after
            // lunch is above it; 50 at night is below 70; 100 before lunch is within. The disabled
            // 400 adds nothing to the totals.
            PieResult p = Calculate(c, eWorkOffType.All,
                R(Mon.AddHours(7), 140, c), R(Mon.AddHours(9), 150, c), R(Mon.AddHours(14), 190, c),
                R(Mon.AddHours(23), 50, c), R(Mon.AddHours(12), 100, c), R(Mon.AddHours(12.5), 400, c, false)).PieResult;

            Assert.Equal(1, p.BeforeBreakfastAbove);
            Assert.Equal(1, p.AfterBreakfastWithin);
            Assert.Equal(1, p.AfterLunchAbove);
            Assert.Equal(1, p.NightBelow);
            Assert.Equal(1, p.BeforeLunchWithin);
            Assert.True(p.TotalAbove == 2 && p.TotalWithin == 2 && p.TotalBelow == 1);
        }

        [Fact]
        public void MealAveragesAreADayEachForBeforeAfterAndNight()
        {
            PatientCustomCondition c = new PatientCustomCondition();
            MealABAverageResult m = Calculate(c, eWorkOffType.All,
                R(Mon.AddHours(7), 100, c), R(Mon.AddHours(12), 120, c), R(Mon.AddHours(9), 160, c),
                R(Mon.AddHours(23), 80, c), R(Mon.AddHours(18), 500, c, false), R(Mon.AddDays(2).AddHours(14), 200, c)).MealABAverageResult;

            // Only Monday and Wednesday have enabled readings. Monday's before-meal average is
            // (100 + 120) / 2 = 110, which the disabled 500 at 18:00 would have raised to 240; its
            // after-meal average is 160 and its night average 80. Wednesday has only an
            // after-lunch 200, so it has no before-meal key rather than a zero.
            Assert.Equal(new[] { Mon, Mon.AddDays(2) }, m.LstAveDateTime);
            Assert.Equal(110f, m.DicBefMealAve[Mon]);
            Assert.Equal(160f, m.DicAftMealAve[Mon]);
            Assert.Equal(80f, m.DicNightAve[Mon]);
            Assert.Equal(200f, m.DicAftMealAve[Mon.AddDays(2)]);
            Assert.False(m.DicBefMealAve.ContainsKey(Mon.AddDays(2)));
        }

        [Fact]
        public void MeterReadingsMergeIntoTheStoredReadingsWhateverTheLanguageAndADashInTheId()
        {
            // A new id each run, with a dash in it, so no other run's readings share it.
            string id = "P-" + Guid.NewGuid().ToString("N");
            Patient patient = new Patient(id, "Ann", "Lee", eSex.Woman, new DateTime(1970, 5, 6), eDiabetesType.Type2, new DateTime(2010, 1, 1));
            patient.FuncQueryResult();
            DateTime t1 = Mon.AddHours(7), t2 = Mon.AddDays(2).AddHours(12);
            // Written under one language and read back under another.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Polish culture writes decimals with a comma, so reading 90.5 back under en-US shows
            // whether stored numbers survive a change of culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            patient.FuncManualAddResult(t1, 100);
            QueryTimeManager.GetInstance().FuncSetQueryInfo(eQueryType.Custom, Mon, Mon.AddDays(2));
            QueryTimeManager.GetInstance().EWorkOffType = eWorkOffType.All;
            patient.FuncCalcute();
            PatientResult manual = patient.PatientResultManager.AnalysisCondition.LstAnalysisPatientResult[0];
            manual.Comment = "after a run";
            manual.FuncRefreshDB("PatientResult" + id);

            // The meter sends t2 twice and a new value at t1, which is the manual reading's time.
            patient.FuncRefreshResult(new List<DeviceResult>
            {
                new DeviceResult { MeasureDT = t2, BloodSugar = 90.5f },
                new DeviceResult { MeasureDT = t1, BloodSugar = 110 },
                new DeviceResult { MeasureDT = t2, BloodSugar = 90.5f }
            });
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            Patient again = new Patient(id, "Ann", "Lee", eSex.Woman, new DateTime(1970, 5, 6), eDiabetesType.Type2, new DateTime(2010, 1, 1));
            again.FuncQueryResult();
            again.FuncCalcute();
            List<PatientResult> stored = again.PatientResultManager.AnalysisCondition.LstAnalysisPatientResult;
            // Reloaded through a new Patient, the duplicate t2 is stored once. t1 takes the
            // meter's 110 but stays manual and keeps the comment saved before the merge; t2 keeps
            // its fraction and is enabled.
            Assert.Equal(2, stored.Count);
            Assert.True(stored[0].MeasureDT == t1 && stored[0].BloodSugar == 110 && stored[0].IsManualAdd && stored[0].Comment == "after a run");
            Assert.True(stored[1].MeasureDT == t2 && stored[1].BloodSugar == 90.5f && !stored[1].IsManualAdd && stored[1].EnableInCalc);
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }

        [Fact]
        public void APatientIsStoredWithItsSettingsAndRemoved()
        {
            PatientManager manager = PatientManager.GetInstance();
            manager.FuncLoadDB();
            string id = "P-" + Guid.NewGuid().ToString("N");
            Patient patient = new Patient(id, "Bo", "Ng", eSex.Man, new DateTime(1960, 2, 3), eDiabetesType.GDM, new DateTime(2001, 4, 5));
            patient.PatientCustomCondition.BefMealHigh = 140.5f;
            patient.PatientCustomCondition.Saturday = true;
            patient.PatientCustomCondition.nightHour = 21;
            patient.Comment = "note";
            // Stored under one language, read back under another.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            // Stored under pl-PL, so the fraction 140.5 must survive a comma separator. A second
            // add of the same id must throw exactly Exception, since Assert.Throws rejects
            // subclasses.
            manager.FuncNewPatient(patient);
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            Assert.Throws<Exception>(() => manager.FuncNewPatient(patient));
            string meter = "M-" + id;
            DevicePatientManager.GetInstance().FuncLoadDB();
            DevicePatientManager.GetInstance().FuncSetPatientId(meter, id);

            // Dropping the patient from memory and reloading makes FuncGetPatient rebuild it from
            // the database, as NotSame confirms.
            manager.DicPatient.Remove(id);
            manager.FuncLoadDB();
            Patient loaded = manager.FuncGetPatient(id);
            Assert.NotSame(patient, loaded);
            Assert.True(loaded.LastName == "Ng" && loaded.Sex == eSex.Man && loaded.Birthday == patient.Birthday && loaded.DiabetesType == eDiabetesType.GDM);
            Assert.True(loaded.Comment == "note" && loaded.ShowUnit == "mg/dL");
            Assert.True(loaded.PatientCustomCondition.BefMealHigh == 140.5f && loaded.PatientCustomCondition.Saturday && loaded.PatientCustomCondition.nightHour == 21);

            manager.FuncRemovePatient(id);
            manager.FuncLoadDB();
            Assert.Null(manager.FuncGetPatient(id));
            // Removal also drops the meter link, which then reads as the empty string.
            Assert.Equal(string.Empty, DevicePatientManager.GetInstance().FuncGetPatientId(meter));
        }

        [Fact]
        public void UnitsConvertBetweenMgdLAndMmolL()
        {
            UnitManager u = UnitManager.GetInstance();
            // The factor is 18: 180 / 18 = 10, and 130 / 18 = 7.22 is shown as 7.2, to one
            // decimal. Back from mmol/L, 7 × 18 = 126, while mg/dL passes through unchanged.
            Assert.Equal(10f, u.FuncGetShowValue(180, "mmol/L"));
            Assert.Equal(7.2f, u.FuncGetShowValue(130, "mmol/L"));
            Assert.Equal(126f, u.FuncGetShowValue(126, "mg/dL"));
            Assert.Equal(126f, u.FuncGetDefaultValue(7, "mmol/L"));
            Assert.Equal(126f, u.FuncGetDefaultValue(126, "mg/dL"));
        }
    }
}
