/*
 * Draws health-risk bar charts and their Chinese explanatory sentences onto a GDI+ Graphics
 * supplied through the four-argument constructor. DrawIllCureHistogram draws one large chart for a
 * single page table, with bars and legend taken from the values last given to setIllY_F.
 * DrawFourChart draws three or four small charts in a row from the SetFourChart tables and
 * TenYearTable. DrawChartResult then writes one sentence per table, using values that
 * DrawFourChart stored, so it must run after it. The axis methods share the maxValue, step and
 * pace fields, and each one turns a value into a bar height of value / pace × 8 pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DrawChartDLL.PublicMethod;

namespace DrawChartDLL
{
    /// <summary>
    /// Keeps mutable drawing state between calls: the Graphics and drawing objects, the chart box,
    /// two copies of the bar values, the current scale and per-chart values. Nothing is reset
    /// between charts except where a method overwrites it, so the order of calls decides what is
    /// drawn.
    /// </summary>
    public class Histogram
    {
        /// <summary>
        /// Folder the three title images are loaded from in both constructors; it is the
        /// application's startup path, not the current directory.
        /// </summary>
        private string filePath = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Surface every drawing method writes to. Only the four-argument constructor assigns it,
        /// so an instance made with the parameterless constructor hits a null reference on its
        /// first drawing call.
        /// </summary>
        private System.Drawing.Graphics gra;
        /// <summary>
        /// Caller's pen, used for the outer rectangle in DrawIllCureHistogram, the legend box in
        /// DrawSmallRectangele and the right border in DrawGrid and DrawGrid2; most other lines use
        /// pens each method creates.
        /// </summary>
        private System.Drawing.Pen pen;
        /// <summary>
        /// Caller's font, used for the page sentence and the wrapped numbered sentences in
        /// DrawValue; chart labels use fonts created locally.
        /// </summary>
        private System.Drawing.Font font;
        /// <summary>
        /// Caller's brush for the DrawValue text; the constructor also copies it into titleBrush.
        /// </summary>
        private System.Drawing.Brush brush;

        //坐标轴
        private float tintYourValue = 0;
        /// <summary>
        /// The tint values, tintYourValue above included, are the bar-geometry copies of the
        /// numbers given to setIllY_F. DrawRight clamps them to 90 and raises them to a per-scale
        /// floor in place, so afterwards they no longer equal the inputs; the plain copies below
        /// keep the inputs for the DrawSmallRectangele legend.
        /// </summary>
        private float tintTLRValue = 0;
        private float tintLSValue = 0;

        //坐标轴
        private float YourValue = 0;
        /// <summary>
        /// Second copy of the setIllY_F values, YourValue above included. DrawSmallRectangele
        /// prints them, DrawRight2 clamps and floors them in place, and the ByIsNull methods read
        /// them for bar tops. DrawFourChart calls setIllY_F before each chart, so one chart's
        /// changes do not carry into the next.
        /// </summary>
        private float TLRValue = 0;
        private float LSValue = 0;

        //文字显示样式
        private  Color foregroundColor = Color.Red;
        private Color backgroundColor = Color.Silver;
        private Color wordForeground = Color.Black;
        private Color wordBackground = Color.White;

        /// <summary>
        /// Exposed through TitleBrush; the four-argument constructor starts it as the same object
        /// as brush. No drawing method in this class reads it.
        /// </summary>
        private System.Drawing.Brush titleBrush;

        /// <summary>
        /// Disease tables from SetFourChart. DrawFourChart reads Rows[0] of a non-null table for
        /// POPLE, TL and LX, and DrawChartResult reads POPLE, LXBS and LX, so a non-null table
        /// needs at least one row with numeric text in those columns. Null selects the empty-frame
        /// chart.
        /// </summary>
        private DataTable gxyInfoTb;
        private DataTable tnbInfoTb;
        private DataTable gxbInfoTb;
        private DataTable nzzInfoTb;

        /// <summary>
        /// Starts as an empty table rather than null. DrawFourChart and DrawChartResult treat an
        /// empty table like null: the ten-year chart draws an empty frame and no sentence.
        /// </summary>
        public DataTable TenYearTable = new DataTable();

        /// <summary>
        /// Fallback text for DrawChartResult: when gxyInfoTb is null or IsGxy or isDxy is set, the
        /// YSFXJG column of gxyFjTable's first row is drawn instead of the computed sentence; when
        /// tnbInfoTb is null, tnbFjTable's is drawn.
        /// </summary>
        public DataTable gxyFjTable;
        public DataTable tnbFjTable;

        /// <summary>
        /// 画图的属性TitleBrush
        /// </summary>
        public Brush TitleBrush
        {
            set
            {
                titleBrush = value;
            }
            get
            {
                return titleBrush;
            }
        }



        //报告各模块填充名称
        private string youTitle = "您的值";
        /// <summary>
        /// Labels read only by DrawRectangle and DrawRectangle2, which draw a label 10 pixels
        /// higher when it differs from its default text. DrawFourChart blanks all three for a chart
        /// without data and restores them for one with data.
        /// </summary>
        private string tlrTitle = "同类人群";
        private string lxTitle = "理想的值";

        //柱状图左边标题的文字
        private System.Drawing.Image tit1;
        /// <summary>
        /// Title-bar images DrawValue draws at the page's title row, 35, 140 and 578 pixels wide.
        /// </summary>
        private System.Drawing.Image tit2;
        private System.Drawing.Image tit3;

        //宽高
        private int x = 0;
        /// <summary>
        /// Chart box set by setDrawHistogramParameter. DrawIllCureHistogram uses x, y and width for
        /// its outer rectangle and y as the top of the title, chart and legend. DrawFourChart moves
        /// y down by 5 on every call.
        /// </summary>
        private int y = 0;
        private int width = 0;
        private int height = 0;

        /// <summary>
        /// Set by DrawChartResult to the y it returns; DrawFourChart's parameter of the same name
        /// hides this field.
        /// </summary>
        private int grdLength = 0;

        /// <summary>
        /// Blood-pressure POPLE and TL values. DrawIllCureHistogram sets them for the 高血压 page and
        /// DrawFourChart sets them from gxyInfoTb. DrawChartResult compares them to pick its
        /// wording, so it sees zeros or stale numbers if neither ran first.
        /// </summary>
        private float gxyYouValue = 0;
        private float gxyTLRValue = 0;
        private float gxyLXValue = 0;

        /// <summary>
        /// POPLE and TL of the table last passed to DrawIllCureHistogram. DrawValue reads them to
        /// pick the 大于 and comparison wording, which is why DrawIllCureHistogram sets them before
        /// calling DrawValue.
        /// </summary>
        private float youValue2 = 0;
        private float tlrValue2 = 0;

        /// <summary>
        /// POPLE and TL pairs stored by DrawFourChart for the tnb, gxb, ncz and tenYear charts and
        /// read back by DrawChartResult. A chart drawn without data leaves its pair unchanged.
        /// </summary>
        private float tnbYou = 0;
        private float tnbTlr = 0;
        private float gxbYou = 0;
        private float gxbTlr = 0;
        private float nczYou = 0;
        private float nczTlr = 0;
        private float tenYearYou = 0;
        private float tenYearTlr = 0;
      

        public float youValue = 0;    //您的值
        public float tlrValue = 0;    //同类人群值
        public float lxValue = 0;     //理想值

        /// <summary>
        /// When either flag is set, DrawChartResult skips the computed blood-pressure sentence even
        /// if gxyInfoTb has data, and draws gxyFjTable's text instead.
        /// </summary>
        public bool IsGxy = false;
        public bool isDxy = false;

        /// <summary>
        /// Current scale shared by the axis methods. maxValue is one step above the highest
        /// labelled tick, step is the value between labelled ticks, and pace is the value per
        /// 8-pixel minor tick, which in every scale here is step / 5. DrawRight, DrawRight2,
        /// DrawRightByIsNull and DrawGridByIsNull each overwrite all three before using them.
        /// </summary>
        private float maxValue = 0;
        private float step = 0;
        private float pace = 0;

        /// <summary>
        /// 1 selects the four-chart layout with the gxb and nzz tables. Any other value, the
        /// default 2 included, selects three charts with TenYearTable last, in both DrawFourChart
        /// and DrawChartResult.
        /// </summary>
        public int ReportStyle = 2;//报告格式(PaCMan与体检站（老账务类))

        /// <summary>
        /// DrawValue draws tit3 titPicLine - imgWidth = 718 - 140 = 578 pixels wide from x 208, and
        /// tit2 imgWidth pixels wide from x 70.
        /// </summary>
        private int titPicLine = 718;
        private int imgWidth = 140;

        /// <summary>
        /// Shared brushes for DrawFourChart and DrawChartResult: red chart captions, black
        /// sentences and the sky-blue heading box.
        /// </summary>
        private SolidBrush sbRed = new SolidBrush(Color.Red);
        private SolidBrush sbBlack = new SolidBrush(Color.Black);
        private SolidBrush sbBlue = new SolidBrush(Color.SkyBlue);

        private int bgLength = 0;



        /// <summary>
        /// Loads the title images but leaves gra, pen, font and brush null, so this instance cannot
        /// draw.
        /// </summary>
        public Histogram()
        {
            // Image.FromFile throws when a file is missing, so both constructors fail unless
            // tit1.gif, tit2.gif and tit3.gif are in the startup folder.
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }

        /// <summary>
        /// The drawing constructor. It stores the caller's Graphics, pen, brush and font by
        /// reference, so the caller owns them and must keep them valid while any drawing method
        /// runs.
        /// </summary>
        public Histogram(Graphics gra, Pen pen, Brush brush, Font font)
        {
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;

            this.titleBrush = brush;

            // Gives the same empty table as the field initializer; the caller assigns TenYearTable
            // after construction to get a filled ten-year chart.
            TenYearTable = new DataTable();

            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
       
        }



        //获取疾病所有的值
        /// <summary>
        /// 根据数据表显示直方图
        /// </summary>
        /// <param name="gxyInfoTb"></param>
        /// <param name="tnbInfoTb"></param>
        /// <param name="gxbInfoTb"></param>
        /// <param name="nzzInfoTb"></param>
        public void SetFourChart(DataTable gxyInfoTb, DataTable tnbInfoTb, DataTable gxbInfoTb, DataTable nzzInfoTb)
        {
            // Only stores the four references. Nothing is read until DrawFourChart or
            // DrawChartResult, so the tables must stay as they are until then; pass null for a
            // disease without data.
            this.gxyInfoTb = gxyInfoTb;
            this.tnbInfoTb = tnbInfoTb;
            this.gxbInfoTb = gxbInfoTb;
            this.nzzInfoTb = nzzInfoTb;
        }

        /// <summary>
        /// 设置柱状图显示基本属性
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void setDrawHistogramParameter(int x, int y, int width, int height)
        {
            // Stores the chart box for DrawIllCureHistogram. The fields start at zero, so call
            // this before drawing a single-page chart.
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Sets both copies of the three bar values: the tint copies that DrawRight adjusts and the
        /// plain copies that DrawRight2 adjusts and the legend prints. DrawIllCureHistogram does
        /// not call it, so the caller must call it with the page's values first; DrawFourChart
        /// calls it once per chart.
        /// </summary>
        public void setIllY_F(float you, float tlr, float ls)
        {
            this.tintYourValue = you;
            this.tintTLRValue = tlr;
            this.tintLSValue = ls;

            this.YourValue = you;
            this.TLRValue = tlr;
            this.LSValue = ls;
        }

        /// <summary>
        /// 按数据表显示柱状图
        /// </summary>
        /// <param name="PageName">显示名称</param>
        /// <param name="resultInfoTb">数据表</param>
        public void DrawIllCureHistogram(string PageName, DataTable resultInfoTb)
        {
            if (PageName == "高血压")
            {
                gxyYouValue = (float)Convert.ToDouble(resultInfoTb.Rows[0]["POPLE"].ToString().Trim());
                gxyTLRValue = (float)Convert.ToDouble(resultInfoTb.Rows[0]["TL"].ToString().Trim());
                gxyLXValue = (float)Convert.ToDouble(resultInfoTb.Rows[0]["LX"].ToString().Trim());
            }

            // Read for every page, before DrawValue, which needs them to choose its wording.
            youValue2 = (float)Convert.ToDouble(resultInfoTb.Rows[0]["POPLE"].ToString().Trim());
            tlrValue2 = (float)Convert.ToDouble(resultInfoTb.Rows[0]["TL"].ToString().Trim());

            // Outer frame 180 pixels high, starting 30 pixels below the title bar at y; the axis,
            // sentences and legend are drawn inside it.
            gra.DrawRectangle(pen,
                x, y + 30,
                width, 180);
            // The axis x is fixed at 330 because DrawRight places its bars at absolute x 375, 465
            // and 550; only y follows the stored box.
            DrawRight(330, y);
            DrawValue(y, PageName, resultInfoTb);
            DrawSmallRectangele(y, PageName);
        }

        /// <summary>
        /// 画柱状图右边直角坐标轴
        /// </summary>
        /// <param name="grdX">标轴的起始X</param>
        /// <param name="grdY">标轴的起始Y</param>
        public void DrawRight(int grdX, int grdY)
        {
            Pen pen = new Pen(Color.Black, 1.0f);

            Color sprj = Color.FromArgb(240, 187, 222);
            Pen pen2 = new Pen(sprj, 1.0f);//淡紫粉色

            Font font = new Font("宋体", 8F);
            Font ft = new Font("楷体", 10.0F, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.SkyBlue);

            Pen yellowPen = new Pen(Color.Black, 1.0f);

            // Values of 90 or more are drawn as 90, the top of the largest range below. Example:
            // 95 becomes 90, selects maxValue 120, step 30, pace 6, and gives a full 90 / 6 × 8 =
            // 120-pixel bar.
            if (tintYourValue >= 90)
            {
                tintYourValue = 90;
            }
            if (tintTLRValue >= 90)
            {
                tintTLRValue = 90;
            }
            if (tintLSValue > 90)
            {
                tintLSValue = 90;
            }


            // The largest of the three values chooses the scale, so the smaller bars are drawn
            // against the tallest bar's scale.
            float max = System.Math.Max(tintYourValue, tintTLRValue);
            float max1 = System.Math.Max(max, tintLSValue);

            // The upper bound of each range is three steps, and the labels run from 0 up to
            // maxValue - step = 3 × step over 120 pixels, so the tallest bar fits. Each range also
            // raises small values to a floor so their bars stay visible. Here that is 0.08 / 0.01
            // × 8 = 64 pixels, so three zero inputs all land in this range and are drawn at that
            // height.
            if (max1 <= 0.15)
            {
                this.maxValue = 0.2f;
                this.step = 0.05f;
                this.pace = 0.01f;

                if (this.tintYourValue < 0.08)
                    this.tintYourValue = 0.08f;
                if (this.tintTLRValue < 0.08)
                    this.tintTLRValue = 0.08f;
                if (this.tintLSValue < 0.08)
                    this.tintLSValue = 0.08f;
            }
            // Example for this range: max1 1.2 gives labels 1.5, 1, 0.5 and 0, and a 1.2 bar is
            // 1.2 / 0.1 × 8 = 96 pixels high.
            if (max1 > 0.15 && max1 <= 1.5)
            {
                this.maxValue = 2f;
                this.step = 0.5f;
                this.pace = 0.1f;

                if (this.tintYourValue < 0.08)
                    this.tintYourValue = 0.08f;
                if (this.tintTLRValue < 0.08)
                    this.tintTLRValue = 0.08f;
                if (this.tintLSValue < 0.08)
                    this.tintLSValue = 0.08f;
            }
            if (max1 > 1.5 && max1 <= 3.0)
            {
                this.maxValue = 4f;
                this.step = 1f;
                this.pace = 0.2f;

                if (this.tintYourValue < 0.04)
                    this.tintYourValue = 0.04f;
                if (this.tintTLRValue < 0.04)
                    this.tintTLRValue = 0.04f;
                if (this.tintLSValue < 0.04)
                    this.tintLSValue = 0.04f;
            }
            if (max1 > 3.0 && max1 <= 6f)
            {
                this.maxValue = 8f;
                this.step = 2f;
                this.pace = 0.4f;

                if (this.tintYourValue < 0.1)
                    this.tintYourValue = 0.1f;
                if (this.tintTLRValue < 0.1)
                    this.tintTLRValue = 0.1f;
                if (this.tintLSValue < 0.1)
                    this.tintLSValue = 0.1f;
            }
            if (max1 > 6f && max1 <= 9f)
            {
                this.maxValue = 12f;
                this.step = 3f;
                this.pace = 0.6f;

                if (this.tintYourValue < 0.1)
                    this.tintYourValue = 0.1f;
                if (this.tintTLRValue < 0.1)
                    this.tintTLRValue = 0.1f;
                if (this.tintLSValue < 0.1)
                    this.tintLSValue = 0.1f;
            }
            if (max1 > 9f && max1 <= 15f)
            {
                this.maxValue = 20f;
                this.step = 5f;
                this.pace = 1f;

                if (this.tintYourValue < 0.1)
                    this.tintYourValue = 0.1f;
                if (this.tintTLRValue < 0.1)
                    this.tintTLRValue = 0.1f;
                if (this.tintLSValue < 0.1)
                    this.tintLSValue = 0.1f;
            }
            // Example: values 25, 10 and 5 give maxValue 40, step 10, pace 2 and bars of 100, 40
            // and 20 pixels. A value of 0.2 here is raised to 0.5 and drawn 2 pixels high.
            if (max1 > 15f && max1 <= 30f)
            {
                this.maxValue = 40f;
                this.step = 10f;
                this.pace = 2f;

                if (this.tintYourValue < 0.5)
                    this.tintYourValue = 0.5f;
                if (this.tintTLRValue < 0.5)
                    this.tintTLRValue = 0.5f;
                if (this.tintLSValue < 0.5)
                    this.tintLSValue = 0.5f;
            }
            if (max1 > 30f && max1 <= 45f)
            {
                this.maxValue = 60f;
                this.step = 15f;
                this.pace = 3f;

                if (this.tintYourValue < 0.5)
                    this.tintYourValue = 0.5f;
                if (this.tintTLRValue < 0.5)
                    this.tintTLRValue = 0.5f;
                if (this.tintLSValue < 0.5)
                    this.tintLSValue = 0.5f;
            }
            if (max1 > 45f && max1 <= 60f)
            {
                this.maxValue = 80f;
                this.step = 20f;
                this.pace = 4f;

                if (this.tintYourValue < 1.0)
                    this.tintYourValue = 1.0f;
                if (this.tintTLRValue < 1.0)
                    this.tintTLRValue = 1.0f;
                if (this.tintLSValue < 1.0)
                    this.tintLSValue = 1.0f;
            }
            if (max1 > 60f && max1 <= 90f)
            {
                this.maxValue = 120f;
                this.step = 30f;
                this.pace = 6f;

                if (this.tintYourValue < 1.5)
                    this.tintYourValue = 1.5f;
                if (this.tintTLRValue < 1.5)
                    this.tintTLRValue = 1.5f;
                if (this.tintLSValue < 1.5)
                    this.tintLSValue = 1.5f;
            }

            // The first labelled tick is 60 pixels below grdY and shows maxValue - step; y moves
            // down the page as the labels decrease.
            float x = grdX;
            float y = grdY;
            y += 60;

            float tempF = maxValue;

            // Each pass draws one labelled major tick and, above zero, four minor ticks 8 pixels
            // apart, so labelled ticks are 40 pixels apart. Traced with maxValue 40, step 10, pace
            // 2: labels 30, 20, 10 and 0 fall at grdY + 60, 100, 140 and 180, and the loop ends
            // with y on the zero line.
            while (tempF > 0)
            {
                float dispaly = tempF - step;
                // A remainder smaller than one pace, including float residue left by repeatedly
                // subtracting a fractional step, is forced to 0 so the last label reads 0 and the
                // loop stops.
                if (dispaly <= 0 || dispaly < pace) dispaly = 0;
                // Rounding through a four-decimal string keeps labels short, printing 0.15 rather
                // than a value like 0.1499999.
                dispaly = float.Parse(dispaly.ToString("F4"));

                gra.DrawLine(pen, x, y, x + 10, y);
                // The two smallest scales print decimal labels such as 0.15 or 1.5, so their
                // labels start 5 pixels further left.
                if (this.maxValue == 2f || this.maxValue == 0.2f)
                {
                    gra.DrawString(dispaly.ToString().Trim(), font, (Brush)sb, x - 25, y - 5);
                }
                else
                {
                    gra.DrawString(dispaly.ToString().Trim(), font, (Brush)sb, x - 20, y - 5);
                }

                // Stops after the zero label, so no minor ticks are drawn below the zero line.
                if (dispaly <= 0 || dispaly < pace)
                {
                    break;
                }
                // This holds whenever the label was not zero, because then tempF - step was at
                // least pace. The minor ticks fall 8, 16, 24 and 32 pixels below the label, and
                // the extra 8 after the loop reaches the next label.
                if (tempF > step)
                {
                    for (var i = 1; i <= 4; i++)
                    {
                        y += 8;
                        if (dispaly <= 0 || dispaly < pace)
                        {
                            break;
                        }

                        dispaly -= pace;

                        dispaly = float.Parse(dispaly.ToString("F4"));

                        gra.DrawLine(pen, x + 5, y, x + 10, y);
                    }

                    y += 8;
                }
                tempF -= step;
            }
            
            // Base line at the zero level, from the axis to x + 300.
            gra.DrawLine(pen, x + 10, y, x + 300, y);

            // The front axis rises 120 pixels, three 40-pixel steps, and a slant joins it to a
            // back edge 10 pixels right and 20 pixels up. The top and right lines close the back
            // wall.
            gra.DrawLine(pen, x + 10, y - 120, x + 10, y);
            gra.DrawLine(pen, x + 10, y - 120, x + 20, y - 140);
            gra.DrawLine(pen, x + 20, y - 140, x + 20, y);

            gra.DrawLine(pen, x + 20, y - 140, x + 300, y - 140);
            gra.DrawLine(pen, x + 300, y - 140, x + 300, y);
            

            #region -- 绘制方格 原有灰色虚线 --
            // bsY is the zero line. Each bar top sits value / pace × 8 pixels above it, rounded to
            // whole pixels by Convert.ToInt32, and the bar height is bsY minus that top.
            int bsY = System.Convert.ToInt32(y), iYourValue = 0, iTLRValue = 0, iLsValue = 0;

            iYourValue = bsY - System.Convert.ToInt32(this.tintYourValue / pace * 8);
            iTLRValue = bsY - System.Convert.ToInt32(this.tintTLRValue / pace * 8);
            iLsValue = bsY - System.Convert.ToInt32(this.tintLSValue / pace * 8);

            SolidBrush brushY = new SolidBrush(Color.Red);
            SolidBrush brushT = new SolidBrush(Color.Green);
            SolidBrush brushL = new SolidBrush(Color.Blue);


            // Back-wall lines at grdY + 80, 120 and 160 are the 20, 10 and 0 ticks from grdY +
            // 100, 140 and 180 moved 20 pixels up onto the back wall; j only counts three passes.
            // This matches because every scale spans 120 pixels.
            int grdY2 = grdY + 80;
            x = grdX;

            for (int j = 40; j > 10; j -= 10)
            {
                    gra.DrawLine(pen2, x + 20, grdY2, x + 300, grdY2);
                    grdY2 += 40;
            }

            // Bars use absolute x 375, 465 and 550, not grdX. Each is 50 wide with a guide line
            // through its centre, and they line up with the frame only for grdX 330, the value
            // DrawIllCureHistogram passes.
            x = 375;

            gra.DrawLine(pen2, x + 25, y - 140, x + 25, y);

            gra.FillRectangle(brushY,
                              x,
                              iYourValue,
                              50,
                              bsY - iYourValue);
            // Captions go 8 pixels below the zero line.
            gra.DrawString("您的值", font, Brushes.Black, x, bsY + 8);

            x = 465;

            gra.DrawLine(pen2, x + 25, y - 140, x + 25, y);
            gra.FillRectangle(brushT,
                             x,
                              iTLRValue,
                              50,
                              bsY - iTLRValue);
            gra.DrawString("同类人群", font, Brushes.Black, x, bsY + 8);

            x = 550;
            
            gra.DrawLine(pen2, x + 25, y - 140, x + 25, y);
            gra.FillRectangle(brushL,
                              x,
                              iLsValue,
                              50,
                              bsY - iLsValue);
            gra.DrawString("理想的值", font, Brushes.Black, x, bsY + 8);
            #endregion

        }

        /// <summary>
        /// 画格线
        /// </summary>
        /// <param name="grdX">方格的起始X</param>
        /// <param name="grdY">方格的起始Y</param>
        public void DrawGrid(int grdX, int grdY)
        {
            // Draws a standalone grid for a 280-pixel-wide area: red lines at grdY + 90, 130 and
            // 170, a black top line at grdY + 60, red dividers at grdX + 70, 160 and 250, and a
            // right border in the caller's pen. It sets no scale and fills no bars.
            int y = 90;
            Pen pen1 = new Pen(Color.Red, 1.0f);
            Pen pen2 = new Pen(Color.Black, 1.0f);

            for (int j = 40; j > 10; j -= 10)
            {
                gra.DrawLine(pen1, grdX + 10, grdY + y, grdX + 290, grdY + y);
                y += 40;
            }

            gra.DrawLine(pen2, grdX + 10, grdY + 60, grdX + 290, grdY + 60);

            gra.DrawLine(pen1, grdX + 70, grdY + 60, grdX + 70, grdY + 200);
            gra.DrawLine(pen1, grdX + 160, grdY + 60, grdX + 160, grdY + 200);
            gra.DrawLine(pen1, grdX + 250, grdY + 60, grdX + 250, grdY + 200);

            gra.DrawLine(this.pen, grdX + 289, grdY + 60, grdX + 289, grdY + 200);
        }

        /// <summary>
        /// 画方格
        /// </summary>
        /// <param name="grdX">画方格的起始X</param>
        /// <param name="grdY">画方格的起始Y</param>
        public void DrawRectangle(int grdX, int grdY,
            int youY, int tlY, int lxzY)
        {
            // Fills three bars at fixed x 375, 465 and 555, each from its given top (youY, tlY,
            // lxzY) down to grdY + 200, with its label above.
            SolidBrush youSb = new SolidBrush(Color.Red);
            Brush tlrSb = new SolidBrush(Color.Green);
            SolidBrush lxzSb = new SolidBrush(Color.Red);

            Pen pen = new Pen(Color.Green, 2);

            SolidBrush sb = new SolidBrush(Color.Black);
            Pen pen2 = new Pen(Color.Red, 1);
            Font font = new Font("宋体", 10.0F);

            //起始点grdY + 200

            //参数：先填充的点的X，Y，方格的宽度，方格的高度
            int i = grdY + 200 - youY;

            // A top at or below grdY + 200 would give zero or negative height, so the bar is drawn
            // 6 pixels tall downward from that top instead. Example: grdY 100 and youY 320 give
            // 100 + 200 - 320 = -20, which becomes 6.
            if (i <= 0) i = 6;

            gra.FillRectangle(youSb, 375, youY, 50, i);
            // Green tick rising 10 pixels above the centre of the first bar.
            gra.DrawLine(pen, 400, youY - 10, 400, youY);

            // A non-default label, such as the empty one DrawFourChart sets for a chart without
            // data, is drawn 10 pixels higher.
            if (this.youTitle == "您的值")
            { gra.DrawString(youTitle, font, sb, 375, youY - 20); }
            else 
            { gra.DrawString(youTitle, font, sb, 375, youY - 30); }



            int j = grdY + 200 - tlY;

            if (j <= 0) j = 6;

            gra.FillRectangle(tlrSb, 465, tlY, 50, j);
            gra.DrawLine(pen, 490, tlY, 490, tlY);

            if (this.tlrTitle == "同类人群")
            { gra.DrawString(tlrTitle, font, sb, 468, tlY - 20); }
            else 
            { gra.DrawString(tlrTitle, font, sb, 468, tlY - 30); }

            int z = grdY + 200 - lxzY;

            if (z <= 0) z = 6;

            SolidBrush sb3 = new SolidBrush(Color.Blue);
            gra.FillRectangle(sb3, 555, lxzY, 50, z);
            gra.DrawLine(pen, 580, lxzY - 10, 580, lxzY);
            
            if (this.lxTitle == "理想的值")
            { gra.DrawString(lxTitle, font, sb, 555, lxzY - 20); }
            else 
            { gra.DrawString(lxTitle, font, sb, 555, lxzY - 30); }
        }

        /// <summary>
        /// 更改柱状图Y轴的数据值
        /// </summary>
        /// <param name="grdHeight">显示值的位置</param>
        public void DrawValue(int grdHeight, string PageName, DataTable resultInfoTb)
        {
            // Draws the title bar and two numbered sentences for one page. It relies on youValue2
            // and tlrValue2 set by DrawIllCureHistogram, so calling it on its own compares stale
            // values.
            Font font = new Font("楷体", 10.0F, FontStyle.Bold);//标题字体
            Font ft = new Font("楷体", 8.0F);
            // tit3 is drawn before tit2, so tit2, which ends at x 210, covers the 2 pixels where
            // tit3 starts at 208; the heading text goes on top last.
            gra.DrawImage(tit1, 40, grdHeight, 35, 23);
            gra.DrawImage(tit3, 208, grdHeight, titPicLine - imgWidth, 23);
            gra.DrawImage(tit2, 70, grdHeight, imgWidth, 23);

            gra.DrawString("总体评估结果", font, brush, 72, grdHeight + 5);

            // Page sentence in the caller's font at x 230, right of the heading box.
            String title = "根据您的健康信息,我们对您" + PageName + "危险因素和患病危险性进行分析评估.";

            gra.DrawString(title, this.font, brush, 230, grdHeight + 5);

            SolidBrush sb = new SolidBrush(Color.Purple);
            SolidBrush red = new SolidBrush(Color.Red);
            Pen pen = new Pen(Color.Black, 1.0f);

            // A null table leaves every number as "0", so the sentences print 0 for each value
            // instead of failing.
            string strPopleTag = "0";
            string strLxbsTag = "0";
            string strLxTag = "0";
            string strMqhblTag = "0";
            if (resultInfoTb != null)
            {
                strPopleTag = resultInfoTb.Rows[0]["POPLE"].ToString().Trim();
                strLxbsTag = resultInfoTb.Rows[0]["LXBS"].ToString().Trim();
                strLxTag = resultInfoTb.Rows[0]["LX"].ToString().Trim();
                strMqhblTag = resultInfoTb.Rows[0]["MQHBL"].ToString().Trim();
            }

            string line = "";

            float popleF = (float)Convert.ToDouble(strPopleTag);//当前数
            float lxbsF = (float)Convert.ToDouble(strLxbsTag);//比例

            // The ten-year page keeps the 危险性是 wording at every value. The other pages switch to
            // 大于 at 60 for 高血压 and 糖尿病 and at 40 for 脑卒中 and 冠心病, the same thresholds
            // DrawSmallRectangele and DrawChartResult use.
            if (PageName == "十年发病")
            {
                line = "  1.您的" + PageName + "危险性是";

                if (youValue2 >= 60)
                {
                    line = "  1.您的" + PageName + "危险性是";
                }
            }
            else
            {
                line = "  1.您的" + PageName + "患病危险性是";

                if (PageName == "高血压" || PageName == "糖尿病")
                {
                    if (youValue2 >= 60)
                    {
                        line = "  1.您的" + PageName + "患病危险性大于";
                    }
                }

                if (PageName == "脑卒中" || PageName == "冠心病")
                {
                    if (youValue2 >= 40)
                    {
                        line = "  1.您的" + PageName + "患病危险性大于";
                    }
                }
            }

            // When the person's value exceeds the peer value, LXBS is printed as a multiple:
            // 多出N倍以上 at or above the page's threshold, 是同类人群的N倍 below it. Otherwise LXBS is
            // treated as a fraction and printed as a percentage.
            if (youValue2 > tlrValue2)
            {
                if ((PageName == "高血压" || PageName == "糖尿病" || PageName == "十年发病") && youValue2 >= 60)
                {
                    line = line +
                   strPopleTag + "%,比同类人群还要多出" +
                   strLxbsTag + "倍以上.";
                }
                else if ((PageName == "脑卒中" || PageName == "冠心病") && youValue2 >= 40)
                {
                    line = line +
                      strPopleTag + "%,比同类人群还要多出" +
                       strLxbsTag + "倍以上.";
                }

                else
                {
                    line = line +
                   strPopleTag + "%,是同类人群的" +
                   strLxbsTag + "倍.";
                }
            }
            else
            {
                // Example: LXBS 0.85 becomes 85 and prints as 85%; the four-decimal round trip
                // drops float noise such as 84.99999 before ToString.
                float p = lxbsF * 100;
                p = float.Parse(p.ToString("F4"));
                line = line +
                    strPopleTag + "%,是同类人群的" +
                    p.ToString() + "%.";
            }

            // The sentence goes to PublicManager.GetArrayByString2 with 26. Each returned string
            // is drawn on its own row, 20 pixels apart, starting 80 pixels below the title bar.
            string[] tempStr = PublicManager.GetArrayByString2(line, 26);
            int y1 = grdHeight;
            for (int i = 0; i < tempStr.Length; i++)
            {
                gra.DrawString(tempStr[i], this.font, brush, 40, y1 + 80);
                y1 += 20;
            }

            // The second sentence continues on the row after the first. Only pages other than the
            // ten-year one add the MQHBL percentage, and it is split with 22 instead of 26.
            string line2 = "";
            if (PageName == "十年发病")
            {
                line2 = "  2.您只要通过改善您目前存在的危险因素," +
                    PageName + "患病的危险性将降到您理想水平" +
                    strLxTag + "%.";
            }
            else
            {
                line2 = "  2.您只要通过改善您目前存在的危险因素," +
                    PageName + "患病的危险性将降到您理想水平" +
                    strLxTag + "%,为目前患病率的" +
                    strMqhblTag + "%.";
            }

            string[] tempStr2 = PublicManager.GetArrayByString2(line2, 22);
            for (int i = 0; i < tempStr2.Length; i++)
            {
                gra.DrawString(tempStr2[i], this.font, brush, 40, y1 + 80);
                y1 += 20;
            }
        }

        /// <summary>
        /// 画柱状图右边图标
        /// </summary>
        /// <param name="grdHeight">置顶的位置</param>
        /// <param name="PageName">显示的名称</param>
        public void DrawSmallRectangele(int grdHeight, string PageName)
        {
            // Draws a 135 by 80 legend at fixed x 640, just right of the frame that ends at 630,
            // with red, green and blue swatches 20 pixels apart matching the bar colours.
            SolidBrush red = new SolidBrush(Color.Red);
            SolidBrush green = new SolidBrush(Color.Green);
            SolidBrush blue = new SolidBrush(Color.Blue);
            Font fontTmp = new Font("宋体", 10.0F);
            SolidBrush sb = new SolidBrush(Color.Black);

            int x = 640;

            gra.DrawRectangle(pen, x, grdHeight + 40, 135, 80);

            gra.FillRectangle(red, x + 5, grdHeight + 53, 18, 18);

            string line = "";
            // Uses the plain YourValue, TLRValue and LSValue, which DrawRight does not change, so
            // the legend shows the setIllY_F inputs even when the bars were clamped or floored.
            // Example: an input of 95 is drawn as a 90-high bar, but the legend prints 95 unless
            // the page's threshold wording replaces it.
            line = YourValue.ToString() + " 您的值";

            // Same thresholds as DrawValue: 60 for 高血压 and 糖尿病, 40 for 脑卒中 and 冠心病. Any other
            // page, the ten-year one included, prints the number.
            if (PageName == "高血压" || PageName == "糖尿病")
            {
                if (YourValue >= 60)
                {
                    line = "您的值大于60";
                }
            }

            if (PageName == "脑卒中" || PageName == "冠心病")
            {
                if (YourValue >= 40)
                {
                    line = "您的值大于40";
                }
            }

            gra.DrawString(line, fontTmp, sb, x + 25, grdHeight + 53);

            gra.FillRectangle(green, x + 5, grdHeight + 73, 18, 18);
            gra.DrawString(TLRValue + " 平均值", fontTmp, sb, x + 25, grdHeight + 73);
            gra.FillRectangle(blue, x + 5, grdHeight + 93, 18, 18);
            gra.DrawString(LSValue + " 理想的值", fontTmp, sb, x + 25, grdHeight + 93);

        }

        /// <summary>
        /// 绘制四种疾病图表
        /// </summary>
        /// <param name="grdLength">置顶的位置</param>
        public void DrawFourChart(int grdLength)
        {
            // Draws the section heading and then a row of small charts at grdLength. Each chart
            // shows data through DrawRight2 or an empty frame through DrawRightByIsNull.
            Font font = new Font("宋体", 15.0F, FontStyle.Bold);//标题字体
            Font ft = new Font("楷体", 10.0F, FontStyle.Bold);
            Font ft2 = new Font("楷体", 9.0F);
            // Sky-blue heading box with 总体评估结果, above the chart captions at grdLength + 30.
            gra.FillRectangle(sbBlue, 40, grdLength + 5, 110, 25);
            gra.DrawString("总体评估结果", ft, sbBlack, 42, grdLength + 10);

            float y = 0;
            float ls = 0;
            float tlr = 0;

            // ReportStyle 1 places four charts at x 50, 250, 450 and 640, each frame 150 wide.
            // Otherwise three charts go at 90, 330 and 580, with the ten-year table last.
            if (ReportStyle == 1)
            {
                gra.DrawString("高血压危险性对照", ft2, sbRed, 85, grdLength + 30);

                  // Only null selects the empty frame; a non-null table must have a first row,
                  // because Rows[0] is read directly.
                  if (gxyInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    y = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["LX"].ToString().Trim());  

                    // Stored so DrawChartResult can pick its wording for this chart later; LX is
                    // not stored.
                    gxyYouValue = y;
                    gxyTLRValue = tlr;

                    // setIllY_F resets both bar-value copies before DrawRight2 clamps and floors
                    // them, so one chart's adjustments do not reach the next.
                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(50, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;

                }
                else
                {
                    // Blank titles and zero values replace the previous chart's state;
                    // DrawRightByIsNull then draws the frame without bars.
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    y = 0;
                    tlr = 0;
                    ls = 0;
                   
                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(50, grdLength);
                }

                gra.DrawString("糖尿病危险性对照", ft2, sbRed, 280, grdLength + 30);

                  if (tnbInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    y = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["LX"].ToString().Trim());

                    tnbYou = y;
                    tnbTlr = tlr;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(250, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    y = 0;
                    tlr = 0;
                    ls = 0;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(250, grdLength);
                }

                gra.DrawString("冠心病危险性对照", ft2, sbRed, 485, grdLength + 30);

                  if (gxbInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    y = (float)Convert.ToDouble(gxbInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(gxbInfoTb.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(gxbInfoTb.Rows[0]["LX"].ToString().Trim());

                    gxbYou = y;
                    gxbTlr = tlr;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(450, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    y = 0;
                    tlr = 0;
                    ls = 0;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(450, grdLength);
                }

                gra.DrawString("脑卒中危险性对照", ft2, sbRed, 675, grdLength + 30);

                  if (nzzInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    y = (float)Convert.ToDouble(nzzInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(nzzInfoTb.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(nzzInfoTb.Rows[0]["LX"].ToString().Trim());

                    nczYou = y;
                    nczTlr = tlr;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(640, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;
                }
                else
                {
                    y = 0;
                    tlr = 0;
                    ls = 0;
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                   
                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(640, grdLength);
                }
            }
            else
            {
                // Three-chart layout: captions at 125, 360 and 605 over charts at 90, 330 and 580.
                gra.DrawString("高血压危险性对照", ft2, sbRed, 125, grdLength + 30);

                if (gxyInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    y = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(gxyInfoTb.Rows[0]["LX"].ToString().Trim());

                    gxyYouValue = y;
                    gxyTLRValue = tlr;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(90, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;

                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    y = 0;
                    tlr = 0;
                    ls = 0;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(90, grdLength);
                }

                gra.DrawString("糖尿病危险性对照", ft2, sbRed, 360, grdLength + 30);

                if (tnbInfoTb != null)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    y = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(tnbInfoTb.Rows[0]["LX"].ToString().Trim());

                    tnbYou = y;
                    tnbTlr = tlr;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(330, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    y = 0;
                    tlr = 0;
                    ls = 0;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(330, grdLength);
                }

                gra.DrawString("10年发病危险性对照", ft2, sbRed, 605, grdLength + 30);

                // An empty TenYearTable, as the constructor leaves it, draws an empty frame.
                if (TenYearTable != null && TenYearTable.Rows.Count > 0)
                {
                    youTitle = "您的值";
                    tlrTitle = "同类人群";
                    lxTitle = "理想的值";

                    // TenYearTable is read from the same POPLE, TL and LX columns as the disease
                    // tables.
                    y = (float)Convert.ToDouble(TenYearTable.Rows[0]["POPLE"].ToString().Trim());
                    tlr = (float)Convert.ToDouble(TenYearTable.Rows[0]["TL"].ToString().Trim());
                    ls = (float)Convert.ToDouble(TenYearTable.Rows[0]["LX"].ToString().Trim());

                    tenYearYou = y;
                    tenYearTlr = tlr;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRight2(580, grdLength);
                    y = 0;
                    tlr = 0;
                    ls = 0;
                }
                else
                {
                    youTitle = "";
                    tlrTitle = "";
                    lxTitle = "";
                    y = 0;
                    tlr = 0;
                    ls = 0;

                    this.setIllY_F(y, tlr, ls);
                    this.DrawRightByIsNull(580, grdLength);
                }
            }

            // Moves the stored box top, the field rather than grdLength, down 5 pixels. This
            // shifts a later DrawIllCureHistogram, and repeated calls keep adding 5.
            this.y += 5;
        }


        /// <summary>
        /// 显示第III-2-B种图标样式柱状图的直角坐标轴
        /// </summary>
        /// <param name="grdX">坐标轴的起始X</param>
        /// <param name="grdY">坐标轴的起始Y</param>
        public void DrawRight2(int grdX, int grdY)
        {
            // Small chart for DrawFourChart. It uses the same ranges and scales as DrawRight, but
            // everything sits 10 pixels lower and the bars are placed from grdX. It reads and
            // changes YourValue, TLRValue and LSValue, so setIllY_F must be called just before it.
            grdY = grdY + 10;

            Pen pen = new Pen(Color.Black, 1.0f);

            Color sprj = Color.FromArgb(240, 187, 222);
            Pen pen2 = new Pen(sprj, 1.0f);//淡紫粉色

            Font font = new Font("宋体", 8F);
            Font ft = new Font("楷体", 10.0F, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.SkyBlue);

            Pen yellowPen = new Pen(Color.Black, 1.0f);

            // Clamps the plain copies in place, so after this call they no longer hold the
            // setIllY_F inputs; DrawFourChart draws no legend with these charts.
            if (YourValue >= 90)
            {
                YourValue = 90;
            }
            if (TLRValue >= 90)
            {
                TLRValue = 90;
            }
            if (LSValue > 90)
            {
                LSValue = 90;
            }

            float max = System.Math.Max(YourValue, TLRValue);
            float max1 = System.Math.Max(max, LSValue);

            if (max1 <= 0.15)
            {
                this.maxValue = 0.2f;
                this.step = 0.05f;
                this.pace = 0.01f;

                if (this.YourValue < 0.08)
                    this.YourValue = 0.08f;
                if (this.TLRValue < 0.08)
                    this.TLRValue = 0.08f;
                if (this.LSValue < 0.08)
                    this.LSValue = 0.08f;
            }
            if (max1 > 0.15 && max1 <= 1.5)
            {
                this.maxValue = 2f;
                this.step = 0.5f;
                this.pace = 0.1f;

                if (this.YourValue < 0.09f)
                    this.YourValue = 0.08f;
                if (this.TLRValue < 0.08)
                    this.TLRValue = 0.08f;
                if (this.LSValue < 0.08)
                    this.LSValue = 0.09f;
            }
            if (max1 > 1.5 && max1 <= 3.0)
            {
                this.maxValue = 4f;
                this.step = 1f;
                this.pace = 0.2f;

                if (this.YourValue < 0.04)
                    this.YourValue = 0.04f;
                if (this.TLRValue < 0.04)
                    this.TLRValue = 0.04f;
                if (this.LSValue < 0.04)
                    this.LSValue = 0.04f;
            }
            if (max1 > 3.0 && max1 <= 6f)
            {
                this.maxValue = 8f;
                this.step = 2f;
                this.pace = 0.4f;

                if (this.YourValue < 0.1)
                    this.YourValue = 0.1f;
                if (this.TLRValue < 0.1)
                    this.TLRValue = 0.1f;
                if (this.LSValue < 0.1)
                    this.LSValue = 0.1f;
            }
            if (max1 > 6f && max1 <= 9f)
            {
                this.maxValue = 12f;
                this.step = 3f;
                this.pace = 0.6f;

                if (this.YourValue < 0.1)
                    this.YourValue = 0.1f;
                if (this.TLRValue < 0.1)
                    this.TLRValue = 0.1f;
                if (this.LSValue < 0.1)
                    this.LSValue = 0.1f;
            }
            if (max1 > 9f && max1 <= 15f)
            {
                this.maxValue = 20f;
                this.step = 5f;
                this.pace = 1f;

                if (this.YourValue < 0.1)
                    this.YourValue = 0.1f;
                if (this.TLRValue < 0.1)
                    this.TLRValue = 0.1f;
                if (this.LSValue < 0.1)
                    this.LSValue = 0.1f;
            }
            if (max1 > 15f && max1 <= 30f)
            {
                this.maxValue = 40f;
                this.step = 10f;
                this.pace = 2f;

                if (this.YourValue < 0.5)
                    this.YourValue = 0.5f;
                if (this.TLRValue < 0.5)
                    this.TLRValue = 0.5f;
                if (this.LSValue < 0.5)
                    this.LSValue = 0.5f;
            }
            if (max1 > 30f && max1 <= 45f)
            {
                this.maxValue = 60f;
                this.step = 15f;
                this.pace = 3f;

                if (this.YourValue < 0.5)
                    this.YourValue = 0.5f;
                if (this.TLRValue < 0.5)
                    this.TLRValue = 0.5f;
                if (this.LSValue < 0.5)
                    this.LSValue = 0.5f;
            }
            // Example: values 50, 30 and 10 pick maxValue 80, step 20, pace 4. The labels read 60,
            // 40, 20 and 0, and the bars are 100, 60 and 20 pixels high.
            if (max1 > 45f && max1 <= 60f)
            {
                this.maxValue = 80f;
                this.step = 20f;
                this.pace = 4f;

                if (this.YourValue < 1.0)
                    this.YourValue = 1.0f;
                if (this.TLRValue < 1.0)
                    this.TLRValue = 1.0f;
                if (this.LSValue < 1.0)
                    this.LSValue = 1.0f;
            }
            if (max1 > 60f && max1 <= 90f)
            {
                this.maxValue = 120f;
                this.step = 30f;
                this.pace = 6f;

                if (this.YourValue < 1.5)
                    this.YourValue = 1.5f;
                if (this.TLRValue < 1.5)
                    this.TLRValue = 1.5f;
                if (this.LSValue < 1.5)
                    this.LSValue = 1.5f;
            }

            // Ticks start at grdY + 70 because of the 10-pixel shift. Labels sit 20 pixels left of
            // the axis on every scale, including the decimal ones.
            float x = grdX;
            float y = grdY;
            y += 60;

            float tempF = maxValue;
            while (tempF > 0)
            {
                float dispaly = tempF - step;
                if (dispaly <= 0 || dispaly < pace) dispaly = 0;
                dispaly = float.Parse(dispaly.ToString("F4"));

                gra.DrawLine(pen, x, y, x + 10, y);
                gra.DrawString(dispaly.ToString().Trim(), font, (Brush)sb, x - 20, y - 5);

                if (dispaly <= 0 || dispaly < pace)
                {
                    break;
                }
                if (tempF > step)
                {
                    for (var i = 1; i <= 4; i++)
                    {
                        y += 8;
                        if (dispaly <= 0 || dispaly < pace)
                        {
                            break;
                        }

                        dispaly -= pace;

                        dispaly = float.Parse(dispaly.ToString("F4"));

                        gra.DrawLine(pen, x + 5, y, x + 10, y);
                    }

                    y += 8;
                }
                tempF -= step;
            }

            // The frame is 150 pixels wide, from x + 10 to x + 160, and otherwise has the same
            // shape as DrawRight's.
            gra.DrawLine(pen, x + 10, y, x + 160, y);

            gra.DrawLine(pen, x + 10, y - 120, x + 10, y);
            gra.DrawLine(pen, x + 10, y - 120, x + 20, y - 140);
            gra.DrawLine(pen, x + 20, y - 140, x + 20, y);

            gra.DrawLine(pen, x + 20, y - 140, x + 160, y - 140);
            gra.DrawLine(pen, x + 160, y - 140, x + 160, y);         

            #region -- 绘制方格 原有灰色虚线 --
            // Same bar geometry as DrawRight: each top sits value / pace × 8 pixels above the zero
            // line bsY.
            int bsY = System.Convert.ToInt32(y), iYourValue = 0, iTLRValue = 0, iLsValue = 0;

            iYourValue = bsY - System.Convert.ToInt32(YourValue / pace * 8);
            iTLRValue = bsY - System.Convert.ToInt32(TLRValue / pace * 8);
            iLsValue = bsY - System.Convert.ToInt32(LSValue / pace * 8);

            SolidBrush brushY = new SolidBrush(Color.Red);
            SolidBrush brushT = new SolidBrush(Color.Green);
            SolidBrush brushL = new SolidBrush(Color.Blue);


            //画分割的横线
            int grdY2 = grdY + 80;
            // Back-wall lines at grdY + 80, 120 and 160, with grdY already shifted by 10, are the
            // 20, 10 and 0 ticks moved 20 pixels up.
            x = grdX;

            for (int j = 40; j > 10; j -= 10)
            {
                    gra.DrawLine(pen2, x + 20, grdY2, x + 160, grdY2);

                    grdY2 += 40;
            }

            // Bars start 30 pixels right of grdX and are 45 apart, each 30 wide with a guide line
            // through its centre. Example: grdX 50 places bars at 80, 125 and 170, inside the back
            // wall from 70 to 210.
            x = grdX + 30;
            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);

            gra.FillRectangle(brushY,
                              x,
                              iYourValue,
                              30,
                              bsY - iYourValue);
            // Captions are shifted left by 5 or 8 pixels so they sit under their 30-wide bars.
            gra.DrawString("您的值", font, Brushes.Black, x -5, bsY + 8);

            x = x + 45;

            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);
            gra.FillRectangle(brushT,
                              x,
                              iTLRValue,
                              30,
                              bsY - iTLRValue);
            gra.DrawString("同类人群", font, Brushes.Black, x - 8, bsY + 8);

            x = x + 45;
            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);
            gra.FillRectangle(brushL,
                              x,
                              iLsValue,
                              30,
                              bsY - iLsValue);
            gra.DrawString("理想的值", font, Brushes.Black, x - 5, bsY + 8);
            #endregion
        }

        /// <summary>
        /// 画第III-2-B种图标样式柱状图的格线
        /// </summary>
        /// <param name="grdX">方格的起始X</param>
        /// <param name="grdY">方格的起始Y</param>
        public void DrawGrid2(int grdX, int grdY)
        {
            // Standalone grid for a 140-pixel-wide area: red lines at grdY + 80, 120 and 160, a
            // black top at grdY + 60, red dividers 40 apart, and a right border in the caller's
            // pen. It sets no scale.
            int y = 80;
            Pen pen1 = new Pen(Color.Red, 1.0f);
            Pen pen2 = new Pen(Color.Black, 1.0f);

            for (int j = 40; j > 10; j -= 10)
            {
                gra.DrawLine(pen1, grdX + 10, grdY + y, grdX + 150, grdY + y);
                y += 40;
            }

            gra.DrawLine(pen2, grdX + 10, grdY + 60, grdX + 150, grdY + 60);

            gra.DrawLine(pen1, grdX + 40, grdY + 60, grdX + 40, grdY + 200);
            gra.DrawLine(pen1, grdX + 80, grdY + 60, grdX + 80, grdY + 200);
            gra.DrawLine(pen1, grdX + 120, grdY + 60, grdX + 120, grdY + 200);

            gra.DrawLine(this.pen, grdX + 150, grdY + 60, grdX + 150, grdY + 200);
        }

        /// <summary>
        /// 画直角坐标轴显示第III-3-B种图标样式柱状图的方格
        /// </summary>
        /// <param name="grdX"></param>
        /// <param name="grdY"></param>
        /// <param name="youY"></param>
        /// <param name="tlY"></param>
        /// <param name="lxzY"></param>
        public void DrawRectangle2(int grdX, int grdY,
            int youY, int tlY, int lxzY)
        {
            // Fills three 25-wide bars at grdX + 25, 70 and 110 in red, purple and blue, each from
            // its given top down to grdY + 200, with a label above. Unlike DrawRectangle, a zero
            // or negative height is not replaced.
            SolidBrush youSb = new SolidBrush(Color.Red);
            SolidBrush tlrSb = new SolidBrush(Color.Purple);

            SolidBrush lxzSb = new SolidBrush(Color.Red);

            Pen pen = new Pen(Color.Black, 1);
            SolidBrush sb = new SolidBrush(Color.Black);

            Pen pen2 = new Pen(Color.Red, 1);

            Font font = new Font("楷体", 6.0F);
            int youY1 = grdY + 200 - youY;
            gra.FillRectangle(youSb,
                grdX + 25, youY,
                25,
                youY1);
            gra.DrawLine(pen, grdX + 40, youY - 10, grdX + 40, youY);

            // Labels use a 6-point font. A label that differs from its default, such as the empty
            // one DrawFourChart sets, is drawn in a 5-point font 10 pixels higher.
            if (this.youTitle == "您的值")
            {
                gra.DrawString(youTitle, font, sb, grdX + 25, youY - 10);
            }
            else
            {
                font = new Font("楷体", 5.0F);
                gra.DrawString(youTitle, font, sb, grdX + 25, youY - 20);
            }


            int tlY1 = grdY + 200 - tlY;
            gra.FillRectangle(tlrSb,
                grdX + 70, tlY,
                25,
                tlY1);
            gra.DrawLine(pen, grdX + 80, tlY, grdX + 80, tlY);
            if (this.tlrTitle == "同类人群")
            {
                gra.DrawString(tlrTitle, font, sb, grdX + 60, tlY - 10);
            }
            else
            {
                font = new Font("楷体", 5.0F);
                gra.DrawString(tlrTitle, font, sb, grdX + 60, tlY - 20);
            }

            int lxzY1 = grdY + 200 - lxzY;
            SolidBrush sb3 = new SolidBrush(Color.Blue);

            gra.FillRectangle(sb3,
                grdX + 110, lxzY,
                25,
                lxzY1);
            gra.DrawLine(pen, grdX + 120, lxzY - 10, grdX + 120, lxzY);
            if (this.lxTitle == "理想的值")
            {
                gra.DrawString(lxTitle, font, sb, grdX + 100, lxzY - 10);
            }
            else
            {
                font = new Font("楷体", 5.0F);
                gra.DrawString(lxTitle, font, sb, grdX + 100, lxzY - 20);
            }

            // Restores the default titles, so a later call shows the default labels unless the
            // titles are changed again.
            youTitle = "您的值";
            tlrTitle = "同类人群";
            lxTitle = "理想的值";
        }

        /// <summary>
        /// 绘制结果说明
        /// </summary>
        /// <param name="grdX">图标起始位置</param>
        /// <param name="grdY">图表起始位置</param>
        public int DrawChartResult(int grdX, int grdY)
        {
            // Writes one summary sentence per chart, 18 pixels apart from grdY + 15, and returns a
            // y below the text for the caller's next block. It reads the per-chart values
            // DrawFourChart stored, so DrawFourChart must run first with the same tables.
            Font ft = new Font("楷体", 8.0F);
            int x = 0;
            int y = 0;

            x = grdX;
            y = grdY + 15;

            string strPopleTag = "0";
            string strLxbsTag = "0";
            string strLxTag = "0";

            // The computed blood-pressure sentence needs data, and IsGxy and isDxy must both be
            // false. Otherwise gxyFjTable's YSFXJG text takes the line, and with no fallback table
            // the line is left out.
            if (gxyInfoTb != null && !this.IsGxy && !this.isDxy)
            {
                strPopleTag = gxyInfoTb.Rows[0]["POPLE"].ToString().Trim();
                strLxbsTag = gxyInfoTb.Rows[0]["LXBS"].ToString().Trim();
                strLxTag = gxyInfoTb.Rows[0]["LX"].ToString().Trim();

                // Example: POPLE 30, LXBS 1.5 and LX 10, with a stored value 30 above a peer value
                // 20, give 您的高血压患病危险性是30%,是同类人群的1.5倍,您能够达到的理想水平是10%.
                string line = "您的高血压患病危险性是" + strPopleTag
                                + "%,";

                // At 60 or more the opening is replaced by the fixed 大于60% wording, and the POPLE
                // number is not printed.
                if (gxyYouValue >= 60)
                {
                    line = "您的高血压患病危险性大于60%";
                }

                if (this.gxyYouValue > this.gxyTLRValue)
                {
                    if (gxyYouValue >= 60)
                    {
                        line = line + ",比同类人群还要多出"
                            + strLxbsTag + "倍以上";
                    }
                    else
                    {
                        line = line + "是同类人群的"
                            + strLxbsTag + "倍";
                    }
                }
                else
                {
                    // When the person's value is not above the peer value, LXBS is printed as a
                    // percentage, so 0.5 becomes 50%.
                    line = line + "是同类人群的" +
                    ((float)Convert.ToDouble(strLxbsTag) * 100).ToString() + "%";

                }

                line = line + ",您能够达到的理想水平是"
                                + strLxTag + "%.";

                gra.DrawString(line, ft, sbBlack, x, y);
                y += 18;
            }
            else
            {
                string strFxxm = "";
                string strYsfxjg = "";
                // Only the YSFXJG column is drawn, and y advances only when a line was drawn.
                if (gxyFjTable != null)
                {
                    strFxxm = gxyFjTable.Rows[0]["FXXM"].ToString().Trim();
                    strYsfxjg = gxyFjTable.Rows[0]["YSFXJG"].ToString().Trim();

                    gra.DrawString(strYsfxjg, ft, sbBlack, x, y);
                    y += 18;
                }
            }

            // IsGxy and isDxy do not affect the diabetes sentence.
            if (tnbInfoTb != null)
            {
                strPopleTag = tnbInfoTb.Rows[0]["POPLE"].ToString().Trim();
                strLxbsTag = tnbInfoTb.Rows[0]["LXBS"].ToString().Trim();
                strLxTag = tnbInfoTb.Rows[0]["LX"].ToString().Trim();

                string multiple = "";
                // Compares tnbYou and tnbTlr from DrawFourChart. Above the peer value LXBS prints
                // as N倍; otherwise it prints as a percentage, so 0.5 gives 50%.
                if (this.tnbYou > this.tnbTlr)
                {
                    multiple = strLxbsTag + "倍";
                }
                else
                {
                    float baifenbi = (float)Convert.ToDouble(strLxbsTag);
                    baifenbi = baifenbi * 100;

                    multiple = baifenbi.ToString() + "%";
                }

                string line = "您的糖尿病患病危险性是" + strPopleTag
                                + "%,是同类人群的"
                                + multiple
                                + ",您能够达到的理想水平是"
                                + strLxTag + "%.";

                // At 60 or more the whole line is replaced: POPLE is dropped and 以上 follows the
                // multiple.
                if (this.tnbYou >= 60)
                {
                    line = "您的糖尿病患病危险性大于60%,比同类人群还要多出"
                                 + multiple
                                 + "以上,您能够达到的理想水平是"
                                 + strLxTag + "%.";
                }

                gra.DrawString(line, ft, sbBlack, x, y);
                y += 18;
            }
            else
            {
                string strFxxm = "";
                string strYsfxjg = "";

                if (tnbFjTable != null)
                {
                    strFxxm = tnbFjTable.Rows[0]["FXXM"].ToString().Trim();
                    strYsfxjg = tnbFjTable.Rows[0]["YSFXJG"].ToString().Trim();

                    gra.DrawString(strYsfxjg, ft, sbBlack, x, y);
                    y += 18;
                }
            }

            // ReportStyle 1 adds gxb and nzz sentences with a threshold of 40. Other styles add
            // the ten-year sentence with a threshold of 60, matching the charts DrawFourChart
            // drew.
            if (this.ReportStyle == 1)
            {
                if (gxbInfoTb != null)
                {
                    strPopleTag = gxbInfoTb.Rows[0]["POPLE"].ToString().Trim();
                    strLxbsTag = gxbInfoTb.Rows[0]["LXBS"].ToString().Trim();
                    strLxTag = gxbInfoTb.Rows[0]["LX"].ToString().Trim();

                    string multiple = "";
                    if (this.gxbYou > this.gxbTlr)
                    {
                        multiple = strLxbsTag + "倍";
                    }
                    else
                    {
                        float baifenbi = (float)Convert.ToDouble(strLxbsTag);
                        baifenbi = baifenbi * 100;

                        multiple = baifenbi.ToString() + "%";
                    }

                    string line = "";

                    line = "您的冠心病患病危险性是" + strPopleTag
                                + "%,是同类人群的"
                                + multiple
                                + ",您能够达到的理想水平是"
                                + strLxTag + "%.";
                    if (this.gxbYou >= 40)
                    {
                        line = "您的冠心病患病危险性大于40%,比同类人群还要多出"
                                    + multiple
                                    + "以上,您能够达到的理想水平是"
                                    + strLxTag + "%.";
                    }

                    gra.DrawString(line, ft, sbBlack, x, y);
                    y += 18;
                }

                if (nzzInfoTb != null)
                {
                    strPopleTag = nzzInfoTb.Rows[0]["POPLE"].ToString().Trim();
                    strLxbsTag = nzzInfoTb.Rows[0]["LXBS"].ToString().Trim();
                    strLxTag = nzzInfoTb.Rows[0]["LX"].ToString().Trim();

                    string multiple = "";
                    if (this.nczYou > this.nczTlr)
                    {
                        multiple = strLxbsTag + "倍";
                    }
                    else
                    {
                        float baifenbi = (float)Convert.ToDouble(strLxbsTag);
                        baifenbi = baifenbi * 100;

                        multiple = baifenbi.ToString() + "%";
                    }

                    string line = "";

                    line = "您的脑卒中患病危险性是" + strPopleTag
                                + "%,是同类人群的"
                                + multiple
                                + ",您能够达到的理想水平是"
                                + strLxTag + "%.";
                    if (this.nczYou >= 40)
                    {
                        line = "您的脑卒中患病危险性大于40%,比同类人群还要多出"
                                    + multiple
                                    + "以上,您能够达到的理想水平是"
                                    + strLxTag + "%.";
                    }

                    gra.DrawString(line, ft, sbBlack, x, y);
                }
            }
            else
            {
                if (TenYearTable != null && TenYearTable.Rows.Count > 0)
                {
                    strPopleTag = TenYearTable.Rows[0]["POPLE"].ToString().Trim();
                    strLxbsTag = TenYearTable.Rows[0]["LXBS"].ToString().Trim();
                    strLxTag = TenYearTable.Rows[0]["LX"].ToString().Trim();

                    string multiple = "";
                    // tenYearYou and tenYearTlr come from DrawFourChart's ten-year chart, so they
                    // keep their previous values when that chart had no rows.
                    if (this.tenYearYou > this.tenYearTlr)
                    {
                        multiple = strLxbsTag + "倍";
                    }
                    else
                    {
                        float baifenbi = (float)Convert.ToDouble(strLxbsTag);
                        baifenbi = baifenbi * 100;

                        multiple = baifenbi.ToString() + "%";
                    }

                    string line = "";

                    line = "您的心脑血管10年发病危险性是" + strPopleTag
                                + "%,是同类人群的"
                                + multiple
                                + ",您能够达到的理想水平是"
                                + strLxTag + "%.";
                    if (this.tenYearYou >= 60)
                    {
                        line = "您的心脑血管10年发病患病危险性大于60%,比同类人群还要多出"
                                    + multiple
                                    + "以上,您能够达到的理想水平是"
                                    + strLxTag + "%.";
                    }

                    gra.DrawString(line, ft, sbBlack, x, y);
                }
            }

            // The nzz and ten-year sentences are drawn without advancing y, so when one of them is
            // the last line the returned y lies just 8 pixels below that line's top.
            y += 8;
            // Stored in the field as well as returned.
            grdLength = y;

            return y;
        }

        /// <summary>
        /// 按数据表显示柱状图
        /// </summary>
        /// <param name="grdX"></param>
        /// <param name="grdY"></param>
        public void DrawRightByIsNull(int grdX, int grdY)
        {
            // Empty chart for a disease without data. It has the same 10-pixel shift, frame, ticks
            // and back-wall lines as DrawRight2, with guide lines where the bars would stand but
            // no bars or captions.
            grdY = grdY + 10;

            Pen pen = new Pen(Color.Black, 1.0f);

            Color sprj = Color.FromArgb(240, 187, 222);
            Pen pen2 = new Pen(sprj, 1.0f);//淡紫粉色

            Font font = new Font("宋体", 8F);
            Font ft = new Font("楷体", 10.0F, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.SkyBlue);

            Pen yellowPen = new Pen(Color.Black, 1.0f);

            // A fixed scale of 40, 10 and 2 gives labels 30, 20, 10 and 0 whatever the bar values
            // are, and it overwrites the shared scale fields.
            maxValue = 40f;
            step = 10f;
            pace = 2f;

            float x = grdX;
            float y = grdY;
            y += 60;

            float tempF = maxValue;
            while (tempF > 0)
            {
                float dispaly = tempF - step;
                if (dispaly <= 0 || dispaly < pace) dispaly = 0;
                dispaly = float.Parse(dispaly.ToString("F4"));

                gra.DrawLine(pen, x, y, x + 10, y);
                gra.DrawString(dispaly.ToString().Trim(), font, (Brush)sb, x - 20, y - 5);

                if (dispaly <= 0 || dispaly < pace)
                {
                    break;
                }
                if (tempF > step)
                {
                    for (var i = 1; i <= 4; i++)
                    {
                        y += 8;
                        if (dispaly <= 0 || dispaly < pace)
                        {
                            break;
                        }

                        dispaly -= pace;

                        dispaly = float.Parse(dispaly.ToString("F4"));

                        gra.DrawLine(pen, x + 5, y, x + 10, y);
                    }

                    y += 8;
                }
                tempF -= step;
            }

            gra.DrawLine(pen, x + 10, y, x + 160, y);

            gra.DrawLine(pen, x + 10, y - 120, x + 10, y);
            gra.DrawLine(pen, x + 10, y - 120, x + 20, y - 140);
            gra.DrawLine(pen, x + 20, y - 140, x + 20, y);

            gra.DrawLine(pen, x + 20, y - 140, x + 160, y - 140);
            gra.DrawLine(pen, x + 160, y - 140, x + 160, y);

            #region -- 绘制方格 原有灰色虚线 --
            int bsY = System.Convert.ToInt32(y);
            int iYourValue = 0;
            int iTLRValue = 0;
            int iLsValue = 0;

            iYourValue = bsY - System.Convert.ToInt32(YourValue / pace * 8);
            iTLRValue = bsY - System.Convert.ToInt32(TLRValue / pace * 8);
            iLsValue = bsY - System.Convert.ToInt32(LSValue / pace * 8);

            SolidBrush brushY = new SolidBrush(Color.Red);
            SolidBrush brushT = new SolidBrush(Color.Green);
            SolidBrush brushL = new SolidBrush(Color.Blue);


            //画分割的横线
            int grdY2 = grdY + 80;
            x = grdX;

            for (int j = 40; j > 10; j -= 10)
            {
                gra.DrawLine(pen2, x + 20, grdY2, x + 160, grdY2);
                grdY2 += 40;
            }

            // Guide lines at grdX + 45, 90 and 135, the centres DrawRight2 gives its bars.
            x = grdX + 30;
            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);

            x = x + 45;

            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);

            x = x + 45;
            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);
            #endregion
        }

        /// <summary>
        /// 画格线
        /// </summary>
        /// <param name="grdX">方格的起始X</param>
        /// <param name="grdY">方格的起始Y</param>
        public void DrawGridByIsNull(int grdX, int grdY)
        {
            // Empty frame like DrawRightByIsNull, but without the 10-pixel shift and with a scale
            // of 40, 15 and 3.
            Pen pen = new Pen(Color.Black, 1.0f);

            Color sprj = Color.FromArgb(240, 187, 222);
            Pen pen2 = new Pen(sprj, 1.0f);//淡紫粉色

            Font font = new Font("宋体", 8F);
            Font ft = new Font("楷体", 10.0F, FontStyle.Bold);
            SolidBrush sb = new SolidBrush(Color.SkyBlue);

            Pen yellowPen = new Pen(Color.Black, 1.0f);

            maxValue = 40f;
            step = 15f;
            pace = 3f;

            float x = grdX;
            float y = grdY;
            y += 60;

            // Traced: labels 25, 10 and 0 fall at grdY + 60, 100 and 140. The second step gets
            // only three minor ticks, because the count-down reaches 1, which is below pace.
            float tempF = maxValue;
            while (tempF > 0)
            {
                float dispaly = tempF - step;
                if (dispaly <= 0 || dispaly < pace) dispaly = 0;
                dispaly = float.Parse(dispaly.ToString("F4"));

                gra.DrawLine(pen, x, y, x + 10, y);
                gra.DrawString(dispaly.ToString().Trim(), font, (Brush)sb, x - 20, y - 5);

                if (dispaly <= 0 || dispaly < pace)
                {
                    break;
                }
                if (tempF > step)
                {
                    for (var i = 1; i <= 4; i++)
                    {
                        y += 8;
                        if (dispaly <= 0 || dispaly < pace)
                        {
                            break;
                        }

                        dispaly -= pace;

                        dispaly = float.Parse(dispaly.ToString("F4"));

                        gra.DrawLine(pen, x + 5, y, x + 10, y);
                    }

                    y += 8;
                }
                tempF -= step;
            }

            gra.DrawLine(pen, x + 10, y, x + 160, y);

            gra.DrawLine(pen, x + 10, y - 120, x + 10, y);
            gra.DrawLine(pen, x + 10, y - 120, x + 20, y - 140);
            gra.DrawLine(pen, x + 20, y - 140, x + 20, y);

            gra.DrawLine(pen, x + 20, y - 140, x + 160, y - 140);
            gra.DrawLine(pen, x + 160, y - 140, x + 160, y);

            #region -- 绘制方格 原有灰色虚线 --
            int bsY = System.Convert.ToInt32(y);
            int iYourValue = 0;
            int iTLRValue = 0;
            int iLsValue = 0;

            iYourValue = bsY - System.Convert.ToInt32(YourValue / pace * 8);
            iTLRValue = bsY - System.Convert.ToInt32(TLRValue / pace * 8);
            iLsValue = bsY - System.Convert.ToInt32(LSValue / pace * 8);

            SolidBrush brushY = new SolidBrush(Color.Red);
            SolidBrush brushT = new SolidBrush(Color.Green);
            SolidBrush brushL = new SolidBrush(Color.Blue);


            //画分割的横线
            int grdY2 = grdY + 80;
            x = grdX;

            for (int j = 40; j > 10; j -= 10)
            {
                gra.DrawLine(pen2, x + 20, grdY2, x + 160, grdY2);
                grdY2 += 40;
            }

            // Guide lines at the same bar centres as DrawRightByIsNull.
            x = grdX + 30;
            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);

            x = x + 45;

            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);

            x = x + 45;
            gra.DrawLine(pen2, x + 15, y - 140, x + 15, y);
            #endregion
        }
    }
}
