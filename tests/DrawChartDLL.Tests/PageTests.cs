/*
 * Draws the page-level pieces (titles, banners, patient header, footer, background, lines and
 * rectangles) onto bitmaps with Page.Draw and checks them by pixels. Page.Ink counts ink in an x,
 * y, width, height region and Page.Diff counts differing pixels between two drawings, so most
 * checks draw twice with one input changed and expect the region to differ. The drawers share the
 * black pen and the 9-point font below, so the drawings stay comparable.
 */
using System.Drawing;
using DrawChartDLL;
using Xunit;

public class PageTests
{
    static readonly Pen Black = new Pen(Color.Black);
    static readonly Font Body = new Font("宋体", 9f);

    [Fact]
    public void Title_banners_show_the_given_names()
    {
        // Title takes its pen by ref, and a static readonly field cannot be passed by ref, so a
        // local copy of the reference is used.
        Pen pen = Black;
        Bitmap Plain(string name) => Page.Draw(g => new Title(g, ref pen, Body, Brushes.Black) { TitleName = name }.DrawTitle());
        // An empty title name leaves the whole page without ink.
        Assert.Equal(0, Page.Ink(Plain(""), 0, 0, 800, 1160));
        Assert.True(Page.Ink(Plain("个人健康评估报告"), 10, 45, 790, 30) > 200);
        var red = Page.Draw(g => new Title(g, ref pen, Body, Brushes.Red) { TitleName = "个人健康评估报告" }.DrawTitle());
        // Only the brush differs here, so the title text itself must take the brush colour.
        Assert.True(Page.Diff(red, Plain("个人健康评估报告"), 10, 45, 790, 30) > 200);

        Bitmap Banner(string line1, string line2) => Page.Draw(g =>
        {
            var title = new Title(g, ref pen, Body, Brushes.Black);
            if (line2 == null) title.DrawTitleStyle2(line1); else title.DrawTitleStyle2(line1, line2);
        });
        var one = Banner("高血压评估", null);
        // The banner colour at (600, 10) is fixed at RGB 93, 144, 70 while the brush is black, so
        // the brush does not paint the banner.
        Assert.Equal(Color.FromArgb(93, 144, 70).ToArgb(), one.GetPixel(600, 10).ToArgb());
        Assert.True(Page.Diff(one, Banner("糖尿病危险性评估报告", null), 40, 30, 740, 30) > 100);
        var two = Banner("高血压评估", "第二行");
        Assert.True(Page.Diff(two, Banner("高血压评估", "另一行文字"), 40, 45, 740, 30) > 100);
    }

    [Fact]
    public void Header_and_footers_print_the_patient_and_centre()
    {
        var user = Page.Table("Name,SEX,BARTHDAY,CID,DANWEI,PHONE", "张明|男|52|20261213001|市第一机械厂|0571-88886666");
        int returned = 0;
        // The header grid starts at the y given (100) and returns where the next content may
        // start, 25 px lower.
        var filled = Page.Draw(g => returned = new TableTitle(g, Black, Brushes.Black, Body).DrawHeadGrd(100, user));
        // A null table still draws the empty grid, which is the baseline the filled cells are
        // diffed against.
        var blank = Page.Draw(g => new TableTitle(g, Black, Brushes.Black, Body).DrawHeadGrd(100, null));
        Assert.Equal(125, returned);
        Assert.True(Page.Diff(filled, blank, 145, 100, 90, 21) > 50);   // name cell
        Assert.True(Page.Diff(filled, blank, 145, 125, 400, 17) > 50);  // work unit

        var address = Page.Table("ZXMC,ADDR,PHONE", "健康管理中心|解放路100号|400-800-1234");
        var footer = Page.Draw(g => new TableTitle(g, Black, Brushes.Black, Body).DrawDTitle(address, 2, 5, "高血压"));
        var emptyFooter = Page.Draw(g => new TableTitle(g, Black, Brushes.Black, Body).DrawDTitle(null, 2, 5, "高血压"));
        Assert.True(Page.Diff(footer, emptyFooter, 40, 1075, 150, 15) > 50);
        // Nothing is drawn above y 1050, so the footer stays at the page foot.
        Assert.Equal(0, Page.Ink(footer, 0, 0, 800, 1050));

        var defend = Page.Draw(g =>
        {
            var d = new TableTitle.DrawDefend(g, Black, Brushes.Black, Body, default(GridEnum));
            d.DrawBodyLeftGrd();
            d.DrawBodyRightGrd();
        });
        // Together the left and right grids ink the band from y 95 to 185.
        Assert.True(Page.Ink(defend, 10, 95, 800, 90) > 500);
        // The right-hand title shows on its coloured band.
        var coloured = Page.Draw(g => new TableTitle.DrawDefend(g, Black, Brushes.SkyBlue, Body, default(GridEnum)).DrawBodyRightGrd());
        var band = Page.Draw(g => g.FillRectangle(Brushes.SkyBlue, 440, 95, 130, 20));
        // The region sits one pixel inside the plain band on every side, so only what is drawn
        // within the band is compared.
        Assert.True(Page.Diff(coloured, band, 441, 96, 128, 18) > 100);
    }

    [Fact]
    public void DocumentPage_fills_the_page_shows_its_image_and_frames_it()
    {
        Bitmap Background(Image image) => Page.Draw(g =>
        {
            var doc = new DocumentPage(g);
            doc.SetParamter(image, Color.Beige, 0, Color.Red, 4);
            doc.Draw();
        });
        var plain = Background(null);
        Assert.Equal(Color.Beige.ToArgb(), plain.GetPixel(400, 600).ToArgb());
        // With no image the centre takes the background colour, and red shows at the top edge, at
        // (400, 1).
        Assert.Equal(Color.Red.ToArgb(), plain.GetPixel(400, 1).ToArgb());

        var picture = new Bitmap(8, 8);
        using (var g = Graphics.FromImage(picture)) g.Clear(Color.Blue);
        var pictured = Background(picture);
        // An 8 by 8 blue picture still covers the page centre, and the red frame at the top stays
        // over it.
        Assert.Equal(Color.Blue.ToArgb(), pictured.GetPixel(400, 600).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), pictured.GetPixel(400, 1).ToArgb());
    }

    [Fact]
    public void Line_Rectangle_and_LineArray_draw_where_they_are_told()
    {
        var page = Page.Draw(g =>
        {
            new Line(g, Black, Brushes.Black, Body).DrawLine(10, 10, 110, 10);
            new DrawChartDLL.Rectangle(g, Black, Brushes.Black, Body).DrawRectangle(200, 200, 50, 30);
        });
        // A line from x 10 to 110 covers 101 pixels with both ends included, hence the minus one.
        Assert.Equal(100, Page.Ink(page, 0, 10, 800, 1) - 1);
        // The bottom edge lies at y 230, 200 plus the height 30, across the 51 columns from 200 to
        // 250.
        Assert.True(Page.Ink(page, 200, 230, 51, 1) >= 50);
        // The inside is left empty, so the rectangle is drawn as an outline only.
        Assert.Equal(0, Page.Ink(page, 201, 201, 48, 28));

        var lines = new LineArray();
        Assert.Equal(3, lines.LineArray_defend_right().Count);
        Assert.Equal(2, lines.LineArray_defend_left().Count);
        Assert.Equal(5, lines.LineArray_illCure().Count);
        Assert.Equal(5, lines.LineArray_Secondly().Count);
    }
}
