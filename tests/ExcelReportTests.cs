using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Utils;
using JALMELIO.Business.Utils.ExcelOperators;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Valneno.Xml;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>
    /// The Excel report's writer through the Excel stand-in, read back with NPOI.
    /// </summary>
    public class ExcelReportTests
    {
        [Fact]
        public void TheReportHoldsThePatientTheLogbookTheStatisticsAndTheChartsOfTheCheckedPagesOnly()
        {
            string[] keys = { "logbook", "trend", "mealabavecurve", "pie", "statistics", "showUnit" };
            string[] saved = keys.Select(VarConfig.GetValue).ToArray();
            string[] wanted = { "True", "True", "True", "False", "True", "mmol/L" };
            for (int i = 0; i < keys.Length; ++i) VarConfig.SaveValue(keys[i], wanted[i]);
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                Patient patient = new Patient("X" + Guid.NewGuid().ToString("N"), "Ann", "Lee", eSex.Woman,
                    new DateTime(1970, 1, 2), eDiabetesType.Type1, new DateTime(2000, 1, 1));
                patient.FuncQueryResult();
                DateTime day = new DateTime(2024, 1, 1);
                patient.FuncManualAddResult(day.AddHours(7), 90);   // before breakfast: 5 mmol/L
                patient.FuncManualAddResult(day.AddHours(12), 180); // before lunch: 10 mmol/L
                QueryTimeManager.GetInstance().FuncSetQueryInfo(eQueryType.Custom, day, day.AddDays(1));
                QueryTimeManager.GetInstance().EWorkOffType = eWorkOffType.All;
                patient.FuncCalcute();

                // On a thread with a time limit: a failure shows a message box, which would never close here.
                Thread export = new Thread(() => ExcelOperator.GetInstance().FuncSetResultTOExcel(patient, folder, "r.xls"));
                export.IsBackground = true;
                export.Start();
                Assert.True(export.Join(120000), "the export showed an error");

                ISheet sheet;
                using (FileStream stream = File.OpenRead(Path.Combine(folder, "r.xls")))
                {
                    sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                }
                Func<int, int, ICell> cell = (row, column) => sheet.GetRow(row - 1).GetCell(column - 1);

                // Page 1, logbook: header, then the day's line with the readings in their slot columns.
                Assert.Equal("Lee Ann", cell(2, 3).StringCellValue);
                Assert.Equal("mmol/L", cell(4, 3).StringCellValue);
                Assert.Equal(5.0, cell(7, 3).NumericCellValue);
                Assert.Equal(10.0, cell(7, 5).NumericCellValue);
                Assert.Null(cell(7, 4));
                // Pages 2 and 3 hold the trend charts at their 7th row; the unchecked pie page is left
                // out, so page 4 is the statistics.
                HSSFPicture[] pictures = ((HSSFPatriarch)sheet.DrawingPatriarch).Children.OfType<HSSFPicture>().ToArray();
                int[] chartRows = pictures
                    .Select(p => ((HSSFClientAnchor)p.Anchor).Row1).Where(r => r % 54 == 6).OrderBy(r => r).ToArray();
                Assert.Equal(new[] { 60, 114 }, chartRows);
                // The meal averages are drawn in the report's unit: the day's before-meal average,
                // 7.5 mmol/L, is a red point inside the chart.
                HSSFPicture meal = pictures.First(p => ((HSSFClientAnchor)p.Anchor).Row1 == 114);
                using (Bitmap chart = new Bitmap(new MemoryStream(meal.PictureData.Data)))
                {
                    Assert.Contains(Enumerable.Range(0, chart.Width * chart.Height), i => chart.GetPixel(i % chart.Width, i / chart.Width).ToArgb() == Color.Red.ToArgb());
                }
                Assert.Equal("Lee Ann", cell(164, 3).StringCellValue);
                Assert.Equal("5", cell(169, 3).StringCellValue);
                Assert.Equal("10", cell(169, 5).StringCellValue);
                Assert.Equal("7.5", cell(176, 3).StringCellValue);
                Assert.Null(sheet.GetRow(4 * 54 + 1));
            }
            finally
            {
                for (int i = 0; i < keys.Length; ++i) VarConfig.SaveValue(keys[i], saved[i]);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
