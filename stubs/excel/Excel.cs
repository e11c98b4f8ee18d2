// Stands in for Microsoft Excel, a host program driven by COM that this machine lacks: the members of its
// interop assembly that ExcelOperator calls, doing the work on the .xls file itself through NPOI (HSSF).
// Rows and columns are 1-based as in Excel; positions of pictures are in points from the sheet's top left.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlBordersIndex
	{
		xlEdgeBottom = 9
	}

	public enum XlLineStyle
	{
		xlContinuous = 1
	}

	public class Application
	{
		private readonly Workbooks _workbooks = new Workbooks();

		public bool DisplayAlerts { get; set; }

		public Workbooks Workbooks
		{
			get { return _workbooks; }
		}

		/// <summary>
		/// Nothing stays open: a workbook is read into memory when it is opened, and what is not saved is dropped.
		/// </summary>
		public void Quit()
		{
		}
	}

	public class ApplicationClass : Application
	{
	}

	public class Workbooks
	{
		/// <summary>
		/// Reads the .xls file; the other arguments (Excel's open options) are not used.
		/// </summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			return new Workbook(Filename);
		}
	}

	public class Workbook
	{
		private readonly string _path;
		internal readonly HSSFWorkbook Book;
		/// <summary>Styles made from an existing style by one change, keyed by "index/change", so cells share them.</summary>
		internal readonly Dictionary<string, ICellStyle> Styles = new Dictionary<string, ICellStyle>();

		internal Workbook(string path)
		{
			_path = path;
			using (FileStream stream = File.OpenRead(path))
			{
				Book = new HSSFWorkbook(stream);
			}
		}

		public Sheets Worksheets
		{
			get { return new Sheets(this); }
		}

		/// <summary>
		/// Writes the workbook back to the file it was opened from.
		/// </summary>
		public void Save()
		{
			using (FileStream stream = File.Create(_path))
			{
				Book.Write(stream);
			}
		}
	}

	public class Sheets
	{
		private readonly Workbook _book;

		internal Sheets(Workbook book)
		{
			_book = book;
		}

		public object this[object Index]
		{
			get { return new Worksheet(_book, _book.Book.GetSheetAt(Convert.ToInt32(Index) - 1)); }
		}
	}

	public class Worksheet
	{
		internal readonly Workbook Book;
		internal readonly ISheet Sheet;

		internal Worksheet(Workbook book, ISheet sheet)
		{
			Book = book;
			Sheet = sheet;
		}

		/// <summary>
		/// The whole sheet; Cells[row, column] is one cell.
		/// </summary>
		public Range Cells
		{
			get { return new Range(this, 1, 1, 65536, 256); }
		}

		public Shapes Shapes
		{
			get { return new Shapes(this); }
		}

		/// <summary>
		/// The block between two cells (each a Range from Cells[row, column]).
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			Range first = (Range)Cell1;
			Range last = (Range)Cell2;
			return new Range(this, Math.Min(first.Row1, last.Row1), Math.Min(first.Column1, last.Column1),
				Math.Max(first.Row2, last.Row2), Math.Max(first.Column2, last.Column2));
		}

		internal ICell GetCell(int row, int column)
		{
			IRow sheetRow = Sheet.GetRow(row - 1) ?? Sheet.CreateRow(row - 1);
			return sheetRow.GetCell(column - 1) ?? sheetRow.CreateCell(column - 1);
		}
	}

	public class Range
	{
		private readonly Worksheet _sheet;
		internal readonly int Row1;
		internal readonly int Column1;
		internal readonly int Row2;
		internal readonly int Column2;

		internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
		{
			_sheet = sheet;
			Row1 = row1;
			Column1 = column1;
			Row2 = row2;
			Column2 = column2;
		}

		/// <summary>
		/// Read: the one cell at row, column of this range. Assigned: that cell's value; a string stays text,
		/// a number becomes a numeric cell.
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				int row = Row1 + Convert.ToInt32(RowIndex) - 1;
				int column = Column1 + Convert.ToInt32(ColumnIndex) - 1;
				return new Range(_sheet, row, column, row, column);
			}
			set
			{
				ICell cell = _sheet.GetCell(Row1 + Convert.ToInt32(RowIndex) - 1, Column1 + Convert.ToInt32(ColumnIndex) - 1);
				if (value == null || value is string)
				{
					cell.SetCellValue((string)value);
				}
				else
				{
					cell.SetCellValue(Convert.ToDouble(value));
				}
			}
		}

		public Borders Borders
		{
			get { return new Borders(this); }
		}

		public Interior Interior
		{
			get { return new Interior(this); }
		}

		/// <summary>
		/// Gives each cell of rows firstRow..Row2 a copy of its style with one change (named by key).
		/// </summary>
		internal void Restyle(int firstRow, string key, Action<ICellStyle> change)
		{
			for (int row = firstRow; row <= Row2; ++row)
			{
				for (int column = Column1; column <= Column2; ++column)
				{
					ICell cell = _sheet.GetCell(row, column);
					string styleKey = cell.CellStyle.Index + "/" + key;
					ICellStyle style;
					if (!_sheet.Book.Styles.TryGetValue(styleKey, out style))
					{
						style = _sheet.Book.Book.CreateCellStyle();
						style.CloneStyleFrom(cell.CellStyle);
						change(style);
						_sheet.Book.Styles[styleKey] = style;
					}
					cell.CellStyle = style;
				}
			}
		}
	}

	public class Borders
	{
		private readonly Range _range;

		internal Borders(Range range)
		{
			_range = range;
		}

		public Border this[XlBordersIndex Index]
		{
			get { return new Border(_range); }
		}
	}

	/// <summary>
	/// The bottom edge of a range (the only edge named in XlBordersIndex): the bottom of its last row.
	/// </summary>
	public class Border
	{
		private readonly Range _range;

		internal Border(Range range)
		{
			_range = range;
		}

		/// <summary>
		/// xlContinuous, the only style named in XlLineStyle: a thin continuous line.
		/// </summary>
		public object LineStyle
		{
			set { _range.Restyle(_range.Row2, "bottom", style => style.BorderBottom = BorderStyle.Thin); }
		}
	}

	public class Interior
	{
		private readonly Range _range;

		internal Interior(Range range)
		{
			_range = range;
		}

		/// <summary>
		/// Solid fill with a colour of the workbook palette. Excel's colour index n is palette entry n + 7 in
		/// the file (1 black, 2 white, 3 red, 4 bright green ...).
		/// </summary>
		public object ColorIndex
		{
			set
			{
				short color = (short)(Convert.ToInt32(value) + 7);
				_range.Restyle(_range.Row1, "fill" + color, style =>
				{
					style.FillForegroundColor = color;
					style.FillPattern = FillPattern.SolidForeground;
				});
			}
		}
	}

	public class Shapes
	{
		private readonly Worksheet _sheet;

		internal Shapes(Worksheet sheet)
		{
			_sheet = sheet;
		}

		/// <summary>
		/// Embeds the PNG or JPEG file (always saved with the document) in the rectangle given in points,
		/// anchored to the cells under its corners: columns by their widths, rows by the default row height.
		/// </summary>
		public void AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument,
			float Left, float Top, float Width, float Height)
		{
			byte[] data = File.ReadAllBytes(Filename);
			PictureType type = data.Length > 1 && data[0] == 0xFF && data[1] == 0xD8 ? PictureType.JPEG : PictureType.PNG;
			int picture = _sheet.Book.Book.AddPicture(data, type);

			int column1, dx1, column2, dx2, row1, dy1, row2, dy2;
			ColumnAt(Left, out column1, out dx1);
			ColumnAt(Left + Width, out column2, out dx2);
			RowAt(Top, out row1, out dy1);
			RowAt(Top + Height, out row2, out dy2);

			IDrawing drawing = _sheet.Sheet.DrawingPatriarch ?? _sheet.Sheet.CreateDrawingPatriarch();
			drawing.CreatePicture(new HSSFClientAnchor(dx1, dy1, dx2, dy2, column1, row1, column2, row2), picture);
		}

		/// <summary>
		/// The 0-based column at a distance in points from the left, and the offset in it (1/1024 of its width).
		/// </summary>
		private void ColumnAt(float points, out int column, out int offset)
		{
			column = 0;
			float width = ColumnWidth(0);
			while (points >= width)
			{
				points -= width;
				width = ColumnWidth(++column);
			}
			offset = (int)(points / width * 1023);
		}

		private float ColumnWidth(int column)
		{
			return _sheet.Sheet.GetColumnWidthInPixels(column) * 72f / 96f;
		}

		/// <summary>
		/// The 0-based row at a distance in points from the top, and the offset in it (1/256 of its height).
		/// </summary>
		private void RowAt(float points, out int row, out int offset)
		{
			float height = _sheet.Sheet.DefaultRowHeightInPoints;
			row = (int)(points / height);
			offset = (int)((points - row * height) / height * 255);
		}
	}
}
