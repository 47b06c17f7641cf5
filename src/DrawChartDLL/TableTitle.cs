/*
 * Draws fixed-coordinate parts of a printed report page onto a GDI+ Graphics supplied by the
 * caller: a personal-info header, section title bars built from three GIF images, multi-level
 * table column headers, and several footer variants. A constructor stores the Graphics and the
 * styling objects and loads the images from the application's startup folder. The drawing methods
 * then read those fields. Methods that take a starting y return a y inside what they drew, so the
 * caller can place the next section from it. The footers ignore any y and always draw between y
 * 1055 and 1105. Values come from the first row of DataTables, with column names read literally. A
 * nested class holds its own left and right grid headers and shares no state with the outer
 * instance.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
namespace DrawChartDLL
{
    public class TableTitle
    {
        /// <summary>
        /// Target surface for every drawing call. It comes from the caller, and nothing in this
        /// class creates or disposes it.
        /// </summary>
        private Graphics gra;
        /// <summary>
        /// Outline pen from the caller. DrawTitleGrd and the parameterless DrawIllCure draw with
        /// it. The single-argument constructor leaves it null.
        /// </summary>
        private Pen pen;
        private Font font;
        /// <summary>
        /// Label brush used by DrawTitleGrd and both DrawIllCure overloads. It is null after the
        /// single-argument constructor.
        /// </summary>
        private Brush brush;
        /// <summary>
        /// The footer methods take a parameter with this same name, which hides this field inside
        /// them.
        /// </summary>
        private System.Data.DataTable addressInfoTb;
        /// <summary>
        /// Folder the three title images are loaded from. Image.FromFile throws
        /// FileNotFoundException for a missing file, so construction fails if any GIF is absent.
        /// </summary>
        private string filePath = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Shared horizontal origin. setDrawTableTitleParameter sets it, DrawIllCure() overwrites
        /// it with 25, and DrawDTitle, DrawDTitle3 and DrawDTitle4 overwrite it with 40. The other
        /// methods declare a local x instead.
        /// </summary>
        private int x = 0;
        private int y = 0;
        private int width = 0;
        private int height = 0;
        /// <summary>
        /// Exposed through TitleBrush, but each DrawSecondlyBody call replaces it with a new
        /// sky-blue brush, discarding any value a caller assigned.
        /// </summary>
        private Brush titleBrush;
        public Brush TitleBrush
        {
            get { return titleBrush; }
            set { titleBrush = value; }
        }
        /// <summary>
        /// 页码
        /// </summary>
        private string pageName = "";
        /// <summary>
        /// Stored only for callers. The footer methods receive the page index and count as
        /// arguments and do not read these fields.
        /// </summary>
        private int pageCount = 0;
        private int pageIndex = 0;
        // 颜色对象
        private Color grdLineColor = Color.FromArgb(78, 188, 54);
        /// <summary>
        /// Pen in grdLineColor, created only by the four- and five-argument constructors.
        /// DrawIllCure(int), DrawSecondlyBody and DrawSecondlyOther draw with it, so they need one
        /// of those constructors.
        /// </summary>
        private Pen grdLinePen;
        /// <summary>
        /// tit1 is drawn 35 wide as the left cap of a title bar, tit2 is drawn imgWidth wide behind
        /// the title text, and tit3 is stretched across the rest of the bar.
        /// </summary>
        private Image tit1;
        private Image tit2;
        private Image tit3;
        /// <summary>
        /// Used only to size tit3: its width is titPicLine - imgWidth = 718 - 140 = 578, so
        /// starting at x 208 it ends at 786.
        /// </summary>
        private int titPicLine = 718;
        private int imgWidth = 140;
        /// <summary>
        /// Rebuilt from titBackColor on each call of DrawSecondlyBody and DrawSecondlyOther to fill
        /// their header boxes.
        /// </summary>
        private SolidBrush sbTit;
        private Color titBackColor = Color.FromArgb(206, 222, 160);
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }

        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; }
        }
        /// <summary>
        /// 报告名称：在每页的最下一行显示出来
        /// </summary>
        public string PageName
        {
            get { return pageName; }
            set { pageName = value; }
        }


        /// <summary>
        /// Sets only the surface and the images. pen, brush, font and grdLinePen stay null, so only
        /// methods that build their own pens and brushes can run after it: DrawHeadGrd,
        /// DrawHeadGrdStyle2 and the footers.
        /// </summary>
        public TableTitle(Graphics gra)
        {
            this.gra = gra;
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }
        /// <summary>
        /// Sets the same fields as the four-argument constructor, including a fresh grdLinePen for
        /// this instance.
        /// </summary>
        public TableTitle(Graphics gra, Pen pen, Brush brush, Font font, GridEnum ge)
        {
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;
            grdLinePen = new Pen(grdLineColor);
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));


           
        }

        /// <summary>
        /// Full setup used by the methods that draw with the caller's pen, brush and font and with
        /// the green grid pen.
        /// </summary>
        public TableTitle(Graphics gra, Pen pen, Brush brush, Font font)
        {
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;
            grdLinePen = new Pen(grdLineColor);

            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }

        /// <summary>
        /// Only stores the four values and draws nothing. A later call to DrawIllCure(),
        /// DrawDTitle, DrawDTitle3 or DrawDTitle4 replaces x.
        /// </summary>
        public void setDrawTableTitleParameter(int x, int y, int width, int height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Draws the header labels, without values, at fixed y 30 using the constructor's pen and
        /// brush. The box spans x 105 to 705 and is 42 high, split at y 51. Column separators sit
        /// at 240, 360 and 480 in the top row and at 565 in the bottom row.
        /// </summary>
        public void DrawTitleGrd()
        {
             Font f=new Font("楷体",9f,FontStyle.Bold);
             // This Rectangle cannot be System.Drawing.Rectangle, since that struct has no such
             // constructor or DrawRectangle method. It is given the surface, the pen, a black
             // brush and the bold font, then the box 105,30 sized 600 by 42.
             Rectangle rect = new Rectangle(gra, pen,Brushes.Black, f);
             rect.DrawRectangle(105, 30, 600, 42);
             gra.DrawLine(pen, 105, 51, 705, 51);

             gra.DrawString("姓名:", f, brush, 108, 35);
             gra.DrawLine(pen, 240, 30, 240, 50);
             gra.DrawString("性别:", f, brush, 248, 35);
             gra.DrawLine(pen, 360, 30, 360, 50);
             gra.DrawString("年龄:", f, brush, 368, 35);
             gra.DrawLine(pen, 480, 30, 480, 50);
             gra.DrawString("体检编号:",f, brush, 488, 35);
             gra.DrawString("单位:", f, brush, 105, 55);
             gra.DrawLine(pen, 565, 55, 565, 72);
             gra.DrawString("电话:", f, brush, 568, 55);
            
            
        }

        /// <summary>
        /// Draws the header box at the given top and fills in values from the first row of
        /// userInfoTb, returning the y of the second text row. Example: height 100 gives a box from
        /// 100 to 142 split at 121, top-row text at 105, and bottom-row text plus a return value of
        /// 125.
        /// </summary>
        public int DrawHeadGrd(int height,System.Data.DataTable userInfoTb)
        {
            string name = "";
            string sex = "";
            string age = "";
            string cid = "";
            string danWei = "";
            string phone = "";
            // A null table leaves every value empty, so only labels are drawn. A non-null table
            // with no rows throws at Rows[0], and an absent column name throws ArgumentException.
            // A DBNull cell prints as empty.
            if (userInfoTb != null)
            {
                 name = userInfoTb.Rows[0]["Name"].ToString();
                 sex = userInfoTb.Rows[0]["SEX"].ToString();
                 // The BARTHDAY value is printed unchanged, followed by a unit suffix. No age is
                 // calculated here.
                 age = userInfoTb.Rows[0]["BARTHDAY"].ToString();
                 cid = userInfoTb.Rows[0]["CID"].ToString();
                 danWei = userInfoTb.Rows[0]["DANWEI"].ToString();
                 phone = userInfoTb.Rows[0]["PHONE"].ToString();
            }
            int rectTop = height;
            Font f=new Font("楷体",9f,FontStyle.Bold);
            Font f1 = new Font("楷体", 8f);
            // This local black pen hides the field pen, so the method does not depend on which
            // constructor ran.
            Pen pen = new Pen(Color.Black);
            gra.DrawRectangle(pen, 105, rectTop, 600, 42);
            gra.DrawLine(pen, 105, rectTop + 21, 705, rectTop + 21);
            // rectTop moves from the box top to the text rows: +5 for the first row and +20 more
            // for the second. Separators use offsets from it, so top-row lines span rectTop-5 to
            // rectTop+15, from the box edge to just above the divider.
            rectTop += 5;
            gra.DrawString("姓名:", f, Brushes.Black, 108, rectTop);
            gra.DrawLine(pen, 240, rectTop - 5, 240, rectTop + 15);
            gra.DrawString("性别:", f, Brushes.Black, 248, rectTop);
            gra.DrawLine(pen, 360, rectTop - 5, 360, rectTop + 15);
            gra.DrawString("年龄:", f, Brushes.Black, 368, rectTop);
            gra.DrawLine(pen, 480, rectTop - 5, 480, rectTop + 15);
            gra.DrawString("体检编号:", f,Brushes.Black, 488, rectTop);
            gra.DrawString(name, f1,Brushes.Black, 150, rectTop);
            gra.DrawString(sex, f1, Brushes.Black,298, rectTop);
            gra.DrawString(age+" 岁", f1, Brushes.Black,418, rectTop);
            gra.DrawString(cid, f1, Brushes.Black, 553, rectTop);
            rectTop += 20;
            gra.DrawString("单位:",f, Brushes.Black,105, rectTop);
            // rectTop-4 here equals the original top + 21, so this separator starts exactly on the
            // divider line.
            gra.DrawLine(pen, 565, rectTop - 4, 565, rectTop + 15);
            gra.DrawString("电话:",  f,Brushes.Black,568, rectTop);
            gra.DrawString(danWei, f1, Brushes.Black,147, rectTop);
            gra.DrawString(phone, f1,Brushes.Black, 605, rectTop);
            return rectTop;
        }

        /// <summary>
        /// 确定身体主要异常指标线性表格
        /// </summary>
        public void DrawIllCure()
        {

            // Fixed-position version: draws the title bar at y 90 and a three-level header below
            // it using the constructor's pen. As a side effect it sets the shared field x to 25.
            int grdY = 90;
            x = 25;
            Font f1= new Font("宋体", 11f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.SkyBlue);
            // tit3 is drawn before tit2, so tit2 (x 70 to 210) covers tit3's start at 208. The
            // title text is drawn last, over the images.
            gra.DrawImage(tit1, 40, grdY, 35, 25);
            gra.DrawImage(tit3, 208, grdY, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, grdY, imgWidth, 25);

            gra.DrawString("相关因素评价", f1, this.brush, 70, 95);
            // The box covers y 115 to 155, but the column lines below run to grdY+65 = 180,
            // extending past the box to frame the rows the caller adds beneath.
            gra.DrawRectangle(pen, 40, 115, 785, 40);
            grdY += 25;
            gra.DrawLine(pen, 140, grdY, 140, grdY + 65);
            gra.DrawLine(pen, 240, grdY, 240, grdY + 65);
            gra.DrawLine(pen, 380, grdY, 380, grdY + 65);
            gra.DrawLine(pen, 500, grdY, 500, grdY + 65);
            // The 620 divider starts at 137, just under the 135 split line drawn next, so it
            // divides only the lower half of the right-hand group.
            gra.DrawLine(pen, 620, grdY + 22, 620, grdY + 65);
            gra.DrawLine(pen, 500, grdY + 20, 825, grdY + 20);
            // Centering applies only to the two labels drawn into rectangles. The other labels are
            // anchored at a point.
            StringFormat sft = new StringFormat();
            sft.Alignment = StringAlignment.Center;
            // grdY becomes 130. The upper right-hand heading is placed at grdY-10 = 120, and the
            // two lower headings at 140 after the next step.
            grdY += 15;
            gra.DrawString("相关因素", this.font, this.brush, 30, grdY);
            gra.DrawString("您现在的情况", this.font, this.brush, 140, grdY);
            gra.DrawString("正常参考值", this.font, this.brush, new RectangleF(240, grdY, 140, 40), sft);
            gra.DrawString("对您的评价", this.font, this.brush,new RectangleF (380, grdY, 120, 40),sft);
            gra.DrawString("您1～3个月的目标", this.font, this.brush, 600, grdY - 10);
            grdY += 10;
            gra.DrawString("预计可改善的目标", this.font, this.brush, 510, grdY);
            gra.DrawString("改善后的评价", this.font, this.brush,660, grdY);
        }
        
        /// <summary>
        /// Same header as DrawIllCure() but starting at height and drawn in the green grid pen.
        /// Example: height 200 gives a title bar from 200 to 225 and a box from 225 to 265,
        /// spanning x 40 to 785. Column lines fall at x 170, 290, 470 and 590, plus one at 700 that
        /// starts at 247, below the 245 split. The method returns 250, which is height + 50.
        /// </summary>
        public int DrawIllCure(int height)
        {

            int grdY =height;
            // This local x hides the field, so unlike the parameterless overload this method
            // leaves the shared x unchanged.
            int x = 40;
            Font f1 = new Font("宋体", 11f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.SkyBlue);
            gra.DrawImage(tit1, 40, grdY, 35, 25);
            gra.DrawImage(tit3, 208, grdY, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, grdY, imgWidth, 25);

            gra.DrawString("相关因素评价", f1, this.brush, x + 30, grdY +5);
            grdY += 25;
            gra.DrawRectangle(grdLinePen,x , grdY, 745, 40);
            // x accumulates the column widths 130, 120, 180, 120 and 110 from the box's left edge
            // at 40.
            x = x + 130;
            gra.DrawLine(grdLinePen, x,grdY, x, grdY + 65);
            x+=120;
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);
            x+=180;
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);
            x += 120;
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);
            x += 110;
            gra.DrawLine(grdLinePen,x,grdY+22,x,grdY+65);

            // This split line is hard-coded from 590 to 785, matching the fourth column line and
            // the box's right edge. It is not derived from x, so changing the widths above means
            // updating it too.
            gra.DrawLine(grdLinePen, 590, grdY+20, 785, grdY + 20);
            // x is reset to 40 so the label offsets below are measured from the box's left edge.
            x = 40;
            grdY += 15;
            gra.DrawString("相关因素", this.font, this.brush, 70, grdY);
            gra.DrawString("您现在的情况", this.font, this.brush, x + 150, grdY);
            gra.DrawString("正常参考值", this.font, this.brush, x + 300, grdY);
            gra.DrawString("对您的评价", this.font, this.brush, x + 450, grdY);
            gra.DrawString("您1～3个月的目标", this.font, this.brush, 630, grdY-10);
            grdY += 10;
            gra.DrawString("预计可改善的目标", this.font, this.brush,590, grdY);
            gra.DrawString("改善后的评价", this.font, this.brush, 700, grdY);
            return grdY;
        }
        
        /// <summary>
        /// 饮食等曾经有过得正文开始
        /// </summary>
        public int DrawSecondlyBody(int height)
        {
            // Draws the lifestyle section: a title bar at height, then a filled 40-high header box
            // at height+25 with five column lines. It returns height+45, the y of the split
            // between the two header rows. Example: height 300 gives a box from 325 to 365, a
            // split at 345, and a return value of 345.
            sbTit = new SolidBrush(this.titBackColor);
            int x =40;
            int grdY =height;
            Font font = new Font("楷体", 10f, FontStyle.Bold);
            Font fontTit = new Font("楷体", 9f, FontStyle.Bold);
            // Overwrites the shared titleBrush, so a value set through TitleBrush does not survive
            // this call.
            titleBrush = new SolidBrush(Color.SkyBlue);
            gra.DrawImage(tit1, 40, grdY, 35, 25);
            gra.DrawImage(tit3, 208, grdY, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, grdY, imgWidth, 25);
            gra.DrawString("生活方式是否改善", font, Brushes.Black, x + 30, grdY + 5);
            grdY += 25;
            // The fill is drawn before the outline so the border stays on top.
            gra.FillRectangle(sbTit, x, grdY, 745, 40);
            gra.DrawRectangle(grdLinePen, x, grdY, 745, 40);
            // tempX steps through 145, 200, 245, 312 and 612. The lines at 200 and 245 start at
            // grdY+20, so they divide only the lower header row under the merged comparison
            // heading.
            int tempX = x;
            tempX += 105;
            gra.DrawLine(grdLinePen, tempX, grdY, tempX, grdY + 45);
            tempX += 55;
            gra.DrawLine(grdLinePen, tempX, grdY + 20, tempX, grdY + 45);
            tempX += 45;
            gra.DrawLine(grdLinePen, tempX, grdY + 20, tempX, grdY + 45);
            tempX += 67;
            gra.DrawLine(grdLinePen, tempX, grdY, tempX, grdY + 45);
            tempX += 300;
            gra.DrawLine(grdLinePen, tempX, grdY, tempX, grdY + 45);
            grdY += 20;
            // The split runs from 145 to tempX - 300 = 312, exactly across the grouped columns.
            gra.DrawLine(grdLinePen, 145, grdY, tempX - 300, grdY);
            gra.DrawString("生活方式内容", fontTit, Brushes.Black, x + 10, grdY);
            // grdY already sits on the split, so labels in the upper row use negative offsets from
            // it.
            gra.DrawString("结果比较", fontTit, Brushes.Black, 185, grdY - 15);
            gra.DrawString("前一次", fontTit, Brushes.Black, 150, grdY + 1);
            gra.DrawString("这一次", fontTit, Brushes.Black, 200, grdY + 1);
            gra.DrawString("是否改善", fontTit, Brushes.Black, 250, grdY + 1);
            gra.DrawString("改善的意义", fontTit, Brushes.Black,425, grdY - 5);
            gra.DrawString("原则与目标", fontTit, Brushes.Black, 660, grdY - 5);
            return grdY;
        }

        /// <summary>
        /// 危险因素是否控制
        /// </summary>
        public int DrawSecondlyOther(int grdY)
        {
            // Same grid as DrawSecondlyBody, with a different title, and every offset taken from
            // the unchanged grdY. The box covers grdY+30 to grdY+70, 5 lower than the other
            // method's +25, and the split is at +50. The method returns grdY+40, which lies 10
            // above the split.
            sbTit = new SolidBrush(this.titBackColor);
            int x = 40;
            Font font = new Font("楷体", 10f, FontStyle.Bold);
            Font fontTit = new Font("楷体", 9f, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.SkyBlue);
            gra.DrawImage(tit1, 40, grdY, 35, 25);
            gra.DrawImage(tit3, 208, grdY, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, grdY, imgWidth, 25);
            gra.DrawString("危险因素是否控制", font, Brushes.Black, x + 30, grdY + 5);
            // The fill is drawn before the outline so the border stays visible.
            gra.FillRectangle(sbTit, x, grdY + 30, 745, 40);
            gra.DrawRectangle(grdLinePen, x, grdY + 30, 745, 40);
            int tempX = x;
            tempX += 105;
            // These lines stop at grdY+70, the box bottom, whereas DrawSecondlyBody's lines extend
            // 5 past its box.
            gra.DrawLine(grdLinePen, tempX, grdY + 30, tempX, grdY + 70);
            tempX += 55;
            gra.DrawLine(grdLinePen, tempX, grdY + 50, tempX, grdY + 70);
            tempX += 45;
            gra.DrawLine(grdLinePen, tempX, grdY + 50, tempX, grdY + 70);
            tempX += 67;
            gra.DrawLine(grdLinePen, tempX, grdY + 30, tempX, grdY + 70);
            tempX += 300;
            gra.DrawLine(grdLinePen, tempX, grdY + 30, tempX, grdY + 70);
            gra.DrawLine(grdLinePen, 145, grdY + 50, tempX - 300, grdY + 50);
            gra.DrawString("生活方式内容", fontTit, Brushes.Black, x + 10, grdY + 40);
            gra.DrawString("结果比较", fontTit, Brushes.Black, 185, grdY + 33);
            gra.DrawString("前一次", fontTit, Brushes.Black, 150, grdY + 54);
            gra.DrawString("这一次", fontTit, Brushes.Black, 200, grdY + 54);
            gra.DrawString("是否改善", fontTit, Brushes.Black, 250, grdY + 54);
            gra.DrawString("改善的意义", fontTit, Brushes.Black, 425, grdY + 40);
            gra.DrawString("原则与目标", fontTit, Brushes.Black, 660, grdY + 40);
            return grdY + 40;
        }
        /// <summary>
        /// 页脚
        /// </summary>
        public void DrawDTitleTenYear(System.Data.DataTable addressInfoTb, int index, int count,string sText)
        {
            // Footer drawn at absolute positions whatever the body height. It places the caller's
            // note text at y 1055 and a rule at 1070 from x 40 to 780. At 1075 it places the
            // centre name, the centered report title, the page text and today's date. At 1090 it
            // places the address, the centered hotline and a notice at the right.
            int x = 40;
            string center = "";
            string address = "";
            string tel = "";
            // With a null table, the labels are still drawn with empty values. Values are trimmed.
            // A table without rows throws at Rows[0].
            if (addressInfoTb != null)
            {
                 center = addressInfoTb.Rows[0]["ZXMC"].ToString().Trim();
                 address = addressInfoTb.Rows[0]["ADDR"].ToString().Trim();
                 tel = addressInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }
            Font ft = new Font("宋体", 10f);
            Font ftTop = new Font("斜体", 8, FontStyle.Italic);
            SolidBrush sbBlack = new SolidBrush(Color.Black);
            Pen blackpen = new Pen(Color.Black);
            gra.DrawString(sText, ftTop, sbBlack , 40, 1055);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            // The rectangle spans x 40 to 805, and the StringFormat centers the report title
            // across that width. The other items use fixed x positions.
            RectangleF rectf = new RectangleF(x, 1075, 765, 30);
            gra.DrawLine(blackpen, x, 1070, 780 , 1070);
            gra.DrawString(center, ft, sbBlack, x, 1075);
            gra.DrawString("个人评估防治报告", ft, sbBlack, rectf, sf);
            // The page text is built by concatenating index and count. No check ties index to
            // count.
            gra.DrawString("第" + index + "页 共" + count + "页", ft, sbBlack, 540, 1075);
            // The date is taken when drawing, in the current culture's long date format, so it
            // changes with the system culture.
            string myDate = DateTime.Now.ToLongDateString();
            gra.DrawString(myDate, ft, sbBlack, 690, 1075);

            int addressTop = 1090;
            RectangleF rectf2 = new RectangleF(x, addressTop, 765, 30);
            gra.DrawString("地址:  "+address, ft, sbBlack, x, addressTop);
            gra.DrawString("热线电话:" + tel, ft, sbBlack, rectf2, sf);
            gra.DrawString("版权所有违者必究", ft, sbBlack, 667, addressTop);
        }
         /// <summary>
        /// 页脚
        /// </summary>
        public void DrawDTitle(System.Data.DataTable addressInfoTb, int index, int count, string illName)
        {
            // Same footer as DrawDTitleTenYear, except the note line wraps illName in a fixed
            // sentence. This x is the field, so a call resets the shared x to 40.
            x = 40;
            string center = "";
            string address = "";
            string tel = "";
            if (addressInfoTb != null)
            {
                 center = addressInfoTb.Rows[0]["ZXMC"].ToString().Trim();
                 address = addressInfoTb.Rows[0]["ADDR"].ToString().Trim();
                 tel = addressInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }
            Font ft = new Font("宋体", 10f);
            Font ftTop = new Font("斜体", 8, FontStyle.Italic);
            SolidBrush sbBlack = new SolidBrush(Color.Black);
            Pen blackpen = new Pen(Color.Black);
            gra.DrawString("[本报告是对" + illName + "危险因素进行评价分析,不能作为临床诊断结果.]", ftTop, sbBlack, 40, 1055);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            RectangleF rectf = new RectangleF(x, 1075, 765, 30);
            gra.DrawLine(blackpen,x, 1070, 780 , 1070);
            gra.DrawString(center, ft, sbBlack, x, 1075);
            gra.DrawString("个人评估防治报告", ft, sbBlack, rectf, sf);
            gra.DrawString("第" + index + "页 共" + count + "页", ft, sbBlack, 540, 1075);
            string myDate = DateTime.Now.ToLongDateString();
            gra.DrawString(myDate, ft, sbBlack, 690, 1075);

            int addressTop = 1090;
            RectangleF rectf2 = new RectangleF(x, addressTop, 765, 30);
            gra.DrawString("地址:  "+address, ft, sbBlack, x, addressTop);
            gra.DrawString("热线电话:" + tel, ft, sbBlack, rectf2, sf);
            gra.DrawString("版权所有违者必究", ft, sbBlack, 667, addressTop);
        }

         /// <summary>
        /// 页脚
        /// </summary>
        public void DrawDTitleStyle2(System.Data.DataTable addressInfoTb, int index, int count,string illName)
        {
            // Same footer again, with a different fixed sentence around illName. This x is local,
            // so the shared field is untouched.
            int x = 40;
            string center = "";
            string address = "";
            string tel = "";
            if (addressInfoTb != null)
            {
                 center = addressInfoTb.Rows[0]["ZXMC"].ToString().Trim();
                 address = addressInfoTb.Rows[0]["ADDR"].ToString().Trim();
                 tel = addressInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }
            Font ft = new Font("宋体", 10f);
            Font ftTop = new Font("斜体", 8, FontStyle.Italic);
            SolidBrush sbBlack = new SolidBrush(Color.Black);
            Pen blackpen = new Pen(Color.Black);
            gra.DrawString("[本资料是对" + illName + "防治指导方案,具体治疗请到医院专科.]", ftTop, sbBlack, x, 1055);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            RectangleF rectf = new RectangleF(x, 1075, 765, 30);
            gra.DrawLine(blackpen, x, 1070, 780 , 1070);
            gra.DrawString(center, ft, sbBlack, x, 1075);
            gra.DrawString("个人评估防治报告", ft, sbBlack, rectf, sf);
            gra.DrawString("第" + index + "页 共" + count + "页", ft, sbBlack, 540, 1075);
            string myDate = DateTime.Now.ToLongDateString();
            gra.DrawString(myDate, ft, sbBlack, 690, 1075);

            int addressTop = 1090;
            RectangleF rectf2 = new RectangleF(x, addressTop, 765, 30);
            gra.DrawString("地址:  "+address, ft, sbBlack, x, addressTop);
            gra.DrawString("热线电话:" + tel, ft, sbBlack, rectf2, sf);
            gra.DrawString("版权所有违者必究", ft, sbBlack, 667, addressTop);
        }

        public void DrawDTitle3(System.Data.DataTable addressInfoTb, int index, int count)
        {
            // Footer without the note line at 1055. It sets the shared field x to 40, and its
            // notice sits at 665 instead of 667.
            x = 40;
            string center = "";
            string address = "";
            string tel = "";
            if (addressInfoTb != null)
            {
                 center = addressInfoTb.Rows[0]["ZXMC"].ToString().Trim();
                 address = addressInfoTb.Rows[0]["ADDR"].ToString().Trim();
                 tel = addressInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }
            Font ft = new Font("宋体", 10f);
            Font ftTop = new Font("斜体", 8, FontStyle.Italic);
            SolidBrush sbBlack = new SolidBrush(Color.Black);
            Pen blackpen = new Pen(Color.Black);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            RectangleF rectf = new RectangleF(x, 1075, 765, 30);
            gra.DrawLine(blackpen, x, 1070, 780 , 1070);
            gra.DrawString(center, ft, sbBlack, x, 1075);
            gra.DrawString("个人评估防治报告", ft, sbBlack, rectf, sf);
            gra.DrawString("第" + index + "页 共" + count + "页", ft, sbBlack, 540, 1075);
            string myDate = DateTime.Now.ToLongDateString();
            gra.DrawString(myDate, ft, sbBlack, 690, 1075);

            int addressTop = 1090;
            RectangleF rectf2 = new RectangleF(x, addressTop, 765, 30);
            gra.DrawString("地址:  "+address, ft, sbBlack, x, addressTop);
            gra.DrawString("热线电话:" + tel, ft, sbBlack, rectf2, sf);
            gra.DrawString("版权所有违者必究", ft, sbBlack, 665, addressTop);
        }

         public void DrawDTitle4(System.Data.DataTable addressInfoTb, int index, int count)
        {
            // Footer with a different centered title and no note line. The rule ends at 775, the
            // date is at 685 and the notice at 662. It also sets the shared x to 40.
            x = 40;
            string center = "";
            string address = "";
            string tel = "";
            if (addressInfoTb != null)
            {
                 center = addressInfoTb.Rows[0]["ZXMC"].ToString().Trim();
                 address = addressInfoTb.Rows[0]["ADDR"].ToString().Trim();
                 tel = addressInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }
            Font ft = new Font("宋体", 10f);
            Font ftTop = new Font("斜体", 8, FontStyle.Italic);
            SolidBrush sbBlack = new SolidBrush(Color.Black);
            Pen blackpen = new Pen(Color.Black);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            RectangleF rectf = new RectangleF(x, 1075, 765, 30);
            gra.DrawLine(blackpen, x, 1070, 775, 1070);
            gra.DrawString(center, ft, sbBlack, x, 1075);
            gra.DrawString("个人合理运动处方", ft, sbBlack, rectf, sf);
            gra.DrawString("第" + index + "页 共" + count + "页", ft, sbBlack, 540, 1075);
            string myDate = DateTime.Now.ToLongDateString();
            gra.DrawString(myDate, ft, sbBlack, 685, 1075);

            int addressTop = 1090;
            RectangleF rectf2 = new RectangleF(x, addressTop, 765, 30);
            gra.DrawString("地址:  "+address, ft, sbBlack, x, addressTop);
            gra.DrawString("热线电话:" + tel, ft, sbBlack, rectf2, sf);
            gra.DrawString("版权所有违者必究", ft, sbBlack, 662, addressTop);
        }
         /// <summary>
        ///  重画表头,饮食样式
        /// </summary>
        public int DrawHeadGrdStyle2(int height, System.Data.DataTable userInfoTb)
        {
            // Tinted variant of DrawHeadGrd: a green grid from x 40 to 780 at height, a light fill
            // behind each label cell, and values from the first row of userInfoTb. Like
            // DrawHeadGrd, it returns height + 25.
            Color c = Color.FromArgb(250, 248, 241);
            SolidBrush sb = new SolidBrush(c);
            string name = "";
            string sex = "";
            string age = "";
            string cid = "";
            string danWei = "";
            string phone = "";
            // Same null and empty-table behaviour as DrawHeadGrd: null gives labels only, and no
            // rows throws.
            if (userInfoTb != null)
            {
                 name = userInfoTb.Rows[0]["Name"].ToString();
                 sex = userInfoTb.Rows[0]["SEX"].ToString();
                 age = userInfoTb.Rows[0]["BARTHDAY"].ToString();
                 cid = userInfoTb.Rows[0]["CID"].ToString();
                 danWei = userInfoTb.Rows[0]["DANWEI"].ToString();
                 phone = userInfoTb.Rows[0]["PHONE"].ToString();
            }
            int rectTop = height;
            int x = 40;
            int rectWidth = 740;
            Font f = new Font("楷体", 9f, FontStyle.Bold);
            Font f1 = new Font("楷体", 8f);
            // Builds its own pen from grdLineColor, so this works after any constructor.
            Pen pen = new Pen(this.grdLineColor);
            gra.DrawRectangle(pen, x, rectTop, rectWidth, 42);
            // rectWidth + 40 = 780, the box's right edge, since the box starts at 40.
            gra.DrawLine(pen, x, rectTop + 21, rectWidth+40, rectTop + 21);
            rectTop += 5;
            // Label cells are filled behind the text at x 40 to 130, 222 to 312, 371 to 460 and
            // 541 to 640. Each label is followed by a line pair that bounds its value column.
            gra.FillRectangle(sb, new RectangleF(x, rectTop - 5, 90, 19));
            gra.DrawString("姓名：", f, Brushes.Black, 75, rectTop-3);
            gra.DrawLine(pen, 130, rectTop - 4, 130, rectTop + 15);
            gra.DrawLine(pen, 220, rectTop - 5, 220, rectTop + 15);
            gra.FillRectangle(sb, new RectangleF(222, rectTop - 5, 90, 20));
            gra.DrawString("性别：", f, Brushes.Black, 245, rectTop - 3);
            gra.DrawLine(pen, 310, rectTop - 4, 310, rectTop + 15);
            gra.DrawLine(pen, 370, rectTop - 5, 370, rectTop + 15);
            gra.FillRectangle(sb, new RectangleF(371, rectTop - 5, 89, 20));
            gra.DrawString("年龄：", f, Brushes.Black, 395, rectTop - 3);
            gra.DrawLine(pen, 460, rectTop - 4, 460, rectTop + 15);

            gra.DrawLine(pen, 540, rectTop - 5, 540, rectTop + 15);
           gra.FillRectangle(sb, new RectangleF(541, rectTop - 5, 99, 20));
            gra.DrawString("体检编号：", f, Brushes.Black, 555, rectTop - 3);
            gra.DrawLine(pen, 640, rectTop - 4, 640, rectTop + 15);
            
            gra.DrawString(name, f1, Brushes.Black, 150, rectTop);
            gra.DrawString(sex, f1, Brushes.Black, 330, rectTop);
            gra.DrawString(age + " 岁", f1, Brushes.Black, 480, rectTop);
            gra.DrawString(cid, f1, Brushes.Black, 660, rectTop);
            // The second row sits at top + 25. Its labels are drawn at rectTop itself, not at
            // rectTop-3 as in the first row.
            rectTop += 20;
            gra.FillRectangle(sb, new RectangleF(x, rectTop - 4, 90, 20));
            gra.DrawString("单位：", f, Brushes.Black, 75, rectTop);
            gra.DrawLine(pen, 130, rectTop - 4, 130, rectTop + 15);
            gra.DrawLine(pen, 540, rectTop - 4, 540, rectTop + 15);
            gra.FillRectangle(sb, new RectangleF(541, rectTop - 4, 99, 20));
            gra.DrawString("电        话：", f, Brushes.Black, 555, rectTop);
            gra.DrawLine(pen, 640, rectTop - 4, 640, rectTop + 15);
            gra.DrawString(danWei, f1, Brushes.Black, 150, rectTop);
            gra.DrawString(phone, f1, Brushes.Black, 660, rectTop);
            return rectTop;
        }
        #region  运动方式的


        /// <summary>
        /// Nested helper with its own surface, pen, brush and font, independent of the enclosing
        /// TableTitle instance. The parameterless constructor leaves all of these null.
        /// </summary>
        public class DrawDefend
        {
            private Graphics gra;
            private Pen pen;
            private Font font;
            private Brush brush;
            private int x = 0;
            private int y = 0;
            private int width = 0;
            private int height = 0;

            public DrawDefend()
            { 
            }
            public DrawDefend(Graphics gra, Pen pen, Brush brush, Font font, GridEnum ge)
            {
                this.gra = gra;
                this.pen = pen;
                this.font = font;
                this.brush = brush;


            }
            #region  身体

            /// <summary>
            /// 确定身体主要异常指标线性表格
            /// </summary>
            public void DrawBodyLeftGrd()
            {
                // Draws at fixed positions: a title at 12,95 and a box from x 10 to 430 and y 115
                // to 150. Its column lines run from 115 down to 180, beneath the box.
                Font f1 = new Font("仿宋体", 10f, FontStyle.Bold);
                gra.FillRectangle(brush, x, y, width, height);
                gra.DrawString("相关因素评价", f1, brush, 12, 95);
                gra.DrawRectangle(pen, 10, 115, 420, 35);
                gra.DrawLine(pen, 120, 115, 120, 180);
                gra.DrawLine(pen, 220, 115, 220, 180);
                gra.DrawLine(pen, 340, 115, 340, 180);
                gra.DrawLine(pen, 540, 115, 540, 180);
                gra.DrawLine(pen, 600, 115, 600, 180);
                gra.DrawString("相关因素", f1, brush, 23, 130);
                gra.DrawString("您现在的情况", f1, brush, 120, 130);
                gra.DrawString("正常参考值", f1, brush, 240, 130);
                gra.DrawString("因素评价", f1, brush, 350, 130);
            }
            #endregion
            #region "身体组成情况"

            /// <summary>
            /// 确定身体主要异常指标线性表格
            /// </summary>
            public void DrawBodyRightGrd()
            {
                // The title area from 440 to 570 at y 95 is filled first, and the title is then
                // drawn in black so it reads over the fill. The box spans x 440 to 725.
                Font f1 = new Font("仿宋体", 10f, FontStyle.Bold);
                gra.FillRectangle(brush, 440, 95, 130, 20);
                gra.DrawString("其它危险因素评价", f1, Brushes.Black, 438, 95);
                gra.DrawRectangle(pen, 440, 115, 285, 35);
                gra.DrawString("其它因素", f1, brush, 460, 130);
                gra.DrawString("结果", f1, brush, 560, 130);
                gra.DrawString("因素评价", f1, brush, 620, 130);
            }
            #endregion
        }



        #endregion
    }
}
