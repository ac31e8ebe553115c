// Stand-in for Excel and its interop assembly: it keeps workbooks as .xlsx files through ClosedXML and runs no macros.
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;
namespace Microsoft.Office.Interop.Excel
{
	public enum XlRgbColor { rgbBlack }
	public enum XlUnderlineStyle { xlUnderlineStyleNone = -4142 }
	public enum XlHAlign { xlHAlignGeneral = 1 }
	public enum XlVAlign { xlVAlignCenter = -4108 }
	public enum XlSaveAsAccessMode { xlNoChange = 1 }
	public class Application {
		public Workbooks Workbooks = new();
		public bool Visible, DisplayAlerts;
		public void Quit() => Workbooks = null;
		/// <summary>
		/// Always throws NotSupportedException in this stub, unlike Excel, which runs the named VBA
		/// macro.
		/// </summary>
		public object Run(object Macro) => throw new NotSupportedException("No VBA runs here: " + Macro);
	}
	public class Workbooks {
		public Workbook Open(string Filename) => new(new XLWorkbook(Filename), Filename);
		public Workbook Add() { var b = new XLWorkbook(); b.AddWorksheet("Sheet1"); return new(b, null); }
	}
	public class Workbook(XLWorkbook b, string file) {
		public Worksheet ActiveSheet => new(b.Worksheets.FirstOrDefault(s => s.TabActive) ?? b.Worksheet(1));
		public Sheets Worksheets => new(b.Worksheets);
		public void Save() => b.SaveAs(file);
		/// <summary>
		/// FileFormat is ignored here and ClosedXML always writes an .xlsx file, unlike Excel,
		/// which saves in the format asked for.
		/// </summary>
		public void SaveAs(string Filename, object FileFormat) { file = Filename; Save(); }
		public void Close(bool SaveChanges) { if (SaveChanges) Save(); }
	}
	public class Sheets(IXLWorksheets w) {
		public int Count => w.Count;
		public Worksheet this[int Index] => new(w.Worksheet(Index));
		public Worksheet Add() { var s = w.Add(); s.SetTabActive(); return new(s); }
	}
	public class Worksheet(IXLWorksheet w) {
		public string Name { get => w.Name; set => w.Name = value; }
		public Range Cells => new(w.AsRange());
		public Range UsedRange => new(w.RangeUsed() ?? w.Range("A1"));
		public Range get_Range(string Cell1) => new(w.Range(Cell1));
		public Shapes Shapes => new(w);
		public void Activate() => w.SetTabActive();
		public void Delete() => w.Delete();
	}
	public class Range(IXLRange r) {
		IXLRangeAddress A => r.RangeAddress;
		public Range this[int row, int column] => new(r.Cell(row, column).AsRange());
		public Range get_Resize(int RowSize, int ColumnSize) => new(r.Worksheet.Range(Row, Column, Row + RowSize - 1, Column + ColumnSize - 1));
		public object Value2 {
			get { var v = r.FirstCell().Value; return v.IsBlank ? null : v.IsNumber ? v.GetNumber() : v.ToString(); }
			set => r.Value = XLCellValue.FromObject(value);
		}
		public object Formula { set { r.FirstCell().FormulaA1 = (string)value; r.FormulaR1C1 = r.FirstCell().FormulaR1C1; } }
		public int Row => A.FirstAddress.RowNumber;
		public int Column => A.FirstAddress.ColumnNumber;
		public ICollection<int> Rows => new int[r.RowCount()];
		public ICollection<int> Columns => new int[r.ColumnCount()];
		public Range EntireRow => new(r.Worksheet.Range($"{Row}:{A.LastAddress.RowNumber}"));
		public Range EntireColumn => new(r.Worksheet.Range($"{A.FirstAddress.ColumnLetter}:{A.LastAddress.ColumnLetter}"));
		public void Delete() => r.Delete(r.IsEntireColumn() ? XLShiftDeletedCells.ShiftCellsLeft : XLShiftDeletedCells.ShiftCellsUp);
		public void Insert() { if (r.IsEntireColumn()) r.InsertColumnsBefore(r.ColumnCount()); else r.InsertRowsAbove(r.RowCount()); }
		public void Merge() => r.Merge();
		public bool Hidden { set {
			if (r.IsEntireColumn()) { var c = r.Worksheet.Columns(A.ToString()); if (value) c.Hide(); else c.Unhide(); }
			else { var w = r.Worksheet.Rows(A.ToString()); if (value) w.Hide(); else w.Unhide(); }
		} }
		public Font Font => new(r.Style.Font);
		public Interior Interior => new(r.Style.Fill);
		public int HorizontalAlignment { set => r.Style.Alignment.Horizontal = (XLAlignmentHorizontalValues)Array.IndexOf(new[] { -4108, 7, -4117, 5, 1, -4130, -4131, -4152 }, value); }
		public int VerticalAlignment { set => r.Style.Alignment.Vertical = (XLAlignmentVerticalValues)Array.IndexOf(new[] { -4107, -4108, -4117, -4130, -4160 }, value); }
		/// <summary>
		/// Left and Top assume every column is 48 points wide and every row 15 high, unlike Excel,
		/// which returns the cell's real position.
		/// </summary>
		public double Left => (Column - 1) * 48;
		public double Top => (Row - 1) * 15;
	}
	public class Font(IXLFont f) {
		internal static XLColor Rgb(int c) => XLColor.FromArgb(c & 255, c >> 8 & 255, c >> 16 & 255);
		public string Name { set => f.FontName = value; }
		public double Size { set => f.FontSize = value; }
		public int Color { set => f.FontColor = Rgb(value); }
		public bool Bold { set => f.Bold = value; }
		public bool Italic { set => f.Italic = value; }
		public bool Strikethrough { set => f.Strikethrough = value; }
		public bool Shadow { set => f.Shadow = value; }
		/// <summary>
		/// The value is dropped in this stub, while Excel sets the font's outline property.
		/// </summary>
		public bool OutlineFont { set { } }
		public int Underline { set => f.Underline = (XLFontUnderlineValues)Array.IndexOf(new[] { -4119, 5, -4142, 2, 4 }, value); }
		public bool Subscript { set => Script(value, XLFontVerticalTextAlignmentValues.Subscript); }
		public bool Superscript { set => Script(value, XLFontVerticalTextAlignmentValues.Superscript); }
		void Script(bool on, XLFontVerticalTextAlignmentValues v) { if (on || f.VerticalAlignment == v) f.VerticalAlignment = on ? v : XLFontVerticalTextAlignmentValues.Baseline; }
	}
	public class Interior(IXLFill f) {
		public int Color { set => f.BackgroundColor = Font.Rgb(value); }
	}
	public class Shapes(IXLWorksheet w) {
		public int Count => w.Pictures.Count;
		public IXLPicture Item(int Index) => w.Pictures.ElementAt(Index - 1);
		public IXLPicture AddPicture(string Filename, bool LinkToFile, bool SaveWithDocument, double Left, double Top, double Width, double Height) => w.AddPicture(Filename).MoveTo(w.Cell((int)(Top / 15) + 1, (int)(Left / 48) + 1));
	}
}
