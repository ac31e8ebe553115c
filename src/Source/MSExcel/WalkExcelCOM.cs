/*
 * Drives one Excel application and one workbook through COM for script callers. Open or NewBook
 * starts the application and sets the shared book, later calls work on that book, and Close saves
 * only if asked and then quits. Cell, range, row, sheet, image and format calls all go through
 * Sheet, which reads the workbook's active sheet anew on each use, so ActiveSheet or AddSheet
 * changes where later calls land. Many methods turn any exception into -1 through Try, while
 * getters, formatting and the rest let exceptions reach the caller. FillRangeBySQL copies an ODBC
 * query result into the sheet cell by cell.
 */
using System;
using System.Data.Odbc;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace WalkScript.MSExcel
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through the members of
    /// WalkExcelCOM_Interface.
    /// </summary>
    [Guid("2E0F129A-0EB2-49B8-9D13-A13041113124"), ClassInterface(ClassInterfaceType.None)]
    public class WalkExcelCOM : WalkExcelCOM_Interface
    {
        /// <summary>
        /// Both fields stay null until Open or NewBook runs, so any other call made first fails
        /// with a NullReferenceException.
        /// </summary>
        Application app;
        Workbook book;
        Worksheet Sheet => book.ActiveSheet;

        /// <summary>
        /// Success gives 0 and any exception gives -1, so callers learn only that a step failed,
        /// not why.
        /// </summary>
        static int Try(Action action) { try { action(); return 0; } catch { return -1; } }

        /// <summary>
        /// The book is assigned only inside the lambda, so it is set only when Open succeeds; on
        /// failure the new application is quit before -1 is returned.
        /// </summary>
        public int Open(string sfileName, bool bVisible) { app = new Application { Visible = bVisible }; int result = Try(() => book = app.Workbooks.Open(sfileName)); if (result < 0) app.Quit(); return result; }
        /// <summary>
        /// Always returns true; unlike Open, any failure here is not caught and reaches the caller.
        /// </summary>
        public bool NewBook(bool bVisible) { app = new Application { Visible = bVisible }; book = app.Workbooks.Add(); return true; }
        /// <summary>
        /// The book is closed before the application quits, which is why the order of these two
        /// calls matters.
        /// </summary>
        public void Close(bool bSave) { book.Close(bSave); app.Quit(); }
        public void Save() => book.Save();
        /// <summary>
        /// sfileType is passed unchanged as Excel's FileFormat argument.
        /// </summary>
        public void SaveAs(string sfilePath, string sfileType) => book.SaveAs(sfilePath, sfileType);
        /// <summary>
        /// Rows and columns count from 1, so row 0 throws inside Try and gives -1.
        /// </summary>
        public int SetCellString(String sValue, int row, int column) => Try(() => Sheet.Cells[row, column].Value2 = sValue);
        public int SetCellDouble(double fValue, int row, int column) => Try(() => Sheet.Cells[row, column].Value2 = fValue);
        public int SetCellInt(int nValue, int row, int column) => Try(() => Sheet.Cells[row, column].Value2 = nValue);
        /// <summary>
        /// The same value is written into every cell of the range.
        /// </summary>
        public int SetRange(String sValue, String sRange) => Try(() => Sheet.get_Range(sRange).Value2 = sValue);
        public int SetCellFormula(String sFormula, int row, int column) => Try(() => Sheet.Cells[row, column].Formula = sFormula);
        /// <summary>
        /// Excel shifts the relative references for each cell, so "=A2*2" on E2:E3 puts =A3*2 into
        /// E3.
        /// </summary>
        public int SetRangeFormula(String sFormula, String sRange) => Try(() => Sheet.get_Range(sRange).Formula = sFormula);
        /// <summary>
        /// Not wrapped in Try; an empty cell gives null, which Convert.ToString turns into an empty
        /// string.
        /// </summary>
        public String GetCellString(int row, int column) => Convert.ToString(Sheet.Cells[row, column].Value2);
        public double GetCellDouble(int row, int column) => Convert.ToDouble(Sheet.Cells[row, column].Value2);
        /// <summary>
        /// Numbers come back as double and Convert.ToInt32 rounds half to even, so 2.5 gives 2 and
        /// 3.5 gives 4; text that is not a number throws.
        /// </summary>
        public int GetCellInt(int row, int column) => Convert.ToInt32(Sheet.Cells[row, column].Value2);
        /// <summary>
        /// Resizing from column 1 and widening to EntireRow removes whole rows, so DeleteRow(1, 2)
        /// drops rows 1 and 2 and the rows below move up.
        /// </summary>
        public int DeleteRow(int row, int numRows) => Try(() => Sheet.Cells[row, 1].get_Resize(numRows, 1).EntireRow.Delete());
        public int DeleteColumn(int column, int numCols) => Try(() => Sheet.Cells[1, column].get_Resize(1, numCols).EntireColumn.Delete());
        /// <summary>
        /// Inserting whole rows pushes the existing row down by numRows, so InsertRow(1, 2) moves
        /// row 1 to row 3.
        /// </summary>
        public int InsertRow(int row, int numRows) => Try(() => Sheet.Cells[row, 1].get_Resize(numRows, 1).EntireRow.Insert());
        public int InsertColumn(int column, int numCols) => Try(() => Sheet.Cells[1, column].get_Resize(1, numCols).EntireColumn.Insert());
        /// <summary>
        /// Returns the new sheet count, not the index of the added sheet; an empty name keeps
        /// Excel's default, and errors while naming are not caught.
        /// </summary>
        public int AddSheet(String sName) { Worksheet sheet = book.Worksheets.Add(); if (sName != "") sheet.Name = sName; return book.Worksheets.Count; }
        /// <summary>
        /// DisplayAlerts is reset to true afterwards, not to its earlier value; sheet numbers start
        /// at 1, and a number past the last sheet gives -1.
        /// </summary>
        public int DeleteSheet(int nWhich, bool bAlerts) { app.DisplayAlerts = bAlerts; int result = Try(() => book.Worksheets[nWhich].Delete()); app.DisplayAlerts = true; return result; }
        public int ActiveSheet(int iSheet) => Try(() => book.Worksheets[iSheet].Activate());
        public String GetActiveSheetName() => Sheet.Name;
        public void SetActiveSheetName(String sName) => Sheet.Name = sName;

        /// <summary>
        /// Places the picture's top-left corner at the cell, keeps its own size through the -1
        /// width and height, and embeds a copy instead of a link.
        /// </summary>
        public int AddImage(int row, int col, String sImgFile)
        {
            Range cell = Sheet.Cells[row, col];
            Sheet.Shapes.AddPicture(sImgFile, false, true, cell.Left, cell.Top, -1, -1);
            // Returns the count of all shapes on the sheet, which equals the new picture's index
            // only when it is added last.
            return Sheet.Shapes.Count;
        }

        public void RemoveImage(int nImgIndex) => Sheet.Shapes.Item(nImgIndex).Delete();
        public void Run(String sMacro) => app.Run(sMacro);
        /// <summary>
        /// This counts the rows the used range spans, not the last used row, so data only in B3:B5
        /// gives 3.
        /// </summary>
        public int GetActiveSheetRows() => Sheet.UsedRange.Rows.Count;
        public int GetActiveSheetColumns() => Sheet.UsedRange.Columns.Count;
        /// <summary>
        /// Merges rows cells down one column, so MergeRows(1, 3, 2) merges C1:C2.
        /// </summary>
        public void MergeRows(int iStartRow, int iStartCol, int rows) => Sheet.Cells[iStartRow, iStartCol].get_Resize(rows, 1).Merge();
        public void MergeCols(int iStartRow, int iStartCol, int cols) => Sheet.Cells[iStartRow, iStartCol].get_Resize(1, cols).Merge();
        public void Merge(String sRange) => Sheet.get_Range(sRange).Merge();

        public bool FillRangeBySQL(String connection, String range, String sql, bool bShowFieldNames)
        {
            try
            {
                using var con = new OdbcConnection(connection);
                con.Open();
                using var reader = new OdbcCommand(sql, con).ExecuteReader();
                // Only the top-left cell of range is used; output grows right and down from it
                // with no clipping to the range.
                Range start = Sheet.get_Range(range);
                int row = start.Row;
                // When names starts true, the || stops before reader.Read(), so the header row is
                // written without using up a record; every later pass reads one record, and an
                // empty result gives only the header.
                for (bool names = bShowFieldNames; names || reader.Read(); names = false, row++)
                    for (int i = 0; i < reader.FieldCount; i++)
                        Sheet.Cells[row, start.Column + i].Value2 = names ? reader.GetName(i) : reader.GetValue(i);
                return true;
            }
            catch (OdbcException) { return false; }
        }

        /// <summary>
        /// Excel accepts Hidden only on whole rows or columns, such as "3:3".
        /// </summary>
        public void Hide(String range, bool bHide) => Sheet.get_Range(range).Hidden = bHide;

        /// <summary>
        /// Colors are Excel integers with red in the lowest byte, so 255 gives red; nUnderline is
        /// an Excel underline style, where 2 means single.
        /// </summary>
        public void SetFont(String sRange, String sFontName, int nSize, int clrColor,
            bool bBold, bool bItalic, bool bStrikethrough, bool bShadow, bool bOutlineFont, int nUnderline, bool bSubscript, bool bSuperscript)
        {
            Font font = Sheet.get_Range(sRange).Font;
            font.Name = sFontName; font.Size = nSize; font.Color = clrColor;
            font.Bold = bBold; font.Italic = bItalic; font.Strikethrough = bStrikethrough; font.Shadow = bShadow; font.OutlineFont = bOutlineFont;
            font.Underline = nUnderline; font.Subscript = bSubscript; font.Superscript = bSuperscript;
        }

        /// <summary>
        /// Both values are Excel alignment constants, so -4152 aligns right and -4160 aligns to the
        /// top.
        /// </summary>
        public void SetAlignment(String sRange, int nHorizontalAlignment, int nVerticalAlignment)
        {
            Range cells = Sheet.get_Range(sRange);
            cells.HorizontalAlignment = nHorizontalAlignment;
            cells.VerticalAlignment = nVerticalAlignment;
        }

        public void SetFontColor(String sRange, int color) => Sheet.get_Range(sRange).Font.Color = color;
        /// <summary>
        /// Uses the same color layout as SetFont, so 0xFF00 gives a green fill and 0xFF0000 gives
        /// blue.
        /// </summary>
        public void SetCellBgColor(String sRange, int color) => Sheet.get_Range(sRange).Interior.Color = color;
        public int GetWorkSheetCount() => book.Worksheets.Count;
    }
}
