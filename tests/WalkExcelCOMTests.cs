/*
 * Checks WalkExcelCOM through its interface, one behaviour group per test, each on a fresh
 * workbook from NewBook. xUnit creates a new class instance for every test, so each test gets its
 * own object and its own temp file path. The formatting test saves the book and reopens the file
 * with ClosedXML to check styles, merges, hidden rows and pictures directly, and the SQL test uses
 * an SQLite ODBC database at that path.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using WalkScript.MSExcel;
using Xunit;

public class WalkExcelCOMTests
{
    WalkExcelCOM_Interface x = new WalkExcelCOM();
    string path = Path.GetTempPath() + Guid.NewGuid() + ".xlsx";

    [Fact]
    public void CellsFormulasAndUsedSize()
    {
        x.NewBook();
        x.SetCellString("a", 1, 1); x.SetCellDouble(2.5, 2, 1); x.SetCellInt(3, 3, 1); x.SetRange("b", "B1:C1");
        x.SetCellFormula("=A3*2", 1, 4); x.SetRangeFormula("=A2*2", "E2:E3");
        // Row 0 is outside the sheet, so the write fails inside Try and gives -1.
        Assert.Equal(-1, x.SetCellInt(3, 0, 1));
        // E3 holds the shifted formula =A3*2, and A3 is 3, so it reads 6, the same as D1.
        Assert.Equal(("a", 2.5, 3, "b", 6, 6), (x.GetCellString(1, 1), x.GetCellDouble(2, 1), x.GetCellInt(3, 1), x.GetCellString(1, 3), x.GetCellInt(1, 4), x.GetCellInt(3, 5)));
        // Data fills A1 to E3, so the used range spans 3 rows and 5 columns.
        Assert.Equal((3, 5), (x.GetActiveSheetRows(), x.GetActiveSheetColumns()));
    }

    [Fact]
    public void RowsAndColumns()
    {
        x.NewBook();
        x.SetRange("a", "A1:B1"); x.SetCellString("b", 2, 1);
        x.InsertRow(1, 2); x.InsertColumn(1);
        // Two rows inserted above row 1 and one column before A move "a" from A1:B1 to B3:C3 and
        // "b" from A2 to B4.
        Assert.Equal(("a", "a", "b"), (x.GetCellString(3, 2), x.GetCellString(3, 3), x.GetCellString(4, 2)));
        // Deleting the same rows and column moves every value back to where it started.
        x.DeleteRow(1, 2); x.DeleteColumn(1);
        Assert.Equal(("a", "b"), (x.GetCellString(1, 2), x.GetCellString(2, 1)));
    }

    [Fact]
    public void Sheets()
    {
        x.NewBook();
        // AddSheet gives the sheet count, so the two calls give 2 and then 3.
        Assert.Equal((2, 3), (x.AddSheet("Data"), x.AddSheet()));
        x.SetActiveSheetName("More");
        Assert.Equal((0, "Data"), (x.ActiveSheet(2), x.GetActiveSheetName()));
        // Sheet 5 does not exist, so DeleteSheet gives -1 and only the first deletion takes
        // effect.
        Assert.Equal((0, -1, 2), (x.DeleteSheet(1), x.DeleteSheet(5), x.GetWorkSheetCount()));
    }

    [Fact]
    public void FillRangeBySQL()
    {
        x.NewBook(); string connection = "Driver=SQLite3;Database=" + path;
        Assert.True(x.FillRangeBySQL(connection, "B2", "select 5 as qty", true));
        Assert.Equal(("qty", 5), (x.GetCellString(2, 2), x.GetCellInt(3, 2)));
        // A missing table makes the driver raise an ODBC error, which gives false.
        Assert.False(x.FillRangeBySQL(connection, "B2", "select * from nowhere"));
    }

    [Fact]
    public void FormattingMergesHidingPicturesAndFiles()
    {
        x.NewBook();
        // 255 is red, underline 2 is single, and the last argument turns superscript on.
        x.SetFont("A1", "Arial", 14, 255, true, false, false, false, false, 2, false, true);
        x.SetAlignment("A1", -4152, -4160); x.SetFontColor("B1", 0xFF0000); x.SetCellBgColor("B1", 0xFF00);
        x.MergeRows(1, 3, 2); x.MergeCols(4, 1, 2); x.Merge("E1:F2"); x.Hide("3:3");
        x.AddImage(2, 2, "p.png");
        // The second picture makes two shapes; removing the first leaves only the one placed at
        // E5.
        Assert.Equal(2, x.AddImage(5, 5, "p.png"));
        x.RemoveImage(1);
        Assert.Throws<NotSupportedException>(() => x.Run("Macro1"));
        x.SaveAs(path, "51"); x.Close(false);
        // The file does not exist, so Open gives -1.
        Assert.Equal(-1, x.Open(path + "x"));
        // "saved" is written before Save and is kept; "lost" is written after it and Close(false)
        // discards it.
        x.Open(path); x.SetCellString("saved", 9, 1); x.Save(); x.SetCellString("lost", 10, 1); x.Close(false);
        var sheet = new XLWorkbook(path).Worksheet(1);
        IXLStyle a1 = sheet.Cell("A1").Style, b1 = sheet.Cell("B1").Style;
        Assert.Equal("Arial ffff0000 Single Superscript Right Top ff0000ff ff00ff00", $"{a1.Font.FontName} {a1.Font.FontColor.Color.Name} {a1.Font.Underline} {a1.Font.VerticalAlignment} {a1.Alignment.Horizontal} {a1.Alignment.Vertical} {b1.Font.FontColor.Color.Name} {b1.Fill.BackgroundColor.Color.Name}");
        Assert.Equal("C1:C2 E1:F2 A4:B4", string.Join(" ", sheet.MergedRanges.Select(r => r.RangeAddress)));
        Assert.Equal((true, "E5", "saved", ""), (sheet.Row(3).IsHidden, sheet.Pictures.Single().TopLeftCell.Address.ToString(), sheet.Cell("A9").GetString(), sheet.Cell("A10").GetString()));
    }
}
