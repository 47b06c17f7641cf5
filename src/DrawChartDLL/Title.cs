/*
 * Draws a chart's title onto a Graphics surface supplied by the caller, either as plain centered
 * text or as a green banner with a logo and one or two lines of white text. The parameterized
 * constructor stores the surface and brush and builds the centered StringFormat, layout rectangle
 * and bold font. Every drawing method reads those fields, so an instance made with the
 * parameterless constructor has no surface or format to draw with. The properties only read and
 * write the backing fields.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrawChartDLL
{
    /// <summary>
    /// 绘制图表标题
    /// </summary>
    public class Title
    {
        #region
        /// <summary>
        /// Set only by the parameterized constructor; every draw method paints onto it.
        /// </summary>
        private Graphics gra;
        private Pen pen;
        private int titleX;
        private int titleY;
        private string titleName;
        private string titleImage;
        private Font titleFont;
        /// <summary>
        /// Horizontally centered format built in the parameterized constructor and reused by
        /// DrawTitle and both banner styles.
        /// </summary>
        private StringFormat sf;
        private RectangleF r;
        private Brush titleBrush;
        private DataTable userInfoTb;

        /// <summary>
        /// 标题输出横坐标
        /// </summary>
        public int TitleX
        {
            get { return titleX; }
            set { titleX = value; }
        }
        /// <summary>
        /// 标题输出纵坐标
        /// </summary>
        public int TitleY
        {
            get { return titleY; }
            set { titleY = value; }
        }
        /// <summary>
        /// 标题字体
        /// </summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; }
        }
        /// <summary>
        /// 标题名
        /// </summary>
        public string TitleName
        {
            get { return titleName; }
            set { titleName = value; }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string TitleImage
        {
            get { return titleImage; }
            set { titleImage = value; }
        }
        /// <summary>
        /// 标题颜色
        /// </summary>
        public Brush TitleBrush
        {
            get { return titleBrush; }
            set { titleBrush = value; }
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public DataTable UserInfoTb
        {
            get { return userInfoTb; }
            set { userInfoTb = value; }
        }
        #endregion

        #region
        /// <summary>
        /// Title构造函数
        /// </summary>
        public Title()
        {
        }

        /// <summary>
        /// 带参数的Title构造函数
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="pen">画笔</param>
        /// <param name="font">字体（未使用，标题固定使用黑体）</param>
        /// <param name="brush">字体颜色</param>
        public Title(Graphics g, ref Pen pen, Font font, Brush brush)
        {
            this.gra = g;
            this.pen = pen;
            this.titleBrush = brush;

            this.sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            this.r = new RectangleF(10, 45, 800, 30);
            // Setting TitleFont after construction replaces this bold 19-point font, because
            // DrawTitle reads the field each time it is called.
            this.titleFont = new Font("黑体", 19.0f, FontStyle.Bold);

        }

        /// <summary>
        /// 绘制标题
        /// </summary>
        public void DrawTitle()
        {
            //绘制标题文本
            gra.DrawString(TitleName, titleFont, titleBrush, r, sf);
        }

        /// <summary>
        /// 直接在末端调用函数，调用函数中不能含有位置计算定位的核心代码（除非正规改造）
        /// style2
        /// </summary>
        public void DrawTitleStyle2(string titleName)
        {
            //----------------------主题栏------------------
            Color color = Color.FromArgb(93, 144, 70);

            SolidBrush banner = new SolidBrush(color);
            // The banner spans x 40 to 780 and y 0 to 80; the logo and text that follow are
            // painted over it, so this fill must come first.
            gra.FillRectangle(banner, new RectangleF(40, 0, 740, 80));

            //初始化图片操作类
            Image image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Logo.gif"));

            //添加图片
            gra.DrawImage(image, 50, 5, 70, 70);

            // The text box runs from x 40 to 820 and is centered by sf from the constructor, so
            // the title's center sits at x 430.
            RectangleF r2 = new RectangleF(40, 30, 780, 30);
            Font f2 = new
            Font("黑体", 19.0f, FontStyle.Bold);
            gra.DrawString(titleName, f2, Brushes.White, r2, sf);
            Pen p1 = new Pen(Color.Black, 5);
            // A 5-pixel black rule along the banner's bottom edge at y 80.
            gra.DrawLine(p1, 40, 80, 780, 80);
            // Each GDI object created in this method is disposed here; the shared sf and the
            // constructor's fields are kept.
            banner.Dispose();
            image.Dispose();
            f2.Dispose();
            p1.Dispose();
        }

        /// <summary>
        /// Two-line variant of the banner with the same fill, logo and bottom rule. titleName is
        /// centered in y 20 to 50 and tit2 in y 45 to 75, so the two text boxes overlap by 5
        /// pixels.
        /// </summary>
        public void DrawTitleStyle2(string titleName, string tit2)
        {
            //----------------------主题栏------------------
            Color color = Color.FromArgb(93, 144, 70);

            SolidBrush banner = new SolidBrush(color);
            gra.FillRectangle(banner, new RectangleF(40, 0, 740, 80));

            //初始化图片操作类
            Image image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Logo.gif"));

            //添加图片
            gra.DrawImage(image, 50, 5, 70, 70);

            RectangleF r2 = new RectangleF(40, 20, 780, 30);
            Font f2 = new Font("黑体", 19.0f, FontStyle.Bold);
            gra.DrawString(titleName, f2, Brushes.White, r2, sf);
            r2 = new RectangleF(40, 45, 780, 30);
            gra.DrawString(tit2, f2, Brushes.White, r2, sf);
            Pen p1 = new Pen(Color.Black, 5);
            gra.DrawLine(p1, 40, 80, 780, 80);
            banner.Dispose();
            image.Dispose();
            f2.Dispose();
            p1.Dispose();
        }
        #endregion
    }  
}
