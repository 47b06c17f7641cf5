/*
 * Draws the text of an assessment analysis onto a caller-supplied Graphics surface. It reads
 * DataTable rows whose FXXM column is a section title and whose YSFXJG column is that section's
 * body. A row with both values gets a banner with the title on it, and its body is wrapped into
 * pieces drawn beside and under the banner. The DrawYSFX-style methods work in two passes: the
 * first estimates how far down the page the text will reach and picks an 8- or 9-point body font,
 * and the second draws while moving a y cursor down. The Style2 methods instead measure each body
 * with MeasureString, and they hold back the two risk-factor rows so their text is printed in the
 * 整体防治建议 section. Build the object with the Graphics constructor, then set the tables, PageName,
 * IsIll and TitleBrush before calling any Draw method.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using DrawChartDLL.PublicMethod;


namespace DrawChartDLL
{
    /// <summary>
    /// 分析类，用于绘制评估分析文字
    /// </summary>
    public class Analyse
    {

        /// <summary>
        /// Folder that both constructors load tit1.gif, tit2.gif and tit3.gif from; Image.FromFile
        /// throws if any of the three is missing there, so neither constructor can finish without
        /// them.
        /// </summary>
        private string filePath = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Left edge that DrawTest uses for its banners and wrapped lines; nothing in this class
        /// changes it from 0, so DrawTest draws from the page edge.
        /// </summary>
        private int x = 0;
        /// <summary>
        /// Surface that every Draw method paints on; only the four-argument constructor assigns it,
        /// so after the parameterless constructor it stays null.
        /// </summary>
        private Graphics gra;
        private Pen pen;
        /// <summary>
        /// Brush for banner titles and heading text in the DrawYSFX family and DrawTest; most body
        /// lines use Brushes.Black instead.
        /// </summary>
        private Brush brush;
        private Font ff = new Font("宋体", 8);
        /// <summary>
        /// Title font for banners in the DrawYSFX family, DrawOtherYSFX and DrawTest; the
        /// four-argument constructor replaces it with its font argument.
        /// </summary>
        private Font font = new Font("楷体", 10, FontStyle.Bold);
        /// <summary>
        /// Read only by DrawTest; every other method declares a local font2 that hides this field.
        /// </summary>
        private Font font2 = new Font("楷体", 9, FontStyle.Bold);
        /// <summary>
        /// Title and body fonts for the two Style2 methods; SetFont and DrawYSFxFjStyle2 overwrite
        /// them, and the new values stay for all later calls.
        /// </summary>
        private Font AnalyseTitleFont = new Font("黑体", 10, FontStyle.Bold);
        private Font AnalyseValueFont = new Font("黑体",9);
        /// <summary>
        /// tit3 starts at x 68 + tempWidth and is drawn titPicLine - tempWidth wide, so the
        /// stitched banner ends at x 786 whatever tempWidth is.
        /// </summary>
        private int titPicLine = 718;  //标题图片向右延长到该点
        private int imgWidth = 140;    //标题图片宽度
        /// <summary>
        /// Read through IsIll by DrawYSFX(int), the DataTable overload, DrawYSFXTenYen and
        /// DrawOtherYSFX. When it is set, an overflowing page still gets the 8-point font but keeps
        /// the normal widths and spacing. DrawOtherYSFX also needs it, together with the 高血压 page
        /// name, to draw the heading.
        /// </summary>
        private bool isIll = false;   //判断是否为病症
        private bool isTNB = false;  //是否为糖尿病
        /// <summary>
        /// 得到是否为糖尿病
        /// </summary>
        public bool IsTNB
        {
            get { return isTNB; }
            set { isTNB = value; }
        }
        /// <summary>
        /// 得到是否为病症
        /// </summary>
        public bool IsIll
        {
            get { return isIll; }
            set { isIll = value ; }
        }
        /// <summary>
        /// 原始分析结果集合
        /// </summary>
        public DataTable fjyhInfoTb;

        /// <summary>
        /// 标题画刷
        /// </summary>
        private Brush titleBrush;
        /// <summary>
        /// 标题画刷
        /// </summary>
        public Brush TitleBrush
        {
            get { return titleBrush; }
            set { titleBrush = value; }
        }

        /// <summary>
        /// 分析结果数据集合
        /// </summary>
        private DataTable fenxiInfoTb;
        /// <summary>
        /// 分析结果数据集合
        /// </summary>
        public DataTable FenxiInfoTb
        {
            // The DrawYSFX overloads, DrawYSFXTenYen, DrawOtherYSFX and DrawTest take their loop
            // bound from this table's Rows before any null check. It must therefore be assigned,
            // with FXXM and YSFXJG columns, before those methods run.
            get { return fenxiInfoTb; }
            set { fenxiInfoTb = value; }
        }

        // 标题栏图片
        Image tit1;
        // 标题栏图片图形（扩展）
        Image tit2;
        // 标题栏图片整体
        Image tit3;
         //页面代表的名字
        private string pageName = "";
        /// <summary>
        /// 页面代表的名字
        /// </summary>
         public string PageName
        {
            // DrawYSFX(int, bool) and DrawOtherYSFX compare this with fixed page names. That
            // comparison decides whether the heading is drawn and, in DrawOtherYSFX, whether each
            // line gets an extra 5-pixel gap.
            get { return pageName; }
            set { pageName = value; }
        }

        /// <summary>
        /// 分析结果
        /// </summary>
        public Analyse()
        {
            // Loads only the banner images; gra, pen and brush stay null on this path.
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }
        /// <summary>
        /// 分析结果
        /// </summary>
        /// <param name="gra">绘图图面</param>
        /// <param name="pen">颜色</param>
        /// <param name="brush">笔刷</param>
        /// <param name="font">字体</param>
        public Analyse(Graphics gra, Pen pen, Brush brush, Font font)
        {
            // The font argument replaces the default 楷体 10-point bold title font used on banners.
            this.gra = gra;
            this.pen = pen;
            this.font = font;
            this.brush = brush;
            // Same image loading as the parameterless constructor, so tit1 to tit3 are ready for
            // the Style2 methods either way.
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }
        /// <summary>
        ///  设置字体
        /// </summary>
        /// <param name="titFont">标题字体</param>
        /// <param name="valueFont">正文字体</param>
        public void SetFont(Font titFont, Font valueFont)
        {
            // Takes effect only in DrawYSFXTenYenStyle2, because DrawYSFxFjStyle2 replaces both
            // fonts at its start.
            AnalyseTitleFont = titFont;
            AnalyseValueFont = valueFont;
        }

        
        /// <summary>
        /// 遍历原始值，并根据结果绘制
        /// </summary>
        /// <param name="bgHeight">粘贴到报告上的Y坐标</param>
        public void DrawYSFX(int bgHeight) 
        {
            // xh is the left margin for banners and for wrapped lines after the first.
            int xh = 40;

            Font font2;
            // fHeight is the step between body lines: 15 px, or 20 px when the section starts
            // above y 700.
            int fHeight = 15;
            if (bgHeight < 700)
            {
                fHeight = 20;
            }
            
            int lineHeight = 0;

            string tarFXXM = "";
            // ghaoHeight estimates where the text will end. It starts from the caller's y, before
            // the heading shift, and is compared with 920 after the first pass.
            int ghaoHeight = bgHeight;
            bool isFont = false;
            int len = 0;
            // Heading from row 0 of fjyhInfoTb, so a non-null table needs at least one row. It
            // draws a 135x20 banner at bgHeight + 20 with the title on it and the body directly
            // below. Adding 20 to bgHeight moves every section down beneath the heading.
            if (fjyhInfoTb != null)
            {
                font2 = new Font("楷体", 9);
                string fxxm = "";
                string ysfxjg = "";
                fxxm = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
                ysfxjg = fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
                gra.FillRectangle(TitleBrush, xh, bgHeight + 20, 135, 20);
                gra.DrawString(fxxm, font, brush, xh + 2, bgHeight + 20);
                gra.DrawString(ysfxjg, font2, brush, xh + 2, bgHeight + 40);
                bgHeight += 20;
            }
            lineHeight = bgHeight;
            // The first pass only measures. Each row adds 15 px per piece returned by
            // GetArrayByString, or 20 px for an empty body, plus 20 px. Three rows of two pieces
            // each, starting at 800, give 800 + 3 × (30 + 20) = 950, which is above 920.
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;

                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                // Title-length buckets. A title longer than 15 characters matches none, so maxLen
                // stays 0 and len keeps whatever value it last had.
                if (tarFXXM.Length <= 6)
                {
                    len = 120;
                    maxLen = 50;
                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    maxLen = 55;

                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;
                    maxLen = 60;

                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;
                    maxLen = 65;

                }
                if (ysfxjg.Trim() != "")
                {
                    // templen is the smaller of maxLen and the body length; a 30-character body
                    // under a 6-character title gives 30.
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    // Only the number of pieces matters here. Each piece counts 15 px whatever its
                    // length, and every row is split with 60 as the second size.
                    string[] str = PublicManager.GetArrayByString(ysfxjg, 60, templen);
                    for (int j = 0; j <= str.Length - 1; j++)
                    {
                        ghaoHeight += 15;
                    }
                }
                else
                {
                    ghaoHeight += 20;
                }
                ghaoHeight += 20;
            }
            // Past 920 px the body font drops to 8 points. Unless IsIll is set, isFont also
            // selects the isFont widths and the smaller gaps in the drawing pass.
            if (ghaoHeight > 920)
            {
                font2 = new Font("楷体", 8);
                if (!IsIll)
                {
                    isFont = true;
                }

            }
            else
            {
                font2 = new Font("楷体", 9);
            }
            // The second pass draws. len is the banner width, and maxLen and maxLen2 are the sizes
            // passed to GetArrayByString. Each bucket has one set of values for isFont and one
            // without.
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;
                int maxLen2 = 56;
                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                if (tarFXXM.Length <= 6)
                {
                    len = 120;

                    if (isFont)
                    {
                        maxLen = 56;
                        maxLen2 = 64;
                    }
                    else
                    {
                        maxLen = 43;
                        maxLen2 = 52;
                    }

                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    // For a 7–8 character title without isFont the banner is 138 px, maxLen 40 and
                    // maxLen2 50. With isFont both are 50, and they become 42 and 44 after the
                    // trim applied before splitting.
                    len = 138;
                    if (isFont)
                    {
                        maxLen = 50;
                        maxLen2 = 50;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 50;
                    }
                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;

                    if (isFont)
                    {
                        maxLen = 44;
                        maxLen2 = 60;
                    }
                    else
                    {
                        maxLen = 38;
                        maxLen2 = 48;
                    }


                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;

                    if (isFont)
                    {
                        maxLen = 42;
                        maxLen2 = 59;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 59;
                    }
                }
                // Only rows with both a title and a body get a banner. It sits 35 px below
                // lineHeight, with its title 4 px lower. This overload carries lineHeight from row
                // to row without resetting it.
                if (tarFXXM != "" && ysfxjg.Trim() != "")
                {
                    gra.FillRectangle(TitleBrush, xh, lineHeight + 35, len, 22);
                    gra.DrawString(tarFXXM, font, brush, xh + 2, lineHeight + 39);
                    if (isFont)
                    {
                        // In this overload isFont trims maxLen by 8 and maxLen2 by 6.
                        maxLen -= 8;
                        maxLen2 -= 6;
                    }
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    // After this, len + 10 is the x of the first body line. For a 6-character
                    // title that is 120 + 40 + 10 = 170, right of the banner's end at 40 + 120 =
                    // 160.
                    len += 40;
                    string[] arr = PublicManager.GetArrayByString(ysfxjg, maxLen2, templen);
                    StringFormat stringformat = new StringFormat();
                    stringformat.Alignment = StringAlignment.Near;
                    for (int j = 0; j <= arr.Length - 1; j++)
                    {
                        // The first piece sits on the banner's row. After it the cursor moves
                        // fHeight + 2, and after each later line it moves fHeight + 1. With
                        // fHeight 20, a three-piece body moves it 22 + 21 + 21 px, plus the 10-px
                        // section gap.
                        if (j == 0)
                        {
                            gra.DrawString(arr[j], font2, System.Drawing.Brushes.Black, len + 10, lineHeight + 40);
                            lineHeight = lineHeight + fHeight + 2;

                        }
                        else
                        {
                            // Null pieces are skipped and do not move the cursor.
                            if (arr[j] != null)
                            {
                                string startStr = "";
                                startStr = arr[j].Substring(0, 1);
                                // A piece that opens with one of these Chinese punctuation marks
                                // is drawn, mark included, only if something besides the mark is
                                // left. A bare mark gives no line and no cursor movement.
                                if (startStr == "。" | startStr == "，" | startStr == "：" | startStr == "、" | startStr == "；")
                                {
                                    string newStr = arr[j];
                                    newStr = newStr.Remove(0, 1);
                                    if (newStr.Trim() != "")
                                    {
                                        gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                        lineHeight = lineHeight + fHeight + 1;
                                    }
                                }
                                else
                                {
                                    gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                    lineHeight = lineHeight + fHeight + 1;
                                }
                            }
                        }

                    }
                    // Gap after a drawn section: 8 px with isFont, otherwise 10 px.
                    if (isFont)
                    {
                        lineHeight += 8;
                    }
                    else
                    {
                        lineHeight += 10;
                    }
                }
                // A body without a title is drawn as one unwrapped string at the left margin, 33
                // px below the cursor, and moves it down only 15 px.
                if (tarFXXM == "" && ysfxjg.Trim() != "")
                {
                    gra.DrawString(ysfxjg, font2, Brushes.Black, xh, lineHeight + 33);
                    lineHeight += 15;
                }
            }
        }

        /// <summary>
        /// 根据值绘制分析报告,用于其他页面的评估
        /// </summary>
        /// <param name="bgHeight">粘贴坐标</param>
        /// <param name="isIll">是否为疾病</param>
        public void DrawYSFX(int bgHeight, bool isIll)
        {
            int xh = 40;

            Font font2;

            int fHeight = 15;
            // Here the line spacing is 27 for sections starting above y 700. It becomes 35
            // whenever the isIll parameter is set.
            if (bgHeight < 700)
            {
                fHeight = 27;
            }
            if (isIll)
            {
                fHeight = 35;
            }

            int lineHeight = 0;

            string tarFXXM = "";
            // ghaoHeight takes the caller's y before the heading's 20-px shift, so the heading is
            // not part of the estimate.
            int ghaoHeight = bgHeight;
            bool isFont = false;
            int len = 0;
            // Only the hypertension page with isIll set draws the summary heading from fjyhInfoTb.
            // In that case fjyhInfoTb must have a row.
            if (PageName == "高血压" & isIll)
            {
                font2 = new Font("楷体", 9);
                string fxxm = "";
                string ysfxjg = "";
                fxxm = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
                ysfxjg = fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
                gra.FillRectangle(TitleBrush, xh, bgHeight + 20, 135, 20);
                gra.DrawString(fxxm, font, brush, xh + 2, bgHeight + 20);
                gra.DrawString(ysfxjg, font2, brush, xh + 2, bgHeight + 40);
                bgHeight += 20;
            }
            lineHeight = bgHeight;
            // Same estimate as DrawYSFX(int): 15 px per piece or 20 px for an empty body, plus 20
            // px per row.
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;

                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                if (tarFXXM.Length <= 6)
                {
                    len = 120;
                    maxLen = 50;
                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    maxLen = 55;

                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;
                    maxLen = 60;

                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;
                    maxLen = 65;

                }
                if (ysfxjg.Trim() != "")
                {
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    string[] str = PublicManager.GetArrayByString(ysfxjg, 60, templen);
                    for (int j = 0; j <= str.Length - 1; j++)
                    {
                        ghaoHeight += 15;
                    }
                }
                else
                {
                    ghaoHeight += 20;
                }
                ghaoHeight += 20;
            }

            // Here the isIll parameter, which hides the field, keeps isFont off when the estimate
            // passes 920.
            if (ghaoHeight > 920)
            {
                font2 = new Font("楷体", 8);
                if (!isIll)
                {
                    isFont = true;
                }

            }
            else
            {
                font2 = new Font("楷体", 9);
            }
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;
                int maxLen2 = 56;
                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                // Four spaces are appended to every body before splitting. The emptiness tests use
                // Trim, so a blank body is still treated as blank.
                ysfxjg += "    ";
                if (tarFXXM.Length <= 6)
                {
                    len = 120;

                    if (isFont)
                    {
                        maxLen = 56;
                        maxLen2 = 64;
                    }
                    else
                    {
                        maxLen = 43;
                        maxLen2 = 52;
                    }

                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    // In this overload the 7–8 character bucket uses a 140-px banner.
                    len = 140;
                    if (isFont)
                    {
                        maxLen = 50;
                        maxLen2 = 50;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 50;
                    }
                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;

                    if (isFont)
                    {
                        maxLen = 44;
                        maxLen2 = 60;
                    }
                    else
                    {
                        maxLen = 38;
                        maxLen2 = 48;
                    }


                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;

                    if (isFont)
                    {
                        maxLen = 42;
                        maxLen2 = 59;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 59;
                    }
                }
                // Banners are placed from bgHeight, which each row moves to just below the
                // previous section, rather than from lineHeight.
                if (tarFXXM != "" && ysfxjg.Trim() != "")
                {
                    gra.FillRectangle(TitleBrush, xh, bgHeight + 35, len, 22);
                    gra.DrawString(tarFXXM, font, brush, xh + 2, bgHeight + 39);
                    if (isFont)
                    {
                        // Here isFont trims both maxLen and maxLen2 by 8.
                        maxLen -= 8;
                        maxLen2 -= 8;
                    }
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    len += 40;

                    string[] arr = PublicManager.GetArrayByString(ysfxjg, maxLen2, templen);

                    StringFormat stringformat = new StringFormat();
                    stringformat.Alignment = StringAlignment.Near;
                    // lineHeight restarts at bgHeight, so the first line is drawn 40 px below it,
                    // level with the banner text.
                    lineHeight = bgHeight;
                    for (int j = 0; j <= arr.Length - 1; j++)
                    {
                        if (j == 0)
                        {
                            if (tarFXXM == "")
                            {
                                gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40);
                            }
                            else
                            {
                                gra.DrawString(arr[j], font2, System.Drawing.Brushes.Black, len + 10, lineHeight + 40);
                            }
                            // Every drawn line moves the cursor exactly fHeight. With isIll set
                            // that is 35 px, so a three-line body takes 105 px.
                            lineHeight += fHeight;
                        }
                        else
                        {
                            if (arr[j] != null)
                            {
                                string startStr = "";
                                startStr = arr[j].Substring(0, 1);
                                // Same rule as the first overload: a piece led by a punctuation
                                // mark is drawn whole only when text follows the mark.
                                if (startStr == "。" | startStr == "，" | startStr == "：" | startStr == "、" | startStr == "；")
                                {
                                    string newStr = arr[j];
                                    newStr = newStr.Remove(0, 1);
                                    if (newStr.Trim() != "")
                                    {
                                        gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                        lineHeight += fHeight;
                                    }
                                }
                                else
                                {
                                    gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                    lineHeight += fHeight;
                                }
                            }
                        }

                    }
                }
                // A titled row leaves lineHeight below its last line, so this untitled body is
                // drawn under the previous section and moves the cursor 20 px.
                if (tarFXXM == "" && ysfxjg.Trim() != "")
                {
                    gra.DrawString(ysfxjg, font2, Brushes.Black, xh, lineHeight + 40);
                    lineHeight += 20;
                }
                // The next row starts 10 or 12 px below the cursor. A row that draws nothing
                // leaves lineHeight as the previous row set it, so bgHeight gets the same value
                // again and no space is added. The exception is the first row, where lineHeight
                // still equals bgHeight and the gap is added once.
                if (isFont)
                {
                    bgHeight = lineHeight + 10;
                }
                else
                {
                    bgHeight = lineHeight + 12;
                }
            }
        }
        /// <summary>
        /// 根据值绘制分析报告,用于中老年评估页面
        /// </summary>
        /// <param name="bgHeight">粘贴坐标</param>
        /// <param name="fjyhInfoTb">原始值</param>
        public void DrawYSFX(int bgHeight , DataTable fjyhInfoTb)
        {
            int xh = 40;

            Font font2;

            int fHeight = 15;
            if (bgHeight < 700)
            {
                fHeight = 20;
            }

            int lineHeight = 0;

            string tarFXXM = "";
            // ghaoHeight is set before the heading is drawn, so the heading's lines are not in the
            // estimate.
            int ghaoHeight = bgHeight;
            bool isFont = false;
            int len = 0;


            // The fjyhInfoTb parameter hides the field of that name. It must be non-null with at
            // least one row, because row 0 is read without a check.
            font2 = new Font("楷体", 9);
            string fxxm = "";
            string ysfxjg = "";
            fxxm = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
            ysfxjg = fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
            // Heading layout: the banner sits 18 px below the given y with its title 2 px inside,
            // then each non-empty piece of the body, split by GetArrayByString with 53 for both
            // sizes, takes 20 px.
            bgHeight += 18;
            gra.FillRectangle(TitleBrush, xh, bgHeight, 135, 20);
            gra.DrawString(fxxm, font, brush, xh + 2, bgHeight + 2);
            bgHeight += 20;
            string[] tempYsfxjg = PublicManager.GetArrayByString(ysfxjg, 53 , 53);
            for(int i = 0 ; i <= tempYsfxjg.Length -1 ; i ++)
            {
                if (tempYsfxjg[i] != null && tempYsfxjg[i] != "")
                {
                    gra.DrawString(tempYsfxjg[i], font2, brush, xh + 2, bgHeight);
                    bgHeight += 20;
                }
            }

            // Each section's banner is drawn 35 px below bgHeight, so the cursor is pulled back 30
            // px first. From 300 with a two-piece body: banner at 318, lines at 338 and 358,
            // bgHeight reaches 378 then 348, and the first section banner lands at 383.
            bgHeight -= 30;

            lineHeight = bgHeight;
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;

                string ysfxjg1 = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg1 = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                if (tarFXXM.Length <= 6)
                {
                    len = 120;
                    maxLen = 50;
                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    maxLen = 55;

                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;
                    maxLen = 60;

                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;
                    maxLen = 65;

                }
                if (ysfxjg1.Trim() != "")
                {
                    int templen = maxLen;
                    if (ysfxjg1.Length < templen)
                    {
                        templen = ysfxjg1.Length;
                    }
                    string[] str = PublicManager.GetArrayByString(ysfxjg1, 60, templen);
                    for (int j = 0; j <= str.Length - 1; j++)
                    {
                        ghaoHeight += 15;
                    }
                }
                else
                {
                    ghaoHeight += 20;
                }
                ghaoHeight += 20;
            }
            if (ghaoHeight > 920)
            {
                font2 = new Font("楷体", 8);
                // Uses the IsIll property for the isFont decision.
                if (!IsIll)
                {
                    isFont = true;
                }

            }
            else
            {
                font2 = new Font("楷体", 9);
            }

            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;
                int maxLen2 = 56;
                string ysfxjg1 = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg1 = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                // Same four-space padding as DrawYSFX(int, bool), added after the values are read.
                ysfxjg1 += "    ";
                if (tarFXXM.Length <= 6)
                {
                    len = 120;

                    if (isFont)
                    {
                        maxLen = 56;
                        maxLen2 = 64;
                    }
                    else
                    {
                        maxLen = 43;
                        maxLen2 = 52;
                    }

                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    if (isFont)
                    {
                        maxLen = 50;
                        maxLen2 = 50;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 50;
                    }
                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;

                    if (isFont)
                    {
                        maxLen = 44;
                        maxLen2 = 60;
                    }
                    else
                    {
                        maxLen = 38;
                        maxLen2 = 48;
                    }


                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;

                    if (isFont)
                    {
                        maxLen = 42;
                        maxLen2 = 59;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 59;
                    }
                }
                if (tarFXXM != "" && ysfxjg1.Trim() != "")
                {
                    gra.FillRectangle(TitleBrush, xh, bgHeight + 35, len, 22);
                    gra.DrawString(tarFXXM, font, brush, xh + 2, bgHeight + 39);
                    if (isFont)
                    {
                        maxLen -= 8;
                        // In this overload isFont trims maxLen by 8 and maxLen2 by 6.
                        maxLen2 -= 6;
                    }
                    int templen = maxLen;
                    if (ysfxjg1.Length < templen)
                    {
                        templen = ysfxjg1.Length;
                    }
                    len += 40;

                    string[] arr = PublicManager.GetArrayByString(ysfxjg1, maxLen2, templen);

                    StringFormat stringformat = new StringFormat();
                    stringformat.Alignment = StringAlignment.Near;
                    lineHeight = bgHeight;
                    for (int j = 0; j <= arr.Length - 1; j++)
                    {
                        // Null or empty pieces are skipped entirely and do not move the cursor.
                        if (arr[j] != null && arr[j] != "")
                        {
                            if (j == 0)
                            {
                                if (tarFXXM == "")
                                {
                                    gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40);
                                }
                                else
                                {
                                    gra.DrawString(arr[j], font2, System.Drawing.Brushes.Black, len + 10, lineHeight + 40);
                                }
                                // The first line moves the cursor fHeight + 4. Each later
                                // non-empty piece moves it fHeight + 1 even when a bare
                                // punctuation piece is not drawn, so such a piece still leaves a
                                // blank line.
                                lineHeight = lineHeight + fHeight + 4;

                            }
                            else
                            {
                                string startStr = "";
                                startStr = arr[j].Substring(0, 1);
                                if (startStr == "。" | startStr == "，" | startStr == "：" | startStr == "、" | startStr == "；")
                                {
                                    string newStr = arr[j];
                                    newStr = newStr.Remove(0, 1);
                                    if (newStr.Trim() != "")
                                    {
                                        gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                    }
                                }
                                else
                                {
                                    gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                }
                                lineHeight = lineHeight + fHeight + 1;
                            }
                        }
                    }
                }
                // Untitled bodies are drawn whole and move the cursor by fHeight.
                if (tarFXXM == "" && ysfxjg1.Trim() != "")
                {
                    gra.DrawString(ysfxjg1, font2, Brushes.Black, xh, lineHeight + 40);
                    lineHeight += fHeight;
                }
                // The next section starts 8 or 10 px below the last line; a row that draws nothing
                // adds no space, as in DrawYSFX(int, bool).
                if (isFont)
                {
                    bgHeight = lineHeight + 8;
                }
                else
                {
                    bgHeight = lineHeight + 10;
                }
            }
        }
        /// <summary>
        /// 根据值绘制分析报告,用于10元系统
        /// </summary>
        /// <param name="bgHeight">粘贴坐标</param>
        public void DrawYSFXTenYen(int bgHeight)
        {
            int xh = 40;

            Font font2;

            // Line step is 14 px, or 20 px when the section starts above y 700.
            int fHeight = 14;
            if (bgHeight < 700)
            {
                fHeight = 20;
            }

            int lineHeight = 0;

            string tarFXXM = "";
            int ghaoHeight = bgHeight;
            bool isFont = false;
            int len = 0;
            // The heading banner here is 130 px wide instead of 135.
            if (fjyhInfoTb != null)
            {
                font2 = new Font("楷体", 9);
                string fxxm = "";
                string ysfxjg = "";
                fxxm = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
                ysfxjg = fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
                gra.FillRectangle(TitleBrush, xh, bgHeight + 20, 130, 20);
                gra.DrawString(fxxm, font, brush, xh + 2, bgHeight + 20);
                gra.DrawString(ysfxjg, font2, brush, xh + 2, bgHeight + 40);
                bgHeight += 20;
            }
            lineHeight = bgHeight;
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;

                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                if (tarFXXM.Length <= 6)
                {
                    len = 120;
                    maxLen = 50;
                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    maxLen = 55;

                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;
                    maxLen = 60;

                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;
                    maxLen = 65;
                }
                // A length above 0 after Trim is the same test as the Trim() != "" used by the
                // other overloads.
                if (ysfxjg.Length > 0)
                {
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    string[] str = PublicManager.GetArrayByString(ysfxjg, 60, templen);
                    for (int j = 0; j <= str.Length - 1; j++)
                    {
                        ghaoHeight += 15;
                    }
                }
                else
                {
                    ghaoHeight += 20;
                }
                ghaoHeight += 20;
            }
            if (ghaoHeight > 920)
            {
                font2 = new Font("楷体", 8);
                if (!IsIll)
                {
                    isFont = true;
                }

            }
            else
            {
                font2 = new Font("楷体", 9);
            }
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;
                int maxLen2 = 56;
                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                // Four trailing spaces are added before splitting, as in DrawYSFX(int, bool).
                ysfxjg += "    ";
                if (tarFXXM.Length <= 6)
                {
                    len = 120;

                    if (isFont)
                    {
                        maxLen = 56;
                        maxLen2 = 64;
                    }
                    else
                    {
                        maxLen = 43;
                        maxLen2 = 52;
                    }

                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    if (isFont)
                    {
                        maxLen = 50;
                        maxLen2 = 50;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 50;
                    }
                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;
                    if (isFont)
                    {
                        maxLen = 44;
                        maxLen2 = 60;
                    }
                    else
                    {
                        maxLen = 38;
                        maxLen2 = 48;
                    }
                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;
                    if (isFont)
                    {
                        // In this overload the 11–15 character bucket uses maxLen 50 with isFont,
                        // not 42.
                        maxLen = 50;
                        maxLen2 = 59;
                    }
                    else
                    {
                        maxLen = 40;
                        maxLen2 = 59;
                    }
                }
                if (tarFXXM.Trim() != "" && ysfxjg.Trim() != "")
                {
                    // The banner is 5 px narrower than len and 18 px tall. The title is drawn at
                    // the banner's top edge instead of 4 px lower.
                    gra.FillRectangle(TitleBrush, xh, bgHeight + 35, len - 5, 18);
                    gra.DrawString(tarFXXM, font, brush, xh + 2, bgHeight + 35);
                    if (isFont)
                    {
                        maxLen -= 8;
                        maxLen2 -= 6;
                    }
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    // The first line's x is len + 37 + 10, for example 120 + 47 = 167 for a short
                    // title. It is drawn 37 px below the cursor, 3 px higher than the later lines.
                    len += 37;

                    string[] arr = PublicManager.GetArrayByString(ysfxjg, maxLen2, templen);
                    StringFormat stringformat = new StringFormat();
                    stringformat.Alignment = StringAlignment.Near;
                    lineHeight = bgHeight;
                    for (int j = 0; j <= arr.Length - 1; j++)
                    {
                        // Null or empty pieces are skipped; a later piece must also be non-blank
                        // after Trim to be drawn.
                        if (arr[j] != "" && arr[j] != null)
                        {
                            if (j == 0)
                            {
                                if (tarFXXM == "")
                                {
                                    gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40);
                                }
                                else
                                {
                                    gra.DrawString(arr[j], font2, System.Drawing.Brushes.Black, len + 10, lineHeight + 37);
                                }
                                lineHeight += fHeight;

                            }
                            else
                            {
                                if (arr[j] != null && arr[j].Trim() != "") 
                                {
                                    string startStr = "";
                                    startStr = arr[j].Substring(0, 1);
                                    // Unlike the other overloads, a leading punctuation mark is
                                    // cut off before drawing. The rest is drawn even if it is only
                                    // spaces, and the cursor still moves fHeight.
                                    if (startStr == "。" | startStr == "，" | startStr == "：" | startStr == "、" | startStr == "；")
                                    {
                                        string newStr = arr[j].Remove(0, 1);
                                        gra.DrawString(newStr, font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                    }
                                    else
                                    {
                                        gra.DrawString(arr[j], font2, Brushes.Black, xh, lineHeight + 40, stringformat);
                                    }
                                    lineHeight = lineHeight + fHeight;
                                }
                            }
                        }

                    }
                }
                if (tarFXXM.Trim() == "" && ysfxjg.Trim() != "")
                {
                    gra.DrawString(ysfxjg, font2, Brushes.Black, xh, lineHeight + 40);
                    lineHeight += 15;
                }
                // Gap after a section is 6 px with isFont or 9 px without; a row that draws
                // nothing adds no space, as in DrawYSFX(int, bool).
                if (isFont)
                {
                    bgHeight = lineHeight + 6;
                }
                else
                {
                    bgHeight = lineHeight + 9;
                }
            }
        }
        /// <summary>
        /// 其他页面分析
        /// </summary>
        /// <param name="bgHeight"></param>
        public void DrawOtherYSFX(int bgHeight)
        {
            Font font2;
            // Line step is 20 px whichever side of 700 the section starts.
            int fHeight = 20;
            if (bgHeight < 700)
            {
                fHeight = 20;
            }
            
            int lineHeight = 0;

            string tarFXXM = "";
            int ghaoHeight = bgHeight;
            bool isFont = false;
            int len = 0;
            // The heading uses a 10-point body font and a 130-px banner at x 40, and reads row 0
            // of fjyhInfoTb.
            if (PageName == "高血压" & IsIll)
            {
                font2 = new Font("楷体", 10);
                string fxxm = "";
                string ysfxjg = "";
                fxxm = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
                ysfxjg = fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
                gra.FillRectangle(TitleBrush, 40, bgHeight + 20, 130, 20);
                gra.DrawString(fxxm, font, brush, 42, bgHeight + 20);
                gra.DrawString(ysfxjg, font2, brush, 42, bgHeight + 40);
                bgHeight += 20;
            }
            lineHeight = bgHeight;
            // The estimate matches the DrawYSFX overloads: 15 px per piece, 20 for an empty body,
            // plus 20 per row.
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;

                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                if (tarFXXM.Length <= 6)
                {
                    len = 120;
                    maxLen = 50;
                }
                else if (tarFXXM.Length > 6 & tarFXXM.Length <= 8)
                {
                    len = 138;
                    maxLen = 55;

                }
                else if (tarFXXM.Length > 8 & tarFXXM.Length <= 10)
                {
                    len = 168;
                    maxLen = 60;

                }
                else if (tarFXXM.Length > 10 & tarFXXM.Length <= 15)
                {
                    len = 198;
                    maxLen = 65;

                }
                if (ysfxjg.Trim() != "")
                {
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    string[] str = PublicManager.GetArrayByString(ysfxjg, 60, templen);
                    for (int j = 0; j <= str.Length - 1; j++)
                    {
                        ghaoHeight += 15;
                    }
                }
                else
                {
                    ghaoHeight += 20;
                }
                ghaoHeight += 20;
            }
            if (ghaoHeight > 920)
            {
                font2 = new Font("楷体", 8);
                if (!IsIll)
                {
                    isFont = true;
                }

            }
            else
            {
                font2 = new Font("楷体", 9);
            }
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                int maxLen = 0;
                int maxLen2 = 56;
                string ysfxjg = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                // kongge is appended to the body after the switch. A title length of 0 or above 17
                // leaves len as the last assignment left it, which can be the last row of the
                // estimating pass.
                string kongge = "";
                // The banner width and the trailing space padding both depend on the exact title
                // length. Lengths 15–17 use 140, and lengths of 0 or above 17 add no padding.
                switch (tarFXXM.Length)
                {
                    case 1:
                    case 2:
                    case 3:
                        len = 80;
                        kongge = "           ";
                        break;
                    case 4:
                    case 5:
                    case 6:
                        len = 105;
                        kongge = "                  ";
                        break;
                    case 7:
                        len = 127;
                        kongge = "                    ";
                        break;
                    case 8:
                        len = 144;
                        kongge = "                      ";
                        break;
                    case 9:
                        len = 161;
                        kongge = "                        ";
                        break;
                    case 10:
                        len = 178;
                        kongge = "                          ";
                        break;
                    case 11:
                        len = 195;
                        kongge = "                            ";
                        break;
                    case 12:
                        len = 212;
                        kongge = "                              ";
                        break;
                    case 13:
                        len = 229;
                        kongge = "                               ";
                        break;
                    case 14:
                        // Length 14 gets a 300-px banner, wider than the 140 px used for lengths
                        // 15 to 17.
                        len = 300;
                        kongge = "                                 ";
                        break;
                    case 15:
                        len = 140;
                        kongge = "                                  ";
                        break;
                    case 16:
                        len = 140;
                        kongge = "                                    ";
                        break;
                    case 17:
                        len = 140;
                        kongge = "                                      ";
                        break;
                }
                ysfxjg += kongge;
                if (tarFXXM != "" && ysfxjg.Trim() != "")
                {
                    // The banner sits at x 40, 35 px below bgHeight. The body is cut by
                    // StringCut.StringCutLength with 51 and 59 rather than by GetArrayByString, so
                    // maxLen and maxLen2 play no part in the split.
                    gra.FillRectangle(TitleBrush, 40, bgHeight + 35, len, 22);
                    gra.DrawString(tarFXXM, font, brush, 42, bgHeight + 39);
                    if (isFont)
                    {
                        maxLen -= 8;
                        maxLen2 -= 8;
                    }
                    int templen = maxLen;
                    if (ysfxjg.Length < templen)
                    {
                        templen = ysfxjg.Length;
                    }
                    lineHeight = bgHeight;

                    IEnumerator sublen = StringCut.StringCutLength(51, 59, ysfxjg);
                    bool isFirst = true;
                    while (sublen.MoveNext())
                    {
                        // The first piece is drawn at x len + 40, the banner's right edge since
                        // the banner starts at x 40. For a 5-character title that is 105 + 40 =
                        // 145.
                        if (isFirst)
                        {
                            if (tarFXXM != "")
                            {
                                gra.DrawString(sublen.Current.ToString(), font2, System.Drawing.Brushes.Black, len + 40, lineHeight + 40);
                            }
                            else
                            {
                                gra.DrawString(sublen.Current.ToString(), font2, System.Drawing.Brushes.Black, len + 40, lineHeight + 40);
                            }
                            // On the stroke page every line takes 5 px more.
                            if (PageName == "脑卒中")
                            {
                                lineHeight += 5;
                            }
                            lineHeight += fHeight;
                            isFirst = false;
                        }
                        else
                        {
                            // A later piece is drawn whole only when something after its first
                            // character is non-blank, whatever that character is. A skipped piece
                            // does not move the cursor by fHeight, but on the 脑卒中 page the 5 px is
                            // still added.
                            string newStr = sublen.Current.ToString();
                            newStr = newStr.Remove(0, 1);
                            if (newStr.Trim() != "")
                            {
                                gra.DrawString(sublen.Current.ToString(), font2, Brushes.Black, 40, lineHeight + 40);
                                lineHeight += fHeight;
                            }
                            if (PageName == "脑卒中")
                            {
                                lineHeight += 5;
                            }
                        }
                    }
                }
                // Untitled bodies get no padding, since kongge is empty for length 0, and are
                // drawn whole at x 40, moving the cursor 15 px.
                if (tarFXXM == "" && ysfxjg.Trim() != "")
                {
                    gra.DrawString(ysfxjg, font2, Brushes.Black, 40, lineHeight + 40);
                    lineHeight += 15;
                }
                // The next section starts 10 or 12 px below the last line; a row that draws
                // nothing adds no space.
                if (isFont)
                {
                    bgHeight = lineHeight + 10;
                }
                else
                {
                    bgHeight = lineHeight + 12;
                }
            }
        }

        /// <summary>
        /// 承载评估测评分析绘制数据的DATATABLE
        /// 这些语句中的Ysfxjg、Fxxm是平时数据表中的Ysfx，主要传递的是规范化以后的内容
        ///测试页面结果绘制函数
        /// </summary>
        /// <param name="bgHeight">粘贴坐标</param>
        public void DrawTest(int bgHeight)
        {
            // The two adjustments together start the sections 10 px below the given y.
            bgHeight -= 10;
            string ty = "";
            bgHeight += 20;
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                string ysfxjg = "";
                string tarFXXM = "";
                if (fenxiInfoTb != null)
                {
                    tarFXXM = fenxiInfoTb.Rows[i]["FXXM"].ToString().Trim();
                    ysfxjg = fenxiInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                }
                // Both calls depend only on the title. getSTextSize returns a string that is
                // prefixed to the body, and getSTextLen gives the banner width.
                ty = PublicManager.getSTextSize(tarFXXM);
                int len = PublicManager.getSTextLen(tarFXXM);
                // Rows missing either value draw nothing and leave bgHeight unchanged.
                if (tarFXXM != "" && tarFXXM != null && ysfxjg != "" && ysfxjg != null)
                {
                    // The banner and the first body line share the same y. With x at 0 the banner
                    // starts at the page edge, and its own height adds nothing to bgHeight.
                    gra.FillRectangle(TitleBrush, x, bgHeight, len, 21);
                    gra.DrawString(tarFXXM, font, brush, x + 2, bgHeight + 2);
                    ysfxjg = ty + ysfxjg;
                    // StringCompages splits the prefixed body using x, 775 and the font2 field,
                    // the 9-point bold 楷体 font; this method never switches to 8 points.
                    ArrayList arr = PublicManager.StringCompages(ysfxjg, x, 775, font2);
                    for (int j = 0; j < arr.Count; j++)
                    {
                        string tempstr = arr[j].ToString();
                        if (tempstr != null && tempstr != "")
                        {
                            if (j == 0)
                            {
                                // The first piece is drawn 40 px left of the banner's right end;
                                // later pieces start at x.
                                gra.DrawString(tempstr, font2, brush, len - 40, bgHeight);
                            }
                            else
                            {
                                gra.DrawString(tempstr, font2, brush, x, bgHeight);
                            }
                            // Only non-empty pieces move the cursor, 20 px each, so the next
                            // banner sits right after the last line.
                            bgHeight += 20;
                        }
                    }
                }

            }
        }

        /// <summary>
        ///根据值绘制诊断报告EXCUTE
        /// </summary>
        public void DrawExcute()
        {

            // Draws a fixed footnote at x 40 and 45 and y 960 to 1020. It reads no table and does
            // not depend on where the other methods stopped drawing.
            Font FontStyle1 = new Font("楷体", 8, FontStyle.Italic);
            Font FontStyle2 = new Font("楷体", 7.5f, FontStyle.Italic);
            gra.DrawString("请注意:", FontStyle1, Brushes.Black, 40, 960);
            string testStr1 = "1.根据WHO/ISH对高血压诊断指南将高血压定义为:未服抗高血压药情况下,非同日三次测量血压,当收缩压>=140mmHg和舒张压>=90mmHg.";
            string testStr2 = "2.目标血压是根据年WHO/ISH对高血压治疗指南的建议:一般情况下,中青年人血压应降至理想或正常,老年人应降至正常高值.如有问题请向";
            // testStr3 finishes the sentence begun in testStr2, one line (20 px) lower.
            string testStr3 = " 有关医生咨询.";
            gra.DrawString(testStr1, FontStyle2, Brushes.Black, 45, 980);
            gra.DrawString(testStr2, FontStyle2, Brushes.Black, 45, 1000);
            gra.DrawString(testStr3, FontStyle2, Brushes.Black, 45, 1020);

        }
        /// <summary>
        /// 主要变量有tempWidth 标题图片的宽度；titPicLine 标题图片向右延长到的位置
        /// 应先把数据全部取出来，然后判断数量，确定字体大小，行长度等信息
        /// 对于普通报告，不规划字体大小，对于10元系统，应根据数据数量规划好字体大小，加大行数
        /// </summary>
        /// <param name="height"></param>
        /// <param name="fjyhInfoTb"></param>
        public void DrawYSFXTenYenStyle2(int height, DataTable fjyhInfoTb)
        {
            // The FormatFlags assignment below replaces the LineLimit flag given here, leaving
            // only FitBlackBox. Trimming None stops text being cut off at the layout edge.
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            string weixianyinsu = "";
            // Reads every row of the fjyhInfoTb parameter, which hides the field; FenxiInfoTb is
            // not used here, and no row is treated as a heading.
            for (int i = 0; i < fjyhInfoTb.Rows.Count; i++)
            {
                string tarFXXM = "";
                string ysfxjg = "";
                tarFXXM = fjyhInfoTb.Rows[i]["FXXM"].ToString().Trim();
                // Four leading spaces indent the first line of each body.
                ysfxjg = "    " + fjyhInfoTb.Rows[i]["YSFXJG"].ToString().Trim();
                if (tarFXXM.Trim() != "" && ysfxjg.Trim() != "")
                {
                    // Title images: tit1 at x 40, tit2 from x 70 and tempWidth wide, tit3 from 68
                    // + tempWidth to x 786. tit2 is drawn last, so it covers its overlaps with the
                    // other two. For a title longer than 7 characters tempWidth is 180, and tit3
                    // starts at 248 and is 538 wide.
                    int tempWidth = 100;
                    if (tarFXXM.Length > 7) tempWidth = 180;
                    gra.DrawImage(tit1, 40, height, 35, 22);
                    gra.DrawImage(tit3, 68 + tempWidth, height, titPicLine - tempWidth, 22);
                    gra.DrawImage(tit2, 70, height, tempWidth, 22);
                    // The two risk rows draw their banner, add their body to weixianyinsu and skip
                    // without moving height, so the next row's banner is drawn over the same spot.
                    // Their text appears only if a 整体防治建议 row comes after them.
                    if (tarFXXM == "您需要控制的危险因素包括" || tarFXXM == "您需要改善的生活方式包括")
                    {
                        weixianyinsu += ysfxjg;
                        continue;
                    }
                    #region 绘制集测结果
                    // The 整体防治建议 row first uses its banner for the collected risk text. It draws a
                    // fixed title, puts the first piece at x 270 on the banner line and later
                    // pieces at x 40 every 18 px, then draws a new 100-px banner for its own
                    // title.
                    if (tarFXXM == "整体防治建议")
                    {
                        string weixian = "您需要控制的危险因素包括";
                        gra.DrawString(weixian, AnalyseTitleFont, Brushes.Black, 70, height + 5);
                        //绘制标题内容
                        IEnumerator sublen = StringCut.StringCutSize(40, 53, weixianyinsu);
                        bool isFirst = true;
                        while (sublen.MoveNext())
                        {
                            if (sublen.Current != null)
                            {
                                if (isFirst)
                                {
                                    isFirst = false;
                                    gra.DrawString(sublen.Current.ToString().Trim(), AnalyseValueFont, Brushes.Black, 270, height + 3);
                                    height += 24;
                                }
                                else
                                {
                                    gra.DrawString(sublen.Current.ToString().Trim(), AnalyseValueFont, Brushes.Black, 40, height);
                                    height += 18;
                                }
                            }
                        }
                        //绘制新的标题
                        tempWidth = 100;
                        gra.DrawImage(tit1, 40, height, 35, 22);
                        gra.DrawImage(tit3, 68 + tempWidth, height, titPicLine - tempWidth, 22);
                        gra.DrawImage(tit2, 70, height, tempWidth, 22);
                    }
                    #endregion
                    // The title sits 5 px inside the banner, and the body starts 24 px below the
                    // banner top.
                    gra.DrawString(tarFXXM, AnalyseTitleFont, Brushes.Black, 70, height + 5);
                    height += 24;
                    // The body is measured at width 770, and iA is the ratio of its width to 770
                    // rounded up. For 650 × 48, fA is 0.84, ToInt32 rounds it to 1 and the
                    // rectangle is 48 px tall. For 300 × 24, ToInt32 gives 0, fA > 0 raises it to
                    // 1 and the height is 24.
                    SizeF str = gra.MeasureString(ysfxjg, AnalyseValueFont, 770, stringFormat);
                    float fA = (float)(System.Convert.ToDecimal(str.Width) / System.Convert.ToDecimal(770));
                    int iA = System.Convert.ToInt32(fA);
                    if (fA > iA) iA = iA + 1;
                    int RefHeight = System.Convert.ToInt32(iA * str.Height);
                    RectangleF rf = new RectangleF(40, height, 770, RefHeight);
                    gra.DrawString(ysfxjg, AnalyseValueFont, Brushes.Black, rf, stringFormat);
                    // height moves down by the rectangle height, so the next banner starts right
                    // below the body.
                    height = height + System.Convert.ToInt32(rf.Height);

                }
            }
        }
        /// <summary>
        /// 承载评估分析的数据集
        /// 根据值绘制费用报告，用于10元系统
        /// </summary>
        /// <param name="height">粘贴坐标</param>
        /// <param name="fjyhInfoTb">费用类值</param>
        /// <param name="info"></param>
        public void DrawYSFxFjStyle2(int height, DataTable fjyhInfoTb,DataTable info)
        {
            StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            string weixianyinsu = "";
            // These assignments change the shared fields, so the 11- and 10-point 黑体 fonts stay in
            // effect for later calls of either Style2 method and override SetFont.
            AnalyseTitleFont = new Font("黑体", 11, FontStyle.Bold);
            AnalyseValueFont = new Font("黑体", 10);
            string tarFXXM = "";
            string ysfxjg = "";
            // tempWidth carries across rows. It starts at 140, becomes 200 after any title longer
            // than 7 characters and 100 after the 整体防治建议 row. A shorter title keeps whatever value
            // is current.
            int tempWidth=140;//用于拉长标题长度
            // The heading from row 0 uses 25-px title images and no indent. It is skipped when the
            // table is null, but a non-null table needs a row.
            if (fjyhInfoTb != null)
            {
                tarFXXM = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
                ysfxjg = fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
                gra.DrawImage(tit1, 40, height, 35, 25);
                gra.DrawImage(tit3, 68 + tempWidth, height, titPicLine - tempWidth, 25);
                gra.DrawImage(tit2, 70, height, tempWidth, 25);
                gra.DrawString(tarFXXM, AnalyseTitleFont, Brushes.Black, 70, height + 5);
                // The heading body starts 30 px below the banner top and is sized with the same
                // width-770 calculation as the sections.
                height += 30;
                SizeF str = gra.MeasureString(ysfxjg, AnalyseValueFont, 770, stringFormat);
                float fA = (float)(System.Convert.ToDecimal(str.Width) / System.Convert.ToDecimal(770));
                int iA = System.Convert.ToInt32(fA);
                if (fA > iA) iA = iA + 1;
                int RefHeight = System.Convert.ToInt32(iA * str.Height);
                RectangleF rf = new RectangleF(40, height, 770, RefHeight);
                gra.DrawString(ysfxjg, AnalyseValueFont, Brushes.Black, rf, stringFormat);
                height = height + System.Convert.ToInt32(rf.Height);
            }
            // Section rows come from info, which must be non-null; each body gets the four-space
            // indent that the heading lacks.
            for (int i = 0; i < info.Rows.Count; i++)
            {
                tarFXXM = "";
                ysfxjg = "";
                tarFXXM = info.Rows[i]["FXXM"].ToString().Trim();
                ysfxjg = "    "+info.Rows[i]["YSFXJG"].ToString().Trim();
                if (tarFXXM.Trim() != "" && ysfxjg.Trim() != "")
                {
                    if (tarFXXM.Length > 7) tempWidth = 200;
                    gra.DrawImage(tit1, 40, height, 35, 22);
                    gra.DrawImage(tit3, 68 + tempWidth, height, titPicLine - tempWidth, 22);
                    gra.DrawImage(tit2, 70, height, tempWidth, 22);
                    // Same collection rule as DrawYSFXTenYenStyle2: these rows leave a banner but
                    // no text, and height does not move.
                    if (tarFXXM == "您需要控制的危险因素包括" || tarFXXM == "您需要改善的生活方式包括")
                    {
                        weixianyinsu += ysfxjg;
                        continue;
                    }
                    #region 绘制集测之外的分析                    
                    // Here the collected risk text is drawn as one wrapped block on the lines
                    // below its title, not beside it.
                    if (tarFXXM == "整体防治建议")
                    {
                        string weixian = "您需要控制的危险因素包括";
                        //绘制危险因素
                        gra.DrawString(weixian, AnalyseTitleFont, Brushes.Black, 70, height + 5);
                        height += 24;
                        // The collected risk-factor text wraps at 770 px; the cursor moves down by
                        // its height, at least one 18-px line.
                        SizeF collected = gra.MeasureString(weixianyinsu, AnalyseValueFont, 770, stringFormat);
                        gra.DrawString(weixianyinsu, AnalyseValueFont, Brushes.Black, new RectangleF(40, height, 770, collected.Height), stringFormat);
                        height += Math.Max(18, System.Convert.ToInt32(collected.Height));
                        //绘制新的标题
                        tempWidth = 100;
                        gra.DrawImage(tit1, 40, height, 35, 22);
                        gra.DrawImage(tit3, 68 + tempWidth, height, titPicLine - tempWidth, 22);
                        gra.DrawImage(tit2, 70, height, tempWidth, 22);
                    }
                    #endregion
                    gra.DrawString(tarFXXM, AnalyseTitleFont, Brushes.Black, 70, height + 5);
                    height += 24;
                    SizeF str = gra.MeasureString(ysfxjg, AnalyseValueFont, 770, stringFormat);
                    float fA = (float)(System.Convert.ToDecimal(str.Width) / System.Convert.ToDecimal(770));
                    int iA = System.Convert.ToInt32(fA);
                    if (fA > iA) iA = iA + 1;
                    int RefHeight = System.Convert.ToInt32(iA * str.Height);
                    RectangleF rf = new RectangleF(40, height, 770, RefHeight);
                    gra.DrawString(ysfxjg, AnalyseValueFont, Brushes.Black, rf, stringFormat);
                    height = height + System.Convert.ToInt32(rf.Height);
                    // Sections here are separated by an extra 5 px after each body.
                    height += 5;
                }
            }
        }
    }
}
