/*
 * Writes a statistics table into a Word document through WordAccess and searches the saved file's
 * text for what was written. The calls run in order: Open, then writing, then SaveAs, then Close;
 * the temp file already exists, so the save must be allowed to replace it. A second test gives
 * DrawGrid fewer table rows than it is asked to draw and checks the document still saves.
 */
using System.IO;
using DrawChartDLL.WordDLL;
using Xunit;

public class WordExportTests
{
    [Fact]
    public void Statistics_go_to_a_saved_Word_document()
    {
        var dt = Page.Table("名称,男,女,人数,百分比", "高血压|12|8|20|25.5", "糖尿病|5|3|8|0", "合计|17|11|28|35.5");
        string file = Path.GetTempFileName();
        var word = new WordAccess();
        word.Open();
        word.WriteTitle("体检统计报告");
        word.WriteLine("统计日期：2026年12月");
        word.DrawPhysicsGrid(dt, word.NewLine(), dt.Rows.Count + 1, 5);
        // The temp file exists already, so true is needed to replace it.
        Assert.True(word.SaveAs(file, true));
        word.Close();

        string text = File.ReadAllText(file);
        File.Delete(file);
        // The percent column is saved with a trailing %, as 25.5 becomes 25.5%.
        foreach (var expected in new[] { "体检统计报告", "统计日期：2026年12月", "名称", "男", "女", "人数", "百分比", "高血压", "12", "25.5%", "糖尿病", "8" })
            Assert.Contains(expected, text);
        // After Close the access object reports its state as false.
        Assert.False(word.State);

        // An existing file is kept unless the caller asks to replace it.
        File.WriteAllText(file, "旧文件");
        word = new WordAccess();
        word.Open();
        word.WriteTitle("体检统计报告");
        // With replacement refused, saving onto an existing file returns false and leaves its
        // content alone.
        Assert.False(word.SaveAs(file, false));
        Assert.Equal("旧文件", File.ReadAllText(file));
        File.Delete(file);

        // A table that cannot be drawn is reported to the caller.
        Assert.ThrowsAny<System.Exception>(() => word.DrawPhysicsGrid(null, word.NewLine(), 3, 5));
    }

    [Fact]
    public void A_table_with_too_few_rows_still_leaves_a_document_to_save()
    {
        var dt = Page.Table("序号,名称,a,b,c,d,e,f,g", "1|男|1|2|3|4|5|6|7", "2|女|1|2|3|4|5|6|7");
        string file = Path.GetTempFileName();
        var word = new WordAccess();
        word.Open();
        // Two data rows and 9 columns are drawn into a grid of 5 rows and 11 columns.
        word.DrawGrid(dt, word.NewLine(), 5, 11);
        Assert.True(word.SaveAs(file, true));
        word.Close();

        string text = File.ReadAllText(file);
        File.Delete(file);
        // The grid carries the heading 年龄组, which is not in the table.
        Assert.Contains("年龄组", text);
        // The second row's cells come out run together with a trailing %.
        Assert.Contains("女1234567%", text);
    }
}
