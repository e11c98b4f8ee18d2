/*
 * Builds a patient glucose report by copying an .xls template into an output folder, opening the
 * copy through Excel automation and filling its first worksheet one page at a time.
 * FuncSetResultTOExcel reads five true/false switches from VarConfig and runs the enabled page
 * builders in a fixed order: logbook, trend, before/after-meal trend, pie, then statistics. A
 * 1-based page index passes from each builder to the next, so each one writes below the page
 * before it. Each page is a block of 54 rows, and CreateGeneral stamps every page with the shared
 * header, bottom border and logo. Each chart builder renders an off-screen ZedGraph control to a
 * scratch PNG, inserts it as a picture and deletes the file, placing it by the row offsets that
 * GetRowIndexPixel computes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Drawing;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;

using ZedGraph;

using Valneno.Log;
using Valneno.Xml;
using Valneno.UI.Common.PC;

using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;

namespace JALMELIO.Business.Utils.ExcelOperators
{
	/// <summary>
	/// Holds no per-report state: the fields are page geometry, chart colours and a reference to
	/// the unit manager. Each call to FuncSetResultTOExcel therefore works only from its arguments,
	/// the config switches and the patient's stored results. The constructor is private, so
	/// GetInstance hands out the single shared object.
	/// </summary>
	public class ExcelOperator
	{
		#region 字段
		/// <summary>
		/// Lock target that serialises the lazy creation of instance in GetInstance.
		/// </summary>
		private static Object syncObj = new Object();
		private static ExcelOperator instance = null;

		/// <summary>
		/// Rows per report page. Every page-relative row is computed as (pageIndex - 1) * 54 +
		/// offset, so page 1 starts at row 1 and page 2 at row 55.
		/// </summary>
		private int _pageRows = 54;//54行
		/// <summary>
		/// Width of a page in columns. It is used only for the bottom-border range in
		/// CreateGeneral, which covers columns 1 through 10.
		/// </summary>
		private int _pageColumns = 10;//10列
		/// <summary>
		/// Assumed height of one worksheet row in the units Shapes.AddPicture takes for its Top
		/// argument. GetRowIndexPixel multiplies row counts by it, so it must match the template's
		/// row height or pictures drift off their pages.
		/// </summary>
		private float _rowPixel = 13.5f;//每行13.5像素

		/// <summary>
		/// Supplies ShowUnit and AutoUnit, and converts each stored glucose value into the display
		/// unit through FuncGetShowValue.
		/// </summary>
		private UnitManager _unitManager = UnitManager.GetInstance();	//单位
		/// <summary>
		/// Band colours for the two trend charts: the before-meal target range, the after-meal
		/// target range, and the part where both ranges overlap.
		/// </summary>
		private Color _graphicTrendBefMealColor = Color.Yellow;			//趋势图餐前颜色
		private Color _graphicTrendAftMealColor = Color.Green;			//趋势图餐后颜色
		private Color _graphicTrendOverlapColor = Color.Blue;			//趋势图重叠颜色
		/// <summary>
		/// Slice colours for the pie panes. The null colour fills a pane whose three counts are all
		/// zero.
		/// </summary>
		private Color _graphicPieBelowColor = Color.Yellow;		//低于目标颜色
		private Color _graphicPieWithinColor = Color.DodgerBlue;		//在目标值范围内颜色
		private Color _graphicPieAboveColor = Color.Orchid;	//高于目标值颜色
		private Color _graphicPieNullColor = Color.Gray;		//空值颜色
		#endregion

		#region 构造函数
		/// <summary>
		/// Private, so the only way to get an instance is GetInstance.
		/// </summary>
		private ExcelOperator()
		{
			
		}
		#endregion

		#region 方法
		/// <summary>
		/// 生成Excel核心方法
		/// </summary>
		/// <param name="patient"></param>
		/// <param name="customFilePath">自定义指定路径</param>
		/// <param name="fileName">文件名</param>
		public bool FuncSetResultTOExcel(Patient patient, string customFilePath, string fileName)
		{
			// A new Excel application is started for each report and told to quit in the finally
			// block, whether or not the report succeeds.
			Application oXL = new ApplicationClass();
			// Suppresses Excel prompts so Save and Quit run without waiting on a dialog; it stays
			// off through Quit, so a workbook left unsaved by an error is not held by a prompt.
			oXL.DisplayAlerts = false;

			// Everything from reading the config switches through Save sits inside this try. A
			// missing template, an unparsable switch or any COM error therefore ends in the
			// message box and a false result.
			try
			{
				//Report File Path
				bool logbook = bool.Parse(VarConfig.GetValue("logbook"));
				// bool.Parse accepts only "true" or "false", ignoring case and surrounding spaces.
				// Any other text, or a missing value, throws and fails the whole report through
				// the catch below.
				bool pie = bool.Parse(VarConfig.GetValue("pie"));
				bool trend = bool.Parse(VarConfig.GetValue("trend"));
				bool statistics = bool.Parse(VarConfig.GetValue("statistics"));
				bool mealabTrend = bool.Parse(VarConfig.GetValue("mealabavecurve"));//餐前餐后曲线

				// Pages are numbered from 1. Each builder returns the next free page number, which
				// becomes the input of the following builder.
				int pageIndex = 1;//页数
				string appPath = System.Windows.Forms.Application.StartupPath;
				// The default output folder is ExcelReport under the executable's folder. A
				// non-empty customFilePath replaces it with a backslash appended, so "D:\Reports"
				// becomes "D:\Reports\".
				string trendReportPath = appPath + @"\ExcelReport\"; //报表文件输出绝对路径
				if (!string.IsNullOrEmpty(customFilePath))
				{
					trendReportPath = customFilePath + @"\"; //报表文件指定输出绝对路径
				}
				if (!Directory.Exists(trendReportPath))
				{
					Directory.CreateDirectory(trendReportPath);
				}
				Directory.CreateDirectory(appPath + @"\ExcelReport\");//charts are drawn to temporary files here

				//生成Excel文件
				string orginalFilePath = appPath + @"\xlsTemp\" + "Temp.xls";//原型
				// The template must exist under xlsTemp next to the executable. Throwing here
				// lands in the catch, so the user sees the message and no file is written.
				if (!File.Exists(orginalFilePath))
				{
					throw new FileNotFoundException("Can't find template xls", orginalFilePath);
				}

				// fileName is appended exactly as given, so it must carry its own extension. An
				// existing file with that name is deleted first because this File.Copy overload
				// throws instead of overwriting.
				string xlsPath = trendReportPath + fileName;//复制写入
				if (File.Exists(xlsPath))
				{
					File.Delete(xlsPath);
				}
				File.Copy(orginalFilePath, xlsPath);//xls复制

				//Excel设置
				object missing = Type.Missing;
				// Opens the copy rather than the template, with ReadOnly false, so the final Save
				// writes into xlsPath. Type.Missing leaves each remaining optional COM argument at
				// Excel's default.
				Workbook reportBook = oXL.Workbooks.Open(xlsPath, missing, false, missing, missing, missing,
														  missing, missing, missing, missing, missing, missing,
														  missing, missing, missing);

				//工作表1
				Worksheet reportSheet = reportBook.Worksheets[1] as Worksheet;

				//获取单位
				string showUnit = _unitManager.ShowUnit;
				// When AutoUnit is set, the unit held by the runtime singleton overrides the
				// configured ShowUnit. This one string is then passed to every page, so all
				// sections use the same unit.
				if (_unitManager.AutoUnit)
				{
					showUnit = Runtimer.GetInstance().Unit;
				}

				//生成Logboot报表
				if (logbook)
				{
					// Each builder receives the page index returned by the one before it.
					// Disabling a section therefore moves the later sections up instead of leaving
					// a blank page.
					pageIndex = CreateLogBook(reportSheet, pageIndex, patient, showUnit, xlsPath);
				}

				//生成趋势图报表
				if (trend)
				{
					// This builder and the ones below it each consume a page even when the patient
					// has nothing for them to draw. Such a page then holds only the header.
					pageIndex = CreateTrendResult(reportSheet, pageIndex, patient, showUnit, xlsPath);
				}

				//生成餐前餐后趋势图报表
				if (mealabTrend)
				{
					pageIndex = CreateMealABTrendResult(reportSheet, pageIndex, patient, showUnit, xlsPath);
				}

				//生成饼图报表
				if (pie)
				{
					pageIndex = CreatePieResult(reportSheet, pageIndex, patient, showUnit, xlsPath);
				}

				//生成Statistics报表
				if (statistics)
				{
					pageIndex = CreateStatisticsResult(reportSheet, pageIndex, patient, showUnit, xlsPath);
				}

				// Writes to xlsPath because the workbook was opened from there. The workbook is
				// not closed here; the Quit in finally ends the session.
				reportBook.Save();
			}
			catch (Exception e)
			{
				// Any failure is shown to the user instead of being thrown to the caller, and the
				// report is not counted as written.
				ValnenoMessageBox.ShowError(e.Message);
				return false;
			}
			finally
			{
				// Runs after the return inside catch as well as after a normal finish, so the
				// Excel application is told to quit on every path.
				oXL.Quit();
			}

			// Reached only when Save finished without throwing.
			return true;
		}

		#region Setting
		/// <summary>
		/// Writes the block shared by every page. Labels go in column 2 and values in column 3 on
		/// page rows 2 to 4, a bottom border goes on the page's last row, and the logo is placed at
		/// the top. Each page builder calls it once before writing its own content.
		/// </summary>
		private void CreateGeneral(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit)
		{
			// First worksheet row of the page: page 1 gives row 1 and page 3 gives row 109.
			int rowIndex = (pageIndex - 1) * _pageRows + 1;

			reportSheet.Cells[rowIndex + 1, 2] = SBusiness.Name + @": ";
			reportSheet.Cells[rowIndex + 2, 2] = SBusiness.DOB + @": ";
			reportSheet.Cells[rowIndex + 3, 2] = SBusiness.Unit + @": ";

			// The name is written as last name, a space, then first name. The date of birth uses
			// the current culture's short date format followed by a period.
			reportSheet.Cells[rowIndex + 1, 3] = patient.LastName + @" " + patient.FirstName;
			reportSheet.Cells[rowIndex + 2, 3] = patient.Birthday.ToShortDateString() + @".";
			reportSheet.Cells[rowIndex + 3, 3] = showUnit;

			// The page's last row is rowIndex + 53. For page 2 that is row 108, directly above row
			// 109 where page 3 begins, so the border separates consecutive pages.
			Range dataLine = reportSheet.get_Range(reportSheet.Cells[rowIndex + _pageRows - 1, 1], reportSheet.Cells[rowIndex + _pageRows - 1, _pageColumns]);
			dataLine.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;

			//Logo
			float logoTopIndex = GetRowIndexPixel(1, pageIndex);
			string picPath = System.Windows.Forms.Application.StartupPath + "\\xlsTemp\\pic.png";
			// A missing or unreadable logo file is swallowed here, so the page is still produced
			// without it.
			try
			{
				// The picture is embedded rather than linked (LinkToFile false, SaveWithDocument
				// true). It is placed 355 in from the left and 5 below the page top, at 72 by 70.
				reportSheet.Shapes.AddPicture(picPath, MsoTriState.msoFalse, MsoTriState.msoTrue, 355, logoTopIndex + 5, 72, 70);
			}
			catch
			{
				//无法找到Logo图片
				//Do NOTHING
			}
		}

		/// <summary>
		/// Splits the logbook lines into chunks of 45, one page per chunk. For example, 100 lines
		/// become pages of 45, 45 and 10, and pageIndex advances by 3. With no logbook data, or an
		/// empty line list, no page is written and pageIndex comes back unchanged.
		/// </summary>
		private int CreateLogBook(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit, string xlsPath)
		{
			if (patient != null && patient.PatientResultManager != null && patient.PatientResultManager.LogbookResult != null)
			{
				LogbookResult logbook = patient.PatientResultManager.LogbookResult;

				// Reusable buffer for the current page's lines. It is filled in source order, so
				// the pages keep the logbook's order.
				List<LogbookLine> lstLogbookLine = new List<LogbookLine>();
				for (int i = 0; i < logbook.lstLogbookLine.Count; ++i)
				{
					lstLogbookLine.Add(logbook.lstLogbookLine[i]);
					// 45 lines fill page rows 7 through 51 (offsets 6 to 50). That stays clear of
					// the bordered last row at offset 53.
					if (lstLogbookLine.Count == 45)
					{
						pageIndex = CreateSingleLogBook(reportSheet, pageIndex, patient, showUnit, lstLogbookLine);
						// Clearing is only possible after the call because CreateSingleLogBook
						// writes every value into cells before it returns and keeps no reference
						// to the list.
						lstLogbookLine.Clear();
					}
				}
				if (lstLogbookLine.Count > 0)
				{
					pageIndex = CreateSingleLogBook(reportSheet, pageIndex, patient, showUnit, lstLogbookLine);
				}
			}
			return pageIndex;
		}

		/// <summary>
		/// Writes one logbook page: the header at offset 5 with the date and seven meal-time labels
		/// in columns 2 to 9, then one row per line. It returns the next page number.
		/// </summary>
		private int CreateSingleLogBook(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit, List<LogbookLine> lstLogbookLine)
		{
			CreateGeneral(reportSheet, pageIndex, patient, showUnit);

			int rowIndex = (pageIndex - 1) * _pageRows + 1;

			reportSheet.Cells[rowIndex + 5, 2] = SBusiness.Date;
			reportSheet.Cells[rowIndex + 5, 3] = SBusiness.BefBreakfast;
			reportSheet.Cells[rowIndex + 5, 4] = SBusiness.AftBreakfast;
			reportSheet.Cells[rowIndex + 5, 5] = SBusiness.BefLunch;
			reportSheet.Cells[rowIndex + 5, 6] = SBusiness.AftLunch;
			reportSheet.Cells[rowIndex + 5, 7] = SBusiness.BefDinner;
			reportSheet.Cells[rowIndex + 5, 8] = SBusiness.AftDinner;
			reportSheet.Cells[rowIndex + 5, 9] = SBusiness.Night;

			Range header = reportSheet.get_Range(reportSheet.Cells[rowIndex + 5, 2], reportSheet.Cells[rowIndex + 5, 9]);
			// ColorIndex 4 is an index into the workbook palette. The same index shades every
			// header cell in the report, so changing it here alone would make this page differ
			// from the statistics tables.
			header.Interior.ColorIndex = 4;

			for (int i = 0; i < lstLogbookLine.Count; ++i)
			{
				LogbookLine singleLogbookLine = lstLogbookLine[i];

				// Line i goes to worksheet row rowIndex + 6 + i. The date uses the current
				// culture's short date format.
				reportSheet.Cells[rowIndex + 5 + i + 1, 2] = lstLogbookLine[i].Dt.ToShortDateString();
				// A missing reading leaves its cell empty instead of writing zero. Readings that
				// are present are converted to showUnit and written unformatted, unlike the
				// statistics page, which applies G5.
				if (singleLogbookLine.BefBreakfast != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 3] = _unitManager.FuncGetShowValue(singleLogbookLine.BefBreakfast.BloodSugar, showUnit);
				}
				if (singleLogbookLine.AftBreakfast != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 4] = _unitManager.FuncGetShowValue(singleLogbookLine.AftBreakfast.BloodSugar, showUnit);
				}
				if (singleLogbookLine.BefLunch != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 5] = _unitManager.FuncGetShowValue(singleLogbookLine.BefLunch.BloodSugar, showUnit);
				}
				if (singleLogbookLine.AftLunch != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 6] = _unitManager.FuncGetShowValue(singleLogbookLine.AftLunch.BloodSugar, showUnit);
				}
				if (singleLogbookLine.BefDinner != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 7] = _unitManager.FuncGetShowValue(singleLogbookLine.BefDinner.BloodSugar, showUnit);
				}
				if (singleLogbookLine.AftDinner != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 8] = _unitManager.FuncGetShowValue(singleLogbookLine.AftDinner.BloodSugar, showUnit);
				}
				if (singleLogbookLine.Night != null)
				{
					reportSheet.Cells[rowIndex + 5 + i + 1, 9] = _unitManager.FuncGetShowValue(singleLogbookLine.Night.BloodSugar, showUnit);
				}
			}

			return pageIndex + 1;
		}

		/// <summary>
		/// Builds the glucose trend page: the header, then a chart image placed at page row 7, 470
		/// by 250. The legend labels go in column 3 at offsets 25 to 27. The page number advances
		/// even when there is no analysis data or rendering fails, which leaves a header-only page.
		/// </summary>
		private int CreateTrendResult(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit, string xlsPath)
		{
			int rowIndex = (pageIndex - 1) * _pageRows + 1;

			CreateGeneral(reportSheet, pageIndex, patient, showUnit);

			//趋势图默认控件
			ZedGraphControl graphicTrend = new ZedGraphControl();
			graphicTrend.Width = 1000;
			graphicTrend.Height = 500;
			graphicTrend.BackColor = Color.Transparent;

			// Top of page row 7: page 1 gives 6 * 13.5 = 81, and page 2 gives 60 * 13.5 = 810.
			float topIndex = GetRowIndexPixel(7, pageIndex);
			// Scratch image named from the patient id in the fixed ExcelReport folder, not the
			// output folder. It is removed once the picture is in the sheet.
			string trendReportPath = System.Windows.Forms.Application.StartupPath + @"\ExcelReport\" + patient.Id + @"Trend.png";

			if (patient != null && patient.PatientResultManager != null && patient.PatientResultManager.AnalysisCondition != null)
			{
				// The six thresholds are passed in stored units, and CreateTrend converts them to
				// showUnit itself. The readings list is plotted in its own order.
				bool refreshResult = CreateTrend(patient.PatientCustomCondition.HypoglycemiaLow,
												  patient.PatientCustomCondition.HyperglycemiaHigh,
												  patient.PatientCustomCondition.BefMealLow,
												  patient.PatientCustomCondition.BefMealHigh,
												  patient.PatientCustomCondition.AftMealLow,
												  patient.PatientCustomCondition.AftMealHigh,
												  patient.PatientResultManager.AnalysisCondition.LstAnalysisPatientResult,
												  showUnit,
												  trendReportPath,
												  graphicTrend);
				// The picture and legend labels are added only when the chart rendered and saved
				// without an exception.
				if (refreshResult)
				{
					if (File.Exists(trendReportPath))
					{
						try
						{
							// The image is embedded, so deleting the PNG right afterwards leaves
							// the inserted picture intact.
							reportSheet.Shapes.AddPicture(trendReportPath, MsoTriState.msoFalse,
								MsoTriState.msoTrue, 10, topIndex, 470, 250);
							File.Delete(trendReportPath);
						}
						catch
						{
							// When insertion throws, the message goes to page row 6, column 2. The
							// delete above is skipped, so the PNG stays in ExcelReport.
							reportSheet.Cells[rowIndex + 5, 2] = SBusiness.PlsReinstallExcel;
						}
					}

					reportSheet.Cells[rowIndex + 25, 3] = SBusiness.BefMealTarget;
					reportSheet.Cells[rowIndex + 26, 3] = SBusiness.AftMealTarget;
					reportSheet.Cells[rowIndex + 27, 3] = SBusiness.TargetOverlap;
				}
			}

			graphicTrend.Dispose();
			return pageIndex + 1;
		}


		/// <summary>
		/// Same page layout and flow as CreateTrendResult. The chart instead plots per-date
		/// before-meal and after-meal averages from MealABAverageResult, through a separate scratch
		/// file named with MealABTrend.png.
		/// </summary>
		private int CreateMealABTrendResult(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit, string xlsPath)
		{
			int rowIndex = (pageIndex - 1) * _pageRows + 1;

			CreateGeneral(reportSheet, pageIndex, patient, showUnit);

			//趋势图默认控件
			ZedGraphControl graphicMealABTrend = new ZedGraphControl();
			graphicMealABTrend.Width = 1000;
			graphicMealABTrend.Height = 500;
			graphicMealABTrend.BackColor = Color.Transparent;

			float topIndex = GetRowIndexPixel(7, pageIndex);
			string trendReportPath = System.Windows.Forms.Application.StartupPath + @"\ExcelReport\" + patient.Id + @"MealABTrend.png";

			if (patient != null && patient.PatientResultManager != null && patient.PatientResultManager.AnalysisCondition != null)
			{
				bool refreshResult = CreateMealABTrend(patient.PatientCustomCondition.HypoglycemiaLow,
												  patient.PatientCustomCondition.HyperglycemiaHigh,
												  patient.PatientCustomCondition.BefMealLow,
												  patient.PatientCustomCondition.BefMealHigh,
												  patient.PatientCustomCondition.AftMealLow,
												  patient.PatientCustomCondition.AftMealHigh,
												  patient.PatientResultManager.MealABAverageResult,
												  showUnit,
												  trendReportPath,
												  graphicMealABTrend);
				if (refreshResult)
				{
					if (File.Exists(trendReportPath))
					{
						try
						{
							reportSheet.Shapes.AddPicture(trendReportPath, MsoTriState.msoFalse,
								MsoTriState.msoTrue, 10, topIndex, 470, 250);
							File.Delete(trendReportPath);
						}
						catch
						{
							reportSheet.Cells[rowIndex + 5, 2] = SBusiness.PlsReinstallExcel;
						}
					}

					reportSheet.Cells[rowIndex + 25, 3] = SBusiness.BefMealTarget;
					reportSheet.Cells[rowIndex + 26, 3] = SBusiness.AftMealTarget;
					reportSheet.Cells[rowIndex + 27, 3] = SBusiness.TargetOverlap;
				}
			}

			graphicMealABTrend.Dispose();
			return pageIndex + 1;
		}

		/// <summary>
		/// Pie page. RefreshPieInfo does its own null checks and returns false when the patient has
		/// no pie data, in which case only the header is written. The legend labels read below,
		/// within and above target.
		/// </summary>
		private int CreatePieResult(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit, string xlsPath)
		{
			int rowIndex = (pageIndex - 1) * _pageRows + 1;

			CreateGeneral(reportSheet, pageIndex, patient, showUnit);

			//饼图默认控件
			ZedGraphControl graphicPie = new ZedGraphControl();
			graphicPie.Width = 1000;
			graphicPie.Height = 500;
			graphicPie.BackColor = Color.Transparent;

			string pieReportPath = System.Windows.Forms.Application.StartupPath + @"\ExcelReport\" + patient.Id + @"Pie.png";

			float topIndex = GetRowIndexPixel(7, pageIndex);
			// One image holds eight pies, so a single picture is inserted at the same place and
			// size as the trend charts.
			if (RefreshPieInfo(patient, graphicPie, pieReportPath))
			{
				if (File.Exists(pieReportPath))
				{
					try
					{//图片存在则插入报表，把图片删除掉
						reportSheet.Shapes.AddPicture(pieReportPath, MsoTriState.msoFalse, MsoTriState.msoTrue, 
							10, topIndex, 470, 250);
						File.Delete(pieReportPath);
					}
					catch
					{//引用的Excel版本不对就会报错
						reportSheet.Cells[rowIndex + 5, 2] = SBusiness.PlsReinstallExcel;
					}
				}

				reportSheet.Cells[rowIndex + 25, 3] = SBusiness.BelowTarget;
				reportSheet.Cells[rowIndex + 26, 3] = SBusiness.WithinTarget;
				reportSheet.Cells[rowIndex + 27, 3] = SBusiness.AboveTarget;
			}

			graphicPie.Dispose();
			return pageIndex + 1;
		}

		/// <summary>
		/// Writes two tables. The per-meal table has a header at offset 5 and rows for average, SD,
		/// highest and lowest at offsets 6 to 9, in columns 3 to 9. The total table sits at offsets
		/// 12 to 16 in columns 2 and 3. Each value is converted to showUnit and formatted with G5,
		/// at most five significant digits, so 123.456789 becomes "123.46".
		/// </summary>
		private int CreateStatisticsResult(Worksheet reportSheet, int pageIndex, Patient patient, string showUnit, string xlsPath)
		{
			int rowIndex = (pageIndex - 1) * _pageRows + 1;

			CreateGeneral(reportSheet, pageIndex, patient, showUnit);

			if (patient != null && patient.PatientResultManager != null && patient.PatientResultManager.StatisticsResult != null)
			{
				StatisticsResult statisticsResult = patient.PatientResultManager.StatisticsResult;

				// The corner cell is left blank, so the header row has no label above the
				// row-title column.
				reportSheet.Cells[rowIndex + 5, 2] = "";
				reportSheet.Cells[rowIndex + 5, 3] = SBusiness.BefBreakfast;
				reportSheet.Cells[rowIndex + 5, 4] = SBusiness.AftBreakfast;
				reportSheet.Cells[rowIndex + 5, 5] = SBusiness.BefLunch;
				reportSheet.Cells[rowIndex + 5, 6] = SBusiness.AftLunch;
				reportSheet.Cells[rowIndex + 5, 7] = SBusiness.BefDinner;
				reportSheet.Cells[rowIndex + 5, 8] = SBusiness.AftDinner;
				reportSheet.Cells[rowIndex + 5, 9] = SBusiness.Night;
				// Shades four blocks with the report's header colour: the meal header row, the row
				// titles at offsets 6 to 9, the total header at offset 12 in columns 2 to 3, and
				// the total row titles at offsets 13 to 16.
				Range cell = reportSheet.get_Range(reportSheet.Cells[rowIndex + 5, 2], reportSheet.Cells[rowIndex + 5, 9]);
				cell.Interior.ColorIndex = 4;
				cell = reportSheet.get_Range(reportSheet.Cells[rowIndex + 6, 2], reportSheet.Cells[rowIndex + 9, 2]);
				cell.Interior.ColorIndex = 4;
				cell = reportSheet.get_Range(reportSheet.Cells[rowIndex + 12, 2], reportSheet.Cells[rowIndex + 12, 3]);
				cell.Interior.ColorIndex = 4;
				cell = reportSheet.get_Range(reportSheet.Cells[rowIndex + 13, 2], reportSheet.Cells[rowIndex + 16, 2]);
				cell.Interior.ColorIndex = 4;

				reportSheet.Cells[rowIndex + 6, 2] = SBusiness.Average;
				reportSheet.Cells[rowIndex + 6, 3] = _unitManager.FuncGetShowValue(statisticsResult.BeforeBreakfastAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 6, 4] = _unitManager.FuncGetShowValue(statisticsResult.AfterBreakfastAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 6, 5] = _unitManager.FuncGetShowValue(statisticsResult.BeforeLunchAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 6, 6] = _unitManager.FuncGetShowValue(statisticsResult.AfterLunchAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 6, 7] = _unitManager.FuncGetShowValue(statisticsResult.BeforeDinnerAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 6, 8] = _unitManager.FuncGetShowValue(statisticsResult.AfterDinnerAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 6, 9] = _unitManager.FuncGetShowValue(statisticsResult.NightAverage, showUnit).ToString("G5");

				// The SD row goes through the same FuncGetShowValue conversion as the averages, so
				// it is shown in the same unit.
				reportSheet.Cells[rowIndex + 7, 2] = "SD";
				reportSheet.Cells[rowIndex + 7, 3] = _unitManager.FuncGetShowValue(statisticsResult.BeforeBreakfastStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 7, 4] = _unitManager.FuncGetShowValue(statisticsResult.AfterBreakfastStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 7, 5] = _unitManager.FuncGetShowValue(statisticsResult.BeforeLunchStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 7, 6] = _unitManager.FuncGetShowValue(statisticsResult.AfterLunchStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 7, 7] = _unitManager.FuncGetShowValue(statisticsResult.BeforeDinnerStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 7, 8] = _unitManager.FuncGetShowValue(statisticsResult.AfterDinnerStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 7, 9] = _unitManager.FuncGetShowValue(statisticsResult.NightStandardDeviation, showUnit).ToString("G5");

				reportSheet.Cells[rowIndex + 8, 2] = SBusiness.HighestGlucoseValue;
				reportSheet.Cells[rowIndex + 8, 3] = _unitManager.FuncGetShowValue(statisticsResult.BeforeBreakfastHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 8, 4] = _unitManager.FuncGetShowValue(statisticsResult.AfterBreakfastHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 8, 5] = _unitManager.FuncGetShowValue(statisticsResult.BeforeLunchHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 8, 6] = _unitManager.FuncGetShowValue(statisticsResult.AfterLunchHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 8, 7] = _unitManager.FuncGetShowValue(statisticsResult.BeforeDinnerHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 8, 8] = _unitManager.FuncGetShowValue(statisticsResult.AfterDinnerHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 8, 9] = _unitManager.FuncGetShowValue(statisticsResult.NightHighestGlucose, showUnit).ToString("G5");

				reportSheet.Cells[rowIndex + 9, 2] = SBusiness.LowestGlucoseValue;
				reportSheet.Cells[rowIndex + 9, 3] = _unitManager.FuncGetShowValue(statisticsResult.BeforeBreakfastLowestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 9, 4] = _unitManager.FuncGetShowValue(statisticsResult.AfterBreakfastLowestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 9, 5] = _unitManager.FuncGetShowValue(statisticsResult.BeforeLunchLowestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 9, 6] = _unitManager.FuncGetShowValue(statisticsResult.AfterLunchLowestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 9, 7] = _unitManager.FuncGetShowValue(statisticsResult.BeforeDinnerLowestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 9, 8] = _unitManager.FuncGetShowValue(statisticsResult.AfterDinnerLowestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 9, 9] = _unitManager.FuncGetShowValue(statisticsResult.NightLowestGlucose, showUnit).ToString("G5");

				// In the total table, column 2 holds the row titles and column 3 holds both the
				// "Total" heading and its four values.
				reportSheet.Cells[rowIndex + 12, 3] = SBusiness.Total;
				reportSheet.Cells[rowIndex + 13, 2] = SBusiness.Average;
				reportSheet.Cells[rowIndex + 14, 2] = "SD";
				reportSheet.Cells[rowIndex + 15, 2] = SBusiness.HighestGlucoseValue;
				reportSheet.Cells[rowIndex + 16, 2] = SBusiness.LowestGlucoseValue;

				reportSheet.Cells[rowIndex + 13, 3] = _unitManager.FuncGetShowValue(statisticsResult.TotalAverage, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 14, 3] = _unitManager.FuncGetShowValue(statisticsResult.TotalStandardDeviation, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 15, 3] = _unitManager.FuncGetShowValue(statisticsResult.TotalHighestGlucose, showUnit).ToString("G5");
				reportSheet.Cells[rowIndex + 16, 3] = _unitManager.FuncGetShowValue(statisticsResult.TotalLowestGlucose, showUnit).ToString("G5");
			}

			return pageIndex + 1;
		}

		#endregion

		#region trend
		/// <summary>
		/// 刷新趋势图
		/// </summary>
		private bool CreateTrend(float hypo, float hyper, float befMin, float befMax, float aftMin, float aftMax,
			List<PatientResult> results, string showUnit, string trendReportPath, ZedGraphControl graphicTrend)
		{
			// Converts the six thresholds to showUnit before any comparison, so the bands line up
			// with the plotted readings. It then sets up a date x-axis and a y-axis, draws the
			// target ranges as stacked filled bands with hypo and hyper lines and the readings on
			// top, and saves the image to trendReportPath. Any exception is logged and the method
			// returns false.
			try
			{
				//单位变更后血糖转换
				hypo = _unitManager.FuncGetShowValue(hypo, showUnit);
				hyper = _unitManager.FuncGetShowValue(hyper, showUnit);
				befMin = _unitManager.FuncGetShowValue(befMin, showUnit);
				befMax = _unitManager.FuncGetShowValue(befMax, showUnit);
				aftMin = _unitManager.FuncGetShowValue(aftMin, showUnit);
				aftMax = _unitManager.FuncGetShowValue(aftMax, showUnit);

				//初始化图像
				GraphPane graphicTrendPane = graphicTrend.GraphPane;
				// Empties the curve list so that only the curves added below are drawn.
				graphicTrendPane.CurveList.Clear();
				graphicTrendPane.Legend.IsVisible = false;
				graphicTrendPane.Title.IsVisible = false;

				//Y1:血糖绝对值
				graphicTrendPane.XAxis.Type = AxisType.Date;
				graphicTrendPane.XAxis.Scale.Format = SBusiness.Z1GraphDateFormat;
				graphicTrendPane.XAxis.Title.Text = SBusiness.DateYMD + @" " + SBusiness.Z1GraphDateTitle;
				graphicTrendPane.XAxis.Scale.FontSpec.Size = 10;
				graphicTrendPane.XAxis.Title.FontSpec.Size = 10;

				graphicTrendPane.YAxis.Title.Text = SBusiness.GlucoseValue + @" (" + showUnit + @")";
				graphicTrendPane.YAxis.Title.FontSpec.Size = 10;
				graphicTrendPane.YAxis.Scale.FontSpec.Size = 10;
				graphicTrendPane.YAxis.Scale.Min = 0;
				// The y-axis top and minor step are given as 600 and 50 in the stored unit and
				// converted. The scale therefore covers the same glucose range whatever showUnit
				// is.
				graphicTrendPane.YAxis.Scale.Max = _unitManager.FuncGetShowValue(600, showUnit);
				graphicTrendPane.YAxis.Scale.MinorStep = _unitManager.FuncGetShowValue(50, showUnit);
				graphicTrendPane.YAxis.MinorGrid.IsVisible = true;

				//Y2:目标范围边界值计算
				float y1Min = Math.Min(befMin, aftMin);
				float y1Max = Math.Max(befMax, aftMax);
				Color y1Color;
				// y1Color paints the top band up to y1Max. It is the overlap colour when both
				// ranges share an upper edge, otherwise the colour of whichever range reaches
				// higher.
				if (befMax == aftMax)
				{
					y1Color = _graphicTrendOverlapColor;
				}
				else if (y1Max == befMax)
				{
					y1Color = _graphicTrendBefMealColor;
				}
				else
				{
					y1Color = _graphicTrendAftMealColor;
				}

				float y2Min = 0f;
				float y2Max = 0f;
				float yTargetMin = Math.Max(befMin, aftMin);
				float yTargetMax = Math.Min(befMax, aftMax);
				Color y2Color;
				Color y3Color;
				// Chooses the middle band y2Min..y2Max and the band below it. For example, bef
				// 70–180 and aft 100–140 hits this first branch: 70–100 before-meal, 100–140
				// overlap, 140–180 before-meal.
				if (y1Min == befMin && y1Max == befMax)
				{
					y2Min = yTargetMin;
					y2Max = yTargetMax;
					y2Color = _graphicTrendOverlapColor;
					y3Color = _graphicTrendBefMealColor;
				}
				else if (y1Min == aftMin && y1Max == aftMax)
				{
					y2Min = yTargetMin;
					y2Max = yTargetMax;
					y2Color = _graphicTrendOverlapColor;
					y3Color = _graphicTrendAftMealColor;
				}
				else if (yTargetMin <= yTargetMax)
				{
					y2Min = yTargetMin;
					y2Max = yTargetMax;
					y2Color = _graphicTrendOverlapColor;

					if (yTargetMin == befMin)
					{
						y3Color = _graphicTrendAftMealColor;
					}
					else
					{
						y3Color = _graphicTrendBefMealColor;
					}
				}
				else
				{
					y2Min = yTargetMax;
					y2Max = yTargetMin;
					y2Color = Color.White;

					if (yTargetMax == befMax)
					{
						y3Color = _graphicTrendBefMealColor;
					}
					else
					{
						y3Color = _graphicTrendAftMealColor;
					}
				}

				//Y3/Y4/Y5/Y6
				PointPairList y1List = new PointPairList(); //ymin
				PointPairList y2List = new PointPairList(); //y2min
				PointPairList y3List = new PointPairList(); //y2max
				PointPairList y4List = new PointPairList(); //ymax
				PointPairList y5List = new PointPairList(); //hypoymin
				PointPairList y6List = new PointPairList(); //hyperymax
				PointPairList y7List = new PointPairList(); //y5info
				// One point per reading in list order. The x value is MeasureDT as an Excel-style
				// date number, and the y value is the converted reading.
				for (int i = 0; i < results.Count; i++)
				{
					double y7tempDateTime = XDate.DateTimeToXLDate(results[i].MeasureDT);
					y7List.Add(y7tempDateTime, _unitManager.FuncGetShowValue(results[i].BloodSugar, showUnit));
				}

				// Band and threshold lines need only two points each: one day before results[0]
				// and one day after the last entry. The x-axis is pinned to that span. With no
				// readings these lists stay empty and the axis limits are left unset.
				if (results.Count > 0)
				{
					double dateTime1 = XDate.DateTimeToXLDate(results[0].MeasureDT.AddDays(-1));
					double dateTime2 = XDate.DateTimeToXLDate(results[results.Count - 1].MeasureDT.AddDays(1));
					y1List.Add(dateTime1, y1Min);
					y1List.Add(dateTime2, y1Min);
					y2List.Add(dateTime1, y2Min);
					y2List.Add(dateTime2, y2Min);
					y3List.Add(dateTime1, y2Max);
					y3List.Add(dateTime2, y2Max);
					y4List.Add(dateTime1, y1Max);
					y4List.Add(dateTime2, y1Max);
					y5List.Add(dateTime1, hypo);
					y5List.Add(dateTime2, hypo);
					y6List.Add(dateTime1, hyper);
					y6List.Add(dateTime2, hyper);
					graphicTrendPane.XAxis.Scale.Min = dateTime1;
					graphicTrendPane.XAxis.Scale.Max = dateTime2;
				}

				//Line1 : one of the target curves
				graphicTrendPane.AddCurve("5", y7List, Color.Red, SymbolType.Circle);
				graphicTrendPane.AddCurve("hypo", y5List, Color.Orange, SymbolType.None);
				graphicTrendPane.AddCurve("hyper", y6List, Color.Orange, SymbolType.None);
				// ZedGraph draws the curve list from last to first, so curve 4 is painted first
				// and the readings end up on top. Each band is filled down to the axis, and each
				// lower band painted later covers the one before. From the bottom this leaves
				// white up to y1Min, y3Color to y2Min, y2Color to y2Max and y1Color to y1Max,
				// which is why curves 2 and 3 take the crossed colour variables.
				LineItem y1Line = graphicTrendPane.AddCurve("1", y1List, Color.White, SymbolType.None);
				LineItem y2Line = graphicTrendPane.AddCurve("2", y2List, y3Color, SymbolType.None);
				LineItem y3Line = graphicTrendPane.AddCurve("3", y3List, y2Color, SymbolType.None);
				LineItem y4Line = graphicTrendPane.AddCurve("4", y4List, y1Color, SymbolType.None);

				// Both fill colours are the same, so the 90-degree gradient angle still yields a
				// solid band.
				y1Line.Line.Fill = new Fill(Color.White, Color.White, 90);
				y2Line.Line.Fill = new Fill(y3Color, y3Color, 90);
				y3Line.Line.Fill = new Fill(y2Color, y2Color, 90);
				y4Line.Line.Fill = new Fill(y1Color, y1Color, 90);
				// AxisChange recomputes the scales from the curves before GetImage renders the
				// master pane into a new bitmap.
				graphicTrend.AxisChange();
				graphicTrend.Invalidate();

				//存图
				using (Bitmap chartbit = graphicTrend.MasterPane.GetImage())
				{
					chartbit.Save(trendReportPath.Replace('\\', Path.DirectorySeparatorChar));//GDI+ under Mono does not map backslashes
				}

				return true;
			}
			catch (Exception ex)
			{
				// Failure is only logged. The caller sees false and skips both the picture and the
				// legend labels.
				LogUtil.ShowError("RefreshTrend Error" + ex.Message);
			}

			return false;
		}

		#endregion

		#region mealab trend
		/// <summary>
		/// 刷新餐前餐后趋势图
		/// </summary>
		private bool CreateMealABTrend(float hypo, float hyper, float befMin, float befMax, float aftMin, float aftMax, MealABAverageResult aveResult, string showUnit, string trendReportPath, ZedGraphControl graphicMealABTrend)
		{
			// Uses the same threshold conversion, band selection and curve order as CreateTrend.
			// It differs in plotting two series of daily averages, before-meal in red and
			// after-meal in orchid. The x span comes from LstAveDateTime rather than from the
			// averages.
			try
			{
				//单位变更后血糖转换
				hypo = _unitManager.FuncGetShowValue(hypo, showUnit);
				hyper = _unitManager.FuncGetShowValue(hyper, showUnit);
				befMin = _unitManager.FuncGetShowValue(befMin, showUnit);
				befMax = _unitManager.FuncGetShowValue(befMax, showUnit);
				aftMin = _unitManager.FuncGetShowValue(aftMin, showUnit);
				aftMax = _unitManager.FuncGetShowValue(aftMax, showUnit);

				//初始化图像
				GraphPane graphicMealABTrendPane = graphicMealABTrend.GraphPane;
				graphicMealABTrendPane.CurveList.Clear();
				graphicMealABTrendPane.Legend.IsVisible = false;
				graphicMealABTrendPane.Title.IsVisible = false;

				//Y1:血糖绝对值
				graphicMealABTrendPane.XAxis.Type = AxisType.Date;
				graphicMealABTrendPane.XAxis.Scale.Format = SBusiness.Z1GraphDateFormat;
				graphicMealABTrendPane.XAxis.Title.Text = SBusiness.DateYMD + @" " + SBusiness.Z1GraphDateTitle;
				graphicMealABTrendPane.XAxis.Scale.FontSpec.Size = 10;
				graphicMealABTrendPane.XAxis.Title.FontSpec.Size = 10;

				graphicMealABTrendPane.YAxis.Title.Text = SBusiness.MealABAverage + @" (" + showUnit + @")";
				graphicMealABTrendPane.YAxis.Title.FontSpec.Size = 10;
				graphicMealABTrendPane.YAxis.Scale.FontSpec.Size = 10;
				graphicMealABTrendPane.YAxis.Scale.Min = 0;
				graphicMealABTrendPane.YAxis.Scale.Max = _unitManager.FuncGetShowValue(600, showUnit);
				graphicMealABTrendPane.YAxis.Scale.MinorStep = _unitManager.FuncGetShowValue(50, showUnit);
				graphicMealABTrendPane.YAxis.MinorGrid.IsVisible = true;

				//Y2:目标范围边界值计算
				float y1Min = Math.Min(befMin, aftMin);
				float y1Max = Math.Max(befMax, aftMax);
				Color y1Color;
				if (befMax == aftMax)
				{
					y1Color = _graphicTrendOverlapColor;
				}
				else if (y1Max == befMax)
				{
					y1Color = _graphicTrendBefMealColor;
				}
				else
				{
					y1Color = _graphicTrendAftMealColor;
				}

				float y2Min = 0f;
				float y2Max = 0f;
				float yTargetMin = Math.Max(befMin, aftMin);
				float yTargetMax = Math.Min(befMax, aftMax);
				Color y2Color;
				Color y3Color;
				if (y1Min == befMin && y1Max == befMax)
				{
					y2Min = yTargetMin;
					y2Max = yTargetMax;
					y2Color = _graphicTrendOverlapColor;
					y3Color = _graphicTrendBefMealColor;
				}
				else if (y1Min == aftMin && y1Max == aftMax)
				{
					y2Min = yTargetMin;
					y2Max = yTargetMax;
					y2Color = _graphicTrendOverlapColor;
					y3Color = _graphicTrendAftMealColor;
				}
				else if (yTargetMin <= yTargetMax)
				{
					y2Min = yTargetMin;
					y2Max = yTargetMax;
					y2Color = _graphicTrendOverlapColor;

					if (yTargetMin == befMin)
					{
						y3Color = _graphicTrendAftMealColor;
					}
					else
					{
						y3Color = _graphicTrendBefMealColor;
					}
				}
				else
				{
					y2Min = yTargetMax;
					y2Max = yTargetMin;
					y2Color = Color.White;

					if (yTargetMax == befMax)
					{
						y3Color = _graphicTrendBefMealColor;
					}
					else
					{
						y3Color = _graphicTrendAftMealColor;
					}
				}

				//Y3/Y4/Y5/Y6
				PointPairList y1List = new PointPairList(); //ymin
				PointPairList y2List = new PointPairList(); //y2min
				PointPairList y3List = new PointPairList(); //y2max
				PointPairList y4List = new PointPairList(); //ymax
				PointPairList y5List = new PointPairList(); //hypoymin
				PointPairList y6List = new PointPairList(); //hyperymax
				PointPairList y7List = new PointPairList(); //y5info 餐前
				PointPairList y8List = new PointPairList(); //y5info 餐后
				// Each date key becomes one point, in the dictionary's order; averages are plotted
				// in the display unit, as the bands are.
				foreach (DateTime currentDate in aveResult.DicBefMealAve.Keys)
				{
					// Each date key becomes one point, added in the order the dictionary
					// enumerates its keys.
					double y7tempDateTime = XDate.DateTimeToXLDate(currentDate);
					float average = aveResult.DicBefMealAve[currentDate];
					y7List.Add(y7tempDateTime, _unitManager.FuncGetShowValue(average, showUnit));
				}
				foreach (DateTime currentDate in aveResult.DicAftMealAve.Keys)
				{
					double y8tempDateTime = XDate.DateTimeToXLDate(currentDate);
					float average = aveResult.DicAftMealAve[currentDate];
					y8List.Add(y8tempDateTime, _unitManager.FuncGetShowValue(average, showUnit));
				}

				// The band span runs from one day before the first entry of LstAveDateTime to one
				// day after its last entry. With an empty list the band lists stay empty and the
				// axis limits are left unset.
				if (aveResult.LstAveDateTime.Count > 0)
				{
					double dateTime1 = XDate.DateTimeToXLDate(aveResult.LstAveDateTime[0].AddDays(-1));
					double dateTime2 = XDate.DateTimeToXLDate(aveResult.LstAveDateTime[aveResult.LstAveDateTime.Count - 1].AddDays(1));
					y1List.Add(dateTime1, y1Min);
					y1List.Add(dateTime2, y1Min);
					y2List.Add(dateTime1, y2Min);
					y2List.Add(dateTime2, y2Min);
					y3List.Add(dateTime1, y2Max);
					y3List.Add(dateTime2, y2Max);
					y4List.Add(dateTime1, y1Max);
					y4List.Add(dateTime2, y1Max);
					y5List.Add(dateTime1, hypo);
					y5List.Add(dateTime2, hypo);
					y6List.Add(dateTime1, hyper);
					y6List.Add(dateTime2, hyper);
					graphicMealABTrendPane.XAxis.Scale.Min = dateTime1;
					graphicMealABTrendPane.XAxis.Scale.Max = dateTime2;
				}

				//Line1 : one of the target curves
				graphicMealABTrendPane.AddCurve("5", y7List, Color.Red, SymbolType.Circle);
				graphicMealABTrendPane.AddCurve("6", y8List, Color.Orchid, SymbolType.Circle);
				graphicMealABTrendPane.AddCurve("hypo", y5List, Color.Orange, SymbolType.None);
				graphicMealABTrendPane.AddCurve("hyper", y6List, Color.Orange, SymbolType.None);
				LineItem y1Line = graphicMealABTrendPane.AddCurve("1", y1List, Color.White, SymbolType.None);
				LineItem y2Line = graphicMealABTrendPane.AddCurve("2", y2List, y3Color, SymbolType.None);
				LineItem y3Line = graphicMealABTrendPane.AddCurve("3", y3List, y2Color, SymbolType.None);
				LineItem y4Line = graphicMealABTrendPane.AddCurve("4", y4List, y1Color, SymbolType.None);

				y1Line.Line.Fill = new Fill(Color.White, Color.White, 90);
				y2Line.Line.Fill = new Fill(y3Color, y3Color, 90);
				y3Line.Line.Fill = new Fill(y2Color, y2Color, 90);
				y4Line.Line.Fill = new Fill(y1Color, y1Color, 90);
				graphicMealABTrend.AxisChange();
				graphicMealABTrend.Invalidate();

				//存图
				using (Bitmap chartbit = graphicMealABTrend.MasterPane.GetImage())
				{
					chartbit.Save(trendReportPath.Replace('\\', Path.DirectorySeparatorChar));//GDI+ under Mono does not map backslashes
				}

				return true;
			}
			catch (Exception ex)
			{
				LogUtil.ShowError("RefreshMealABTrend Error" + ex.Message);
			}

			return false;
		}

		#endregion

		#region pie
		/// <summary>
		/// 刷新饼图
		/// </summary>
		private bool RefreshPieInfo(Patient patient, ZedGraphControl graphicPie, string pieReportPath)
		{
			// Builds eight pie panes, one for each of the seven meal times plus the total, in the
			// control's master pane. It lays them out and saves them as one combined image. It
			// returns false without writing a file when the patient has no PieResult, or after
			// logging an exception.
			try
			{
				if (patient != null && patient.PatientResultManager != null && patient.PatientResultManager.PieResult != null)
				{
					PieResult pieResult = patient.PatientResultManager.PieResult;

					//初始化图像
					MasterPane masterPane = graphicPie.MasterPane;
					// Removes the pane the control starts with, so only the eight panes below are
					// laid out.
					masterPane.PaneList.Clear();

					GraphPane beforeBreakfastPane = new GraphPane();
					CreatePaneSlice(beforeBreakfastPane, SBusiness.BefBreakfast,
						pieResult.BeforeBreakfastAbove, pieResult.BeforeBreakfastWithin, pieResult.BeforeBreakfastBelow);

					GraphPane aftBreakfastPane = new GraphPane();
					CreatePaneSlice(aftBreakfastPane, SBusiness.AftBreakfast,
						pieResult.AfterBreakfastAbove, pieResult.AfterBreakfastWithin, pieResult.AfterBreakfastBelow);

					GraphPane beforeLunchPane = new GraphPane();
					CreatePaneSlice(beforeLunchPane, SBusiness.BefLunch,
						pieResult.BeforeLunchAbove, pieResult.BeforeLunchWithin, pieResult.BeforeLunchBelow);

					GraphPane aftLunchPane = new GraphPane();
					CreatePaneSlice(aftLunchPane, SBusiness.AftLunch,
						pieResult.AfterLunchAbove, pieResult.AfterLunchWithin, pieResult.AfterLunchBelow);

					GraphPane beforeDinnerPane = new GraphPane();
					CreatePaneSlice(beforeDinnerPane, SBusiness.BefDinner,
						pieResult.BeforeDinnerAbove, pieResult.BeforeDinnerWithin, pieResult.BeforeDinnerBelow);

					GraphPane aftDinnerPane = new GraphPane();
					CreatePaneSlice(aftDinnerPane, SBusiness.AftDinner,
						pieResult.AfterDinnerAbove, pieResult.AfterDinnerWithin, pieResult.AfterDinnerBelow);

					GraphPane nightPane = new GraphPane();
					CreatePaneSlice(nightPane, SBusiness.Night,
						pieResult.NightAbove, pieResult.NightWithin, pieResult.NightBelow);

					GraphPane totalPane = new GraphPane();
					CreatePaneSlice(totalPane, SBusiness.Total,
						pieResult.TotalAbove, pieResult.TotalWithin, pieResult.TotalBelow);

					//图像背景颜色
					beforeBreakfastPane.Fill = new Fill(Color.White, Color.White, 0f);
					beforeBreakfastPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					aftBreakfastPane.Fill = new Fill(Color.White, Color.White, 0f);
					aftBreakfastPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					beforeLunchPane.Fill = new Fill(Color.White, Color.White, 0f);
					beforeLunchPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					aftLunchPane.Fill = new Fill(Color.White, Color.White, 0f);
					aftLunchPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					beforeDinnerPane.Fill = new Fill(Color.White, Color.White, 0f);
					beforeDinnerPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					aftDinnerPane.Fill = new Fill(Color.White, Color.White, 0f);
					aftDinnerPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					nightPane.Fill = new Fill(Color.White, Color.White, 0f);
					nightPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);
					totalPane.Fill = new Fill(Color.White, Color.White, 0f);
					totalPane.Chart.Fill = new Fill(Color.White, Color.White, 0f);

					// Panes are added in this order, and the layout places them in that order.
					masterPane.Add(beforeBreakfastPane);
					masterPane.Add(aftBreakfastPane);
					masterPane.Add(beforeLunchPane);
					masterPane.Add(aftLunchPane);
					masterPane.Add(beforeDinnerPane);
					masterPane.Add(aftDinnerPane);
					masterPane.Add(nightPane);
					masterPane.Add(totalPane);

					// SetLayout needs a Graphics to measure the panes. SquareColPreferred arranges
					// them in a near-square grid before AxisChange and the image capture.
					using (Graphics g = graphicPie.CreateGraphics())
					{
						masterPane.SetLayout(g, PaneLayout.SquareColPreferred);
						graphicPie.AxisChange();
						graphicPie.Invalidate();
					}

					//存图
					using (Bitmap chartbit = graphicPie.MasterPane.GetImage())
					{
						chartbit.Save(pieReportPath.Replace('\\', Path.DirectorySeparatorChar));//GDI+ under Mono does not map backslashes
					}

					return true;
				}
			}
			catch (Exception ex)
			{
				LogUtil.ShowError("RefreshPieInfo Error" + ex.Message);
			}

			return false;
		}

		/// <summary>
		/// Gives a pane a centred title and either one grey placeholder slice or three slices for
		/// above, within and below target. The slice labels are whole percentages.
		/// </summary>
		private void CreatePaneSlice(GraphPane pane, string title, float above, float within, float below)
		{
			pane.Legend.IsVisible = false;//图例不可见

			pane.Border.IsVisible = false;//外边框不可见
			// Position is given as fractions of the pane: 0.5 across and 0.01 down, anchored at
			// the top centre of the text.
			TextObj topTitle = new TextObj(title, 0.5f, .01f, CoordType.PaneFraction);
			topTitle.Location.AlignH = AlignH.Center;
			topTitle.Location.AlignV = AlignV.Top;
			topTitle.FontSpec.Border.IsVisible = false;
			topTitle.FontSpec.Size = 40;
			topTitle.FontSpec.Fill = new Fill(Color.FromArgb(0, 255, 255), Color.FromArgb(0, 255, 255), 45);
			topTitle.FontSpec.StringAlignment = StringAlignment.Center;
			pane.GraphObjList.Add(topTitle);

			// With no readings at all, a single unlabelled grey slice of weight 1 fills the pie.
			// This also keeps the percentage step below from dividing by a zero total.
			if (above == 0 && within == 0 && below == 0)
			{
				pane.AddPieSlice(1, this._graphicPieNullColor, this._graphicPieNullColor, 0f, 0f, string.Empty);
			}
			else
			{
				//计算百分比
				float total = above + within + below;
				// Percentages truncate toward zero and the within share takes the remainder, so
				// the labels add up to 100. For example, counts 1, 1, 1 give above 33, below 33
				// and within 34.
				int aboveIndex = (int)(above / total * 100);
				int belowIndex = (int)(below / total * 100);
				int withIndex = 100 - aboveIndex - belowIndex;

				// With no within readings, that slice has no area and its label is blanked. The
				// truncation loss moves to above instead: counts 1 and 2 give 33 and 66, then
				// above becomes 34.
				if (within == 0)
				{
					withIndex = 0;

					if (aboveIndex + belowIndex != 100)
					{
						aboveIndex = 100 - belowIndex;
					}
				}
				// Slices use the raw counts as their values, and the labels only show the rounded
				// shares. A slice with a small nonzero count can truncate to 0%, and it is then
				// drawn with no label.
				pane.AddPieSlice(above, this._graphicPieAboveColor, this._graphicPieAboveColor, 0f, 0f, aboveIndex == 0 ? string.Empty : aboveIndex + @"%");
				pane.AddPieSlice(within, this._graphicPieWithinColor, this._graphicPieWithinColor, 0f, 0f, withIndex == 0 ? string.Empty : withIndex + @"%");
				pane.AddPieSlice(below, this._graphicPieBelowColor, this._graphicPieBelowColor, 0f, 0f, belowIndex == 0 ? string.Empty : belowIndex + @"%");
			}
		}
		#endregion

		#endregion

		#region public

		/// <summary>
		/// The lock makes the lazy creation safe when the first calls race, and every caller
		/// receives the same instance.
		/// </summary>
		public static ExcelOperator GetInstance()
		{
			lock (syncObj)
			{
				if (instance == null)
				{
					instance = new ExcelOperator();
				}
			}

			return instance;
		}
		#endregion

		/// <summary>
		/// Vertical position of a 1-based page-relative row. Page 1 row 7 gives 6 * 13.5 = 81, and
		/// page 2 row 1 gives 54 * 13.5 = 729. It stays accurate only while every row has the
		/// template's height.
		/// </summary>
		private float GetRowIndexPixel(int rowIndex, int pageIndex)
		{
			return ((pageIndex - 1) * _pageRows + rowIndex - 1) * _rowPixel;
		}
	}
}
