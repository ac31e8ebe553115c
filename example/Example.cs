/*
 * Writes a label and a formula into a new workbook, prints both cells, saves to the first
 * argument, then closes.
 */
#:project ../src/WalkScript.csproj
using WalkScript.MSExcel;

WalkExcelCOM_Interface excel = new WalkExcelCOM();
excel.NewBook();
excel.SetCellString("Total", 1, 1);
excel.SetCellFormula("=6*7", 1, 2);
System.Console.WriteLine(excel.GetCellString(1, 1) + " " + excel.GetCellInt(1, 2));
excel.SaveAs(args[0], "51");
excel.Close();
