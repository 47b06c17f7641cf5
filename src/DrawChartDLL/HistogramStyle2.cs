/*
 * Draws risk-comparison bar charts and their explanatory sentences with GDI+ onto a Graphics
 * supplied by the caller. The numbers come from numeric strings in row 0 of DataTables, in the
 * POPLE, TL, LX, LXBS and MQHBL columns. One path draws one large chart, a wrapped text block and
 * a legend; it is called as setDrawHistogramParameter, then setIllY_F, then DrawIllCureHistogram.
 * The other path draws three or four small panels, chosen by ReportStyle, and then the sentences
 * under them; it is called as SetFourChart, then DrawFourChart, then DrawChartResult. The methods
 * share mutable fields: the bar values, the axis scale, the bar captions and per-panel values that
 * the drawing calls cache for the text call. Call order therefore matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DrawChartDLL.PublicMethod;

namespace DrawChartDLL
{
    /// <summary>
    /// One instance draws onto one Graphics for its lifetime. Many x positions are absolute page
    /// coordinates rather than offsets from the caller's x, so those charts land at fixed places on
    /// the page.
    /// </summary>
    public class HistogramStyle2
    {
        /// <summary>
        /// Drawing surface, outline pen, body font and body brush from the constructor. DrawValue
        /// writes its body text with font and brush. DrawIllCureHistogram, DrawGrid and
        /// DrawSmallRectangele draw outlines with pen.
        /// </summary>
        private Graphics gra;
        private Pen pen;
        private Font font;
        private Brush brush;
        /// <summary>
        /// Copies of the three bar values that DrawRight reads and rewrites in place, capping them
        /// at 90 and raising them to a per-scale minimum. setIllY_F sets them together with the
        /// plain copies below.
        /// </summary>
        private float tintYourValue;
        private float tintTLRValue;
        private float tintLSValue;

        /// <summary>
        /// Plain copies of the same three values. DrawRight2 and DrawRightByIsNull cap and floor
        /// these in place, and DrawSmallRectangele prints them. After DrawRight alone, the legend
        /// therefore still shows the raw numbers.
        /// </summary>
        private float YourValue;
        private float TLRValue;
        private float LSValue;

        /// <summary>
        /// Folder from which the constructor loads tit1.gif, tit2.gif and tit3.gif.
        /// </summary>
        string filePath = Application.StartupPath;
        /// <summary>
        /// Chart origin and size from setDrawHistogramParameter. DrawIllCureHistogram draws its
        /// frame at x, y + 30 with this width and a fixed height of 180. DrawValue uses height as
        /// the vertical position of the title images.
        /// </summary>
        private int x = 0;
        private int y = 0;
        private int width = 0;
        private int height = 0;
        private int grdLength = 0;

        /// <summary>
        /// Captions that DrawRectangle and DrawRectangle2 compare against these defaults to choose
        /// the label offset. DrawFourChart restores the defaults for a panel with data and blanks
        /// them for a panel without.
        /// </summary>
        private string youTitle = "您的值";
        private string tlrTitle = "同类人群";
        private string lxTitle = "理想的值";

        private Color foregroundColor = Color.Red;
        private Color backgroundColor = Color.Silver;
        private Color wordForeground = Color.Black;
        private Color wordBackground = Color.White;

        private Brush titleBrush;
        private DataTable gxyInfoTb;
        private DataTable tnbInfoTb;
        private DataTable gxbInfoTb;
        private DataTable nzzInfoTb;

        /// <summary>
        /// Table for the ten-year panel. It gets a real chart and sentence only when it is
        /// non-null, has at least one row, and isGxb and isNcz are both false.
        /// </summary>
        public DataTable TenYearTable;
        /// <summary>
        /// Fallback tables for DrawChartResult: the YSFXJG text of row 0 is drawn when the matching
        /// disease table is null. For gxyFjTable this also happens when IsGxy or isDxy is set.
        /// </summary>
        public DataTable gxyFjTable;
        public DataTable tnbFjTable;
        public Brush TitleBrush
        {
            // Starts as the brush passed to the constructor.
            get { return titleBrush; }
            set { titleBrush = value; }
        }

        /// <summary>
        /// Cached by DrawIllCureHistogram (for the "高血压" page only) and by DrawFourChart.
        /// DrawChartResult compares gxyYouValue with gxyTLRValue to pick its wording, so one of
        /// those calls must run first.
        /// </summary>
        private float gxyYouValue = 0f;
        private float gxyTLRValue = 0f;
        private float gxyLXValue = 0f;

        /// <summary>
        /// POPLE and TL of the current single chart. DrawIllCureHistogram sets them before calling
        /// DrawValue, which tests them for the threshold and the comparison wording.
        /// </summary>
        private float youValue2 = 0f;
        private float tlrValue2 = 0f;

        /// <summary>
        /// Per-panel values cached by DrawFourChart for DrawChartResult. A value above the peer
        /// value selects the multiple ("倍") wording; otherwise the percentage wording is used.
        /// </summary>
        private float tnbYou = 0f;
        private float tnbTlr = 0f;

        private float gxbYou = 0f;
        private float gxbTlr = 0f;

        private float nczYou = 0f;
        private float nczTlr = 0f;

        private float tenYearYou = 0f;
        private float tenYearTlr = 0f;


        public float youValue = 0f;
        public float tlrValue = 0f;
        public float lxValue = 0f;
        /// <summary>
        /// Axis scale shared by the drawing methods. maxValue is the top of the chosen range. step
        /// is the gap between labelled ticks, a quarter of maxValue in every DrawRight and
        /// DrawRight2 bracket. pace is the gap between minor ticks, a fifth of step. Every axis
        /// method overwrites all three.
        /// </summary>
        private float maxValue = 0f;
        private float step = 0;
        private float pace = 0f;
        /// <summary>
        /// 1 selects the four-panel layout with narrower plots. Any other value selects three
        /// panels, the last being the ten-year chart.
        /// </summary>
        public int ReportStyle = 2;
        /// <summary>
        /// imgWidth is the drawn width of tit2. titPicLine - imgWidth, which is 578 with these
        /// values, is the width to which tit3 is stretched.
        /// </summary>
        private int titPicLine = 718;
        private int imgWidth = 140;

        /// <summary>
        /// Title-bar images loaded once in the constructor and drawn by DrawValue and
        /// DrawFourChart.
        /// </summary>
        private Image tit1; private Image tit2; private Image tit3;

        /// <summary>
        /// Caller-set flags. isGxb and isNcz suppress the ten-year panel and sentence and choose
        /// the note shown instead; isNcz also controls how the four-panel text notes a missing
        /// table. IsGxy and isDxy switch the first sentence of DrawChartResult to the gxyFjTable
        /// text.
        /// </summary>
        public bool isGxb = false;
        public bool isNcz = false;
        public bool IsGxy = false;
        public bool isDxy = false;
        private int bgLength = 0;


        /// <summary>
        /// Shared brushes for the panel titles and result text in DrawFourChart and
        /// DrawChartResult.
        /// </summary>
        private SolidBrush sbRed = new SolidBrush(Color.Red);
        private SolidBrush sbBlack = new SolidBrush(Color.Black);
        private SolidBrush sbBlue = new SolidBrush(Color.SkyBlue);
        public HistogramStyle2(Graphics gra, Pen pen, Brush brush, Font font)
        {
            // The images are loaded first. Image.FromFile throws if a file is missing or is not an
            // image, so no instance is created without them.
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;

            titleBrush = brush;
            // TenYearTable starts empty but not null; the ten-year chart then draws an empty frame.
            TenYearTable = new DataTable();
        }

        #region 设置四个图形所需的数据表
        public void SetFourChart(DataTable gxyInfoTb, DataTable tnbInfoTb, DataTable gxbInfoTb, DataTable nzzInfoTb)
        {
            // A null table marks that disease as having no data. DrawFourChart then draws an empty
            // axis for it, and DrawChartResult prints fallback text or a note. A non-null table
            // needs a row 0 with numeric POPLE, TL and LX, plus LXBS for the text.
            this.gxyInfoTb = gxyInfoTb;
            this.tnbInfoTb = tnbInfoTb;
            this.gxbInfoTb = gxbInfoTb;
            this.nzzInfoTb = nzzInfoTb;
        }
        #endregion

        #region 设置绘制单幅图的左边XY坐标及宽高值
        /// <summary>
        /// 设置绘制单幅图的左边XY坐标及宽高值
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void setDrawHistogramParameter(int x, int y, int width, int height)
        {
            // These values are only stored here; nothing is drawn until DrawIllCureHistogram runs.
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        #endregion

        #region 设置绘制单幅图时，所需的您的值、同类人群、您的目标值
        /// <summary>
        /// 设置绘制单幅图时，所需的您的值、同类人群、您的目标值
        /// </summary>
        /// <param name="you">您的值</param>
        /// <param name="tlr">同类人群</param>
        /// <param name="ls">您的目标值</param>
        public void setIllY_F(float you, float tlr, float ls)
        {
            // Both copies are needed because DrawRight clamps the tint copies while
            // DrawSmallRectangele prints the plain ones. Call this before each chart, because
            // every axis method rewrites the values it reads.
            this.tintYourValue = you;
            this.tintTLRValue = tlr;
            this.tintLSValue = ls;

            this.YourValue = you;
            this.TLRValue = tlr;
            this.LSValue = ls;
        }
        #endregion

        #region 绘制单幅图
        /// <summary>
        /// 绘制单幅图
        /// </summary>
        /// <param name="PageName">图的名称</param>
        public void DrawIllCureHistogram(string PageName, DataTable resultInfoTb)
        {
            // resultInfoTb must be non-null and have a row 0 whose POPLE, TL and LX are numeric
            // text. Otherwise an exception is thrown here, before anything is drawn.
            if (PageName == "高血压")
            {
                gxyYouValue = (float)Convert.ToDouble(resultInfoTb.Rows[0]["POPLE"].ToString().Trim());
                gxyTLRValue = (float)Convert.ToDouble(resultInfoTb.Rows[0]["TL"].ToString().Trim());
                gxyLXValue = (float)Convert.ToDouble(resultInfoTb.Rows[0]["LX"].ToString().Trim());

            }
            // Set for every page, since DrawValue chooses its sentence from these two numbers
            // rather than from the strings it prints.
            youValue2 = (float)Convert.ToDouble(resultInfoTb.Rows[0]["POPLE"].ToString().Trim());
            tlrValue2 = (float)Convert.ToDouble(resultInfoTb.Rows[0]["TL"].ToString().Trim());

            // The frame is drawn first. Then come the axis and bars at x 330, the text block and
            // the legend box, all aligned on the same y.
            gra.DrawRectangle(pen, x, (y + 30), width, 180);
            DrawRight(330, y);
            DrawValue(y, PageName, resultInfoTb);
            DrawSmallRectangele(y, PageName);
        }
        #endregion

        #region 绘制右边两个坐标系
        public void DrawRight(int grdX, int grdY)
        {
            // Draws the large axis, grid and three bars from the tint values, capping and flooring
            // them in place, and stores the chosen scale in the shared fields.
            Pen p1 = new Pen(Color.Black, 1f);
            System.Drawing.Color c = Color.FromArgb(240, 187, 222);
            Pen p2 = new Pen(c, 1f);
            
            Font f1 = new Font("宋体", 8f);
            Font fYouTlr = new Font("楷体", 10f, FontStyle.Bold);

            SolidBrush sb = new SolidBrush(Color.SkyBlue);
            Pen p3 = new Pen(Color.Black, 1f);

            // Capping at 90 keeps largest inside one of the brackets below, the last of which ends
            // at 90. The cap for LSValue uses > rather than >=, which gives the same result at
            // exactly 90.
            if (tintYourValue >= 90f)
            {
                tintYourValue = 90f;
            }
            if (tintTLRValue >= 90f)
            {
                tintTLRValue = 90f;
            }
            if (tintLSValue > 90f)
            {
                tintLSValue = 90f;
            }
            float sValue = Math.Max(tintYourValue, tintTLRValue);
            float largest = 0f;

            largest = Math.Max(sValue, tintLSValue);
            // Each bracket's top (maxValue) is a third above its upper bound, so a value equal to
            // the bound reaches exactly the top label three steps up. For example, largest 5 falls
            // in 3–6, giving maxValue 8, labels 6, 4, 2 and 0, and a bar of 5 / 0.4 × 8 = 100 px
            // on the 120 px axis. A largest at or below 0.15, including any negative value, uses
            // the smallest scale.
            if (largest <= 0.15)
            {
                maxValue = 0.2f;
                step = 0.05f;
                pace = 0.01f;
                // The floors keep near-zero bars visible. On this scale 0.08 is eight paces, so
                // the shortest bar is 64 px tall. On the 0.15–1.5 scale the same floor gives 0.08
                // / 0.1 × 8 = 6.4, drawn as 6 px.
                if (tintYourValue < 0.08f) tintYourValue = 0.08f;
                if (tintTLRValue < 0.08f) tintTLRValue = 0.08f;
                if (tintLSValue < 0.08f) tintLSValue = 0.08f;
            }
            // Upper bounds are inclusive and lower bounds exclusive, so exactly 1.5 uses the 0–2
            // scale and 1.51 uses the 0–4 scale.
            if (largest > 0.15 && largest <= 1.5)
            {
                maxValue = 2f;
                step = 0.5f;
                pace = 0.1f;
                if (tintYourValue < 0.08f) tintYourValue = 0.08f;
                if (tintTLRValue < 0.08f) tintTLRValue = 0.08f;
                if (tintLSValue < 0.08f) tintLSValue = 0.08f;
            }
            if (largest > 1.5 && largest <= 3f)
            {
                maxValue = 4f;
                step = 1f;
                pace = 0.2f;
                if (tintYourValue < 0.04f) tintYourValue = 0.04f;
                if (tintTLRValue < 0.04f) tintTLRValue = 0.04f;
                if (tintLSValue < 0.04f) tintLSValue = 0.04f;
            }
            if (largest > 3f && largest <= 6f)
            {
                maxValue = 8f;
                step = 2f;
                pace = 0.4f;
                if (tintYourValue < 0.1f) tintYourValue = 0.1f;
                if (tintTLRValue < 0.1f) tintTLRValue = 0.1f;
                if (tintLSValue < 0.1f) tintLSValue = 0.1f;
            }
            if (largest > 6f && largest <= 9f)
            {
                maxValue = 12f;
                step = 3f;
                pace = 0.6f;
                if (tintYourValue < 0.1f) tintYourValue = 0.1f;
                if (tintTLRValue < 0.1f) tintTLRValue = 0.1f;
                if (tintLSValue < 0.1f) tintLSValue = 0.1f;
            }
            if (largest > 9f && largest <= 15f)
            {
                maxValue = 20f;
                step = 5f;
                pace = 1f;
                if (tintYourValue < 0.1f) tintYourValue = 0.1f;
                if (tintTLRValue < 0.1f) tintTLRValue = 0.1f;
                if (tintLSValue < 0.1f) tintLSValue = 0.1f;
            }
            if (largest > 15f && largest <= 30f)
            {
                maxValue = 40f;
                step = 10f;
                pace = 2f;
                if (tintYourValue < 0.5f) tintYourValue = 0.5f;
                if (tintTLRValue < 0.5f) tintTLRValue = 0.5f;
                if (tintLSValue < 0.5f) tintLSValue = 0.5f;
            }
            if (largest > 30f && largest <= 45f)
            {
                maxValue = 60f;
                step = 15f;
                pace = 3f;
                if (tintYourValue < 0.5f) tintYourValue = 0.5f;
                if (tintTLRValue < 0.5f) tintTLRValue = 0.5f;
                if (tintLSValue < 0.5f) tintLSValue = 0.5f;
            }
            if (largest > 45f && largest <= 60f)
            {
                maxValue = 80f;
                step = 20f;
                pace = 4f;
                if (tintYourValue < 1f) tintYourValue = 1f;
                if (tintTLRValue < 1f) tintTLRValue = 1f;
                if (tintLSValue < 1f) tintLSValue = 1f;
            }
            // The top bracket applies to any capped value above 60, so 90 draws on maxValue 120
            // with labels 90, 60, 30 and 0.
            if (largest > 60f && largest <= 90f)
            {
                maxValue = 120f;
                step = 30f;
                pace = 6f;
                if (tintYourValue < 1.5f) tintYourValue = 1.5f;
                if (tintTLRValue < 1.5f) tintTLRValue = 1.5f;
                if (tintLSValue < 1.5f) tintLSValue = 1.5f;
            }
            float drawX = grdX;
            float drawY = grdY;
            // The axis starts 60 px below grdY.
            drawY = drawY + 60f;
            float curValue = maxValue;
            // Walks down from maxValue one step per pass, labelling the tick with curValue - step,
            // so the first label is maxValue - step and the last is 0. With maxValue 8 the labels
            // are 6, 4, 2 and 0, 40 px apart (four minor ticks 8 px apart plus a closing 8 px),
            // ending 120 px below the start.
            while (curValue > 0f)
            {
                float tmpValue = curValue - step;
                // A remainder smaller than one minor tick is treated as 0, so leftover float error
                // ends the axis instead of adding another label.
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    tmpValue = 0f;
                }

                // Rounds through a four-decimal string to strip float drift from repeated
                // subtraction. For example, 0.2 - 0.05 is labelled 0.15.
                tmpValue = float.Parse(tmpValue.ToString("F4"));
                gra.DrawLine(p1, drawX, drawY, (drawX + 10f), drawY);
                // Labels on the 0.2 and 2 scales have decimals, so they start 5 px further left.
                // The equality test works because maxValue is only ever assigned these literal
                // constants.
                if (maxValue == 2.0f || maxValue == 0.2f)
                {
                    gra.DrawString(tmpValue.ToString().Trim(), f1, sb, (drawX - 25f), (drawY - 5f));
                }
                else
                {
                    gra.DrawString(tmpValue.ToString().Trim(), f1, sb, (drawX - 20f), (drawY - 5f));
                }
                // Stopping right after the 0 label leaves drawY on the baseline for the frame and
                // bars below.
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    break;
                }
                // No minor ticks are drawn under the last step. Otherwise four short ticks follow,
                // each one pace lower in value and 8 px lower on the page.
                if (curValue <= step)
                {
                }
                else
                {
                    ////'开始绘制刻度
                    for (int i = 1; i <= 4; i++)
                    {
                        drawY = drawY + 8f;
                        if (tmpValue <= 0f || tmpValue < pace)
                        {
                            break;
                        }
                        tmpValue = tmpValue - pace;
                        tmpValue = float.Parse(tmpValue.ToString("F4"));

                        gra.DrawLine(p1, (drawX + 5f), drawY, (drawX + 10f), drawY);
                    }
                    drawY = drawY + 8f;
                }

                curValue = curValue - step;
            }
            // drawY is now the baseline (grdY + 180). These lines draw the baseline, a 120 px left
            // axis, and a box 140 px tall whose top joins the axis top through a slanted edge.
            gra.DrawLine(p1, (drawX + 10f), drawY, (drawX + 300f), drawY);
            gra.DrawLine(p1, (drawX + 10f), (drawY - 120f), (drawX + 10f), drawY);
            gra.DrawLine(p1, (drawX + 10f), (drawY - 120f), (drawX + 20), drawY - 140f);
            gra.DrawLine(p1, (drawX + 20), drawY - 140f, (drawX + 20f), drawY);
            gra.DrawLine(p1, (drawX + 20), drawY - 140f, (drawX + 300f), drawY - 140f);
            gra.DrawLine(p1, (drawX + 300f), drawY - 140f, (drawX + 300f), drawY);

            // Bar heights use 8 px per pace, which matches the 40 px per step of the axis.
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even.
            int sY = Convert.ToInt32(drawY);
            int iYourValue = 0;
            int iTLRValue = 0;
            int iLsValue = 0;
            iYourValue = sY - Convert.ToInt32((tintYourValue / pace) * 8);
            iTLRValue = sY - Convert.ToInt32((tintTLRValue / pace) * 8);
            iLsValue = sY - Convert.ToInt32((tintLSValue / pace) * 8);

            SolidBrush b1 = new SolidBrush(Color.Red);
            SolidBrush b2 = new SolidBrush(Color.Green);
            SolidBrush b3 = new SolidBrush(Color.Blue);

            // Three light horizontal lines at grdY + 80, + 120 and + 160, halfway between the
            // labelled ticks. The loop counter only sets the count.
            int iGrdY1 = grdY + 80;
            drawX = grdX;
            for (int i = 40; i > 10; i -= 10)
            {
                gra.DrawLine(p2, (drawX + 20f), iGrdY1, (drawX + 300f), iGrdY1);
                iGrdY1 += 40;
            }

            // Bars sit at fixed x positions 375, 465 and 550, 50 px wide, regardless of grdX. Each
            // is filled from its top down to the baseline, with a light line through its centre
            // and its caption 8 px below the baseline.
            drawX = 375f;
            gra.DrawLine(p2, drawX + 25f, drawY - 140f, drawX + 25f, drawY);
            gra.FillRectangle(b1, drawX, iYourValue, 50, sY - iYourValue);
            gra.DrawString("您的值", f1, Brushes.Black, drawX, sY + 8);

            drawX = 465f;
            gra.DrawLine(p2, drawX + 25f, drawY - 140f, drawX + 25f, drawY);
            gra.FillRectangle(b2, drawX, iTLRValue, 50f, sY - iTLRValue);
            gra.DrawString("同类人群", f1, Brushes.Black, drawX, sY + 8);

            drawX = 550f;
            gra.DrawLine(p2, drawX + 25f, drawY - 140f, drawX + 25f, drawY);
            gra.FillRectangle(b3, drawX, iLsValue, 50, sY - iLsValue);
            gra.DrawString("理想的值", f1, Brushes.Black, drawX, sY + 8);
        }
        #endregion

        #region 绘制网络线
        public void DrawGrid(int grdX, int grdY)
        {
            // Draws a red grid with horizontal lines at grdY + 90, + 130 and + 170 and verticals
            // at grdX + 70, + 160 and + 250. It adds a black top edge at grdY + 60 and a right
            // edge in the instance pen. Everything lies between grdX + 10 and grdX + 290 and
            // reaches down to grdY + 200.
            int grdY1 = 90;
            Pen p1 = new Pen(Color.Red, 1f);//绘制网格用的笔
            Pen p2 = new Pen(Color.Black, 1f);

            for (int i = 40; i > 10; i -= 10)
            {
                gra.DrawLine(p1, (grdX + 10), grdY + grdY1, (grdX + 290), (grdY + grdY1));
                grdY1 += 40;
            }

            gra.DrawLine(p2, (grdX + 10), (grdY + 60), (grdX + 290), (grdY + 60));


            gra.DrawLine(p1, (grdX + 70), (grdY + 60), (grdX + 70), (grdY + 200));
            gra.DrawLine(p1, (grdX + 160), (grdY + 60), (grdX + 160), (grdY + 200));
            gra.DrawLine(p1, (grdX + 250), (grdY + 60), (grdX + 250), (grdY + 200));
            gra.DrawLine(pen, (grdX + 289), (grdY + 60), (grdX + 289), (grdY + 200));
        }
        #endregion

        #region 绘制三个矩形

        public void DrawRectangle(int grdX, int grdY, int youY, int tlY, int lxzY)
        {
            // Fills three 50 px bars at fixed x 375, 465 and 555, from the given tops down to grdY
            // + 200, each captioned with its title.
            SolidBrush youBrush = new SolidBrush(Color.Red);
            Brush tlrBrush = new SolidBrush(Color.Green);
            SolidBrush lxBrush = new SolidBrush(Color.Red);
            Pen youPen = new Pen(Color.Green, 2);
            SolidBrush youWordBrush = new SolidBrush(Color.Black);
            Pen tlrPen = new Pen(Color.Red, 1);
            Font f1 = new Font("宋体", 10f);

            ////您的值块
            int youHeight = (grdY + 200) - youY;
            // A top at or below the base gives a zero or negative height. 6 px is used instead so
            // a stub still shows, drawn downward from youY.
            if (youHeight <= 0)
            {
                youHeight = 6;
            }
            gra.FillRectangle(youBrush, 375, youY, 50, youHeight);
            gra.DrawLine(youPen, 400, youY - 10, 400, youY);
            // A default caption goes 20 px above the bar; any other caption, including an empty
            // one, goes 30 px above.
            if (youTitle == "您的值")
            {
                gra.DrawString(youTitle, f1, youWordBrush, 375, youY - 20);
            }
            else
            {
                gra.DrawString(youTitle, f1, youWordBrush, 375, youY - 30);

            }
            ////同类人群块
            int tlrHeight = (grdY + 200) - tlY;
            if (tlrHeight <= 0)
            {
                tlrHeight = 6;
            }
            gra.FillRectangle(tlrBrush, 465, tlY, 50, tlrHeight);
            gra.DrawLine(youPen, 490, tlY, 490, tlY);
            if (tlrTitle == "同类人群")
            {
                gra.DrawString(tlrTitle, f1, youWordBrush, 468, tlY - 20);
            }
            else
            {
                gra.DrawString(tlrTitle, f1, youWordBrush, 468, tlY - 30);

            }

            ////理想值块
            int lxHeight = (grdY + 200) - lxzY;
            if (lxHeight <= 0)
            {
                lxHeight = 6;
            }
            SolidBrush lxWordBrush = new SolidBrush(Color.Blue);
            gra.FillRectangle(lxWordBrush, 555, lxzY, 50, lxHeight);
            gra.DrawLine(youPen, 580, lxzY - 10, 580, lxzY);
            if (lxTitle == "理想的值")
            {
                gra.DrawString(lxTitle, f1, youWordBrush, 555, lxzY - 20);
            }
            else
            {
                gra.DrawString(lxTitle, f1, youWordBrush, 555, lxzY - 30);

            }
        }
        #endregion

        #region 绘制评估结果对照表
        /// <summary>
        /// 绘制评估结果对照表
        /// </summary>
        /// <param name="grdHeight"></param>
        public void DrawValue(int grdHeight, string PageName, DataTable resultInfoTb)
        {
            // Draws the title strip, a summary line, and two wrapped sentences built from the
            // table, with the comparison wording chosen by youValue2 and tlrValue2.
            Font f1 = new Font("楷体", 10f, FontStyle.Bold);

            // The strip has tit1 at x 40 (35 px wide) and tit3 stretched from x 208 for 578 px.
            // tit2 is drawn last at x 70 for 140 px, so it covers the left 2 px of tit3. The
            // strip's y is the height field, not grdHeight.
            gra.DrawImage(tit1, 40, height, 35, 25);
            gra.DrawImage(tit3, 208, height, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, height, imgWidth, 25);

            gra.DrawString("总体评估结果", f1, brush, 70f, grdHeight + 5);

            string TempStr = "根据您的健康信息,我们对您" + PageName + "危险因素和患病危险性进行分析评估.";
            gra.DrawString(TempStr, font, brush, 250f, grdHeight + 5);

            SolidBrush b1 = new SolidBrush(Color.Purple);
            SolidBrush b2 = new SolidBrush(Color.Red);

            // Each string defaults to "0", so a null table still produces sentences, with zeros.
            // With a table, row 0 must exist.
            string youValueStr = "0"; string multipleStr = "0"; string lxValueStr = "0"; string currentRateStr = "0";
            if (resultInfoTb != null)
            {
                youValueStr = resultInfoTb.Rows[0]["POPLE"].ToString().Trim();
                multipleStr = resultInfoTb.Rows[0]["LXBS"].ToString().Trim();
                lxValueStr = resultInfoTb.Rows[0]["LX"].ToString().Trim();
                currentRateStr = resultInfoTb.Rows[0]["MQHBL"].ToString().Trim();
            }
            
            string strValue = "";
            // These conversions throw FormatException if POPLE or LXBS is not numeric text, which
            // ends the call before any sentence is drawn.
            float gxyValueWithfour =Convert.ToSingle( System.Convert.ToDouble(youValueStr));
            float gxyLXWithfour = Convert.ToSingle(System.Convert.ToDouble(multipleStr));
            // The wording switches to the "大于" form at 60 for "十年发病", "高血压" and "糖尿病", and at 40
            // for "脑卒中" and "冠心病". Any other page name always gets the plain form. youValue2
            // drives the test, but the number printed is the raw POPLE text.
            if (PageName=="十年发病")
            {
                strValue = "  1.您的" + PageName + "危险性是";
                if (youValue2>=60f)
                {
                    strValue = "  1.您的" + PageName + "危险性大于";
                }
            }
            else
            {
                strValue = "  1.您的" + PageName + "患病危险性是";
                if (PageName == "高血压" || PageName == "糖尿病")
                {
                    if (youValue2>=60f)
                    {
                        strValue = "  1.您的" + PageName + "患病危险性大于";
                    }
                }
                if (PageName == "脑卒中" || PageName == "冠心病")
                {
                    if (youValue2 >= 40f)
                    {
                        strValue = "  1.您的" + PageName + "患病危险性大于";
                    }
                }
            }
            
            // Above the peer value, LXBS is printed as a multiple, with "以上" added once the
            // threshold is reached. At or below it, the same LXBS is read as a fraction and shown
            // as a percentage.
            if (youValue2 > tlrValue2)
            {
                if ((PageName == "高血压" || PageName == "糖尿病" || PageName=="十年发病") && youValue2>=60f)
                {
                    strValue += youValueStr + "%,比同类人群还要多出" + multipleStr + "倍以上.";
                }
                else if (( PageName == "脑卒中" || PageName == "冠心病") && youValue2>=40f)
                {
                    strValue += youValueStr + "%,比同类人群还要多出" + multipleStr + "倍以上.";
                }
                else
                {
                    strValue += youValueStr + "%,是同类人群的" + multipleStr + "倍.";
                }
            }
            else
            {
                // LXBS times 100, rounded through a four-decimal string so the printed number has
                // at most four decimals. For example, LXBS 0.85 is printed as 85%.
                float tmpFloat =  Convert.ToSingle(System.Convert.ToDouble(multipleStr))* 100;
                tmpFloat = float.Parse(tmpFloat.ToString("F4"));
                strValue += youValueStr + "%,是同类人群的" + tmpFloat.ToString() + "%.";
            }

            // PublicManager.GetArrayByString2 is given a length of 26 here and 22 for the second
            // sentence. Each returned piece goes on its own row, 20 px apart, starting 80 px below
            // grdHeight. newGrdHeight carries over, so the second sentence follows the first.
            string[] strResult = PublicManager.GetArrayByString2(strValue, 26);
            int newGrdHeight = grdHeight;
            for (int i = 0; i < strResult.Length; i++)
            {
                gra.DrawString(strResult[i], font, brush, 40, newGrdHeight + 80);
                newGrdHeight += 20;
            }
            string strlx = "";
            // The ten-year page leaves out the clause that compares with MQHBL.
            if (PageName =="十年发病")
            {
                strlx = "  2.您只要通过改善您目前存在的危险因素," + PageName + "患病的危险性将降到您理想水平" + lxValueStr + "%.";
            }
            else
            {
                strlx = "  2.您只要通过改善您目前存在的危险因素," + PageName + "患病的危险性将降到您理想水平" + lxValueStr + "%,为目前患病率的" + currentRateStr + "%.";
            }
            string[] strTmpResult = PublicManager.GetArrayByString2(strlx, 22);
            for (int i = 0; i < strTmpResult.Length; i++)
            {
                gra.DrawString(strTmpResult[i], font, brush, 40, newGrdHeight + 80);
                newGrdHeight += 20;
            }
        }
        #endregion

        #region 绘制取消左边的三个小矩形，用文字表示
        /// <summary>
        /// 绘制左边的三个小矩形，用文字表示
        /// </summary>
        /// <param name="grd"></param>
        public void DrawSmallRectangele(int grdHeight, string PageName)
        {
            // Legend box of 135 × 80 at x 640, 40 px below grdHeight. It holds three 18 px
            // swatches in rows 20 px apart, at +53, +73 and +93.
            SolidBrush youBrush = new SolidBrush(Color.Red);
            SolidBrush tlrBrush = new SolidBrush(Color.Green);
            SolidBrush lxBrush = new SolidBrush(Color.Blue);
            Font f1 = new Font("宋体", 10f);
            SolidBrush db = new SolidBrush(Color.Black);

            int dx = 640;
            gra.DrawRectangle(pen, dx, grdHeight + 40, 135, 80);

            gra.FillRectangle(youBrush, dx + 5, grdHeight + 53, 18, 18);
            string tempValue = "";
            // Uses the plain values, not the tint copies. On the single-chart path the legend
            // therefore shows the numbers given to setIllY_F even where the bars were capped or
            // floored. Pages other than the four named disease pages, including "十年发病", always
            // show the number.
            tempValue = YourValue.ToString() + " 您的值";
            if (PageName == "高血压" || PageName == "糖尿病")
            {
                if (YourValue >= 60f)
                {
                    tempValue = "您的值大于60";
                }
            }
            if (PageName == "脑卒中" || PageName == "冠心病")
            {
                if (YourValue >=40f)
                {
                    tempValue = "您的值大于40";
                }
            }
            gra.DrawString(tempValue, f1, db, dx + 25, grdHeight + 53);
            gra.FillRectangle(tlrBrush, dx + 5, grdHeight + 73, 18, 18);
            gra.DrawString(TLRValue + " 平均值", f1, db, dx + 25, grdHeight + 73);
            gra.FillRectangle(lxBrush, dx + 5, grdHeight + 93, 18, 18);
            gra.DrawString(LSValue + " 理想的值", f1, db, dx + 25, grdHeight + 93);
        }
        #endregion

        #region 绘制四幅风险险对照图
        public void DrawFourChart(int grdLength)
        {
            // grdLength here is the parameter, moved 10 px down. The field of the same name is not
            // changed by this method.
            grdLength = grdLength + 10;
            Font f1 = new Font("宋体", 15f, FontStyle.Bold);
            Font fValue = new Font("楷体", 10f, FontStyle.Bold);
            Font f3 = new Font("楷体", 9f);

            gra.DrawImage(tit1, 40, grdLength, 35, 25);
            gra.DrawImage(tit3, 208, grdLength, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, grdLength, imgWidth, 25);

            gra.DrawString("总体评估结果", fValue, sbBlack, 70f, grdLength + 5);

            float youResult = 0f;
            float tlrResult = 0f;
            float lxResult = 0f;
            #region 竖排主
            // Four-panel layout at x 50, 250, 450 and 640. Each panel follows the same steps. With
            // a table: default captions, row 0 values cached for DrawChartResult, setIllY_F, then
            // DrawRight2. Without one: blank captions, zeros, and DrawRightByIsNull for an empty
            // axis.
            if (ReportStyle == 1)
            {
                gra.DrawString("高血压危险性对照", f3, sbRed, 85f, grdLength + 30);
                if (gxyInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["LX"].ToString().Trim());

                    gxyYouValue = youResult;
                    gxyTLRValue = tlrResult;
                    // setIllY_F must come just before DrawRight2, because DrawRight2 clamps the
                    // plain values in place and each panel must start from its own numbers.
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(50, grdLength);
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    // Zeros go through setIllY_F so the empty panel does not keep the previous
                    // panel's values. DrawRightByIsNull then floors them to 0.1.
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(50, grdLength);
                }

                gra.DrawString("糖尿病危险性对照", f3, sbRed, 280f, grdLength + 30);
                if (tnbInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["LX"].ToString().Trim());
                    tnbYou = youResult;
                    tnbTlr = tlrResult;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(250, grdLength);

                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(250, grdLength);
                }

                gra.DrawString("冠心病危险性对照", f3, sbRed, 485f, grdLength + 30);
                if (gxbInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(gxbInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(gxbInfoTb.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(gxbInfoTb.Rows[0]["LX"].ToString().Trim());
                    gxbYou = youResult;
                    gxbTlr = tlrResult;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(450, grdLength);

                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(450, grdLength);
                }

                gra.DrawString("脑卒中危险性对照", f3, sbRed, 675f, grdLength + 30);
                if (nzzInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(nzzInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(nzzInfoTb.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(nzzInfoTb.Rows[0]["LX"].ToString().Trim());
                    nczYou = youResult;
                    nczTlr = tlrResult;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(640, grdLength);
                    
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(640, grdLength);
                }
            }
            #endregion
            #region 十年发病对照图
            else
            {
                // Any other ReportStyle draws three panels at x 90, 330 and 580, the last being
                // the ten-year chart.
                gra.DrawString("高血压危险性对照", f3, sbRed, 125f, grdLength + 30);
                if (gxyInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["LX"].ToString().Trim());

                    gxyYouValue = youResult;
                    gxyTLRValue = tlrResult;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(90, grdLength);
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(90, grdLength);
                }

                gra.DrawString("糖尿病危险性对照", f3, sbRed, 360f, grdLength + 30);
                if (tnbInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["LX"].ToString().Trim());
                    tnbYou = youResult;
                    tnbTlr = tlrResult;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(330, grdLength);

                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(330, grdLength);
                }

                gra.DrawString("10年发病危险性对照", f3, sbRed, 605f, grdLength + 30);
                // Same condition DrawChartResult uses for the ten-year sentence, so chart and text
                // agree. The empty table created by the constructor fails the Rows.Count test and
                // gets the empty panel.
                if (TenYearTable != null && TenYearTable.Rows.Count > 0 && !isGxb && !isNcz)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";
                    youResult = (float)Convert.ToDouble(TenYearTable.Rows[0]["POPLE"].ToString().Trim());
                    tlrResult = (float)Convert.ToDouble(TenYearTable.Rows[0]["TL"].ToString().Trim());
                    lxResult = (float)Convert.ToDouble(TenYearTable.Rows[0]["LX"].ToString().Trim());
                    tenYearYou = youResult;
                    tenYearTlr = tlrResult;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRight2(580, grdLength);

                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    youResult = 0f;
                    tlrResult = 0f;
                    lxResult = 0f;
                    setIllY_F(youResult, tlrResult, lxResult);
                    DrawRightByIsNull(580, grdLength);
                }
            }
            #endregion
            // Moves the stored y down 5 px on every call, so repeated calls accumulate the shift.
            y = y + 5;
        }
        #endregion

        #region 绘制右边的两个坐标系
        /// <summary>
        /// 绘制右边的两个坐标系
        /// </summary>
        /// <param name="grdX"></param>
        /// <param name="grdY"></param>
        public void DrawRight2(int grdX, int grdY)
        {
            // The panel top is 10 px below grdY, and the axis starts 45 px below that.
            grdY += 10;
            Pen p1 = new Pen(Color.Black, 1f);
            System.Drawing.Color c = Color.FromArgb(240, 187, 222);
            Pen p2 = new Pen(c, 1);
            
            Font f1 = new Font("宋体", 8f);
            Font fYouTlr = new Font("楷体", 10f, FontStyle.Bold);

            SolidBrush sbBlue = new SolidBrush(Color.SkyBlue);
            Pen p3 = new Pen(Color.Black, 1f);

            // Same caps, scale brackets and floors as DrawRight, but applied in place to
            // YourValue, TLRValue and LSValue.
            if (YourValue >= 90f)
            {
                YourValue = 90f;
            }
            if (TLRValue >= 90f)
            {
                TLRValue = 90f;
            }
            if (LSValue > 90f)
            {
                LSValue = 90f;
            }
            float sValue = Math.Max(YourValue, TLRValue);
            float largest = 0f;

            largest = Math.Max(sValue, LSValue);
            if (largest <= 0.15)
            {
                maxValue = 0.2f;
                step = 0.05f;
                pace = 0.01f;
                if (YourValue < 0.08f) YourValue = 0.08f;
                if (TLRValue < 0.08f) TLRValue = 0.08f;
                if (LSValue < 0.08f) LSValue = 0.08f;
            }
            if (largest > 0.15 && largest <= 1.5)
            {
                maxValue = 2f;
                step = 0.5f;
                pace = 0.1f;
                if (YourValue < 0.08f) YourValue = 0.08f;
                if (TLRValue < 0.08f) TLRValue = 0.08f;
                if (LSValue < 0.08f) LSValue = 0.08f;
            }
            if (largest > 1.5 && largest <= 3f)
            {
                maxValue = 4f;
                step = 1f;
                pace = 0.2f;
                if (YourValue < 0.04f) YourValue = 0.04f;
                if (TLRValue < 0.04f) TLRValue = 0.04f;
                if (LSValue < 0.04f) LSValue = 0.04f;
            }
            if (largest > 3f && largest <= 6f)
            {
                maxValue = 8f;
                step = 2f;
                pace = 0.4f;
                if (YourValue < 0.1f) YourValue = 0.1f;
                if (TLRValue < 0.1f) TLRValue = 0.1f;
                if (LSValue < 0.1f) LSValue = 0.1f;
            }
            if (largest > 6f && largest <= 9f)
            {
                maxValue = 12f;
                step = 3f;
                pace = 0.6f;
                if (YourValue < 0.1f) YourValue = 0.1f;
                if (TLRValue < 0.1f) TLRValue = 0.1f;
                if (LSValue < 0.1f) LSValue = 0.1f;
            }
            if (largest > 9f && largest <= 15f)
            {
                maxValue = 20f;
                step = 5f;
                pace = 1f;
                if (YourValue < 0.1f) YourValue = 0.1f;
                if (TLRValue < 0.1f) TLRValue = 0.1f;
                if (LSValue < 0.1f) LSValue = 0.1f;
            }
            if (largest > 15f && largest <= 30f)
            {
                maxValue = 40f;
                step = 10f;
                pace = 2f;
                if (YourValue < 0.5f) YourValue = 0.5f;
                if (TLRValue < 0.5f) TLRValue = 0.5f;
                if (LSValue < 0.5f) LSValue = 0.5f;
            }
            if (largest > 30f && largest <= 45f)
            {
                maxValue = 60f;
                step = 15f;
                pace = 3f;
                if (YourValue < 0.5f) YourValue = 0.5f;
                if (TLRValue < 0.5f) TLRValue = 0.5f;
                if (LSValue < 0.5f) LSValue = 0.5f;
            }
            if (largest > 45f && largest <= 60f)
            {
                maxValue = 80f;
                step = 20f;
                pace = 4f;
                if (YourValue < 1f) YourValue = 1f;
                if (TLRValue < 1f) TLRValue = 1f;
                if (LSValue < 1f) LSValue = 1f;
            }
            if (largest > 60f && largest <= 90f)
            {
                maxValue = 120f;
                step = 30f;
                pace = 6f;
                if (YourValue < 1.5f) YourValue = 1.5f;
                if (TLRValue < 1.5f) TLRValue = 1.5f;
                if (LSValue < 1.5f) LSValue = 1.5f;
            }
            float drawX = grdX;
            float drawY = grdY;
            drawY = drawY + 45f;
            int minX = Convert.ToInt32(drawX);
            Color bgColor = Color.FromArgb(252, 250, 244);
            SolidBrush motherBgBrush = new SolidBrush(bgColor);
            // The frame runs from grdX + 20 to grdX + 180, or to grdX + 170 in the four-panel
            // layout, whose panels sit closer together.
            int xLength = 180;
            if (ReportStyle == 1)
            {
                xLength = 170;
            }
            int sY = Convert.ToInt32(drawY);
            int minminX = Convert.ToInt32(drawX);
            // The grid is drawn first so the ticks, labels and bars drawn later sit on top. At
            // this point sY is the row of the top label.
            DrawGrid2(minminX, sY);

            float curValue = maxValue;
            // Same walk as in DrawRight with tighter spacing: 1 px, four minor ticks 5 px apart,
            // then 6 px. That gives 27 px per step, and 81 px from the top label to the 0 label
            // for the usual three steps.
            while (curValue > 0f)
            {
                float tmpValue = curValue - step;
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    tmpValue = 0f;
                }

                tmpValue = float.Parse(tmpValue.ToString("F4"));
                gra.DrawLine(p1, (drawX + 10f), drawY, (drawX + 20f), drawY);
                // Labels are placed left of the ticks at grdX - 10 whatever the layout.
                gra.DrawString(tmpValue.ToString().Trim(), f1, sbBlue, (drawX - 10f), (drawY - 5f));
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    break;
                }
                if (curValue > step)
                {
                    drawY = drawY + 1f;
                    ////'开始绘制刻度
                    for (int i = 1; i <= 4; i++)
                    {
                        drawY = drawY + 5f;
                        if (tmpValue <= 0f || tmpValue < pace)
                        {
                            break;
                        }
                        tmpValue = tmpValue - pace;
                        tmpValue = float.Parse(tmpValue.ToString("F4"));
                        gra.DrawLine(p1, (drawX + 15f), drawY, (drawX + 10f), drawY);
                    }
                    drawY = drawY + 6f;
                }

                curValue = curValue - step;
            }

            Color tempColor = Color.FromArgb(177, 186, 142);
            Pen p4 = new Pen(tempColor, 1f);
            // The baseline and two 80 px side edges form an open frame; no top edge is drawn.
            gra.DrawLine(p4, drawX + 20f,drawY , drawX + xLength, drawY);
            gra.DrawLine(p4, drawX + 20f, drawY - 80f, drawX + 20f, drawY);
            gra.DrawLine(p4, drawX + xLength, drawY - 80f, drawX + xLength, drawY);

            sY = Convert.ToInt32(drawY);
            int iYourValue = 0;
            int iTLRValue = 0;
            int iLsValue = 0;
            // Bars use 5.2 px per pace, or 26 px per step. For example, 6 on the 0–8 scale gives 6
            // / 0.4 × 5.2 = 78 px above the baseline.
            iYourValue = sY - Convert.ToInt32(YourValue / pace * 5.2);
            iTLRValue = sY - Convert.ToInt32(TLRValue / pace * 5.2);
            iLsValue = sY - Convert.ToInt32(LSValue / pace * 5.2);

            SolidBrush b1 = new SolidBrush(Color.Red);
            SolidBrush b2 = new SolidBrush(Color.Green);
            SolidBrush b3 = new SolidBrush(Color.Blue);
            // Bars are 35 px wide. The first starts xAdd past grdX and each next one xAdd + 10
            // further on. In the four-panel layout at grdX 50 they start at 85, 130 and 175; in
            // the three-panel layout at grdX 90, at 130, 180 and 230. Both stay inside the frame's
            // right edge. Captions start 5 or 8 px left of their bar.
            int xAdd = 40;
            if (ReportStyle == 1)
            {
                xAdd = 35;
            }

            drawX = minX + xAdd;
            gra.FillRectangle(b1,drawX, iYourValue, 35, sY - iYourValue);
            gra.DrawString("您的值", f1, Brushes.Black, drawX - 5, sY + 8);

            drawX = drawX + xAdd + 10;
            gra.FillRectangle(b2, drawX, iTLRValue, 35f, sY - iTLRValue);
            gra.DrawString("同类人群", f1, Brushes.Black, drawX - 8, sY + 8);

            drawX = drawX + xAdd + 10;
            gra.FillRectangle(b3, drawX, iLsValue, 35, sY - iLsValue);
            gra.DrawString("理想的值", f1, Brushes.Black, drawX - 5, sY + 8);

        }
        #endregion

        #region 绘制背景网格
        /// <summary>
        /// 绘制背景网格
        /// </summary>
        /// <param name="grdX"></param>
        /// <param name="grdY"></param>
        public void DrawGrid2(int grdX, int grdY)
        {
            Pen p1 = new Pen(Color.Red, 1f);//绘制网格用的笔
            Pen p2 = new Pen(Color.Black, 1f);
            Color tempColor = Color.FromArgb(177, 186, 142);
            Pen p3 = new Pen(tempColor, 1f);

            int xLength = 180;
            int xAdd = 10;
            if (ReportStyle == 1)
            {
                xLength = 170;
                xAdd = 10;
            }
            for (int i = 40; i > 10; i -= 10)
            {
                gra.DrawLine(p3, grdX + xAdd, grdY, (grdX + xLength), (grdY));
                grdY = grdY + 30;
            }
        }
        #endregion

        #region 绘制右边的两个矩形
        /// <summary>
        /// 绘制右边的两个矩形
        /// </summary>
        /// <param name="grdX"></param>
        /// <param name="grdY"></param>
        /// <param name="youY"></param>
        /// <param name="tlY"></param>
        /// <param name="lxzY"></param>
        public void DrawRectangle2(int grdX, int grdY, int youY, int tlY, int lxzY)
        {
            // Fills three 25 px bars at grdX + 25, + 70 and + 110, from the given tops down to
            // grdY + 200. Unlike DrawRectangle, it applies no 6 px minimum.
            SolidBrush youBrush = new SolidBrush(Color.Red);
            SolidBrush tlrBrush = new SolidBrush(Color.Purple);
            SolidBrush lxBrush = new SolidBrush(Color.Red);
            Pen youPen = new Pen(Color.Black, 1);
            SolidBrush youWordBrush = new SolidBrush(Color.Black);
            Pen tlrPen = new Pen(Color.Red, 1);
            Font f1 = new Font("楷体", 6f);

            ////您的值块
            int youHeight = (grdY + 200) - youY;
            gra.FillRectangle(youBrush, grdX + 25, youY, 25, youHeight);
            gra.DrawLine(youPen, grdX + 40, youY - 10, grdX + 40, youY);
            // A default caption uses a 6 pt font 10 px above the bar; any other caption uses 5 pt,
            // 20 px above. Once f1 is replaced by the 5 pt font, it stays 5 pt for the captions
            // after it.
            if (youTitle == "您的值")
            {
                gra.DrawString(youTitle, f1, youWordBrush, grdX + 25, youY - 10);
            }
            else
            {
                f1 = new Font("楷体", 5f);
                gra.DrawString(youTitle, f1, youWordBrush, grdX + 25, youY - 20);
            }
            ////同类人群块
            int tlrHeight = (grdY + 200) - tlY;
            gra.FillRectangle(tlrBrush, grdX + 70, tlY, 25, tlrHeight);
            gra.DrawLine(youPen, grdX + 80, tlY, grdX + 80, tlY);
            if (tlrTitle == "同类人群")
            {
                gra.DrawString(tlrTitle, f1, youWordBrush, grdX + 60, tlY - 10);
            }
            else
            {
                f1 = new Font("楷体", 5f);
                gra.DrawString(tlrTitle, f1, youWordBrush, grdX + 60, tlY - 20);
            }

            ////理想值块
            int lxHeight = (grdY + 200) - lxzY;
            SolidBrush lxWordBrush = new SolidBrush(Color.Blue);
            gra.FillRectangle(lxWordBrush, grdX + 110, lxzY, 25, lxHeight);
            gra.DrawLine(youPen, grdX + 120, lxzY - 10, grdX + 120, lxzY);
            if (lxTitle == "理想的值")
            {
                gra.DrawString(lxTitle, f1, youWordBrush, grdX + 100, lxzY - 10);
            }
            else
            {
                f1 = new Font("楷体", 5f);
                gra.DrawString(lxTitle, f1, youWordBrush, grdX + 100, lxzY - 20);
            }

            // Restores the default captions, so the next call starts from them unless the caller
            // blanks them again.
            youTitle = "您的值";
            tlrTitle = "同类人群";
            lxTitle = "理想的值";
        }
        #endregion

        #region 绘制对比结果文字
        /// <summary>
        /// 绘制对比结果，四个在固定坐标
        /// </summary>
        /// <param name="grdX">X坐标，四个为0</param>
        /// <param name="grdY">Y坐标，四个为grdLength+5</param>
        public int DrawChartResult(int grdX, int grdY)
        {
            Font f3 = new Font("楷体", 8f);

            // x and y here are locals that hide the fields. y starts 15 px below grdY and moves
            // down 18 px for each line drawn.
            int y = 0;
            int x = 0;
            x = grdX;
            y = grdY + 15;


            string gxyValueStr = "0";
            string xxgbbsStr = "0";
            string wdhlxldnqzStr = "0";
            // Length passed to StringCut.StringCutSize for every sentence. Each non-null item its
            // enumerator yields is trimmed and drawn as one line.
            int wordSize = 57;

            // This sentence needs gxyYouValue and gxyTLRValue, set earlier by DrawFourChart or
            // DrawIllCureHistogram. If the table is null, or IsGxy or isDxy is set, the YSFXJG
            // text of gxyFjTable is drawn instead, provided that table exists.
            if (gxyInfoTb != null && !IsGxy && !isDxy)
            {
                gxyValueStr = gxyInfoTb.Rows[0]["POPLE"].ToString().Trim();
                xxgbbsStr = gxyInfoTb.Rows[0]["LXBS"].ToString().Trim();
                wdhlxldnqzStr = gxyInfoTb.Rows[0]["LX"].ToString().Trim();

                // For example, POPLE 12.5, LXBS 1.8 and LX 5, with gxyYouValue 12.5 above
                // gxyTLRValue, give "您的高血压患病危险性是12.5%,是同类人群的1.8倍,您能够达到的理想水平是5%.". At 60 or more,
                // the opening becomes the fixed "大于60%" text.
                string strResult = "您的高血压患病危险性是" + gxyValueStr + "%," ;
                if (gxyYouValue >= 60f)
                {
                    strResult = "您的高血压患病危险性大于60%";
                }
                if (gxyYouValue > gxyTLRValue)
                {
                    if (gxyYouValue>=60f)
                    {
                        strResult = strResult + ",比同类人群还要多出" + xxgbbsStr + "倍以上";
                    }
                    else
                    {
                        strResult = strResult + "是同类人群的" + xxgbbsStr + "倍";
                    }
                }
                else
                {
                    // At or below the peer value, LXBS is treated as a fraction and printed times
                    // 100, without the four-decimal rounding that DrawValue applies.
                    strResult = strResult + "是同类人群的" + ((float)Convert.ToDouble(xxgbbsStr) * 100).ToString() + "%";
                }
                strResult = strResult + ",您能够达到的理想水平是" + wdhlxldnqzStr + "%.";

                System.Collections.IEnumerator ie = StringCut.StringCutSize(wordSize, wordSize, strResult);
                while (ie.MoveNext())
                {
                    if (ie.Current != null)
                    {
                        gra.DrawString(ie.Current.ToString().Trim(), f3, sbBlack, x, y);
                        y = y + 18;
                    }
                }
            }
            else
            {
                string fxxm = "";
                string ysfxjg = "";
                if (gxyFjTable != null)
                {
                    fxxm = gxyFjTable.Rows[0]["FXXM"].ToString().Trim();
                    ysfxjg = gxyFjTable.Rows[0]["YSFXJG"].ToString().Trim();
                    System.Collections.IEnumerator ie = StringCut.StringCutSize(wordSize, wordSize, ysfxjg);
                    while (ie.MoveNext())
                    {
                        if (ie.Current != null)
                        {
                            gra.DrawString(ie.Current.ToString().Trim(), f3, sbBlack, x, y);
                            y = y + 18;
                        }
                    }
                }
            }

            // No flag check applies here. tnbYou and tnbTlr choose between the multiple and
            // percentage forms. From 60 up, a fixed "大于60%" sentence replaces the whole text.
            if (tnbInfoTb != null)
            {
                gxyValueStr = tnbInfoTb.Rows[0]["POPLE"].ToString().Trim();
                xxgbbsStr = tnbInfoTb.Rows[0]["LXBS"].ToString().Trim();
                wdhlxldnqzStr = tnbInfoTb.Rows[0]["LX"].ToString().Trim();
                string xxgbbsStr2 = "";
                if (tnbYou > tnbTlr)
                {
                    xxgbbsStr2 = xxgbbsStr + "倍";
                }
                else
                {
                    float xxgbbsFloat = (float)Convert.ToDouble(xxgbbsStr);
                    xxgbbsFloat = xxgbbsFloat * 100;
                    xxgbbsStr2 = xxgbbsFloat.ToString() + "%";
                }
                string strResult = "您的糖尿病患病危险性是" + gxyValueStr + "%,是同类人群的" + xxgbbsStr2 + ",您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                if (tnbYou >= 60f)
                {
                    strResult = "您的糖尿病患病危险性大于60%,比同类人群还要多出" + xxgbbsStr2 + "以上,您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                }
                System.Collections.IEnumerator ie2 = StringCut.StringCutSize(wordSize, wordSize, strResult);
                while (ie2.MoveNext())
                {
                    if (ie2.Current != null)
                    {
                        gra.DrawString(ie2.Current.ToString().Trim(), f3, sbBlack, x, y);
                        y = y + 18;
                    }
                }
            }
            else
            {
                string fxxm = "";
                string ysfxjg = "";
                if (tnbFjTable != null)
                {
                    fxxm = tnbFjTable.Rows[0]["FXXM"].ToString().Trim();
                    ysfxjg = tnbFjTable.Rows[0]["YSFXJG"].ToString().Trim();
                    System.Collections.IEnumerator ie2 = StringCut.StringCutSize(wordSize, wordSize, ysfxjg);
                    while (ie2.MoveNext())
                    {
                        if (ie2.Current != null)
                        {
                            gra.DrawString(ie2.Current.ToString().Trim(), f3, sbBlack, x, y);
                            y = y + 18;
                        }
                    }
                }
            }


            string diseaseValue = "";
            //多病种情况
            if (ReportStyle == 1)
            {
                if (gxbInfoTb != null)
                {
                    gxyValueStr = gxbInfoTb.Rows[0]["POPLE"].ToString().Trim();
                    xxgbbsStr = gxbInfoTb.Rows[0]["LXBS"].ToString().Trim();
                    wdhlxldnqzStr = gxbInfoTb.Rows[0]["LX"].ToString().Trim();
                    string xxgbbsStr2 = "";
                    if (gxbYou > gxbTlr)
                    {
                        xxgbbsStr2 = xxgbbsStr + "倍";
                    }
                    else
                    {
                        float xxgbbsFloat = (float)Convert.ToDouble(xxgbbsStr);
                        xxgbbsFloat = xxgbbsFloat * 100;
                        xxgbbsStr2 = xxgbbsFloat.ToString() + "%";
                    }
                    string strResult = "";
                    strResult = "您的冠心病患病危险性是" + gxyValueStr + "%,是同类人群的" + xxgbbsStr2 + ",您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                    if (gxbYou >= 40f)
                    {
                        strResult = "您的冠心病患病危险性大于40%,比同类人群还要多出" + xxgbbsStr2 + "以上,您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                    }

                    System.Collections.IEnumerator ie = StringCut.StringCutSize(wordSize, wordSize, strResult);
                    while (ie.MoveNext())
                    {
                        if (ie.Current != null)
                        {
                            gra.DrawString(ie.Current.ToString().Trim(), f3, sbBlack, x, y);
                            y = y + 18;
                        }
                    }
                }
                else
                {
                    // With no gxbInfoTb the note is drawn at once, unless isNcz is set. In that
                    // case it is held so the nzz branch can put both names on one line.
                    diseaseValue = diseaseValue + "您已患:冠心病";
                    if (!isNcz)
                    {
                        gra.DrawString(diseaseValue, f3, sbBlack, x, y);
                        y = y + 18;
                    }
                }

                if (nzzInfoTb != null)
                {
                    gxyValueStr = nzzInfoTb.Rows[0]["POPLE"].ToString().Trim();
                    xxgbbsStr = nzzInfoTb.Rows[0]["LXBS"].ToString().Trim();
                    wdhlxldnqzStr = nzzInfoTb.Rows[0]["LX"].ToString().Trim();
                    string xxgbbsStr2 = "";
                    if (nczYou > nczTlr)
                    {
                        xxgbbsStr2 = xxgbbsStr + "倍";
                    }
                    else
                    {
                        float xxgbbsFloat = (float)Convert.ToDouble(xxgbbsStr);
                        xxgbbsFloat = xxgbbsFloat * 100;
                        xxgbbsStr2 = xxgbbsFloat.ToString() + "%";
                    }
                    string strResult = "";
                    strResult = "您的脑卒中患病危险性是" + gxyValueStr + "%,是同类人群的" + xxgbbsStr2 + ",您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                    if (nczYou >=40f)
                    {
                        strResult = "您的脑卒中患病危险性大于40%,比同类人群还要多出" + xxgbbsStr2 + "以上,您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                    }
                    System.Collections.IEnumerator ie = StringCut.StringCutSize(wordSize, wordSize, strResult);
                    while (ie.MoveNext())
                    {
                        if (ie.Current != null)
                        {
                            gra.DrawString(ie.Current.ToString().Trim(), f3, sbBlack, x, y);
                            y = y + 18;
                        }
                    }
                }
                else if(isNcz)
                {
                    if (diseaseValue == "")
                    {
                        diseaseValue = diseaseValue + "您已患:脑卒中。";
                    }
                    else
                    {
                        diseaseValue = diseaseValue + ",脑卒中。";

                    }
                    gra.DrawString(diseaseValue, f3, sbBlack, x, y);
                    y = y + 18;
                }
            }
            else
            {
                //十年发病危险险
                if (TenYearTable!=null && TenYearTable.Rows.Count > 0 && !isGxb && !isNcz)
                {
                    gxyValueStr = TenYearTable.Rows[0]["POPLE"].ToString().Trim();
                    xxgbbsStr = TenYearTable.Rows[0]["LXBS"].ToString().Trim();
                    wdhlxldnqzStr = TenYearTable.Rows[0]["LX"].ToString().Trim();
                    string xxgbbsStr2 = "";
                    if (tenYearYou > tenYearTlr)
                    {
                        xxgbbsStr2 = xxgbbsStr + "倍";
                    }
                    else
                    {
                        float xxgbbsFloat = (float)Convert.ToDouble(xxgbbsStr);
                        xxgbbsFloat = xxgbbsFloat * 100;
                        xxgbbsStr2 = xxgbbsFloat.ToString() + "%";
                    }
                    string strResult = "";
                    strResult = "您的心脑血管10年发病危险性是" + gxyValueStr + "%,是同类人群的" + xxgbbsStr2 + ",您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                    if (tenYearYou >= 60f)
                    {
                        strResult = "您的心脑血管十年发病患病危险性大于60%,比同类人群还要多出" + xxgbbsStr2 + "以上,您能够达到的理想水平是" + wdhlxldnqzStr + "%.";
                    }
                    System.Collections.IEnumerator ie = StringCut.StringCutSize(wordSize, wordSize, strResult);
                    while (ie.MoveNext())
                    {
                        if (ie.Current != null)
                        {
                            gra.DrawString(ie.Current.ToString().Trim(), f3, sbBlack, x, y);
                            y = y + 18;
                        }
                    }
                }
                else
                {
                    // Otherwise the line names the flagged conditions. With neither flag set, for
                    // example when TenYearTable is empty, only "您已患" is drawn. This line moves y
                    // by 8 rather than 18.
                    string drawcontext = "您已患";
                    if (isGxb && isNcz)
                    {
                        drawcontext += "冠心病,脑卒中。";
                    }
                    else if (isGxb)
                    {
                        drawcontext += "冠心病";
                    }
                    else if (isNcz)
                    {
                        drawcontext += "脑卒中";
                    }
                    gra.DrawString(drawcontext, f3, sbBlack, x, y);
                    y = y + 8;
                }
            }
            // Returns the y below the last line and also stores it in the grdLength field, so the
            // caller can place the next block from it.
            grdLength = y;
            return y;
        }
        #endregion

        #region 绘制右边两个表的数据
        /// <summary>
        /// Draws the empty-panel version of DrawRight2: the same grid, axis and frame geometry,
        /// always on the 0–8 scale (step 2, pace 0.4) and with no bars.
        /// </summary>
        public void DrawRightByIsNull(int grdX, int grdY)
        {
            grdY += 10;
            Pen p1 = new Pen(Color.Black, 1f);
            System.Drawing.Color c = Color.FromArgb(240, 187, 222);
            Pen p2 = new Pen(c, 1f);

            Font f1 = new Font("宋体", 8f);
            Font fYouTlr = new Font("楷体", 10f, FontStyle.Bold);

            SolidBrush sbBlue = new SolidBrush(Color.SkyBlue);
            Pen p3 = new Pen(Color.Black, 1f);

            // The caps and the 0.1 floor still rewrite YourValue, TLRValue and LSValue, and the
            // shared scale fields are overwritten too. After DrawFourChart passes zeros, anything
            // reading these fields later sees 0.1.
            if (YourValue >= 90f)
            {
                YourValue = 90f;
            }
            if (TLRValue >= 90f)
            {
                TLRValue = 90f;
            }
            if (LSValue > 90f)
            {
                LSValue = 90f;
            }
            float sValue = Math.Max(YourValue, TLRValue);
            float largest = 0f;
            largest = Math.Max(sValue, LSValue);
            maxValue = 8f;
            step = 2f;
            pace = 0.4f;
            if (YourValue < 0.1f) YourValue = 0.1f;
            if (TLRValue < 0.1f) TLRValue = 0.1f;
            if (LSValue < 0.1f) LSValue = 0.1f;
            float drawX = grdX;
            float drawY2 = grdY;
            drawY2 = drawY2 + 45f;
            int minX = Convert.ToInt32(drawX);
            Color bgColor = Color.FromArgb(252, 250, 244);
            SolidBrush motherBgBrush = new SolidBrush(bgColor);
            int xLength = 180;
            if (ReportStyle == 1)
            {
                xLength = 170;
            }
            int sY = Convert.ToInt32(drawY2);
            int minminX = Convert.ToInt32(drawX);
            DrawGrid2(minminX, sY);

            float curValue = maxValue;
            // Produces labels 6, 4, 2 and 0 at DrawRight2's 27 px spacing.
            while (curValue > 0f)
            {
                float tmpValue = curValue - step;
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    tmpValue = 0f;
                }

                tmpValue = float.Parse(tmpValue.ToString("F4"));
                gra.DrawLine(p1, (drawX + 10f), drawY2, (drawX + 20f), drawY2);
                gra.DrawString(tmpValue.ToString().Trim(), f1, sbBlue, (drawX - 10f), (drawY2 - 5f));
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    break;
                }
                if (curValue > step)
                {
                    drawY2 = drawY2 + 1f;
                    ////'开始绘制刻度
                    for (int i = 1; i <= 4; i++)
                    {
                        drawY2 = drawY2 + 5f;
                        if (tmpValue <= 0f || tmpValue < pace)
                        {
                            break;
                        }
                        tmpValue = tmpValue - pace;
                        tmpValue = float.Parse(tmpValue.ToString("F4"));
                        gra.DrawLine(p1, (drawX + 15f), drawY2, (drawX + 10f), drawY2);
                    }
                    drawY2 = drawY2 + 6f;
                }

                curValue = curValue - step;
            }

            Color tempColor = Color.FromArgb(177, 186, 142);
            Pen p4 = new Pen(tempColor, 1f);
            gra.DrawLine(p4, drawX + 20f, drawY2, drawX + xLength, drawY2);
            gra.DrawLine(p4, drawX + 20f, drawY2 - 80f, drawX + 20f, drawY2);
            gra.DrawLine(p4, drawX + xLength, drawY2 - 80f, drawX + xLength, drawY2);
        }
        /// <summary>
        /// Draws only a left tick axis, with no grid or frame, on a fixed scale of maxValue 40,
        /// step 15 and pace 3, overwriting the shared scale fields.
        /// </summary>
        public void DrawGridByIsNull(int grdX, int grdY)
        {
            Pen p1 = new Pen(Color.Black, 1f);
            System.Drawing.Color c = Color.FromArgb(240, 187, 222);
            Pen p2 = new Pen(c, 1);

            Font f1 = new Font("宋体", 8f);
            Font fYouTlr = new Font("楷体", 10f, FontStyle.Bold);

            SolidBrush sbBlue = new SolidBrush(Color.SkyBlue);
            Pen p3 = new Pen(Color.Black, 1f);

            maxValue = 40f;
            step = 15f;
            pace = 3f;
            float drawX = grdX;
            float drawY = grdY;
            drawY = drawY + 60f;
            float curValue = maxValue;
            // Labels 25, 10 and 0 fall 26 px apart from grdY + 60. The 25 step has four minor
            // ticks (22, 19, 16, 13). The 10 step has three (7, 4, 1), because on the fourth pass
            // 1 is below pace and the loop stops.
            while (curValue > 0f)
            {
                float tmpValue = curValue - step;
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    tmpValue = 0f;
                }

                tmpValue = float.Parse(tmpValue.ToString("F4"));
                gra.DrawLine(p1, drawX, drawY, (drawX + 10f), drawY);
                gra.DrawString(tmpValue.ToString().Trim(), f1, sbBlue, (drawX - 20f), (drawY - 5f));
                if (tmpValue <= 0f || tmpValue < pace)
                {
                    break;
                }
                if (curValue <= step)
                {
                }
                else
                {
                    ////'开始绘制刻度
                    for (int i = 1; i <= 4; i++)
                    {
                        drawY = drawY + 5f;
                        if (tmpValue <= 0f || tmpValue < pace)
                        {
                            break;
                        }
                        tmpValue = tmpValue - pace;
                        tmpValue = float.Parse(tmpValue.ToString("F4"));

                        gra.DrawLine(p1, (drawX + 5f), drawY, (drawX + 10f), drawY);
                    }
                    drawY = drawY + 6f;
                }

                curValue = curValue - step;
            }
        }
        #endregion
    }
}
