/*
 * Checks that Analyse.SetDataTable followed by Save writes a file that reads back as lines of
 * tab-separated cells. It expects a title line, then three labelled info lines, then the table's
 * column header as the sixth line and one line for each data row. A second run with a table that
 * has no rows checks that the header is still written. Each run calls Close before its file is
 * read, and deletes the temporary file afterwards.
 */
using System.IO;
using DrawChartDLL.StatAnalyseDLL;
using Xunit;

public class ExcelExportTests
{
    [Fact]
    public void Statistics_table_goes_to_a_saved_sheet_under_its_header()
    {
        var dt = Page.Table("年龄组,男,女,合计", "<30|3|2|5", "30-39|6|4|10", ">=70|1|0|1");
        string file = Path.GetTempFileName();
        var analyse = new Analyse();
        analyse.SetDataTable("高血压统计", dt, "2026-01-01至2026-12-31", "共16人", "男10人,女6人");
        analyse.Save(file, true);
        analyse.Close();

        string[] rows = File.ReadAllText(file).Split('\n');
        File.Delete(file);
        // StartsWith lets these lines carry further cells after the checked text.
        Assert.StartsWith("高血压统计", rows[0]);
        Assert.StartsWith("查询时间范围:\t2026-01-01至2026-12-31", rows[1]);
        Assert.StartsWith("查 询 结 果:\t共16人", rows[2]);
        Assert.StartsWith("统计各组人数：\t男10人,女6人", rows[3]);
        Assert.Equal("年龄组\t男\t女\t合计", rows[5]);
        Assert.Equal("<30\t3\t2\t5", rows[6]);
        Assert.Equal("30-39\t6\t4\t10", rows[7]);
        Assert.Equal(">=70\t1\t0\t1", rows[8]);

        // A query with no rows still gives its header.
        analyse = new Analyse();
        analyse.SetDataTable("高血压统计", Page.Table("年龄组,男,女,合计"), "2026-01-01至2026-12-31", "共0人", "");
        analyse.Save(file, true);
        analyse.Close();
        rows = File.ReadAllText(file).Split('\n');
        File.Delete(file);
        Assert.Equal("年龄组\t男\t女\t合计", rows[5]);
    }
}
