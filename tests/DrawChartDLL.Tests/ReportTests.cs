/*
 * Drives the report drawers (risk grid, lifestyle grid, histograms, risk factor analysis,
 * interpretation text, five-factor rows and the food menu) with small DataTables built by
 * Page.Table, one comma-separated column list and pipe-separated rows. Checks read either the y
 * position a drawer returns, which callers use to place the next block, or pixels in regions of
 * the bitmap. Drawers that page their output take a PrintPageEventArgs from Printer and return the
 * row to resume from, so the tests drive them across page breaks.
 */
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DrawChartDLL;
using DrawChartDLL.FoodDLL;
using DrawChartDLL.WxysfxDLL;
using Xunit;

public class ReportTests
{
    static readonly Pen Black = new Pen(Color.Black);
    static readonly Font Body = new Font("宋体", 9f);
    const string RiskColumns = "Color,YS,XZQK,ZCCKZ,PJ,YJMB,GSPJ";
    const string ChartColumns = "POPLE,TL,LX,LXBS,MQHBL";
    const string AnalysisColumns = "FXXM,YSFXJG";
    const string InterpretColumns = "Title,Value,VFont,BeWrite,BFont,Color";

    /// <summary>
    /// Wraps a test Graphics in print event arguments whose margin and page bounds are both 800 by
    /// 1160, for drawers that take a print event.
    /// </summary>
    static PrintPageEventArgs Printer(Graphics g)
    {
        var bounds = new System.Drawing.Rectangle(0, 0, 800, 1160);
        return new PrintPageEventArgs(g, bounds, bounds, null);
    }

    /// <summary>
    /// Every row is the same long advice text, so each takes several lines and enough rows must run
    /// past the page foot.
    /// </summary>
    static DataTable Interpretation(int rows)
    {
        var dt = Page.Table(InterpretColumns);
        for (int i = 0; i < rows; i++)
            dt.Rows.Add("控制血压", "您的血压偏高，收缩压152毫米汞柱，应减少食盐摄入，坚持有氧运动。", "0",
                "高血压是心脑血管疾病最重要的危险因素，控制血压可以明显降低脑卒中和冠心病的发生。", "0", "1");
        return dt;
    }

    [Fact]
    public void Grid_risk_factor_table_grows_a_row_per_factor()
    {
        var factors = Page.Table(RiskColumns, "0|体重指数|27.6|18.5-24|超重|<24|正常", "1|收缩压|152|90-140|偏高|<140|正常", "0|总胆固醇|6.36|<5.2|偏高|<5.2|正常");
        int bottom = 0;
        var page = Page.Draw(g =>
        {
            var grid = new Grid(g, Black, Brushes.Black, Body);
            // With 210 as the last value the table starts at y 210, which is where the factor-name
            // region checked below begins.
            grid.setDrawGrdParameter(0, 0, 0, 210);
            bottom = grid.DrawIllCureGrd(0, 0, factors);
        });
        // Three one-line factors end 60 px below the start, at 270.
        Assert.Equal(270, bottom);
        Assert.True(Page.Ink(page, 41, 211, 128, 58) > 300);   // the factor names
        // Nothing is drawn past the returned bottom.
        Assert.Equal(0, Page.Ink(page, 0, 272, 800, 880));

        // A body-mass-index target over 10 characters is split at '(' onto a second line.
        var bmi = Page.Table(RiskColumns, "0|体重指数|27.6|18.5-24|超重|<24.0(65Kg)|正常");
        Page.Draw(g =>
        {
            var grid = new Grid(g, Black, Brushes.Black, Body);
            grid.setDrawGrdParameter(0, 0, 0, 210);
            bottom = grid.DrawIllCureGrd(0, 0, bmi);
        });
        // One factor whose target wraps onto a second line ends at 245, 35 px below the start.
        Assert.Equal(245, bottom);
    }

    [Fact]
    public void Grid_lifestyle_table_rows_follow_the_wrapped_advice()
    {
        // Returns the y where the lifestyle table ends when drawn from 150 with one smoking row
        // and the given advice.
        int Bottom(string advice)
        {
            int y = 0;
            var life = Page.Table("TITLE,SECOND,FIRST,RESULE,ADVICE,YZBZ", "吸烟|<16支/天|≥20支/天|改善|" + advice + "|戒烟");
            Page.Draw(g => y = new Grid(g, Black, Brushes.Black, Body).DrawSecondlyGrd(150, life));
            return y;
        }
        Assert.Equal(150 + 18 + 17 + 2, Bottom("逐步减少吸烟量"));
        // The long advice wraps to two lines, so the row grows by one more 17 px line than the
        // short advice.
        Assert.Equal(150 + 18 + 2 * 17 + 2, Bottom("逐步减少吸烟量直至完全戒烟，避免吸二手烟，可以咨询医生使用戒烟药物"));
    }

    [Fact]
    public void Histogram_bars_and_sentences_follow_the_risk_values()
    {
        Bitmap Chart(float you, string pople, string lxbs) => Page.Draw(g =>
        {
            var h = new Histogram(g, Black, Brushes.Black, Body);
            h.setDrawHistogramParameter(40, 300, 745, 220);
            // The last two values match the TL and LX columns of the table, so only the person's
            // value and its ratio change between charts.
            h.setIllY_F(you, 15.7f, 8.2f);
            h.DrawIllCureHistogram("高血压", Page.Table(ChartColumns, pople + "|15.7|8.2|" + lxbs + "|45"));
        });
        var high = Chart(25f, "25", "1.59");
        var low = Chart(5f, "5", "0.32");
        int highBar = Page.Ink(high, 380, 300, 40, 220), lowBar = Page.Ink(low, 380, 300, 40, 220);
        // A value of 25 against 5 must give more than twice the bar ink in the column from x 380
        // to 420.
        Assert.True(highBar > 2 * lowBar, highBar + " vs " + lowBar);
        Assert.True(Page.Diff(high, low, 40, 370, 280, 100) > 100);   // the sentences
    }

    [Fact]
    public void Histogram_four_charts_and_their_summary_lines()
    {
        var gxy = Page.Table(ChartColumns, "32.5|15.7|8.2|2.07|45");
        var tnb = Page.Table(ChartColumns, "12|15|6|0.8|40");
        var gxb = Page.Table(ChartColumns, "8|6|3|1.33|38");
        var nzz = Page.Table(ChartColumns, "4|5|2|0.8|40");
        int y = 0;
        var page = Page.Draw(g =>
        {
            var h = new Histogram(g, Black, Brushes.Black, Body) { ReportStyle = 1 };
            h.SetFourChart(gxy, tnb, gxb, nzz);
            h.DrawFourChart(100);
            y = h.DrawChartResult(40, 400);
        });
        // Four tables give three summary lines: 400 + 15 + 3 * 18 + 8 = 477.
        Assert.Equal(400 + 15 + 3 * 18 + 8, y);
        foreach (int x in new[] { 60, 260, 460, 650 })
            Assert.True(Page.Ink(page, x, 140, 150, 200) > 500, "chart at " + x);
        Assert.True(Page.Ink(page, 40, 415, 700, 70) > 1000);

        // Without hypertension data (and no ready-made text) its line is left out.
        Page.Draw(g =>
        {
            var h = new Histogram(g, Black, Brushes.Black, Body) { ReportStyle = 1 };
            h.SetFourChart(null, tnb, gxb, nzz);
            h.DrawFourChart(100);
            y = h.DrawChartResult(40, 400);
        });
        // With one table null, one line fewer: 400 + 15 + 2 * 18 + 8 = 459.
        Assert.Equal(400 + 15 + 2 * 18 + 8, y);

        // In the default style without ten-year data, a risk below the peers' reads as a percent of theirs.
        var low = Page.Table(ChartColumns, "5|15.7|8.2|0.32|45");
        var sentence = Page.Draw(g =>
        {
            var h = new Histogram(g, Black, Brushes.Black, Body);
            h.SetFourChart(low, null, null, null);
            h.DrawFourChart(100);
            h.DrawChartResult(40, 400);
        });
        // The drawn line must match the reference pixel for pixel: 5 against the peers' 15.7 is
        // about 0.318, printed as 32%, with the ideal 8.2% from the LX column.
        Assert.Equal(0, Page.Diff(sentence, LowHypertensionSentence, 0, 412, 800, 17));
    }

    /// <summary>
    /// Reference text in 8-point 楷体 at (40, 415), the font and place the default-style summary
    /// sentence must use.
    /// </summary>
    static readonly Bitmap LowHypertensionSentence = Page.Draw(g =>
        g.DrawString("您的高血压患病危险性是5%,是同类人群的32%,您能够达到的理想水平是8.2%.", new Font("楷体", 8f), Brushes.Black, 40, 415));

    [Fact]
    public void HistogramStyle2_draws_the_same_charts_in_its_own_style()
    {
        Bitmap Chart(float you, string pople, string lxbs) => Page.Draw(g =>
        {
            var h = new HistogramStyle2(g, Black, Brushes.Black, Body);
            h.setDrawHistogramParameter(40, 300, 745, 220);
            h.setIllY_F(you, 15.7f, 8.2f);
            h.DrawIllCureHistogram("糖尿病", Page.Table(ChartColumns, pople + "|15.7|8.2|" + lxbs + "|45"));
        });
        var high = Chart(32.5f, "32.5", "2.07");
        var low = Chart(10f, "10", "0.64");
        // The bar region from x 330 to 640 must change clearly between 32.5 and 10.
        Assert.True(Page.Diff(high, low, 330, 300, 310, 220) > 1000);   // the bars
        Assert.True(Page.Diff(high, low, 40, 370, 280, 100) > 100);     // the sentences

        var ten = Page.Table(ChartColumns, "22|18|9|1.22|40");
        int y = 0;
        var page = Page.Draw(g =>
        {
            var h = new HistogramStyle2(g, Black, Brushes.Black, Body) { TenYearTable = ten };
            h.SetFourChart(Page.Table(ChartColumns, "32.5|15.7|8.2|2.07|45"), Page.Table(ChartColumns, "12|15|6|0.8|40"), null, null);
            h.DrawFourChart(100);
            y = h.DrawChartResult(40, 400);
        });
        // With ten-year data the summary runs past its first 18 px line.
        Assert.True(y > 400 + 15 + 18);
        Assert.True(Page.Ink(page, 40, 415, 700, y - 415) > 1000);

        var sentence = Page.Draw(g =>
        {
            var h = new HistogramStyle2(g, Black, Brushes.Black, Body);
            h.SetFourChart(Page.Table(ChartColumns, "5|15.7|8.2|0.32|45"), null, null, null);
            h.DrawFourChart(100);
            h.DrawChartResult(40, 400);
        });
        // Without ten-year data the second style writes the same low-risk sentence as the default
        // style.
        Assert.Equal(0, Page.Diff(sentence, LowHypertensionSentence, 0, 412, 800, 17));
    }

    [Fact]
    public void Analyse_writes_each_risk_factor_under_its_title()
    {
        Bitmap Draw(DataTable rows) => Page.Draw(g =>
        {
            var a = new Analyse(g, Black, Brushes.Black, new Font("楷体", 10, FontStyle.Bold)) { FenxiInfoTb = rows, TitleBrush = Brushes.SkyBlue };
            a.DrawYSFX(300);
        });
        var one = Draw(Page.Table(AnalysisColumns, "吸烟|吸烟是心脑血管疾病的重要危险因素，建议您尽早戒烟。"));
        var two = Draw(Page.Table(AnalysisColumns, "吸烟|吸烟是心脑血管疾病的重要危险因素，建议您尽早戒烟。", "饮酒|长期大量饮酒会升高血压，建议限制饮酒量。"));
        // Nothing is drawn above the start y of 300.
        Assert.Equal(0, Page.Ink(one, 0, 0, 800, 300));
        // A second factor adds more than 20 px below the first.
        Assert.True(Page.Bottom(two) > Page.Bottom(one) + 20, Page.Bottom(two) + " vs " + Page.Bottom(one));

        // A first row without a title still starts below bgHeight, in every variant.
        var untitled = Page.Table(AnalysisColumns, "|吸烟是心脑血管疾病的重要危险因素。", "饮酒|长期大量饮酒会升高血压。");
        var summary = Page.Table(AnalysisColumns, "肥胖|您的体重指数为27.6。");
        // Each variant of the factor drawing is run on the same untitled rows.
        foreach (var draw in new System.Action<Analyse>[] { a => a.DrawYSFX(600, false), a => a.DrawYSFX(600, summary), a => a.DrawYSFXTenYen(600), a => a.DrawOtherYSFX(600) })
        {
            var page = Page.Draw(g => draw(new Analyse(g, Black, Brushes.Black, Body) { FenxiInfoTb = untitled, TitleBrush = Brushes.SkyBlue }));
            // Even without a first title, nothing lands above the start y 600.
            Assert.Equal(0, Page.Ink(page, 0, 0, 800, 600));
            Assert.True(Page.Ink(page, 0, 600, 800, 200) > 300);
        }

        Bitmap Style2(DataTable info) => Page.Draw(g =>
            new AnalyseStyle2(g).DrawYSFxFjStyle2(100, Page.Table(AnalysisColumns, "肥胖|您的体重指数为27.6，属于超重。"), info));
        var advice = Style2(Page.Table(AnalysisColumns, "您需要控制的危险因素包括|血压、血脂", "整体防治建议|合理膳食，适量运动，戒烟限酒，心理平衡。"));
        var none = Style2(Page.Table(AnalysisColumns));
        // The two advice rows add more than 60 px below the factor row.
        Assert.True(Page.Bottom(advice) > Page.Bottom(none) + 60);
        // With no advice rows the factor row is still drawn, just below the start y 100.
        Assert.True(Page.Ink(none, 40, 130, 700, 20) > 200);
    }

    [Fact]
    public void Analyse_variants_keep_their_own_spacing_and_banners()
    {
        var rows = Page.Table(AnalysisColumns, "吸烟|吸烟是心脑血管疾病的重要危险因素，建议您尽早戒烟，并避免吸二手烟。", "饮酒|长期大量饮酒会升高血压，建议限制饮酒量。");
        Bitmap Draw(System.Action<Analyse> draw, DataTable info = null, string pageName = "") => Page.Draw(g =>
            draw(new Analyse(g, Black, Brushes.Black, Body) { FenxiInfoTb = info ?? rows, TitleBrush = Brushes.SkyBlue, PageName = pageName }));

        // DrawTest moves down a line for every line it writes.
        Assert.True(Page.Bottom(Draw(a => a.DrawTest(300))) > Page.Bottom(Draw(a => a.DrawTest(300), Page.Table(AnalysisColumns, "吸烟|戒烟。"))) + 15);
        // The isIll argument alone widens the illness spacing.
        Assert.True(Page.Bottom(Draw(a => a.DrawYSFX(600, true))) > Page.Bottom(Draw(a => a.DrawYSFX(600, false))));
        // A 13-character title gets its banner too.
        Assert.Equal(Color.SkyBlue.ToArgb(), Draw(a => a.DrawOtherYSFX(600), Page.Table(AnalysisColumns, "一二三四五六七八九十一二三|建议您尽早戒烟。")).GetPixel(250, 637).ToArgb());
        // On the stroke page each line takes 5 px more, and no more.
        var four = Page.Table(AnalysisColumns, "吸烟|建议戒烟。", "饮酒|建议限酒。", "运动|建议运动。", "饮食|建议少盐。");
        // The same four rows drawn with the page name 脑卒中 and with the default empty name.
        int extra = Page.Bottom(Draw(a => a.DrawOtherYSFX(300), four, "脑卒中")) - Page.Bottom(Draw(a => a.DrawOtherYSFX(300), four));
        // Four one-line rows push the lowest ink down by three steps of 5 px, 15 in all.
        Assert.Equal(3 * 5, extra);

        // The collected risk factors wrap onto more lines when they are long.
        Bitmap Collected(string factors) => Page.Draw(g => new Analyse(g, Black, Brushes.Black, Body).DrawYSFxFjStyle2(100, null,
            Page.Table(AnalysisColumns, "您需要控制的危险因素包括|" + factors, "整体防治建议|合理膳食，适量运动。")));
        // Twelve copies of a 12-character factor list must wrap and end more than 10 px lower than
        // one short factor.
        Assert.True(Page.Bottom(Collected(string.Concat(System.Linq.Enumerable.Repeat("血压、血脂、血糖、体重、", 12)))) > Page.Bottom(Collected("血压")) + 10);
    }

    [Fact]
    public void Depict_overall_text_and_interpretation_carry_over_pages()
    {
        // Depict takes its pen by ref, which a static readonly field cannot give, so a local copy
        // is passed.
        Pen pen = Black;
        Bitmap Overall(string content) => Page.Draw(g =>
            new Depict(g, ref pen, Body, Brushes.Black).DrawZTFZ(100, Page.Table("Title,Content,Color", "体成分分析|" + content + "|1")));
        var longer = Overall("您的体脂率偏高，肌肉量正常，建议增加有氧运动，控制总热量摄入，减少脂肪和精制糖，多吃蔬菜水果，每周运动五次以上，每次三十分钟。");
        var shorter = Overall("您的体脂率偏高。");
        Assert.True(Page.Bottom(longer) > Page.Bottom(shorter) + 10);

        int stopped = -1;
        // When all rows from 0 to 2 fit, the call returns 0.
        Page.Draw(g => { var e = Printer(g); stopped = new Depict(g, ref pen, Body, Brushes.Black).DrawIllCureJY(ref e, 100, Interpretation(2), 0, 2); });
        Assert.Equal(0, stopped);
        Page.Draw(g => { var e = Printer(g); stopped = new Depict(g, ref pen, Body, Brushes.Black).DrawIllCureJY(ref e, 100, Interpretation(30), 0, 30); });
        // Thirty rows do not fit from y 100, so the call returns the row the next page resumes at,
        // somewhere after the first.
        Assert.InRange(stopped, 1, 29);

        // A row that alone crosses the page foot still hands on the rest.
        Page.Draw(g => { var e = Printer(g); stopped = new Depict(g, ref pen, Body, Brushes.Black).DrawIllCureJY(ref e, 930, Interpretation(3), 0, 3); });
        // Starting at y 930, the first row is drawn even though it crosses the page foot, and row
        // 1 is returned for the next page.
        Assert.Equal(1, stopped);

        // The ArrayList overload keeps the page starts between calls, so page 1 can be drawn after
        // page 0.
        var pages = new ArrayList();
        Bitmap Print(int pageIndex) => Page.Draw(g => { var e = Printer(g); new Depict(g, ref pen, Body, Brushes.Black).DrawIllCureJY(ref e, 100, Interpretation(30), pageIndex, pages); });
        var first = Print(0);
        // Drawing page 0 records two page entries for 30 rows.
        Assert.Equal(2, pages.Count);
        var second = Print(1);
        // Page 1 goes on with rows near the top of its page.
        Assert.True(Page.Ink(second, 40, 135, 700, 100) > 500);
        Assert.True(Page.Bottom(first) > 900);
        // Printing again starts the first page at the first row.
        Assert.Equal(0, Page.Diff(first, Print(0), 0, 0, 800, 1160));
    }

    [Fact]
    public void Wxysfx_five_factor_rows_and_disease_comparison()
    {
        int stopped = -1;
        var rows = Interpretation(3);
        // Three rows fit from y 100, so 0 comes back.
        Page.Draw(g => stopped = new WxysfxCs(g).DrawWxysts(100, rows));
        Assert.Equal(0, stopped);
        Page.Draw(g => stopped = new WxysfxCs(g).DrawWxysts(100, Interpretation(40)));
        Assert.InRange(stopped, 1, 39);
        // From y 995 only the first row is drawn and 1 is returned as the next row.
        Page.Draw(g => stopped = new WxysfxCs(g).DrawWxysts(995, rows));
        Assert.Equal(1, stopped);

        // The first two rows are a heading and an empty note; only the third is a disease row.
        var compare = Page.Table("Title,Content", "疾病|比较", "说明|", "高血压|您的患病危险性是同类人群的2.07倍。");
        var page = Page.Draw(g => new WxysfxCs(g).DrawFiveIllCompare(100, compare));
        Assert.True(Page.Ink(page, 260, 100, 530, 30) > 200);
        compare.Rows.RemoveAt(2);
        // Without a disease row the comparison draws nothing at all, not even its heading.
        Assert.Equal(0, Page.Ink(Page.Draw(g => new WxysfxCs(g).DrawFiveIllCompare(100, compare)), 0, 0, 800, 1160));
    }

    [Fact]
    public void FoodReport_draws_the_week_menu_on_the_printer_page()
    {
        var page = Page.Draw(g => new FoodReport().DrawFood(Printer(g)));
        Assert.True(Page.Ink(page, 300, 35, 200, 30) > 500);    // the page title
        Assert.True(Page.Ink(page, 90, 440, 700, 380) > 20000); // the seven days
        // The menu ends between y 800 and 900 on the printer page.
        Assert.InRange(Page.Bottom(page), 800, 900);
    }
}
