/*
 * Tests that the screen exports the chosen category to an .xlsx workbook with btnSF02 and replaces
 * the category from a workbook with btnSF08, using ClosedXML to read and edit the files. xUnit
 * builds a new instance for each test, so every test starts from a freshly seeded code master and
 * a fresh temp directory, which Dispose removes. Dialogs are answered by Ui.file: a file dialog
 * gets the path and its Save or Open button, and a message gets OK. The helpers return the dialog
 * titles in the order the dialogs opened.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using torrelio;
using Xunit;

public class FileTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), "torrelio-tests");
    private readonly BASV1090 form;

    public FileTests()
    {
        // These three rows in category 15 have sort keys 1 to 3, and the expected workbook rows
        // and Db.rows strings below follow from them.
        Db.reset(new[] { "15", "007", "甲", "1" }, new[] { "15", "008", "乙", "2" }, new[] { "15", "009", "丙", "3" });
        Directory.CreateDirectory(dir);
        form = Ui.open<BASV1090>();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    private string[] export(string path)
    {
        // The answer is the file dialog's title followed by the message id, or only a message id
        // when no file dialog opens.
        return Ui.answering(Ui.file(path), () => Ui.click(form, "btnSF02")).ToArray();
    }

    private string[] import(string path)
    {
        return Ui.answering(Ui.file(path), () => Ui.click(form, "btnSF08")).ToArray();
    }

    private static string row(IXLWorksheet sheet, int row)
    {
        // Empty cells are dropped, so a data row with blank items reads as, for example, "1 007 甲
        // 1" (No, code, name, sort key).
        return string.Join(" ", sheet.Row(row).Cells(1, 13).Select(c => c.GetString()).Where(s => s != ""));
    }

    [Fact]
    public void sf2_writes_the_date_the_headings_and_each_row_as_text()
    {
        string path = Path.Combine(dir, "out.xlsx");
        Ui.type(form, "mst_kbn", "15");
        // The workbook has the date in A1, the headings in row 2 and one row per record from row
        // 3.
        Assert.Equal(new[] { "作成するファイルを指定してください", "HMSVCOMN_12" }, export(path));
        using (XLWorkbook book = new XLWorkbook(path))
        {
            IXLWorksheet sheet = book.Worksheet(1);
            Assert.Equal(DateTime.Today, sheet.Cell(1, 1).GetDateTime());
            Assert.Equal("No 汎用コード 汎用名称 項目１ 項目２ 項目３ 項目４ 項目５ 項目６ 項目７ 項目８ 項目９ 並び順", row(sheet, 2));
            Assert.Equal("1 007 甲 1", row(sheet, 3));
            // Three records fill rows 3 to 5, so row 6 must be empty.
            Assert.Equal("3 009 丙 3", row(sheet, 5));
            Assert.Equal("", row(sheet, 6));
            // The code is stored as text, so the leading zeros of "007" survive.
            Assert.Equal(XLDataType.Text, sheet.Cell(3, 2).DataType);
        }

        // A category with no rows still opens the file dialog, but it ends with a different
        // message and writes no file.
        Ui.type(form, "mst_kbn", "77");
        string none = Path.Combine(dir, "none.xlsx");
        Assert.Equal(new[] { "作成するファイルを指定してください", "HMSVCOMN_05" }, export(none));
        Assert.False(File.Exists(none));
    }

    [Fact]
    public void sf8_replaces_the_category_with_the_rows_of_an_edited_export()
    {
        string path = Path.Combine(dir, "edited.xlsx");
        Ui.type(form, "mst_kbn", "15");
        export(path);
        using (XLWorkbook book = new XLWorkbook(path))
        {
            IXLWorksheet sheet = book.Worksheet(1);
            sheet.Cell(3, 3).Value = "甲改";
            // Deleting row 4 removes 008 and moves 009 up to row 4, so the cells set in row 5
            // afterwards make a new record.
            sheet.Row(4).Delete();
            sheet.Cell(5, 2).SetValue("010");
            sheet.Cell(5, 3).Value = "丁";
            sheet.Cell(5, 13).Value = "4";
            book.Save();
        }

        Assert.Equal(new[] { "ファイルを選択してください。", "HMSVCOMN_01" }, import(path));
        // 008 is gone from the table rather than flagged with del_flg 1, and every remaining row
        // is written again with user01.
        Assert.Equal("007 甲改 1 0 user01, 009 丙 3 0 user01, 010 丁 4 0 user01", Db.rows("15"));
        Assert.Equal("007 甲改 1, 009 丙 3, 010 丁 4", Ui.rows(Ui.grid(form)));
    }

    [Fact]
    public void sf8_needs_a_category_and_a_file_failing_part_way_changes_nothing()
    {
        string path = Path.Combine(dir, "twice.xlsx");
        using (XLWorkbook book = new XLWorkbook())
        {
            IXLWorksheet sheet = book.Worksheets.Add("Sheet1");
            sheet.Cell(3, 2).SetValue("001");
            sheet.Cell(3, 3).Value = "新";
            sheet.Cell(4, 2).SetValue("001");
            sheet.Cell(4, 3).Value = "重複";
            book.SaveAs(path);
        }

        // With no category typed, only a message opens and no file dialog appears.
        Assert.Equal(new[] { "HMSVCOMN_03" }, import(path));

        Ui.type(form, "mst_kbn", "15");
        // The sheet repeats code 001, so the import fails after the file is chosen.
        Assert.Equal(new[] { "ファイルを選択してください。", "HMSVCOMN_99" }, import(path));
        // The table still holds the seeded rows with no user, so the failed import left no partial
        // writes behind.
        Assert.Equal("007 甲 1 0, 008 乙 2 0, 009 丙 3 0", Db.rows("15"));
    }
}
