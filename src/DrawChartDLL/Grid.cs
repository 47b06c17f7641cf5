/*
 * Draws the tables of a health report onto a GDI+ Graphics at fixed pixel positions, filling each
 * cell from DataTable rows looked up by fixed column names. The four-argument constructor supplies
 * the canvas, pens, brushes and centring format, and loads the header images used in the title
 * strips. Most drawing methods take a starting y and return the y they reached, so the caller
 * stacks tables by passing one method's result into the next call. DrawIllCureGrd instead reads
 * its starting y from the height field set by setDrawGrdParameter and moves that field down as it
 * draws. DrawBodyLeftGrd and DrawBodyRightGrd replace the shared font and font2 fields, which
 * changes the fonts later calls on the same instance use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawChartDLL.PublicMethod;

namespace DrawChartDLL
{
    /// <summary>
    /// Holds the canvas, pens, brushes, fonts and images that every drawing method shares; all
    /// coordinates below are absolute pixels on that canvas, with tables spanning x 40 to 785.
    /// </summary>
    public class Grid
    {
        /// <summary>
        /// The header images are looked up in the application's startup directory, so each .gif
        /// must sit next to the executable.
        /// </summary>
        private string filePath = Application.StartupPath;
        private Graphics gra;  //画布
        private Pen pen;       //笔刷,边框线
        private Brush brush;    //笔刷,填充
        private int x = 0;      //绘图起始X坐标
        private int y = 0;      //绘图起始Y坐标
        private int width = 0;  //宽度
        /// <summary>
        /// Set by setDrawGrdParameter; of these four, only height is read here, by DrawIllCureGrd,
        /// which uses it as the first row's top and moves it down by each row it draws.
        /// </summary>
        private int height = 0; //高度
        /// <summary>
        /// Given centre alignment in the four-argument constructor, so every DrawString call that
        /// passes a RectangleF with sf centres the text horizontally in that cell.
        /// </summary>
        private StringFormat sf = new StringFormat();//文本格式化类
        private Color grdLineColor = Color.FromArgb(78, 188, 54);
        /// <summary>
        /// Created from grdLineColor in the four-argument constructor and used for all table
        /// borders and column lines except those in DrawIllCureGrd, which uses pen.
        /// </summary>
        private Pen grdLinePen;  //Grid表格线
        private Color yzJt = Color.FromArgb(250, 248, 241);
        /// <summary>
        /// Background band used on even-numbered rows of the two second-page tables; created only
        /// in the four-argument constructor.
        /// </summary>
        private SolidBrush sbJt;

        private Image tit1;
        private Image tit2;
        private Image tit3;
        private Image titSmall;
        /// <summary>
        /// Used with imgWidth in DrawIllCureStyle2: the tit3 strip is drawn 718 - 140 = 578 px wide
        /// starting at x 208.
        /// </summary>
        private int titPicLine = 718;
        /// <summary>
        /// Base width for the tit2 title image: 120 px (imgWidth - 20) in the left table, 150 px
        /// (imgWidth + 10) in the right one, 140 px in DrawIllCureStyle2.
        /// </summary>
        private int imgWidth = 140;
        /// <summary>
        /// Fill colour of the header boxes in DrawBodyLeftGrd, DrawBodyRightGrd and
        /// DrawIllCureStyle2.
        /// </summary>
        private Color color = Color.FromArgb(209, 226, 162);

        /// <summary>
        /// DrawBodyLeftGrd and DrawBodyRightGrd overwrite this with a new 10 pt bold font,
        /// replacing one passed to the constructor, so DrawTitleGrd called afterwards draws with
        /// that font.
        /// </summary>
        private Font font = new Font("宋体", 10F, FontStyle.Bold);//字体
        /// <summary>
        /// Overwritten with a non-bold 9 pt font by DrawBodyLeftGrd and DrawBodyRightGrd before
        /// they draw their rows.
        /// </summary>
        private Font font2 = new Font("宋体", 9F, FontStyle.Bold);
        
        /// <summary>
        /// Loads only the images; gra, pen, brush, grdLinePen and sbJt stay null and sf keeps
        /// default alignment, so drawing needs an instance built with the four-argument
        /// constructor.
        /// </summary>
        public Grid()
        {
            // Image.FromFile throws FileNotFoundException when a file is absent and keeps the file
            // open while the Image exists.
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
            titSmall = Image.FromFile(System.IO.Path.Combine(filePath, "titSmall.gif"));
        }
        /// <summary>
        /// Builds a ready-to-draw instance: stores the caller's canvas, border pen, text brush and
        /// font, then creates the grid-line pen, the shading brush and the centred format that the
        /// table methods depend on.
        /// </summary>
        public Grid(Graphics gra, Pen pen, Brush brush, Font font)
        {
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;

            sf.Alignment = StringAlignment.Center;
            grdLinePen = new Pen(grdLineColor);
            sbJt = new SolidBrush(yzJt);

            // Same four images as the parameterless constructor; tit1, tit2 and titSmall/tit3
            // compose the title strip above each table.
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
            titSmall = Image.FromFile(System.IO.Path.Combine(filePath, "titSmall.gif"));
        }

        /// <summary>
        /// Call before DrawIllCureGrd, because that method starts drawing at the height field
        /// stored here and has no y parameter of its own.
        /// </summary>
        public void setDrawGrdParameter(int x, int y, int width, int height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        //绘制标题里的表格
        public void DrawTitleGrd(DataTable userInfoTb)
        {
            // Empty strings are drawn when no table is passed, so the fixed positions stay blank
            // rather than failing.
            string name = "";     //姓名
            string sex = "";      //性别 
            string birth = "";    //出生日期
            string cid = "";      //身份证号
            string danwei = "";   //单位      
            string phone = "";    //电话

            // Only row 0 is read; a non-null table with no rows makes Rows[0] throw, and any extra
            // rows are ignored.
            if (userInfoTb != null)
            {
                name = userInfoTb.Rows[0]["Name"].ToString().Trim();
                sex = userInfoTb.Rows[0]["SEX"].ToString().Trim();
                birth = userInfoTb.Rows[0]["BARTHDAY"].ToString().Trim();
                cid = userInfoTb.Rows[0]["CID"].ToString().Trim();
                danwei = userInfoTb.Rows[0]["DANWEI"].ToString().Trim();
                phone = userInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }
            // Values are placed on two fixed lines, y 35 and y 55, at x offsets that fit the
            // printed title form.
            gra.DrawString(name, font, brush, 150, 35);
            gra.DrawString(sex, font, brush, 298, 35);
            gra.DrawString(birth, font, brush, 418, 35);
            gra.DrawString(cid, font, brush, 553, 35);

            gra.DrawString(danwei, font, brush, 147, 55);
            gra.DrawString(phone, font, brush, 605, 55);
        }

        //绘制身体机能状况检查结果评价——表体(第一行为表头即标题)
        public int DrawIllCureGrd(int row, int col, DataTable illInfoTb)
        {
            // Draws one row per table row from the height field down, then the column lines and
            // bottom border, and returns the new height, which is also left in the field. row and
            // col take no part in the layout.
            int lastHeight;

            int x = 40;   //逐行打印，每打印一格表格的左上角的位置

            // Fill for rows whose Color value is anything other than "1"; rows with "1" get only a
            // border.
            SolidBrush sbJtLine = new SolidBrush(Color.LightYellow);//浅绿

            // Remembered so the column lines drawn after the loop run from the first row's top to
            // the last row's bottom.
            int grdY = height;   //grd纵坐标
            int grdHegt = 0;     //grd纵向每格高度
            if (illInfoTb != null)
            {
                Font fReportContent = new Font("楷体", 9f);
                // Every row starts 20 px tall; a body-mass row whose target is split onto two
                // lines grows by 15 px below.
                grdHegt = 20;           //为每格数据预留出20的高度
                for (int i = 0; i < illInfoTb.Rows.Count; i++)
                {
                    if (illInfoTb.Rows[i]["Color"].ToString().Trim() == "1")
                    {
                        gra.DrawRectangle(pen, x, height, 745, grdHegt);
                    }
                    else
                    {
                        gra.DrawRectangle(pen, x, height, 745, grdHegt);
                        // Offsets of 1 and 2 px keep the fill inside the border so the rectangle
                        // edge stays visible.
                        gra.FillRectangle(sbJtLine, x + 1, height + 2, 743, grdHegt);
                    }
                    // From here on height is the row's bottom edge; text is placed at height - 17,
                    // i.e. 3 px below the row's top.
                    height += grdHegt;   //为每行数据预留出20的高度

                    int textX1 = 0;      //每个项目占父格高的距离
                    int textX2 = 0;
                    int textX3 = 0;
                    int textX4 = 0;
                    int textX5 = 0;
                    int textX6 = 0;
                    string titText = "";
                    string xzText = "";
                    string zccText = "";
                    string pjText = "";
                    string jhblText = "";
                    string gsPJText = "";
                    if (illInfoTb != null)
                    {
                        titText = illInfoTb.Rows[i]["YS"].ToString().Trim();         //体重指数
                        xzText = illInfoTb.Rows[i]["XZQK"].ToString().Trim();        //  6.36
                        zccText = illInfoTb.Rows[i]["ZCCKZ"].ToString().Trim();      //18.5-24
                        pjText = illInfoTb.Rows[i]["PJ"].ToString().Trim();          //轻度肥胖
                        jhblText = illInfoTb.Rows[i]["YJMB"].ToString().Trim();      //>25%(25Kg)
                        gsPJText = illInfoTb.Rows[i]["GSPJ"].ToString().Trim();

                        // Only textX5 and textX6 are used below, as the x positions of the target
                        // and after-improvement texts.
                        textX1 = PublicManager.Center(40, 170, titText);       //项目
                        textX2 = PublicManager.Center(170, 300, xzText);       //现在情况
                        textX3 = PublicManager.Center(320, 450, zccText);       //正常参考值
                        textX4 = PublicManager.Center(480, 590, pjText);       //因素评价
                        textX5 = PublicManager.Center(590, 710, jhblText);       //预计可改善目标
                        textX6 = PublicManager.Center(710, 785, gsPJText);    //改善后评价
                    }

                    int lineHeight = 17;
                    
                    // The first four columns are drawn in fixed-width rectangles with sf, so
                    // centring comes from the format rather than from the textX values.
                    gra.DrawString(titText, fReportContent, brush, new RectangleF(x, height - lineHeight, 130, 20), sf);                   //项目

                    gra.DrawString(xzText, fReportContent, brush, new RectangleF(170, height - lineHeight, 130, 20), sf);                  //您现在的情况
                    gra.DrawString(zccText, fReportContent, brush, new RectangleF(320, height - lineHeight, 130, 20), sf);                   //参考正常值
                    gra.DrawString(pjText, fReportContent, brush, new RectangleF(480, height - lineHeight, 110, 20), sf);                     //因素评价
                    int jhblCount = 7;
                    // Only the body-mass row ("体重指数") with a target of 7 or more characters is
                    // split across lines; every other row draws target and after-improvement text
                    // on one line.
                    if (jhblText.Length >= jhblCount && titText == "体重指数")
                    {
                        string[] tempJhbl;
                        // Targets over 10 characters are split at '(' and the bracket is put back
                        // on the second piece; e.g. "18.5-24(55Kg)" becomes "18.5-24" and
                        // "(55Kg)". Shorter ones are cut by PublicManager.GetArrayByString with 7
                        // as both arguments.
                        if (jhblText.Length > 10)
                        {
                            tempJhbl = jhblText.Split('(');
                            if (tempJhbl.Length > 1)
                                tempJhbl[1] = "(" + tempJhbl[1].ToString();
                        }
                        else
                        {
                            tempJhbl = PublicManager.GetArrayByString(jhblText, jhblCount, jhblCount);      //解决预计改善里的字体变小
                        }
                        // Empty or null pieces are skipped, so a split that leaves an empty second
                        // piece draws only the first line.
                        for (int t = 0; t <= tempJhbl.Length - 1; t++)
                        {
                            if (tempJhbl[t] != null && tempJhbl[t] != "")
                            {
                                if (t == 0)
                                {
                                    // The after-improvement text is drawn only with the first
                                    // piece, so it stays on the row's first line.
                                    gra.DrawString(gsPJText, fReportContent, brush, textX6, height - lineHeight);   //改善后
                                    gra.DrawString(tempJhbl[t], fReportContent, brush, textX5, height - lineHeight);   //计划
                                    if (tempJhbl.Length > 1)
                                    {
                                        if (tempJhbl[1] != null && tempJhbl[1] != "")
                                        {
                                            // Grows the row by 15 px before the second piece is
                                            // drawn, so the second line lands at the old bottom -
                                            // 2 instead of over the first line.
                                            height += 15;
                                        }
                                    }
                                    // Redraws the outer left and right edges over the last 20 px,
                                    // since the row rectangle drawn above was only 20 px tall.
                                    gra.DrawLine(pen, x, height - grdHegt, x, height);//绘制竖行
                                    gra.DrawLine(pen, 785, height - grdHegt, 785, height);
                                }
                                else
                                {
                                    if (illInfoTb.Rows[i]["Color"].ToString().Trim() == "1")
                                    {

                                    }
                                    else
                                    {
                                        // Extends the fill into the 15 px added below the row so
                                        // the second line shares the row's background.
                                        gra.FillRectangle(sbJtLine, x + 1, height - 15, 743, grdHegt - 2);
                                    }
                                    // The centring x is recomputed for each piece, because it
                                    // depends on that piece's own text.
                                    textX5 = PublicManager.Center(590, 710, tempJhbl[t]);            //计划改善量
                                    gra.DrawString(tempJhbl[t], fReportContent,
                                                    brush, textX5, height - lineHeight);   //预计改善量
                                    gra.DrawLine(pen, x, height - grdHegt, x, height);//绘制竖行
                                    gra.DrawLine(pen, 785, height - grdHegt, 785, height);

                                }
                            }
                        }
                    }
                    else
                    {
                        // textX5 and textX6 are the x positions PublicManager.Center returned for
                        // the two last columns; these texts are drawn at a point, not in a
                        // rectangle.
                        gra.DrawString(jhblText, fReportContent, brush, textX5, height - lineHeight);   //预计改善量
                        gra.DrawString(gsPJText, fReportContent, brush, textX6, height - lineHeight);   //改善后
                    }
                }
            }

            // Column lines go at x 170, 290, 470, 590 and 700 (40 plus 130, 120, 180, 120, 110),
            // spanning all rows; with a null table grdY equals height and the lines have no
            // length.
            x += 130;
            gra.DrawLine(pen, x, grdY, x, height);   //绘制竖行
            x += 120;
            gra.DrawLine(pen, x, grdY, x, height);   //绘制竖行
            x += 180;
            gra.DrawLine(pen, x, grdY, x, height);   //绘制竖行
            x += 120;
            gra.DrawLine(pen, x, grdY, x, height);   //绘制竖行
            x += 110;
            gra.DrawLine(pen, x, grdY, x, height);   //绘制竖行
            gra.DrawLine(pen, 40, height, 785, height);   //绘制底行横线
            // Also left in the height field, so a later call continues from this bottom edge.
            lastHeight = height;
            return lastHeight;
        }

        //绘制身体机能状况检查其它评价表格
        public int DrawIllCureOther(DataTable illInfoTb, DataTable OtherInfoTb, int h)
        {
            // The left and right tables share the top h; only the left table's bottom is returned.
            // The right table pads itself with empty rows up to the left table's row count, so
            // both end at the same y unless OtherInfoTb has more rows.
            int heigt = DrawBodyLeftGrd(illInfoTb, h);
            DrawBodyRightGrd(illInfoTb, OtherInfoTb, h);
            return heigt;
        }

        //身体机能状况检查结果评价表格左侧表格
        public int DrawBodyLeftGrd(DataTable illInfoTb, int h)
        {
            // illInfoTb is read without a null check, so it must be non-null. Layout from top h:
            // 25 px title strip, 35 px header box, rows of 20 px starting at h + 60.
            int lastHeight;
            int grdY = h;
            //标题部分
            h += 25;
            int x = 40;
            SolidBrush sbJtLine = new SolidBrush(Color.SkyBlue);//天蓝色
            font2 = new Font("宋体", 9F);//可变字体
            // Draw order matters: tit2 is drawn after titSmall so it sits on top, then the title
            // text on top of both.
            gra.DrawImage(tit1, 40, grdY, 35, 25);
            gra.DrawImage(titSmall, 190, grdY, 300, 25);
            gra.DrawImage(tit2, x + 30, grdY, imgWidth - 20, 25);
            Font titleFont = new Font("宋体", 11F, FontStyle.Bold);//可变字体
            gra.DrawString("相关因素评价", titleFont, Brushes.Black, x + 40, grdY + 5);
            grdY += 25;
            gra.DrawRectangle(grdLinePen, x, grdY, 420, 35);
            // The fill is inset 1 px so the border drawn just before stays visible.
            gra.FillRectangle(new SolidBrush(color), new RectangleF(x + 1, grdY + 1, 419, 34));
            // Column lines at x 160, 260 and 380; these first ones reach 30 px into the body and
            // are redrawn longer after each row.
            gra.DrawLine(grdLinePen, 160, h, 160, grdY + 65);   //绘制表格竖线
            gra.DrawLine(grdLinePen, 260, h, 260, grdY + 65);
            gra.DrawLine(grdLinePen, 380, h, 380, grdY + 65);
            int textX1 = 0;
            int textX2 = 0;
            int textX3 = 0;
            int textX4 = 0;
            //绘制评价表格表头
            grdY += 15;
            font = new Font("宋体", 10F, FontStyle.Bold);//可变字体
            // The x += inside each call moves the header text to 63, 160, 280 and 390 in turn.
            gra.DrawString("相关因素", font, Brushes.Black, x += 23, grdY);          //因素
            gra.DrawString("您现在的情况", font, Brushes.Black, x += 97, grdY);          //您现在的情况
            gra.DrawString("正常参考值", font, Brushes.Black, x += 120, grdY);           //参考正常值
            gra.DrawString("因素评价", font, Brushes.Black, x += 110, grdY);  //因素评价
            //绘制表体
            Color color1 = Color.FromArgb(222, 145, 141);
            SolidBrush sbLine = new SolidBrush(color1);
            // grdY is now h + 60 (original h): the top of the first body row.
            grdY += 20;
            for (int i = 0; i < illInfoTb.Rows.Count; i++)
            {
                // Rows whose Color is "1" are left unfilled; all others get the red band.
                if (illInfoTb.Rows[i]["Color"].ToString().Trim() == "1")
                {
                    gra.DrawRectangle(grdLinePen, 40, grdY, 420, 20);
                }
                else
                {
                    gra.DrawRectangle(grdLinePen, 40, grdY, 420, 20);
                    gra.FillRectangle(sbLine, 41, grdY + 2, 418, 18);
                }
                // After this step grdY is the row's bottom; cell text is drawn in a 20 px
                // rectangle starting at grdY - 15, 5 px below the row's top.
                grdY += 20;
                // Each row extends the three column lines from the header top down to the new
                // bottom.
                gra.DrawLine(grdLinePen, 160, h, 160, grdY);   //绘制表格竖线
                gra.DrawLine(grdLinePen, 260, h, 260, grdY);
                gra.DrawLine(grdLinePen, 380, h, 380, grdY);

                string YSText = "";
                string XZQKText = "";
                string ZCCKZText = "";
                string PJText = "";

                YSText = illInfoTb.Rows[i]["YS"].ToString().Trim();         //因素
                textX1 = PublicManager.Center(40, 160, YSText);            //因素
                gra.DrawString(YSText, font2, Brushes.Black,
                                   new RectangleF(40, grdY - 15, 120, 20), sf);    //因素

                XZQKText = illInfoTb.Rows[i]["XZQK"].ToString().Trim();        //现状
                textX2 = PublicManager.Center(160, 260, XZQKText);            //现状
                gra.DrawString(XZQKText, font2, Brushes.Black,
                                   new RectangleF(160, grdY - 15, 100, 20), sf);   //现状

                ZCCKZText = illInfoTb.Rows[i]["ZCCKZ"].ToString().Trim();      //参考正常值
                textX3 = PublicManager.Center(260, 380, ZCCKZText);              //参考正常值
                gra.DrawString(ZCCKZText, font2, Brushes.Black,
                                   new RectangleF(260, grdY - 15, 120, 20), sf);   //参考

                PJText = illInfoTb.Rows[i]["PJ"].ToString().Trim();            //因素评价
                textX4 = PublicManager.Center(380, 460, PJText);               //因素评价
                gra.DrawString(PJText, font2, Brushes.Black,     //因素评价
                                  new RectangleF(380, grdY - 15, 80, 20), sf);
            }
            // Example: h = 300 and three rows give rows at 360, 380, 400, so this line and the
            // return value are at 420.
            gra.DrawLine(grdLinePen, 40, grdY, 460, grdY);   //绘制底行表格横线
            lastHeight = grdY;
            return grdY;
        }

        //身体机能状况检查其它评价表格右侧表格
        public void DrawBodyRightGrd(DataTable illInfoTb, DataTable OtherInfoTb, int h)
        {
            // Mirrors DrawBodyLeftGrd in the x range 470 to 785 with three columns; both tables
            // must be non-null, and illInfoTb is read only for its row count.
            int grdY = h;
            //标题部分
            h += 25;
            font2 = new Font("宋体", 9F);//可变字体
            SolidBrush sbJtLine = new SolidBrush(Color.SkyBlue);//天蓝色
            // tit2 is drawn last so it covers titSmall and tit1 where they overlap.
            gra.DrawImage(tit1, 470, grdY, 35, 25);
            gra.DrawImage(titSmall, 650, grdY, 130, 25);
            gra.DrawImage(tit2, 500, grdY, imgWidth + 10, 25);
            font = new Font("宋体", 10F, FontStyle.Bold);//可变字体
            Font titleFont = new Font("宋体", 11F, FontStyle.Bold);//可变字体
            gra.DrawString("其它危险因素评价", titleFont, Brushes.Black, 500, grdY + 5);
            grdY += 25;
            gra.DrawRectangle(grdLinePen, 470, grdY, 315, 35);
            gra.FillRectangle(new SolidBrush(color), new RectangleF(470 + 1, grdY + 1, 314, 34));
            grdY += 15;
            int textX1 = 0;
            int textX2 = 0;
            int textX3 = 0;
            StringFormat sfLineFmt = new StringFormat();
            sfLineFmt.Alignment = StringAlignment.Center;
            gra.DrawString("其它因素", font, Brushes.Black, 500, grdY);                //因素
            gra.DrawString("结果", font, Brushes.Black, 625, grdY);                //结果
            gra.DrawString("因素评价", font, Brushes.Black, 690, grdY);        //因素评价

            Color color1 = Color.FromArgb(222, 145, 141);
            SolidBrush sbLine = new SolidBrush(color1);
            // Rows start at h + 60 (original h), the same y as the left table's first row, so the
            // two tables line up row for row.
            int tempY = grdY = grdY + 20;
            for (int i = 0; i < OtherInfoTb.Rows.Count; i++)
            {
                if (OtherInfoTb.Rows[i]["COLOR"].ToString().Trim() == "1")
                {
                    gra.DrawRectangle(grdLinePen, 470, tempY, 315, 20);
                }
                else
                {
                    gra.DrawRectangle(grdLinePen, 470, tempY, 315, 20);
                    gra.FillRectangle(sbLine, 471, tempY + 2, 313, 18);
                }

                // Column lines at 600 and 680 are extended to each new row bottom.
                tempY += 20; gra.DrawLine(grdLinePen, 600, h, 600, tempY);   //绘制表格竖线
                gra.DrawLine(grdLinePen, 680, h, 680, tempY);

                string YSText = "";
                string jieguoText = "";
                string PJText = "";
                YSText = OtherInfoTb.Rows[i]["QTYS"].ToString().Trim();         //因素
                jieguoText = OtherInfoTb.Rows[i]["JieGuo"].ToString().Trim();        //结果
                PJText = OtherInfoTb.Rows[i]["PJ"].ToString().Trim();       //因素评价
                // Only textX3 is used: the evaluation column is drawn left-aligned at this x
                // rather than centred in a rectangle.
                textX1 = PublicManager.Center(470, 630, YSText);      //因素
                textX2 = PublicManager.Center(600, 680, jieguoText);        //结果
                textX3 = PublicManager.Center(680, 785, PJText);       //因素评价

                gra.DrawString(YSText, font2, Brushes.Black,
                              new RectangleF(470, tempY - 15, 140, 20), sf);     //因素

                gra.DrawString(jieguoText, font2, Brushes.Black,
                              new RectangleF(600, tempY - 15, 80, 20), sf);     //结果

                // The evaluation text is drawn at a point starting at textX3, the x
                // PublicManager.Center returned for the 680 to 785 span.
                gra.DrawString(PJText, font2, Brushes.Black, textX3, tempY - 15);      //因素评价
            }
            // Pads with bordered, unfilled rows so the right table is as long as the left; e.g. 5
            // left rows and 3 here adds 2 empty rows and both end at h + 160.
            if (OtherInfoTb.Rows.Count < illInfoTb.Rows.Count)
            {
                int subRow = 0;
                subRow = illInfoTb.Rows.Count - OtherInfoTb.Rows.Count;
                for (int i = 0; i < subRow; i++)
                {
                    gra.DrawRectangle(grdLinePen, 470, tempY, 315, 20);
                    tempY += 20;
                    gra.DrawLine(grdLinePen, 600, h, 600, tempY);   //绘制表格竖线
                    gra.DrawLine(grdLinePen, 680, h, 680, tempY);
                }
            }
            gra.DrawLine(grdLinePen, 470, tempY, 785, tempY);//绘制表格底行横线
        }

        /// <summary>
        /// 绘制第二页生活方式表格
        /// </summary>
        /// <param name="heig">前表格绘制到高度</param>
        public int DrawSecondlyGrd(int heig, DataTable liveInfoTb)
        {
            // Column edges follow from 40: x = 145, x1 = 200, x2 = 245, x3 = 312, x4 = 612, right
            // edge 785.
            int grdX = 40;
            // The first row starts 18 px below the y passed in; rows then grow to fit their
            // longest wrapped column.
            int grdY = heig + 18;

            int grdHegt = 0;     //grd纵向每格高度
            int x = grdX;     //横坐标
            x += 105;
            int x1 = x;
            x1 += 55;
            int x2 = x1;
            x2 += 45;
            int x3 = x2;
            x3 += 67;
            int x4 = x3;
            x4 += 300;

            if (liveInfoTb != null)
            {
                Font fReportContent;
                // Both branches choose the same 8 pt font and 20 px row height, so the row count
                // does not change the layout.
                if (liveInfoTb.Rows.Count < 15)
                {
                    fReportContent = new Font("楷体", 8f); //可变字体
                    grdHegt = 20;
                }
                else
                {
                    fReportContent = new Font("楷体", 8f); //可变字体
                    grdHegt = 20;
                }

                // Every row's text is drawn 2 px below its top so it does not sit on the row's top
                // border line.
                int tempHeigt = 2;     //最小值避免覆盖gridview表格线
                for (int i = 0; i < liveInfoTb.Rows.Count; i++)
                {
                    string Title = "";

                    string UnReasonableName = "";
                    string Act = "";
                    string advice = "";
                    string jihuaPJ = "";
                    string yzbz = "";
                    int textX1 = 0;
                    int textX2 = 0;
                    int textX3 = 0;
                    Title = liveInfoTb.Rows[i]["TITLE"].ToString().Trim();
                    UnReasonableName = liveInfoTb.Rows[i]["SECOND"].ToString().Trim();
                    Act = liveInfoTb.Rows[i]["FIRST"].ToString().Trim();
                    advice = liveInfoTb.Rows[i]["RESULE"].ToString().Trim();
                    jihuaPJ = liveInfoTb.Rows[i]["ADVICE"].ToString().Trim();
                    // Unlike the other columns, YZBZ is not trimmed, so a value made only of
                    // spaces still counts as non-empty below.
                    yzbz = liveInfoTb.Rows[i]["YZBZ"].ToString();
                    textX1 = PublicManager.Center(145, 195, UnReasonableName);       //不合理生活方式
                    textX2 = PublicManager.Center(195, 265, Act);       //不健康生活方式
                    textX3 = PublicManager.Center(x2, x3, advice);    //因素评价
                    //绘制表体
                    int counts = 745;
                    int lineHeight = 21;
                    int temp1 = 0;
                    int temp2 = 0;
                    bool insert = false;
                    if (jihuaPJ.Length < lineHeight)
                    {
                        lineHeight = jihuaPJ.Length;
                    }
                    // temp1 counts the non-null pieces StringCut.StringCutSize yields for ADVICE
                    // with piece length 21 (or the text's length if shorter); temp2 below does the
                    // same for YZBZ with 11. The counts only decide whether the shading needs a
                    // second band.
                    IEnumerator myEnumerator = StringCut.StringCutSize(21, lineHeight, jihuaPJ);
                    while (myEnumerator.MoveNext())
                    {
                        if (myEnumerator.Current != null)
                        {
                            temp1 = temp1 + 1;
                        }
                    }
                    int lineHeightValue = 11;
                    if (yzbz.Length < lineHeightValue)
                    {
                        lineHeightValue = yzbz.Length;
                    }
                    IEnumerator myEnumerator1 = StringCut.StringCutSize(lineHeightValue, lineHeightValue, yzbz);
                    while (myEnumerator1.MoveNext())
                    {
                        if (myEnumerator1.Current != null)
                        {
                            temp2 = temp2 + 1;
                        }
                    }
                    // Even rows get the pale sbJt band, odd rows white; a row that wraps (second
                    // column of 5 or more characters, or two or more pieces) gets a second band
                    // from 18 px down so the shading covers its extra line.
                    if (i % 2 == 0)
                    {
                        gra.FillRectangle(sbJt, grdX, grdY + 1, counts - 1, grdHegt);
                        if ((UnReasonableName.Length >= 5 || temp1 >= 2) || (temp2 >= 2))
                        {
                            int temp = grdY + 18;
                            gra.FillRectangle(sbJt, grdX, temp, counts - 1, grdHegt);
                        }
                    }
                    else
                    {
                        gra.FillRectangle(new SolidBrush(Color.White), grdX, grdY + 1, counts - 1, grdHegt);
                    }

                    gra.DrawString(Title, fReportContent, Brushes.Black,
                                     new RectangleF(grdX, grdY + tempHeigt, 145 - grdX, 20), sf);
                    int temp16 = 16;
                    if (UnReasonableName == "<16支/天")
                    {
                        int temm = grdY;
                        gra.DrawString("<16支", fReportContent, Brushes.Black,
                                   new RectangleF(x, temm + tempHeigt, x1 - x, 20), sf);
                        temm += temp16;
                        gra.DrawString("/天", fReportContent, Brushes.Black,
                                   new RectangleF(x, temm + tempHeigt, x1 - x, 20), sf);
                    }
                    else if (UnReasonableName == "16-20支/天")
                    {
                        int temm = grdY;
                        gra.DrawString("16-20", fReportContent, Brushes.Black,
                                   new RectangleF(x, temm + tempHeigt, x1 - x, 20), sf);
                        temm += temp16;
                        gra.DrawString("支/天", fReportContent, Brushes.Black,
                                   new RectangleF(x, temm + tempHeigt, x1 - x, 20), sf);
                    }
                    else if (UnReasonableName == "≥20支/天")
                    {
                        int temm = grdY;
                        gra.DrawString("≥20支", fReportContent, Brushes.Black,
                                   new RectangleF(x, temm + tempHeigt, x1 - x, 20), sf);
                        temm += temp16;
                        gra.DrawString("/天", fReportContent, Brushes.Black,
                                   new RectangleF(x, temm + tempHeigt, x1 - x, 20), sf);
                    }
                    else
                    {
                        gra.DrawString(UnReasonableName, fReportContent, Brushes.Black,
                                       new RectangleF(x, grdY + tempHeigt, x1 - x, 20), sf);
                    }

                    // Same two-line split for the 45 px third column.
                    if (Act == "<16支/天")
                    {
                        int temm = grdY;
                        gra.DrawString("<16支", fReportContent, Brushes.Black,
                                   new RectangleF(x1, temm + tempHeigt, x2 - x1, 20), sf);
                        temm += temp16;
                        gra.DrawString("/天", fReportContent, Brushes.Black,
                                   new RectangleF(x1, temm + tempHeigt, x2 - x1, 20), sf);
                    }
                    else if (Act == "16-20支/天")
                    {
                        int temm = grdY;
                        gra.DrawString("16-20", fReportContent, Brushes.Black,
                                   new RectangleF(x1, temm + tempHeigt, x2 - x1, 20), sf);
                        temm += temp16;
                        gra.DrawString("支/天", fReportContent, Brushes.Black,
                                   new RectangleF(x1, temm + tempHeigt, x2 - x1, 20), sf);
                    }
                    else if (Act == "≥20支/天")
                    {
                        int temm = grdY;
                        gra.DrawString("≥20支", fReportContent, Brushes.Black,
                                   new RectangleF(x1, temm + tempHeigt, x2 - x1, 20), sf);
                        temm += temp16;
                        gra.DrawString("/天", fReportContent, Brushes.Black,
                                   new RectangleF(x1, temm + tempHeigt, x2 - x1, 20), sf);
                    }
                    else
                    {
                        gra.DrawString(Act, fReportContent, Brushes.Black,
                                      new RectangleF(x1, grdY + tempHeigt, x2 - x1, 20), sf);
                    }

                    gra.DrawString(advice, fReportContent, Brushes.Black,
                                  new RectangleF(x2, grdY + tempHeigt, x3 - x2, 20), sf);
                    int tempLength = 0;           //记录最长一行总长度
                    tempLength = jihuaPJ.Length;     //记录可变字体
                    // ADVICE pieces are drawn at x 320, each 17 px below the previous; grdYs ends
                    // at the bottom of the last one, or 10 px down if ADVICE is empty.
                    int grdYs = grdY;               //记录预计可改善所绘制的产行起始坐标
                    int tempJi = 21;
                    if (tempLength > 0)
                    {
                        if (jihuaPJ.Length < tempJi)
                        {
                            tempJi = jihuaPJ.Length;
                        }
                        IEnumerator myEnum = StringCut.StringCutSize(21, tempJi, jihuaPJ);
                        while (myEnum.MoveNext())
                        {
                            if (myEnum.Current != null)
                            {
                                gra.DrawString(myEnum.Current.ToString(), fReportContent, Brushes.Black, 320, grdYs + tempHeigt);
                                grdYs += 17;
                            }
                        }
                    }
                    else
                        grdYs += 10;
                    int tempLengthJH = 0;           //记录剪去改后最长一行总长度
                    // YZBZ pieces go at x 620 in 17 px steps; when empty, an empty string is drawn
                    // at 565 and grdyT still moves 17 px, so each row is at least 19 px tall.
                    int grdyT = grdY;               //记录改后所绘制产行的起始坐标
                    tempLengthJH = yzbz.Length;
                    int tempJi1 = 11;
                    if (tempLengthJH > 0)
                    {
                        if (yzbz.Length < tempJi1)
                        {
                            tempJi1 = yzbz.Length;
                        }
                        IEnumerator myEnum = StringCut.StringCutSize(tempJi1, tempJi1, yzbz);
                        while (myEnum.MoveNext())
                        {
                            if (myEnum.Current != null)
                            {
                                gra.DrawString(myEnum.Current.ToString(), fReportContent, Brushes.Black, 620, grdyT + tempHeigt);
                                grdyT += 17;
                            }
                        }
                    }
                    else
                    {
                        gra.DrawString(yzbz, fReportContent, Brushes.Black, 565, grdyT);
                        grdyT += 17;
                    }
                    // The row ends 2 px below whichever text column went lower; e.g. two ADVICE
                    // pieces (grdY + 34) and an empty YZBZ (grdY + 17) put the next row at grdY +
                    // 36.
                    int tempSC = Math.Max(grdYs, grdyT);
                    grdY = tempSC + 2;
                    gra.DrawLine(grdLinePen, grdX + 2, grdY, 785, grdY);   //绘制表格底行横线
                }
            }
            // The column lines start at the fixed y 170 whatever heig is; lines at x1 and x2 start
            // 20 px lower, so the header cells above them span those two columns.
            int grdY2 = 170;       //放到这里解决开始时的错位

            gra.DrawLine(grdLinePen, grdX, grdY2, grdX, grdY);        //绘制表格一竖线
            gra.DrawLine(grdLinePen, x, grdY2, x, grdY);  //绘制表格二竖线
            gra.DrawLine(grdLinePen, x1, grdY2 + 20, x1, grdY); //绘制表格三竖线
            gra.DrawLine(grdLinePen, x2, grdY2 + 20, x2, grdY); //绘制表格四竖线
            gra.DrawLine(grdLinePen, x3, grdY2, x3, grdY);  //绘制表格五竖线
            gra.DrawLine(grdLinePen, x4, grdY2, x4, grdY); //绘制表格六竖线
            gra.DrawLine(grdLinePen, 785, grdY2, 785, grdY);   //绘制表格七竖线
            // With a null table no rows are drawn and the result is heig + 18.
            return grdY;
        }

        /// <summary>
        /// 第二页危险的合理生活方式
        /// </summary>
        /// <param name="grdY">被绘制grd表高度</param>
        /// <param name="otherInfoTb">从数据库获取数据</param>
        /// <returns>绘制最后一笔的高度</returns>
        public int DrawSecondlyOtherGrd(int grdY, DataTable otherInfoTb)
        {
            // Same columns as DrawSecondlyGrd; rows start 65 px below grdY, and nothing is drawn
            // when otherInfoTb is null, in which case grdY + 65 is returned.
            int grdX = 40;       //横坐标
            int counts = 745;
            int grdY2 = grdY + 65;  //行纵坐标
            int tempHeigt = 2;
            if (otherInfoTb != null)
            {
                int x = grdX;
                x += 105;
                int x1 = x;
                x1 += 55;
                int x2 = x1;
                x2 += 45;
                int x3 = x2;
                x3 += 67;
                int x4 = x3;
                x4 += 300;
                Font fReportContent;
                // Both branches pick the same 8 pt font, so the row count has no effect here.
                if (otherInfoTb.Rows.Count < 15)
                {
                    fReportContent = new Font("楷体", 8f); //可变字体
                }
                else
                {
                    fReportContent = new Font("楷体", 8f); //可变字体
                }
                for (int i = 0; i < otherInfoTb.Rows.Count; i++)
                {
                    string Title = "";        //标题
                    string unReasonable = ""; //不合理
                    string act = "";
                    string advice = "";
                    string juTiJH = "";
                    string juTiYZBZ = "";
                    int textX1 = 0;
                    int textX2 = 0;
                    int textX3 = 0;
                    int textX4 = 0;
                    if (otherInfoTb != null)
                    {
                        Title = otherInfoTb.Rows[i]["TITLE"].ToString().Trim();
                        act = otherInfoTb.Rows[i]["FIRST"].ToString().Trim();
                        unReasonable = otherInfoTb.Rows[i]["SECOND"].ToString().Trim();
                        advice = otherInfoTb.Rows[i]["RESULE"].ToString().Trim();
                        juTiJH = otherInfoTb.Rows[i]["ADVICE"].ToString().Trim();
                        juTiYZBZ = otherInfoTb.Rows[i]["YZBZ"].ToString();
                        textX1 = PublicManager.Center(40, x, Title);        //不合理生活方式
                        textX2 = PublicManager.Center(145, 195, unReasonable);       //不健康生活方式
                        textX3 = PublicManager.Center(195, 265, act);       //不健康生活方式
                        textX4 = PublicManager.Center(x2, x3, advice);    //因素评价
                    }
                    int lineHeight = 21;
                    int temp1 = 0;
                    int temp2 = 0;
                    bool insert = false;
                    if (juTiJH.Length < lineHeight)
                    {
                        lineHeight = juTiJH.Length;
                    }

                    // As in DrawSecondlyGrd, these counts only decide whether an even row's
                    // shading gets a second 16 px band.
                    IEnumerator myEnumerator = StringCut.StringCutSize(21, lineHeight, juTiJH);
                    while (myEnumerator.MoveNext())
                    {
                        if (myEnumerator.Current != null)
                        {
                            temp1 = temp1 + 1;
                        }
                    }
                    int lineHeightValue = 11;
                    if (juTiYZBZ.Length < lineHeightValue)
                    {
                        lineHeightValue = juTiYZBZ.Length;
                    }
                    IEnumerator myEnumerator1 = StringCut.StringCutSize(lineHeightValue, lineHeightValue, juTiYZBZ);
                    while (myEnumerator1.MoveNext())
                    {
                        if (myEnumerator1.Current != null)
                        {
                            temp2 = temp2 + 1;
                        }
                    }
                    //绘制表体
                    if (i % 2 == 0)
                    {
                        gra.FillRectangle(sbJt, grdX, grdY2 + 1, counts - 1, 16);

                        if ((unReasonable.Length >= 5 || temp1 >= 2) || (temp2 >= 2))
                        {
                            int temp = grdY2 + 17;
                            gra.FillRectangle(sbJt, grdX, temp, counts - 1, 16);
                        }
                    }
                    //绘制字体
                    gra.DrawString(Title, fReportContent, Brushes.Black,
                              new RectangleF(grdX, grdY2 + tempHeigt, x - grdX, 20), sf);     //第一列
                    gra.DrawString(unReasonable, fReportContent, Brushes.Black,
                              new RectangleF(x, grdY2 + tempHeigt, x1 - x, 20), sf);     //第二列
                    gra.DrawString(act, fReportContent, Brushes.Black,
                              new RectangleF(x1, grdY2 + tempHeigt, x2 - x1, 20), sf);     //第三列
                    gra.DrawString(advice, fReportContent, Brushes.Black,
                              new RectangleF(x2, grdY2 + tempHeigt, x3 - x2, 20), sf);     //第四列
                    int tempLength = 0;           //记录最长一行总长度
                    tempLength = juTiJH.Length;     //记录可变字体
                    int grdYs = grdY2;               //记录预计可改善所绘制的产行起始坐标
                    int tempJi = 21;
                    if (tempLength > 0)
                    {
                        if (juTiJH.Length < tempJi)
                        {
                            tempJi = juTiJH.Length;
                        }
                        IEnumerator myEnum = StringCut.StringCutSize(21, tempJi, juTiJH);
                        while (myEnum.MoveNext())
                        {
                            if (myEnum.Current != null)
                            {
                                gra.DrawString(myEnum.Current.ToString(), fReportContent, Brushes.Black, 320, grdYs + tempHeigt);
                                grdYs += 17;
                            }
                        }
                    }
                    else
                    {
                        gra.DrawString(juTiJH, fReportContent, Brushes.Black, 270, grdYs + tempHeigt);
                        grdYs += 17;
                    }
                    int tempLengthJH = 0;           //记录剪去改后最长一行总长度
                    int grdyT = grdY2;               //记录改后所绘制产行的起始坐标
                    tempLengthJH = juTiYZBZ.Length;
                    int tempJi1 = 11;
                    if (tempLengthJH > 0)
                    {
                        if (juTiYZBZ.Length < tempJi1)
                        {
                            tempJi1 = juTiYZBZ.Length;
                        }
                        IEnumerator myEnum = StringCut.StringCutSize(tempJi1, tempJi1, juTiYZBZ);
                        while (myEnum.MoveNext())
                        {
                            if (myEnum.Current != null)
                            {
                                gra.DrawString(myEnum.Current.ToString(), fReportContent, Brushes.Black, 620, grdyT + tempHeigt);
                                grdyT += 17;
                            }
                        }
                    }
                    else
                    {
                        gra.DrawString(juTiYZBZ, fReportContent, Brushes.Black, 565, grdyT + tempHeigt);
                        grdyT += 17;
                    }
                    // Each row ends 2 px below the lower of its two wrapped columns, and its
                    // bottom line is drawn across the full table width.
                    int tempSC = Math.Max(grdYs, grdyT);
                    grdY2 = tempSC + 2;
                    gra.DrawLine(grdLinePen, grdX, grdY2, 785, grdY2);   //绘制表格底行横线
                }
                // Lines for x 40, 145 and 312 start 30 px below grdY, the others 55 px below,
                // matching the header layout above the first row at grdY + 65.
                gra.DrawLine(grdLinePen, grdX, grdY + 30, grdX, grdY2);        //绘制表格一竖线
                gra.DrawLine(grdLinePen, x, grdY + 30, x, grdY2);  //绘制表格二竖线
                gra.DrawLine(grdLinePen, x1, grdY + 55, x1, grdY2); //绘制表格三竖线
                gra.DrawLine(grdLinePen, x2, grdY + 55, x2, grdY2); //绘制表格四竖线
                gra.DrawLine(grdLinePen, x3, grdY + 30, x3, grdY2);  //绘制表格五竖线
                gra.DrawLine(grdLinePen, x4, grdY + 55, x4, grdY2); //绘制表格六竖线
                gra.DrawLine(grdLinePen, 785, grdY + 55, 785, grdY2);   //绘制表格七竖线
            }
            return grdY2;
        }

        #region 机能评价二

        //绘制身体机能状况检查结果评价——表体(第一行为表头即标题)
        public int DrawIllCureStyle2(int h)
        {
            // Draws only the title strip and the two-level header of the six-column table;
            // DrawIllCureGrdStyle2 draws its rows.
            int lastHeight;
            int grdY = h;
            int x = 40;
            Font titleFont = new Font("黑体", 11F, FontStyle.Bold);//可变字体

            gra.DrawImage(tit1, 40, grdY, 35, 25);
            // tit3 spans x 208 to 786 (718 - 140 = 578 px wide) and tit2 is drawn over its left
            // end from x 70.
            gra.DrawImage(tit3, 208, grdY, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, 70, grdY, imgWidth, 25);

            gra.DrawString("相关因素评价", titleFont, Brushes.Black, x + 30, grdY + 5);    //第一张表标题
            grdY += 25;
            gra.FillRectangle(new SolidBrush(color),
                   new RectangleF(x + 1, grdY + 1, 744, 39));
            // Header box from h + 25 to h + 65, with the fill inset 1 px to keep the border
            // visible.
            gra.DrawRectangle(grdLinePen, x, grdY, 745, 40); ;        //绘制表一相关因素表头的边框
            x += 130;
            // Column lines at 170, 290, 470 and 590 run 65 px down, past the box bottom into the
            // first 25 px of the body area.
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);   //绘制一
            x += 120;
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);   //绘制二
            x += 180;
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);  //绘制三
            x += 120;
            gra.DrawLine(grdLinePen, x, grdY, x, grdY + 65);   //绘制表四
            x += 110;
            // The line at x 700 starts 22 px below the header top, so the upper header cell spans
            // the last two columns.
            gra.DrawLine(grdLinePen, x, grdY + 22, x, grdY + 65);  //绘制表五竖线
            // Horizontal rule from 590 to 785 at 20 px into the header, splitting the shared cell
            // above from the two sub-headings below.
            gra.DrawLine(grdLinePen, x - 110, grdY + 20, x + 85, grdY + 20);  //绘制表格横线
            //绘制评价表格表头
            grdY += 15;
            Font f = new Font("宋体", 10F, FontStyle.Bold);//可变字体
            Font fReportTitle = new Font("宋体", 9F, FontStyle.Bold);//可变字体
            // x = 60 + 10 assigns 70 inside the call; the following += steps place headings at
            // 190, 340, 490 and 630.
            gra.DrawString("相关因素", f, Brushes.Black, x = 60 + 10, grdY);          //因素
            gra.DrawString("您现在的情况", f, Brushes.Black, x += 83 + 37, grdY);          //您现在的情况
            gra.DrawString("正常参考值", f, Brushes.Black, x += 20 + 130, grdY);           //参考正常值
            gra.DrawString("对您的评价", f, Brushes.Black, x += 45 + 105, grdY);  //因素评价
            // The shared heading sits 10 px higher, in the upper half of the split cell.
            gra.DrawString("您1～3个月的目标", f, Brushes.Black, x += 140, grdY - 10);  //您1～3个月的目标
            grdY += 10;
            // Sub-headings go at 590 and 700, the two columns under the shared heading, 10 px
            // lower than the other headings.
            gra.DrawString("预计可改善的目标", fReportTitle, Brushes.Black, x - 40, grdY);    //预计可改善的目标
            gra.DrawString("改善后的评价", fReportTitle, Brushes.Black, x += 70, grdY);         //改善后的评价
            // Example: h = 100 gives a box from 125 to 165 and a return value of 150, the
            // sub-heading line rather than the box bottom.
            lastHeight = grdY;
            return lastHeight;
        }

        //绘制身体机能状况检查结果评价——表体(第一行为表头即标题)
        public int DrawIllCureGrdStyle2(int row, int col, DataTable illInfoTb, int height)
        {
            // Same row logic as DrawIllCureGrd, but starting at the height argument instead of the
            // field, with black text and grdLinePen; the field is not changed.
            int lastHeight;
            int x = 40;   //逐行打印，每打印一格表格的左上角的位置

            Color c = Color.FromArgb(222, 145, 141);
            SolidBrush hongSB = new SolidBrush(c);    //浅红
            Color c1 = Color.FromArgb(250, 248, 241);
            SolidBrush lveluSB = new SolidBrush(c1);//浅绿

            int grdY = height;   //grd纵坐标
            int grdHegt = 0;     //grd纵向每格高度
            if (illInfoTb != null)
            {
                Font fReportContent = new Font("黑体", 9f);      //可变字体

                grdHegt = 20;  //为每格数据预留出20的高度
                int temps = 745;       //第二行元素覆盖灰色部分
                SolidBrush blankSB = new SolidBrush(Color.Black);   //黑色字体画笔
                for (int i = 0; i < illInfoTb.Rows.Count; i++)
                {
                    // The border is drawn before the fill, so the fill starting at height + 1
                    // covers the border's inner pixels.
                    gra.DrawRectangle(grdLinePen, x, height, temps, grdHegt);

                    // Rows with Color "1" get the light band only on even indexes; all other rows
                    // get the red band whatever their index.
                    if (illInfoTb.Rows[i]["Color"].ToString().Trim() == "1")
                    {
                        if (i % 2 == 0)
                        {
                            gra.FillRectangle(lveluSB, x,
                                             height + 1, temps - 1, grdHegt);
                        }
                    }
                    else
                    {
                        gra.FillRectangle(hongSB, x, height + 1, temps - 1, grdHegt);
                    }

                    // height is now this row's bottom; texts go 17 px above it.
                    height += grdHegt;   //为每行数据预留出20的高度

                    int textX1 = 0;      //每个项目占父格高的距离
                    int textX2 = 0;
                    int textX3 = 0;
                    int textX4 = 0;
                    int textX5 = 0;
                    int textX6 = 0;
                    string titText = "";
                    string xzText = "";
                    string zccText = "";
                    string pjText = "";
                    string jhblText = "";
                    string gsPJText = "";
                    if (illInfoTb != null)
                    {
                        titText = illInfoTb.Rows[i]["YS"].ToString().Trim();         //体重指数
                        xzText = illInfoTb.Rows[i]["XZQK"].ToString().Trim();        //  6.36
                        zccText = illInfoTb.Rows[i]["ZCCKZ"].ToString().Trim();      //18.5-24
                        pjText = illInfoTb.Rows[i]["PJ"].ToString().Trim();          //轻度肥胖
                        jhblText = illInfoTb.Rows[i]["YJMB"].ToString().Trim();      //>25%(25Kg)
                        gsPJText = illInfoTb.Rows[i]["GSPJ"].ToString().Trim();

                        textX1 = PublicManager.Center(40, 170, titText);       //项目
                        textX2 = PublicManager.Center(170, 300, xzText);       //现在情况
                        textX3 = PublicManager.Center(320, 450, zccText);       //正常参考值
                        textX4 = PublicManager.Center(480, 590, pjText);       //因素评价
                        textX5 = PublicManager.Center(590, 710, jhblText);       //预计可改善目标
                        textX6 = PublicManager.Center(710, 785, gsPJText);    //改善后评价
                    }

                    int lineHeight = 17;

                    gra.DrawString(titText, fReportContent, blankSB, new RectangleF(x, height - lineHeight, 130, 20), sf);                    //项目
                    gra.DrawString(xzText, fReportContent, blankSB, new RectangleF(170, height - lineHeight, 130, 20), sf);                    //您现在的情况
                    gra.DrawString(zccText, fReportContent, blankSB, new RectangleF(320, height - lineHeight, 130, 20), sf);                     //参考正常值
                    gra.DrawString(pjText, fReportContent, blankSB, new RectangleF(480, height - lineHeight, 110, 20), sf);                      //因素评价
                    int jhblCount = 7;
                    // Only the body-mass row with a target of 7 or more characters wraps; see
                    // DrawIllCureGrd for how the target is split.
                    if (jhblText.Length >= jhblCount && titText == "体重指数")
                    {
                        string[] jhJH;
                        if (jhblText.Length > 10)
                        {
                            jhJH = jhblText.Split('(');
                            if (jhJH.Length > 1)
                                jhJH[1] = "(" + jhJH[1].ToString();
                        }
                        else
                        {
                            jhJH = PublicManager.GetArrayByString(jhblText, jhblCount, jhblCount);      //解决预计改善里的字体变小
                        }
                        for (int j = 0; j <= jhJH.Length - 1; j++)
                        {
                            if (jhJH[j] != null && jhJH[j] != "")
                            {
                                if (j == 0)
                                {
                                    gra.DrawString(gsPJText, fReportContent, blankSB, textX6, height - lineHeight);//改善后
                                    gra.DrawString(jhJH[j], fReportContent, blankSB, textX5, height - lineHeight);   //计划
                                    if (jhJH.Length > 1)
                                    {
                                        if (jhJH[1] != null && jhJH[1] != "")
                                        {
                                            // Makes room for the second line by growing the row 15
                                            // px below its 20 px rectangle.
                                            height += 15;
                                        }
                                    }
                                }
                                else
                                {
                                    if (illInfoTb.Rows[i]["Color"].ToString().Trim() == "1")
                                    {

                                    }
                                    else
                                    {
                                        // Fills the 15 px extension for red rows, 5 px shorter
                                        // than a full row.
                                        gra.FillRectangle(hongSB, x, height - 15, temps - 1, grdHegt - 5);
                                    }
                                    textX5 = PublicManager.Center(590, 710, jhJH[j]);            //计划改善量
                                    gra.DrawString(jhJH[j], fReportContent, blankSB,
                                         textX5, height - lineHeight);   //预计改善量
                                    // The outer edges are redrawn 20 px up from the new bottom to
                                    // close the grown row.
                                    gra.DrawLine(grdLinePen, x, height - 20, x, height);//绘制竖行
                                    gra.DrawLine(grdLinePen, 785, height - 20, 785, height);
                                }
                            }
                        }
                    }
                    else
                    {
                        gra.DrawString(jhblText, fReportContent, blankSB, textX5, height - lineHeight);   //预计改善量
                        gra.DrawString(gsPJText, fReportContent, blankSB, textX6, height - lineHeight);   //改善后
                    }
                }
            }

            // Same column line positions as DrawIllCureGrd (170, 290, 470, 590, 700), from the
            // first row's top to the last row's bottom.
            x += 130;
            gra.DrawLine(grdLinePen, x, grdY, x, height);   //绘制竖行
            x += 120;
            gra.DrawLine(grdLinePen, x, grdY, x, height);   //绘制竖行
            x += 180;
            gra.DrawLine(grdLinePen, x, grdY, x, height);   //绘制竖行
            x += 120;
            gra.DrawLine(grdLinePen, x, grdY, x, height);   //绘制竖行
            x += 110;
            gra.DrawLine(grdLinePen, x, grdY, x, height);   //绘制竖行
            gra.DrawLine(grdLinePen, 40, height, 785, height);   //绘制底行横线
            lastHeight = height;
            return lastHeight;
        }

        #endregion
    }
}
