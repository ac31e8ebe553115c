/*
 * Defines the dispatch-only automation contract through which COM clients drive Excel: opening,
 * saving and closing workbooks, reading and writing cells and ranges, editing rows, columns and
 * sheets, handling images and macros, and applying formatting. Clients resolve each method by name
 * or by its fixed DispId. Reordering members changes nothing for them, but changing a DispId
 * changes what existing callers invoke.
 */
using System;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace WalkScript.MSExcel
{
    /// <summary>
    /// The GUID is the interface identity exported to COM, so clients bound to it lose the
    /// interface if it changes.
    /// </summary>
    [Guid("04D58752-28B6-44EA-A9B8-4CCFE7DB6B2E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]

    public interface WalkExcelCOM_Interface
    {
        /// <summary>
        /// Parameter defaults are exported as type library defaults, which lets a late-bound caller
        /// omit trailing arguments, so Open(name) behaves as Open(name, false).
        /// </summary>
        [DispId(1)]
        int Open(string sfileName, bool bVisible = false);

        [DispId(2)]
        void Close(bool bSave = true);

        [DispId(3)]
        void Save();

        [DispId(4)]
        void SaveAs(string sfilePath, string sfileType);

        [DispId(5)]
        int SetCellString(String sValue, int row, int column);

        [DispId(6)]
        int SetCellDouble(double fValue, int row, int column);

        [DispId(7)]
        int SetCellInt(int nValue, int row, int column);

        [DispId(8)]
        int SetRange(String sValue, String sRange);

        [DispId(9)]
        int SetCellFormula(String sFormula, int row, int column);

        [DispId(10)]
        int SetRangeFormula(String sFormula, String sRange);

        [DispId(11)]
        String GetCellString(int row, int column);

        [DispId(12)]
        double GetCellDouble(int row, int column);

        [DispId(13)]
        int GetCellInt(int row, int column);

        [DispId(14)]
        int DeleteRow(int row, int numRows = 1);

        [DispId(15)]
        int DeleteColumn(int column, int numCols = 1);

        [DispId(16)]
        int InsertRow(int row, int numRows = 1);

        [DispId(17)]
        int InsertColumn(int column, int numCols = 1);

        [DispId(18)]
        int AddSheet(String sName = "");

        [DispId(19)]
        int DeleteSheet(int nWhich, bool bAlerts = false);

        [DispId(20)]
        int ActiveSheet(int iSheet);

        [DispId(21)]
        String GetActiveSheetName();

        [DispId(22)]
        void SetActiveSheetName(String sName);

        [DispId(23)]
        int AddImage(int row, int col, String sImgFile);

        [DispId(24)]
        void RemoveImage(int nImgIndex);

        [DispId(25)]
        void Run(String sMacro);

        [DispId(26)]
        int GetActiveSheetRows();

        [DispId(27)]
        int GetActiveSheetColumns();

        [DispId(28)]
        void MergeRows(int iStartRow, int iStartCol, int rows);

        [DispId(29)]
        void MergeCols(int iStartRow, int iStartCol, int cols);

        [DispId(30)]
        void Merge(String sRange);

        [DispId(31)]
        bool NewBook(bool bVisible = false);

        [DispId(32)]
        bool FillRangeBySQL(String connection, String range, String sql, bool bShowFieldNames = false);

        [DispId(33)]
        void Hide(String range, bool bHide = true);

        /// <summary>
        /// Defaults must be compile-time constants, which is why Excel enum values are cast to int.
        /// A script passing raw numbers must use the same Excel enum codes.
        /// </summary>
        [DispId(34)]
        void SetFont(String sRange, String sFontName = "宋体", int nSize = 12,
            int clrColor = (int)XlRgbColor.rgbBlack, //0
            bool bBold = false, bool bItalic = false, bool bStrikethrough = false, bool bShadow = false,
            bool bOutlineFont = false,
            int nUnderline = (int)XlUnderlineStyle.xlUnderlineStyleNone, //-4142
            bool bSubscript = false, bool bSuperscript = false);

        /// <summary>
        /// With only a range given, alignment is general horizontally and centered vertically,
        /// using XlHAlign and XlVAlign numbering.
        /// </summary>
        [DispId(35)]
        void SetAlignment(String sRange, int nHorizontalAlignment = (int)XlHAlign.xlHAlignGeneral,  //1
            int nVerticalAlignment = (int)XlVAlign.xlVAlignCenter //-4108
            );

        /// <summary>
        /// The color is a plain int, like clrColor in SetFont, so callers pass the same numeric
        /// color value Excel's RGB enum uses.
        /// </summary>
        [DispId(36)]
        void SetFontColor(String sRange, int color);

        [DispId(37)]
        void SetCellBgColor(String sRange, int color);

        /// <summary>
        /// DispIds run from 1 to 38 with no gaps, so a new member needs an unused number to keep
        /// existing ids meaning the same methods.
        /// </summary>
        [DispId(38)]
        int GetWorkSheetCount();
    }

}
