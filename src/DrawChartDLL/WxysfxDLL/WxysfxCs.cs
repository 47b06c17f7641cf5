/*
 * Renders analysis rows onto a caller's Graphics as a two-column report: a shaded 210-pixel title
 * cell on the left at x 40, wrapped text in a 530-pixel column at x 260, and a green separator
 * under each row. Each draw method starts at a y given by the caller and grows a running height
 * row by row. It stops after the row that pushes that height past 1000 and returns the next row
 * index, so the caller can continue on another page. DrawWxysts and DrawZTFZ each match one exact
 * title and draw that row as a full-width 740-pixel band instead. The constructor's separator pen
 * and centered format are shared by all three methods.
 */
using System;
using System.Data;
using System.Drawing;

namespace DrawChartDLL.WxysfxDLL
{
    public class WxysfxCs
    {
        #region ---属性---
        private Graphics gra;
        private DataTable ysfxDt;
        private Pen grdLinePen;//横线颜色
        private Color grdLineColor = Color.FromArgb(78, 188, 54);//横线颜色
        /// <summary>
        /// Center alignment for the left-hand titles in every method; it is set once, in the
        /// constructor.
        /// </summary>
        private StringFormat sf = new StringFormat();
        #endregion

        #region ---构造函数---
        public WxysfxCs(Graphics gra)
        {
            this.gra = gra;
            // grdLineColor's field initializer has already run at this point, so the separator pen
            // takes that green.
            grdLinePen = new Pen(grdLineColor);
            sf.Alignment = StringAlignment.Center;
        }
        #endregion

        /// <summary>
        /// Draws risk factor rows from bgHeight downward and returns the index of the row after the
        /// one at which the running height passed 1000, or 0 when every row fit. A caller resumes a
        /// new page from the returned row.
        /// </summary>
        public int DrawWxysts(int bgHeight, DataTable fenxiInfoTb)
        {
            Color clr = Color.FromArgb(100, 193, 154);
            SolidBrush txtBrush2 = new SolidBrush(clr);
            Font f5 = new Font("黑体", 10.5f, FontStyle.Bold);
            Font f1 = new Font("黑体", 9);
            // Running y coordinate; it starts at bgHeight and is compared with 1000 after each
            // row.
            int iCurHeight = 0;//当前写入的高
            iCurHeight = bgHeight;

            // The FormatFlags assignment below replaces LineLimit, leaving FitBlackBox as the only
            // flag.
            StringFormat sf4 = new StringFormat(StringFormatFlags.LineLimit);
            sf4.Trimming = StringTrimming.None;
            sf4.FormatFlags = StringFormatFlags.FitBlackBox;

            //输出文字内容
            //输入项######################################################################################################################
            int titleWidth = 0;
            int titleStartX = 0;
            clr = Color.FromArgb(243, 239, 226);
            txtBrush2 = new SolidBrush(clr);
            // The loop always starts at row 0 and the method has no start index, so rows already
            // drawn are drawn again unless the caller passes only the remaining rows.
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                string title = "";
                string val = "";
                string vFont = "";
                string btxt = "";
                string bFont = "";
                String color = "0";

                if (fenxiInfoTb != null)
                {
                    title = fenxiInfoTb.Rows[i]["Title"].ToString().Trim();
                    val = fenxiInfoTb.Rows[i]["Value"].ToString().Trim();
                    vFont = fenxiInfoTb.Rows[i]["VFont"].ToString().Trim();
                    btxt = fenxiInfoTb.Rows[i]["BeWrite"].ToString().Trim();
                    bFont = fenxiInfoTb.Rows[i]["BFont"].ToString().Trim();
                    color = fenxiInfoTb.Rows[i]["Color"].ToString().Trim();
                }
                // The row with exactly this trimmed title gets a full-width band: a 20-pixel
                // heading strip, then Value and BeWrite stacked across all 740 pixels.
                if (title == "个人生活方式改善与危险因素控制")
                {
                    //临床相关文字
                    clr = Color.FromArgb(206, 222, 160);
                    txtBrush2 = new SolidBrush(clr);
                    gra.FillRectangle(txtBrush2, new RectangleF(40, iCurHeight, 740, 20));
                    gra.DrawString(title, f5, Brushes.Black, 42, iCurHeight + 5);

                    titleWidth = 740;

                    iCurHeight += 20;

                    // The four-space indent goes on Value only when it has text, and BeWrite gets
                    // it below only when Value is empty, so only the first non-empty paragraph is
                    // indented.
                    if (val.Trim() != "")
                    {
                        val = "    " + val;
                    }
                    // The height is ceiling(width / titleWidth) times the measured height. With
                    // wrapping at 740, a 500 by 28 measurement gives v ≈ 0.68, n = 1 and ii = 28.
                    // An empty string measures 0 wide, so n = 0 and the rectangle has zero height.
                    SizeF s = gra.MeasureString(val, f1, titleWidth, sf4);
                    float v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    int n = Convert.ToInt32(v);
                    // Convert.ToInt32 rounds to the nearest value, so this step turns the result
                    // into a ceiling: v = 0.3 gives 0, then 1; v = 1.6 gives 2 and stays 2.
                    if (v > n)
                    {
                        n += 1;
                    }
                    int ii = Convert.ToInt32(n * s.Height);

                    RectangleF rect = new RectangleF(40, iCurHeight, titleWidth, ii);
                    gra.FillRectangle(txtBrush2, rect);
                    gra.DrawString(val, f1, Brushes.Black, rect, sf4);

                    // Advancing by the rectangle's height keeps the BeWrite paragraph below the
                    // filled Value band.
                    iCurHeight += Convert.ToInt32(rect.Height);

                    if (val.Trim() == "")
                    {
                        btxt = "    " + btxt;
                    }
                    s = gra.MeasureString(btxt, f1, titleWidth, sf4);
                    v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    n = Convert.ToInt32(v);
                    if (v > n)
                    {
                        n += 1;
                    }
                    ii = Convert.ToInt32(n * s.Height);
                    rect = new RectangleF(40, iCurHeight, titleWidth, ii);
                    gra.FillRectangle(txtBrush2, rect);
                    gra.DrawString(btxt, f1, Brushes.Black, rect, sf4);

                    iCurHeight += Convert.ToInt32(rect.Height);

                    // Separator from x 40 to 780 under the band; its right end sits one pixel
                    // lower than its left.
                    gra.DrawLine(grdLinePen, 40, iCurHeight, 780, iCurHeight + 1);
                }
                else
                {
                    // Ordinary rows get 4 pixels of top padding; the left fill below starts at
                    // titleStart - 4 so that it covers this padding.
                    iCurHeight += 4;
                    int titleStart = iCurHeight;
                    int titleEnd = iCurHeight;
                    clr = Color.FromArgb(243, 239, 226);
                    txtBrush2 = new SolidBrush(clr);
                    titleWidth = 530;
                    titleStartX = 260;

                    // The right column is measured and drawn first because its total height, Value
                    // plus BeWrite, decides how tall the left title cell must be.
                    SizeF s = gra.MeasureString(val, f1, titleWidth, sf4);
                    float v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    int n = Convert.ToInt32(v);
                    if (v > n)
                    {
                        n += 1;
                    }
                    int ii = Convert.ToInt32(n * s.Height);
                    RectangleF rect = new RectangleF(titleStartX, titleEnd, titleWidth, ii);
                    gra.DrawString(val, f1, Brushes.Black, rect, sf4);
                    titleEnd += Convert.ToInt32(rect.Height);

                    s = gra.MeasureString(btxt, f1, titleWidth, sf4);
                    v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    n = Convert.ToInt32(v);
                    if (v > n)
                    {
                        n += 1;
                    }
                    ii = Convert.ToInt32(n * s.Height);
                    rect = new RectangleF(titleStartX, titleEnd, titleWidth, ii);
                    gra.DrawString(btxt, f1, Brushes.Black, rect, sf4);
                    titleEnd += Convert.ToInt32(rect.Height);

                    // The left cell spans x 40 to 250 and is painted after the text without hiding
                    // it, because the right column starts at x 260.
                    gra.FillRectangle(txtBrush2, new RectangleF(40, titleStart - 4, 210, titleEnd - titleStart));
                    // The title is centered horizontally by sf and placed 10 pixels above the
                    // cell's midpoint: titleStart 100 and titleEnd 160 give titleMid 100 + 30 - 10
                    // = 120.
                    int titleMid = titleStart + (titleEnd - titleStart) / 2 - 10;
                    RectangleF rf1 = new RectangleF(40, titleMid, 210, titleEnd - titleStart);
                    gra.DrawString(title, f5, Brushes.Black, rf1, sf);

                    gra.DrawLine(grdLinePen, 40, titleEnd, 780, titleEnd + 1);
                    iCurHeight = titleEnd;
                    iCurHeight += 4;
                }

                // Adds one extra pixel per row before the page check.
                iCurHeight++;
                // The check comes after drawing, so the row that crosses 1000 is drawn in full and
                // i + 1 is the first undrawn row; if every row fits, the method returns 0.
                if (iCurHeight > 1000)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same layout as DrawWxysts for the overall assessment, with a single Content column per
        /// row; returns the row after the overflow row, or 0.
        /// </summary>
        public int DrawZTFZ(int bgHeight, DataTable fenxiInfoTb)
        {
            Color clr = Color.FromArgb(100, 193, 154);
            SolidBrush txtBrush2 = new SolidBrush(clr);
            Font f5 = new Font("黑体", 10.5f, FontStyle.Bold);
            Font f1 = new Font("黑体", 9);
            int iCurHeight = 0;//当前写入的高
            iCurHeight = bgHeight;

            StringFormat sf4 = new StringFormat(StringFormatFlags.LineLimit);
            sf4.Trimming = StringTrimming.None;
            sf4.FormatFlags = StringFormatFlags.FitBlackBox;

            //输出文字内容
            //输入项######################################################################################################################
            int titleWidth = 0;
            int titleStartX = 0;
            clr = Color.FromArgb(243, 239, 226);
            txtBrush2 = new SolidBrush(clr);
            // Pre-fills the left column from y 140 to 1140 whatever bgHeight is, so the gaps
            // between title cells get the same color as the cells.
            RectangleF rf12 = new RectangleF(40, 140, 210, 1000);
            gra.FillRectangle(txtBrush2, rf12);
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                string title = "";
                string val = "";
                String color = "0";

                if (fenxiInfoTb != null)
                {
                    title = fenxiInfoTb.Rows[i]["Title"].ToString().Trim();
                    // Reads Content instead of Value, and this table has no BeWrite or font
                    // columns.
                    val = fenxiInfoTb.Rows[i]["Content"].ToString().Trim();
                    color = fenxiInfoTb.Rows[i]["Color"].ToString().Trim();
                }
                // This exact title gets the full-width band with only its Content paragraph and no
                // four-space indent.
                if (title == "经临床诊断您为高血压病患者")
                {
                    //临床相关文字
                    clr = Color.FromArgb(206, 222, 160);
                    txtBrush2 = new SolidBrush(clr);
                    gra.FillRectangle(txtBrush2, new RectangleF(40, iCurHeight, 740, 20));
                    gra.DrawString(title, f5, Brushes.Black, 42, iCurHeight + 5);

                    titleWidth = 740;

                    iCurHeight += 20;

                    SizeF s = gra.MeasureString(val, f1, titleWidth, sf4);
                    float v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    int n = Convert.ToInt32(v);
                    if (v > n)
                    {
                        n += 1;
                    }
                    int ii = Convert.ToInt32(n * s.Height);

                    RectangleF rect = new RectangleF(40, iCurHeight, titleWidth, ii);
                    gra.FillRectangle(txtBrush2, rect);
                    gra.DrawString(val, f1, Brushes.Black, rect, sf4);

                    iCurHeight += Convert.ToInt32(rect.Height);

                    gra.DrawLine(grdLinePen, 40, iCurHeight, 780, iCurHeight + 1);
                }
                else
                {
                    iCurHeight += 4;
                    int titleStart = iCurHeight;
                    int titleEnd = iCurHeight;
                    clr = Color.FromArgb(243, 239, 226);
                    txtBrush2 = new SolidBrush(clr);
                    titleWidth = 530;
                    titleStartX = 260;

                    SizeF s = gra.MeasureString(val, f1, titleWidth, sf4);
                    float v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    int n = Convert.ToInt32(v);
                    if (v > n)
                    {
                        n += 1;
                    }
                    int ii = Convert.ToInt32(n * s.Height);
                    RectangleF rect = new RectangleF(titleStartX, titleEnd, titleWidth, ii);

                    s = gra.MeasureString(val, f1, titleWidth, sf4);
                    v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                    n = Convert.ToInt32(v);
                    if (v > n)
                    {
                        n += 1;
                    }
                    ii = Convert.ToInt32(n * s.Height);
                    rect = new RectangleF(titleStartX, titleEnd, titleWidth, ii);
                    gra.DrawString(val, f1, Brushes.Black, rect, sf4);
                    titleEnd += Convert.ToInt32(rect.Height);

                    // Unlike DrawWxysts, this fill starts at titleStart rather than titleStart -
                    // 4, so the 4-pixel top padding shows the pre-filled background.
                    gra.FillRectangle(txtBrush2, new RectangleF(40, titleStart, 210, titleEnd - titleStart));
                    int titleMid = titleStart + (titleEnd - titleStart) / 2 - 10;
                    RectangleF rf1 = new RectangleF(40, titleMid, 210, titleEnd - titleStart);
                    gra.DrawString(title, f5, Brushes.Black, rf1, sf);

                    gra.DrawLine(grdLinePen, 40, titleEnd, 780, titleEnd + 1);
                    iCurHeight = titleEnd;
                    iCurHeight += 4;
                }

                iCurHeight++;
                if (iCurHeight > 1000)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Draws one two-column row per table row using larger fonts (11.5 bold titles, 10 regular
        /// text) and has no full-width special row. It returns the same resume index as the other
        /// methods, or 0.
        /// </summary>
        public int DrawFiveIllCompare(int bgHeight, DataTable fenxiInfoTb)
        {
            Color clr = Color.FromArgb(100, 193, 154);
            SolidBrush txtBrush2 = new SolidBrush(clr);
            Font f5 = new Font("黑体", 11.5f, FontStyle.Bold);
            Font f7 = new Font("黑体", 10.0f);
            int iCurHeight = 0;//当前写入的高
            iCurHeight = bgHeight;

            StringFormat sf4 = new StringFormat(StringFormatFlags.LineLimit);
            sf4.Trimming = StringTrimming.None;
            sf4.FormatFlags = StringFormatFlags.FitBlackBox;

            //输出文字内容
            //输入项######################################################################################################################
            int titleWidth = 0;
            int titleStartX = 0;
            clr = Color.FromArgb(243, 239, 226);
            txtBrush2 = new SolidBrush(clr);
            // Rows 0 and 1 are skipped; a table with two or fewer rows draws nothing and returns
            // 0.
            for (int i = 2; i < fenxiInfoTb.Rows.Count; i++)
            {
                string title = "";
                string val = "";

                if (fenxiInfoTb != null)
                {
                    // Columns are read by position, so the order of the first two columns matters
                    // and their names do not.
                    title = fenxiInfoTb.Rows[i][0].ToString().Trim();
                    val = fenxiInfoTb.Rows[i][1].ToString().Trim();
                }

                iCurHeight += 4;
                int titleStart = iCurHeight;
                int titleEnd = iCurHeight;
                clr = Color.FromArgb(243, 239, 226);
                txtBrush2 = new SolidBrush(clr);
                titleWidth = 530;
                titleStartX = 260;

                SizeF s = gra.MeasureString(val, f7, titleWidth, sf4);
                float v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                int n = Convert.ToInt32(v);
                if (v > n)
                {
                    n += 1;
                }
                int ii = Convert.ToInt32(n * s.Height);
                RectangleF rect = new RectangleF(titleStartX, titleEnd, titleWidth, ii);

                s = gra.MeasureString(val, f7, titleWidth, sf4);
                v = Convert.ToSingle(Convert.ToDecimal(s.Width) / Convert.ToDecimal(titleWidth));
                n = Convert.ToInt32(v);
                if (v > n)
                {
                    n += 1;
                }
                ii = Convert.ToInt32(n * s.Height);
                rect = new RectangleF(titleStartX, titleEnd, titleWidth, ii);
                gra.DrawString(val, f7, Brushes.Black, rect, sf4);
                titleEnd += Convert.ToInt32(rect.Height);

                // As in DrawWxysts, the left cell starts 4 pixels above titleStart to cover the
                // row's top padding.
                gra.FillRectangle(txtBrush2, new RectangleF(40, titleStart - 4, 210, titleEnd - titleStart));
                int titleMid = titleStart + (titleEnd - titleStart) / 2 - 10;
                RectangleF rf1 = new RectangleF(40, titleMid, 210, titleEnd - titleStart);
                gra.DrawString(title, f5, Brushes.Black, rf1, sf);

                gra.DrawLine(grdLinePen, 40, titleEnd, 780, titleEnd + 1);
                iCurHeight = titleEnd;
                iCurHeight += 4;

                // Unlike the other two methods this has no extra 1-pixel step per row; past 1000
                // it returns the next row's index so a new page can continue from there.
                if (iCurHeight > 1000)
                {
                    return i + 1;
                }
            }
            return 0;
        }
    }
}
