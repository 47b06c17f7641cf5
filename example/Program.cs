/*
 * Draws two report pages into 800x1160 white bitmaps and saves each as a PNG in the folder given
 * as the first argument, or in the current folder when there is none. The first page comes wholly
 * from FoodReport.DrawFood, which is handed the bitmap's Graphics inside a PrintPageEventArgs, as
 * a printer page would be. The second page is built step by step from Title, TableTitle, Grid and
 * Histogram, which all share one Graphics, pen, brush and font and take their positions as plain
 * numbers. Its data comes from small helper methods that each build a DataTable of string columns
 * with one or a few rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using DrawChartDLL;
using DrawChartDLL.FoodDLL;

// Renders two report pages to PNG files, as a calling program would on a printer page:
// the diet prescription page (diet.png) and a hypertension risk page (risk.png).
class Program
{
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : ".";

        using (var bmp = NewPage())
        using (var g = Graphics.FromImage(bmp))
        {
            // Both the margin bounds and the page bounds cover the whole bitmap, and the page
            // settings are passed as null.
            var bounds = new System.Drawing.Rectangle(0, 0, 800, 1160);
            new FoodReport().DrawFood(new PrintPageEventArgs(g, bounds, bounds, null));
            Save(bmp, folder, "diet.png");
        }

        using (var bmp = NewPage())
        using (var g = Graphics.FromImage(bmp))
        {
            Pen pen = new Pen(Color.Black);
            Font font = new Font("宋体", 9f);

            new Title(g, ref pen, font, Brushes.Black).DrawTitleStyle2("高血压危险性评估报告");

            var tableTitle = new TableTitle(g, pen, Brushes.Black, font);
            tableTitle.DrawHeadGrdStyle2(90, UserInfo());
            tableTitle.DrawIllCure(145);

            var grid = new Grid(g, pen, Brushes.Black, font);
            grid.setDrawGrdParameter(0, 0, 0, 210);
            int bottom = grid.DrawIllCureGrd(0, 0, RiskFactors());

            var histogram = new Histogram(g, pen, Brushes.Black, font);
            // The value DrawIllCureGrd returned, plus 20, goes in as the histogram's second
            // position parameter, so the histogram moves with it.
            histogram.setDrawHistogramParameter(40, bottom + 20, 745, 220);
            // These are the same three values that are passed as the first three strings of Risk
            // below.
            histogram.setIllY_F(32.5f, 15.7f, 8.2f);
            histogram.DrawIllCureHistogram("高血压", Risk("32.5", "15.7", "8.2", "2.07", "45"));

            tableTitle.DrawDTitle(Address(), 1, 4, "高血压");
            Save(bmp, folder, "risk.png");
        }
    }

    static Bitmap NewPage()
    {
        var bmp = new Bitmap(800, 1160);
        using (var g = Graphics.FromImage(bmp))
        {
            // A new Bitmap starts fully transparent, so it is filled with white to look like a
            // blank printed page.
            g.Clear(Color.White);
        }
        return bmp;
    }

    static void Save(Bitmap bmp, string folder, string name)
    {
        string path = System.IO.Path.Combine(folder, name);
        bmp.Save(path, ImageFormat.Png);
        Console.WriteLine("wrote " + path);
    }

    static DataTable UserInfo()
    {
        var dt = new DataTable();
        foreach (var c in new[] { "Name", "SEX", "BARTHDAY", "CID", "DANWEI", "PHONE" })
            dt.Columns.Add(c);
        dt.Rows.Add("张明", "男", "52", "20261213001", "市第一机械厂", "0571-88886666");
        return dt;
    }

    static DataTable RiskFactors()
    {
        var dt = new DataTable();
        foreach (var c in new[] { "Color", "YS", "XZQK", "ZCCKZ", "PJ", "YJMB", "GSPJ" })
            dt.Columns.Add(c);
        dt.Rows.Add("0", "体重指数", "27.6", "18.5-24", "超重", "<24(65Kg)", "正常");
        dt.Rows.Add("1", "收缩压", "152", "90-140", "偏高", "<140", "正常");
        dt.Rows.Add("0", "总胆固醇", "6.36", "<5.2", "偏高", "<5.2", "正常");
        return dt;
    }

    static DataTable Risk(string pople, string tl, string lx, string lxbs, string mqhbl)
    {
        var dt = new DataTable();
        foreach (var c in new[] { "POPLE", "TL", "LX", "LXBS", "MQHBL" })
            dt.Columns.Add(c);
        dt.Rows.Add(pople, tl, lx, lxbs, mqhbl);
        return dt;
    }

    static DataTable Address()
    {
        var dt = new DataTable();
        foreach (var c in new[] { "ZXMC", "ADDR", "PHONE" })
            dt.Columns.Add(c);
        dt.Rows.Add("健康管理中心", "解放路100号", "400-800-1234");
        return dt;
    }
}
