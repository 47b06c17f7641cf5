/*
 * Draws report sections as text onto a GDI+ Graphics, one DataTable row at a time. Each row's
 * title goes in a filled band, and its body text is split into pieces that go beside the band and
 * then down the left margin. A vertical cursor moves down as each piece and spacing step is added.
 * The two DrawZTFZ methods use the Graphics given to the constructor and read the Title, Content
 * and Color columns. The two DrawIllCureJY overloads draw on a print page and read Title, Value,
 * VFont, BeWrite, BFont and Color, where Color picks one of three layouts and a cursor past 940
 * ends the page. Text splitting is left to PublicManager and StringCut, with figures chosen from
 * the title's character count.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DrawChartDLL.PublicMethod;


namespace DrawChartDLL
{
    /// <summary>
    /// One instance keeps the drawing surface and brushes between calls. Only the DrawZTFZ methods
    /// paint on the stored Graphics. The DrawIllCureJY overloads take their Graphics from the
    /// PrintPageEventArgs of each call, so one instance can paint on the constructor's surface and
    /// on print pages.
    /// </summary>
    public class Depict
    {


        /// <summary>
        /// Surface for DrawZTFZ and DrawZTFZStyle2. It is set once in the constructor and never
        /// replaced.
        /// </summary>
        private Graphics gra;
        private Pen pen;
        private Font font;
        private Brush brush;
        /// <summary>
        /// Backing field for TitleBrush. The DrawZTFZ methods fill title bands with it and create
        /// their green default only while it is null. Every DrawIllCureJY call replaces it with a
        /// new green brush, so a brush assigned through TitleBrush before such a call is gone
        /// afterwards.
        /// </summary>
        private Brush titleBrush;

        /// <summary>
        /// Both brushes are recreated at the start of each DrawIllCureJY call. Sky blue fills the
        /// band of rows whose Color is "1", and black draws those rows' titles and BeWrite text.
        /// </summary>
        private SolidBrush sbBlue, sbBlack;
        /// <summary>
        /// 标题的背景画刷
        /// </summary>
        public Brush TitleBrush
        {
            get { return titleBrush; }
            // Assigning null makes the next DrawZTFZ or DrawZTFZStyle2 call create the default
            // green brush again.
            set { titleBrush = value; }
        }


        private Brush contentBrush;
        /// <summary>
        /// 正文的背景画刷
        /// </summary>
        public Brush ContentBrush
        {
            get { return contentBrush; }
            set { contentBrush = value; }
        }




        /// <summary>
        /// Only references are stored; nothing in this class disposes the Graphics, pen, font or
        /// brush. Because pen is passed by ref, the field gets the Pen the caller's variable holds
        /// at this moment. Assigning a new Pen to that variable later does not reach the field.
        /// </summary>
        public Depict(Graphics g, ref Pen pen, Font font, Brush brush)
        {
            this.gra = g;
            this.pen = pen;
            this.font = font;
            this.brush = brush;
        }



        /// <summary>
        /// 做体成分正常打印方式
        /// </summary>
        /// <param name="bgHeight">起点高度坐标</param>
        /// <param name="fenxiInfoTb">报表数据表</param>
        public void DrawZTFZ(int bgHeight, DataTable fenxiInfoTb)
        {
            // Without a brush set through TitleBrush, titles get a green one.
            Color color = Color.FromArgb(100, 193, 154);
            if (titleBrush == null) titleBrush = new SolidBrush(color);
            // Both fonts use the family name 楷体: 10 point bold for titles and 9 point for content.
            // They are built anew on every call.
            Font titleFont = new Font("楷体", 10, FontStyle.Bold);
            Font contentFont = new Font("楷体", 9);
            // heng is the cursor for content lines within one row. The bgHeight parameter itself
            // serves as the top of the current row and is moved down after each content piece.
            int heng = 0;
            int bgheight = bgHeight;

            int update = 0;
            int tw = 0, tl;
            // A null table draws nothing. A table with no rows skips the loop and draws nothing as
            // well.
            if (fenxiInfoTb == null) return;
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                #region  取得标题和内容

                string fkBT = "";
                string fkNR = "";
                string colorFlag = "1";


                if (fenxiInfoTb != null)
                {
                    // Every row needs Title, Content and Color columns. The values are trimmed, so
                    // content made only of spaces counts as empty, and that suppresses the row's
                    // title too.
                    fkBT = fenxiInfoTb.Rows[i]["Title"].ToString().Trim();
                    fkNR = fenxiInfoTb.Rows[i]["Content"].ToString().Trim();
                    colorFlag = fenxiInfoTb.Rows[i]["Color"].ToString().Trim();
                }
                #endregion
                // Only tl from this switch reaches the split below, as the upper limit of len. The
                // switch counts characters in the trimmed title. An empty title (length 0) and
                // titles longer than 16 fall to the default, tl 35. For example, an 8-character
                // title gives tl 40 and a 12-character title gives tl 35.
                switch (fkBT.Length)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6: tw = 125;
                        tl = 45;
                        update = 53;
                        break;
                    case 7: tw = 125;
                        tl = 44;
                        update = 54;
                        break;
                    case 8: tw = 130;
                        tl = 40;
                        update = 54;
                        break;
                    case 9: tw = 160;
                        tl = 43;
                        update = 54;
                        break;
                    case 10: tw = 170;
                        tl = 40;
                        update = 54;
                        break;
                    case 11: tw = 180;
                        tl = 40;
                        update = 54;
                        break;
                    case 12: tw = 205;
                        tl = 35;
                        update = 54;
                        break;
                    case 13: tw = 210;
                        tl = 35;
                        update = 54;
                        break;
                    case 14: tw = 220;
                        tl = 35;
                        update = 52;
                        break;
                    case 15: tw = 240;
                        tl = 35;
                        update = 52;
                        break;
                    case 16: tw = 250;
                        tl = 34;
                        update = 52;
                        break;
                    default: tw = 300;
                        tl = 35;
                        update = 52;
                        break;
                }

                // The band width comes from PublicManager.getSTextLen on the title text. The band
                // starts at x 40 and is tw - 5 wide, so it ends at tw + 35. The first content
                // piece starts at tw + 40, which leaves a 5-unit gap after the band.
                tw = PublicManager.getSTextLen(fkBT);
                // A title band is drawn only when Color is "1" or "2" and the content is not
                // empty; both flags look the same. Any other Color value draws the content with no
                // title. The band top is bgHeight + 25 and the title text is at bgHeight + 29.
                if (colorFlag == "1" && fkNR != "")
                {
                    gra.FillRectangle(TitleBrush, 40, bgHeight + 25, tw - 5, 20);
                    gra.DrawString(fkBT, titleFont, Brushes.Black, 42, bgHeight + 29);
                }
                else if (colorFlag == "2" && fkNR != "")
                {
                    gra.FillRectangle(TitleBrush, 40, bgHeight + 25, tw - 5, 20);
                    gra.DrawString(fkBT, titleFont, Brushes.Black, 42, bgHeight + 29);
                }
                if (fkNR != "")
                {
                    // Rows with content always split with update 52, whatever the switch chose.
                    // len is tl reduced to the content length when the content is shorter. For
                    // example, 20 characters of content with tl 45 give len 20.
                    update = 52;
                    int len = 0;
                    len = tl;
                    if (fkNR.Length < tl)
                    {
                        len = fkNR.Length;
                    }
                    string[] sArr;
                    // The returned array may hold null or blank entries; the loop below draws
                    // neither.
                    sArr = PublicManager.GetArrayByString(fkNR, update, len);
                    // Starting 10 above bgHeight while drawing at heng + 40 puts the first piece
                    // at bgHeight + 30. That is one unit under the title text at bgHeight + 29, so
                    // both share a line.
                    heng = bgHeight - 10;

                    #region +++
                    for (int x = 0; x < sArr.Length; x++)
                    {
                        if (sArr[x] != null)
                        {
                            if (sArr[x].Trim() != "")
                            {
                                // Only the first piece sits beside the title band at x = tw + 40.
                                // Every later piece starts at the left margin, x 42, under the
                                // band.
                                if (x == 0)
                                {
                                    gra.DrawString(sArr[x], contentFont, Brushes.Black, tw + 40, heng + 40);
                                    heng += 13;
                                }
                                else
                                {
                                    if (sArr[x] != null)
                                    {
                                        gra.DrawString(sArr[x], contentFont, Brushes.Black, 42, heng + 40);
                                        heng += 13;
                                    }
                                }
                                // Together with the step in each branch, a drawn piece advances
                                // heng by 26. A blank piece advances it by nothing. Starting from
                                // bgHeight 100, pieces land at y 130, 156 and 182.
                                heng += 13;
                            }
                            // This runs for every non-null piece, blank or not, and leaves the
                            // next row's top 13 below the cursor. Two pieces from bgHeight 100 end
                            // with heng 142, so bgHeight becomes 155 and the next band starts at
                            // 180.
                            bgHeight = heng + 13;
                        }
                    }
                    #endregion
                }
                else
                {

                    // A row with empty content draws the empty string at x 12 and moves only heng.
                    // bgHeight stays where it was, so the next row is placed at the same top this
                    // row had.
                    gra.DrawString(fkNR, contentFont, Brushes.Black, 12, heng + 40);
                    heng += 7;
                }
            }
        }



        /// <summary>
        /// 做体成分正常打印方式
        /// </summary>
        /// <param name="bgHeight">起点高度坐标</param>
        /// <param name="fenxiInfoTb">报表数据表</param>
        public void DrawZTFZStyle2(int bgHeight, DataTable fenxiInfoTb)
        {
            // The setup matches DrawZTFZ: the green title brush is created only when none is set,
            // with the same two 楷体 fonts.
            Color color = Color.FromArgb(100, 193, 154);
            if (titleBrush == null) titleBrush = new SolidBrush(color);
            Font titleFont = new Font("楷体", 10, FontStyle.Bold);
            Font contentFont = new Font("楷体", 9);
            int heng = 0;
            int bgheight = bgHeight;

            int update = 0;
            int tw = 0, tl;
            // A null table draws nothing.
            if (fenxiInfoTb == null) return;
            for (int i = 0; i < fenxiInfoTb.Rows.Count; i++)
            {
                #region  取得标题和内容

                string fkBT = "";
                string fkNR = "";
                string colorFlag = "1";


                if (fenxiInfoTb != null)
                {
                    fkBT = fenxiInfoTb.Rows[i]["Title"].ToString().Trim();
                    fkNR = fenxiInfoTb.Rows[i]["Content"].ToString().Trim();
                    colorFlag = fenxiInfoTb.Rows[i]["Color"].ToString().Trim();
                }
                #endregion
                // As in DrawZTFZ, the title's character count decides tl for the split below.
                // Length 0 and lengths above 16 take the default, tl 35.
                switch (fkBT.Length)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6: tw = 120;
                        tl = 45;
                        update = 53;
                        break;
                    case 7: tw = 125;
                        tl = 44;
                        update = 54;
                        break;
                    case 8: tw = 130;
                        tl = 40;
                        update = 54;
                        break;
                    case 9: tw = 160;
                        tl = 43;
                        update = 54;
                        break;
                    case 10: tw = 170;
                        tl = 40;
                        update = 54;
                        break;
                    case 11: tw = 180;
                        tl = 40;
                        update = 54;
                        break;
                    case 12: tw = 205;
                        tl = 35;
                        update = 54;
                        break;
                    case 13: tw = 210;
                        tl = 35;
                        update = 54;
                        break;
                    case 14: tw = 220;
                        tl = 35;
                        update = 52;
                        break;
                    case 15: tw = 240;
                        tl = 35;
                        update = 52;
                        break;
                    case 16: tw = 250;
                        tl = 34;
                        update = 52;
                        break;
                    default: tw = 300;
                        tl = 35;
                        update = 52;
                        break;
                }

                // The band width again comes from getSTextLen, so the band ends at tw + 35 and the
                // first piece starts at tw + 40.
                tw = PublicManager.getSTextLen(fkBT);
                if (colorFlag == "1" && fkNR != "")
                {
                    gra.FillRectangle(TitleBrush, 40, bgHeight + 25, tw - 5, 20);
                    gra.DrawString(fkBT, titleFont, Brushes.Black, 42, bgHeight + 29);
                }
                else if (colorFlag == "2" && fkNR != "")
                {
                    gra.FillRectangle(TitleBrush, 40, bgHeight + 25, tw - 5, 20);
                    gra.DrawString(fkBT, titleFont, Brushes.Black, 42, bgHeight + 29);
                }
                if (fkNR != "")
                {
                    update = 52;
                    int len = 0;
                    len = tl;
                    if (fkNR.Length < tl)
                    {
                        len = fkNR.Length;
                    }
                    // The string getSTextSize returns for the title is added to the end of the
                    // content, so it is split and drawn with it. len was fixed from the content
                    // before this append, so the added text does not raise the cap.
                    fkNR += PublicManager.getSTextSize(fkBT);
                    string[] sArr;
                    sArr = PublicManager.GetArrayByString(fkNR, update, len);
                    // The first piece lands at bgHeight + 30, level with the title text at
                    // bgHeight + 29.
                    heng = bgHeight - 10;

                    #region +++
                    // Each pass adds 10 at its end, plus 10 more when a piece is drawn, for 20 per
                    // drawn line. The first piece is drawn without a null check. A later null
                    // piece adds only the 10 at the end. From bgHeight 100, three pieces land at y
                    // 130, 150 and 170.
                    for (int x = 0; x <= sArr.Length - 1; x++)
                    {
                        if (x == 0)
                        {
                            gra.DrawString(sArr[x], contentFont, Brushes.Black, tw + 40, heng + 40);
                            heng += 10;
                        }
                        else
                        {
                            if (sArr[x] != null)
                            {
                                string lead = sArr[x].Substring(0, 1);
                                if (lead == "。" || lead == "，" || lead == "：" || lead == "、" || lead == "；")
                                {
                                    gra.DrawString(sArr[x], contentFont, Brushes.Black, 42, heng + 40);
                                }
                                else
                                {
                                    gra.DrawString(sArr[x], contentFont, Brushes.Black, 42, heng + 40);
                                }
                                heng += 10;
                            }

                        }
                        heng += 10;
                    }

                    #endregion
                    // The next row's top is set once, after all pieces. In the three-piece example
                    // heng ends at 150, so bgHeight becomes 160 and the next band is filled from
                    // 185.
                    bgHeight = heng + 10;
                }
                else
                {

                    // As in DrawZTFZ, empty content moves only heng, and the next row reuses this
                    // row's top.
                    gra.DrawString(fkNR, contentFont, Brushes.Black, 12, heng + 40);
                    heng += 7;
                }
            }

        }




        /// <summary>
        /// 血管评估解读
        /// </summary>
        /// <param name="bgHeight">起点高度坐标</param>
        /// <param name="fenxiInfoTb">报表数据表</param>
        public int DrawIllCureJY(ref PrintPageEventArgs e, int bgHeight, DataTable fenxiInfoTb, int up, int down)
        {
            // New brushes are stored in the fields on every call. They replace whatever a previous
            // DrawIllCureJY call left there.
            sbBlue = new SolidBrush(Color.SkyBlue);
            sbBlack = new SolidBrush(Color.Black);
            // All drawing in this overload goes to the page's Graphics, not to the one stored by
            // the constructor.
            Graphics g = e.Graphics;

            Color color = Color.FromArgb(100, 193, 154);
            // titleBrush is overwritten with green whether or not TitleBrush was set. This method
            // fills its own bands with sbBlue and a local green brush, so the change is seen only
            // by later DrawZTFZ calls.
            titleBrush = new SolidBrush(color);
            Font titleFont = new Font("楷体", 10, FontStyle.Bold);
            Font contentFont = new Font("楷体", 9);
            Font contentFont_small = new Font("楷体", 8);


            int heng = 0;
            int bgheight = bgHeight;

            int update = 0;
            int tw = 0, tl = 0;

            // heng starts at bgHeight and runs down through every row in the range. Each row puts
            // its band at heng + 35 and its text at heng + 40. The range covers rows up to down -
            // 1, so down must not exceed Rows.Count.
            heng = bgHeight;
            //中间部分
            for (int i = up; i < down; i++)
            {
                string Title = "";
                string Value = "";
                string VFont = "";
                string BeWrite = "";
                string BFont = "";
                string TitleFlag = "0";//控制标题集体的输出      
                // With a null table each row reads as empty with TitleFlag "0". Such a row draws
                // an empty string and adds 4 + 15 = 19 to heng.
                if (fenxiInfoTb != null)
                {
                    // Every row needs the columns Title, Value, VFont, BeWrite, BFont and Color.
                    // The values are trimmed before they are compared with the flags below.
                    Title = fenxiInfoTb.Rows[i]["Title"].ToString().Trim();
                    Value = fenxiInfoTb.Rows[i]["Value"].ToString().Trim();
                    VFont = fenxiInfoTb.Rows[i]["VFont"].ToString().Trim();
                    BeWrite = fenxiInfoTb.Rows[i]["BeWrite"].ToString().Trim();
                    BFont = fenxiInfoTb.Rows[i]["BFont"].ToString().Trim();
                    TitleFlag = fenxiInfoTb.Rows[i]["Color"].ToString().Trim();
                }

                // tw is the band width and decides where the value text starts (tw + 50). Titles
                // of 1 to 6 characters get 110. The default of 300 covers an empty title and
                // titles over 16 characters. For example, a 9-character title gives a 160-wide
                // band, and its value starts at x 210.
                switch (Title.Length)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        tw = 110;
                        break;
                    case 7:
                        tw = 120;
                        break;
                    case 8:
                        tw = 140;
                        break;
                    case 9:
                        tw = 160;
                        break;
                    case 10:
                        tw = 170;
                        break;
                    case 11:
                        tw = 180;
                        break;
                    case 12:
                        tw = 200;
                        break;
                    case 13:
                        tw = 210;
                        break;
                    case 14:
                        tw = 220;
                        break;
                    case 15:
                        tw = 240;
                        break;
                    case 16:
                        tw = 250;
                        break;
                    default:
                        tw = 300;
                        break;
                }



                // Layout for Color "1": a sky-blue band with the title, the value in blue beside
                // it and below it, then the BeWrite text in black under that.
                if (TitleFlag == "1")
                {
                    // Only this exact title gets an extra 30 units of space above its band.
                    if (Title == "控制体重和腰围")
                    {
                        heng += 30;
                    }
                    g.FillRectangle(sbBlue, 40, heng + 35, tw, 20);
                    g.DrawString(Title, titleFont, sbBlack, 42, heng + 40);
                    //第一次输出的顶部坐标
                    int twoheight = heng;
                    if (Value != "")
                    {
                        Font titleFont2;
                        // VFont "0" selects a 9 point font and the first tl table. Any other
                        // VFont, including empty, selects 8 point and the second table. Both paths
                        // set update to 60.
                        if (VFont == "0")
                        {
                            titleFont2 = new Font("楷体", 9);
                            switch (Title.Length)
                            {
                                case 1:
                                    tl = 60;
                                    break;
                                case 2:
                                    tl = 60;
                                    update = 60;
                                    break;
                                case 3:
                                    tl = 60;
                                    break;
                                case 4:
                                    tl = 65;
                                    break;
                                case 5:
                                    tl = 60;
                                    break;
                                case 6:
                                    tl = 55;
                                    break;
                                case 7:
                                    tl = 48;
                                    break;
                                case 8:
                                    tl = 40;
                                    break;
                                case 9:
                                    tl = 43;
                                    break;
                                case 10:
                                    tl = 40;
                                    break;
                                case 11:
                                    tl = 40;
                                    break;
                                case 12:
                                    tl = 35;
                                    break;
                                case 13:
                                    tl = 35;
                                    break;
                                case 14:
                                    tl = 35;
                                    break;
                                case 15:
                                    tl = 35;
                                    break;
                                case 16:
                                    tl = 34;
                                    break;
                                default:
                                    tl = 35;
                                    break;
                            }
                            update = 60;
                        }
                        else
                        {
                            titleFont2 = new Font("楷体", 8);
                            switch (Title.Length)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                    tl = 48;
                                    break;
                                case 7:
                                    tl = 47;
                                    break;
                                case 8:
                                    tl = 46;
                                    break;
                                case 9:
                                    tl = 45;
                                    break;
                                case 10:
                                    tl = 44;
                                    break;
                                case 11:
                                    tl = 42;
                                    break;
                                case 12:
                                    tl = 35;
                                    break;
                                case 13:
                                    tl = 35;
                                    break;
                                case 14:
                                    tl = 35;
                                    break;
                                case 15:
                                    tl = 35;
                                    break;
                                case 16:
                                    tl = 34;
                                    break;
                                default:
                                    tl = 35;
                                    break;
                            }
                            update = 60;
                        }
                        int len = 0;
                        len = tl;
                        if (Value.Length < len)
                        {
                            len = Value.Length;
                        }
                        IEnumerator ie;

                        #region+++
                        // StringCutSize gets len + 1 and a fixed 58 here, so the update chosen
                        // above is not passed. For example, with VFont "0", a 4-character title
                        // gives tl 65. A 30-character value then gives len 30 and a first argument
                        // of 31. The argument order differs from the BeWrite call further down.
                        ie = StringCut.StringCutSize(len + 1, 58, Value);
                        bool isFirst = true;
                        #endregion
                        while (ie.MoveNext())
                        {
                            Color c = Color.FromArgb(87, 99, 244);
                            Brush mBrush = new SolidBrush(c);
                            // The first piece sits beside the band at x = tw + 50 on the title's
                            // line and adds 20. Each later piece starts at x 40 and adds 22. A new
                            // blue brush is made for every piece.
                            if (isFirst)
                            {
                                g.DrawString(ie.Current.ToString(), titleFont2, mBrush, tw + 50, heng + 40);
                                heng += 20;
                                isFirst = false;
                            }
                            else
                            {

                                g.DrawString(ie.Current.ToString(), titleFont2, mBrush, 40, heng + 40);
                                heng += 22;
                            }
                        }
                    }
                    else
                    {
                        heng += 4;
                    }
                    // Counting the 4 added above, an empty value adds 27 in total before the
                    // BeWrite text. A non-empty value adds 7 after its last piece.
                    if (Value == "")
                    {
                        heng += 23;
                    }
                    else
                    {
                        heng += 7;
                    }
                    Font linkFont = new Font("楷体", 9);
                    //针对性解读
                    if (BeWrite != "")
                    {
                        // BFont "0" gives 9 point with tl and update 53. BFont "1" gives 8 point
                        // with tl 40 and update 50. Any other BFont keeps the 9 point font and the
                        // tl and update last assigned: by this row's value section, by an earlier
                        // row, or 0 on the first row.
                        if (BFont == "0")
                        {
                            linkFont = new Font("楷体", 9);
                            tl = 53;
                            update = 53;
                        }
                        if (BFont == "1")
                        {
                            linkFont = new Font("楷体", 8);

                            tl = 40;
                            update = 50;
                        }
                        int len = 0;
                        len = tl;
                        if (BeWrite.Length < len)
                        {
                            len = BeWrite.Length;
                        }
                        IEnumerator ie;
                        #region+++
                        // update goes first and tl second here. Each non-null piece is drawn at x
                        // 40, and the pieces are 25 apart.
                        ie = StringCut.StringCutSize(update, tl, BeWrite);
                        #endregion
                        while (ie.MoveNext())
                        {
                            if (ie.Current != null)
                            {
                                g.DrawString(ie.Current.ToString(), linkFont, sbBlack, 40, heng + 40);
                                heng += 25;
                            }
                        }
                    }
                    else
                    {
                        // An empty BeWrite draws the empty string at x 12 and adds only 4.
                        g.DrawString(BeWrite, contentFont, sbBlack, 12, heng + 40);
                        heng += 4;
                    }
                }

                #region FLAG11111111
                // Layout for Color "2": a green band with black title and value text. Its width
                // table differs from the one above: 8 characters get 120, 14 and 15 get 210, and
                // 16 gets 220.
                if (TitleFlag == "2")
                {
                    switch (Title.Length)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            tw = 110;
                            break;
                        case 7:
                            tw = 120;
                            break;
                        case 8:
                            tw = 120;
                            break;
                        case 9:
                            tw = 160;
                            break;
                        case 10:
                            tw = 170;
                            break;
                        case 11:
                            tw = 180;
                            break;
                        case 12:
                            tw = 200;
                            break;
                        case 13:
                            tw = 210;
                            break;
                        case 14:
                            tw = 210;
                            break;
                        case 15:
                            tw = 210;
                            break;
                        case 16:
                            tw = 220;
                            break;
                        default:
                            tw = 300;
                            break;
                    }
                    Color bufColor = Color.FromArgb(100, 193, 154);
                    Brush bufBrush = new SolidBrush(bufColor);
                    g.FillRectangle(bufBrush, 40, heng + 35, tw, 20);
                    g.DrawString(Title, titleFont, Brushes.Black, 42, heng + 40);
                    //第一次输出的顶部坐标
                    int twoheight = heng;
                    if (Value != "")
                    {

                        Font titleFont2;
                        if (VFont == "0")
                        {
                            titleFont2 = new Font("楷体", 9);
                            // tl and update come from title-length ranges, not per-length cases.
                            // The single & evaluates both comparisons, but the result is the same
                            // as with &&. With 9 point, titles up to 6 characters give tl 55 and 7
                            // or 8 give tl 50. The 8 point branch below gives 50 and 48, with
                            // update 55 only for 7 or 8 characters.
                            if (Title.Length <= 6)
                            { tl = 55; update = 60; }
                            else if (Title.Length > 6 & Title.Length <= 8)
                            { tl = 50; update = 60; }
                            else if (Title.Length > 8 & Title.Length <= 10)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else if (Title.Length > 10 & Title.Length <= 15)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else
                            {
                                tl = 40;
                                update = 60;
                            }
                        }
                        else
                        {
                            titleFont2 = new Font("楷体", 8);
                            if (Title.Length <= 6)
                            { tl = 50; update = 60; }
                            else if (Title.Length > 6 & Title.Length <= 8)
                            { tl = 48; update = 55; }
                            else if (Title.Length > 8 & Title.Length <= 10)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else if (Title.Length > 10 & Title.Length <= 15)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else
                            {
                                tl = 40;
                                update = 60;
                            }
                        }
                        int len = 0;
                        len = tl;
                        if (Value.Length < len)
                        {
                            len = Value.Length;
                        }
                        string[] sArr;
                        // Unlike the Color "1" layout, this value is split with
                        // PublicManager.GetArrayByString, passing update and len.
                        sArr = PublicManager.GetArrayByString(Value, update, len);
                        for (int x = 0; x <= sArr.Length - 1; x++)
                        {
                            // The first piece goes beside the band at tw + 50 and adds only 5.
                            // Each later non-null piece adds 22. From heng 200, pieces land at y
                            // 240, 245 and 267, followed by 15 more after the loop.
                            if (x == 0)
                            {
                                g.DrawString(sArr[x], titleFont2, Brushes.Black, tw + 50, heng + 40);
                                heng += 5;
                            }
                            else
                            {
                                if (sArr[x] != null)
                                {
                                    g.DrawString(sArr[x], titleFont2, Brushes.Black, 40, heng + 40);
                                    heng += 22;
                                }
                            }
                        }
                        heng += 15;
                    }
                    else
                    {
                        // An empty value adds 17 instead of 15. The 5 below is added in both
                        // cases.
                        heng += 17;
                    }


                    heng += 5;

                    //针对性解读
                    if (BeWrite != "")
                    {
                        Font linkFont;
                        // Unlike the Color "1" layout, every BFont value sets tl and update here:
                        // "0" gives 9 point with 53, anything else 8 point with 54.
                        if (BFont == "0")
                        {
                            linkFont = new Font("楷体", 9);
                            tl = 53;
                            update = 53;
                        }
                        else
                        {
                            linkFont = new Font("楷体", 8);
                            tl = 54;
                            update = 54;
                        }
                        int len = 0;
                        len = tl;
                        if (BeWrite.Length < len)
                        {
                            len = BeWrite.Length;
                        }
                        string[] sArr;
                        sArr = PublicManager.GetArrayByString(BeWrite, update, len);

                        // All pieces start at x 40 and are 25 apart. A null piece after the first
                        // draws nothing and adds nothing.
                        for (int x = 0; x <= sArr.Length - 1; x++)
                        {
                            if (x == 0)
                            {
                                g.DrawString(sArr[x], linkFont, Brushes.Black, 40, heng + 40);
                                heng += 25;
                            }
                            else
                            {
                                if (sArr[x] != null)
                                {
                                    g.DrawString(sArr[x], linkFont, Brushes.Black, 40, heng + 40);
                                    heng += 25;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty BeWrite adds 15 here, against 4 in the Color "1" layout.
                        g.DrawString(BeWrite, contentFont, Brushes.Black, 12, heng + 40);
                        heng += 15;
                    }

                }
                #endregion

                // Layout for Color "0": no band and no title, just the value in 8 point at the
                // left margin. VFont "0" sets tl and update to 54. Any other VFont keeps the
                // values left by earlier code, which are 0 if nothing set them yet.
                if (TitleFlag == "0")
                {
                    Font titleFont3 = new Font("楷体", 8);
                    int wheight = heng;
                    if (Value != "")
                    {
                        Font titleFont2 = new Font("楷体", 8);
                        if (VFont == "0")
                        {
                            tl = 54;
                            update = 54;
                        }
                        int len = 0;
                        len = tl;
                        if (Value.Length < len)
                        {
                            len = Value.Length;
                        }
                        string[] sArr;
                        // tl goes straight to the split here, not len.
                        sArr = PublicManager.GetArrayByString(Value, update, tl);

                        for (int x = 0; x <= sArr.Length - 1; x++)
                        {
                            if (x == 0)
                            {
                                g.DrawString(sArr[x], titleFont2, Brushes.Black, 40, heng + 40);
                            }
                            else
                            {
                                if (sArr[x] != null)
                                {
                                    g.DrawString(sArr[x], titleFont2, Brushes.Black, 40, heng + 40);
                                }
                            }

                            // Pieces are 17 apart with no step after the last one. The 15 after
                            // the loop and the 15 at the end of the block follow. Three pieces
                            // therefore move heng by 34 + 15 + 15 = 64.
                            if (x != sArr.Length - 1)
                                heng += 17;
                        }
                        heng += 15;
                    }
                    else
                    {
                        // An empty value draws the empty string at x 100, level with where the
                        // value would start, and adds 4 + 15.
                        g.DrawString(Value, contentFont, Brushes.Black, 100, wheight + 40);
                        heng += 4;
                    }
                    heng += 15;
                }
                // Page break for the range overload: returns the row after the one that pushed the
                // cursor past 940, where the next page resumes. A return of 0 means the range
                // [up, down) fit.
                if (heng > 940)
                { return i + 1; }
            }
            // Also reached when up is not below down, in which case nothing is drawn and heng is
            // never checked.
            return 0;
        }


        /// <summary>
        /// 健康体检解读
        /// </summary>
        /// <param name="bgHeight">起点高度坐标</param>
        /// <param name="fenxiInfoTb">报表数据表</param>
        public int DrawIllCureJY(ref PrintPageEventArgs e, int bgHeight, DataTable fenxiInfoTb, int pageIndex, ArrayList list)
        {

            // The list is owned by the caller and must persist across pages: entry k is the first
            // row of page k.
            int up = 0;
            if (list.Count == 0)
            {
                // The list holds each page's start row; an empty list gets the first page's, row 0,
                // so a later page and a second printing find their own rows.
                list.Add(0);
            }
            // pageIndex must be below list.Count, or the ArrayList indexer throws. Page k's entry
            // is added only while page k - 1 is drawn, so pages must be drawn in order starting
            // from 0.
            up = Convert.ToInt32(list[pageIndex]);

            // New brushes go into the fields on every call, as in the range overload.
            sbBlue = new SolidBrush(Color.SkyBlue);
            sbBlack = new SolidBrush(Color.Black);




            // Drawing goes to the page's Graphics, not to the one stored by the constructor.
            Graphics g = e.Graphics;

            Color color = Color.FromArgb(100, 193, 154);
            // titleBrush is replaced with green whatever TitleBrush held. Only later DrawZTFZ
            // calls see this brush.
            titleBrush = new SolidBrush(color);
            Font titleFont = new Font("楷体", 10, FontStyle.Bold);
            Font contentFont = new Font("楷体", 9);
            Font contentFont_small = new Font("楷体", 8, FontStyle.Italic);


            int heng = 0;
            int bgheight = bgHeight;

            int update = 0;
            int tw = 0, tl = 0;

            // The loop runs from this page's start row to the end of the table. The loop bound
            // reads fenxiInfoTb.Rows, so the table must not be null here even though the body
            // tests for null.
            heng = bgHeight;
            //中间部分
            for (int i = up; i < fenxiInfoTb.Rows.Count; i++)
            {
                string Title = "";
                string Value = "";
                string VFont = "";
                string BeWrite = "";
                string BFont = "";
                string TitleFlag = "0";//控制标题集体的输出

                if (fenxiInfoTb != null)
                {
                    Title = fenxiInfoTb.Rows[i]["Title"].ToString().Trim();
                    Value = fenxiInfoTb.Rows[i]["Value"].ToString().Trim();
                    VFont = fenxiInfoTb.Rows[i]["VFont"].ToString().Trim();
                    BeWrite = fenxiInfoTb.Rows[i]["BeWrite"].ToString().Trim();
                    BFont = fenxiInfoTb.Rows[i]["BFont"].ToString().Trim();
                    TitleFlag = fenxiInfoTb.Rows[i]["Color"].ToString().Trim();
                }

                // Same band-width table as the range overload. An empty title and titles over 16
                // characters get 300, and the value starts at tw + 50.
                switch (Title.Length)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        tw = 110;
                        break;
                    case 7:
                        tw = 120;
                        break;
                    case 8:
                        tw = 140;
                        break;
                    case 9:
                        tw = 160;
                        break;
                    case 10:
                        tw = 170;
                        break;
                    case 11:
                        tw = 180;
                        break;
                    case 12:
                        tw = 200;
                        break;
                    case 13:
                        tw = 210;
                        break;
                    case 14:
                        tw = 220;
                        break;
                    case 15:
                        tw = 240;
                        break;
                    case 16:
                        tw = 250;
                        break;
                    default:
                        tw = 300;
                        break;
                }



                // Color "1" works as in the range overload, with these differences. No title gets
                // extra space above its band, and the band is 21 high. Non-"0" VFont uses 8 point
                // italic. update is 62 or 59, and the value split takes len, update and Value in
                // that order.
                if (TitleFlag == "1")
                {
                    g.FillRectangle(sbBlue, 40, heng + 35, tw, 21);
                    g.DrawString(Title, titleFont, sbBlack, 42, heng + 40);
                    //第一次输出的顶部坐标
                    int twoheight = heng;
                    if (Value != "")
                    {

                        Font titleFont2;
                        if (VFont == "0")
                        {
                            titleFont2 = new Font("楷体", 9);

                            switch (Title.Length)
                            {
                                case 1:

                                    tl = 60;
                                    break;
                                case 2:
                                    tl = 60;
                                    update = 60;
                                    break;
                                case 3:

                                    tl = 60;
                                    break;
                                case 4:

                                    tl = 65;
                                    break;
                                case 5:

                                    tl = 60;
                                    break;
                                case 6:

                                    tl = 55;
                                    break;
                                case 7:

                                    tl = 48;
                                    break;
                                case 8:

                                    tl = 40;
                                    break;
                                case 9:

                                    tl = 43;
                                    break;
                                case 10:

                                    tl = 40;
                                    break;
                                case 11:

                                    tl = 40;
                                    break;
                                case 12:

                                    tl = 35;
                                    break;
                                case 13:

                                    tl = 35;
                                    break;
                                case 14:

                                    tl = 35;
                                    break;
                                case 15:

                                    tl = 35;
                                    break;
                                case 16:

                                    tl = 34;
                                    break;
                                default:

                                    tl = 35;
                                    break;
                            }
                            update = 62;
                        }
                        else
                        {
                            titleFont2 = new Font("楷体", 8, FontStyle.Italic);
                            switch (Title.Length)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                    tl = 48;
                                    break;
                                case 7:
                                    tl = 47;
                                    break;
                                case 8:
                                    tl = 46;
                                    break;
                                case 9:
                                    tl = 45;
                                    break;
                                case 10:
                                    tl = 44;
                                    break;
                                case 11:
                                    tl = 42;
                                    break;
                                case 12:
                                    tl = 35;
                                    break;
                                case 13:
                                    tl = 35;
                                    break;
                                case 14:
                                    tl = 35;
                                    break;
                                case 15:
                                    tl = 35;
                                    break;
                                case 16:
                                    tl = 34;
                                    break;
                                default:
                                    tl = 35;
                                    break;
                            }
                            update = 59;
                        }

                        int len = 0;
                        len = tl;

                        if (Value.Length < len)
                        {
                            len = Value.Length;
                        }
                        IEnumerator ie;
                        // For example, a 4-character title with VFont "0" gives tl 65. A
                        // 100-character value caps len at 65, so the call is StringCutSize(65, 62,
                        // Value). A 20-character value would pass 20 instead.
                        ie = StringCut.StringCutSize(len, update, Value);
                        bool isFirst = true;
                        while (ie.MoveNext())
                        {
                            Color c = Color.FromArgb(87, 99, 244);
                            Brush mBrush = new SolidBrush(c);
                            // The first piece goes beside the band at tw + 50 and adds 20. Later
                            // pieces start at x 40 and add 22.
                            if (isFirst)
                            {
                                g.DrawString(ie.Current.ToString(), titleFont2, mBrush, tw + 50, heng + 40);
                                heng += 20;
                                isFirst = false;
                            }
                            else
                            {

                                g.DrawString(ie.Current.ToString(), titleFont2, mBrush, 40, heng + 40);
                                heng += 22;

                            }
                        }
                    }
                    else
                    {
                        heng += 4;
                    }
                    // With the 4 added above, an empty value adds 19 in total; a non-empty one
                    // adds 7.
                    if (Value == "")
                    {
                        heng += 15;
                    }
                    else
                    {
                        heng += 7;
                    }
                    Font linkFont = new Font("楷体", 9);
                    //针对性解读
                    if (BeWrite != "")
                    {


                        // BFont "0" gives 9 point with 53, and BFont "1" gives 9 point italic with
                        // 52. Any other BFont keeps 9 point regular and the tl and update last
                        // assigned, which may come from this row's value section or an earlier
                        // row.
                        if (BFont == "0")
                        {
                            linkFont = new Font("楷体", 9);
                            tl = 53;
                            update = 53;
                        }
                        if (BFont == "1")
                        {
                            linkFont = new Font("楷体", 9, FontStyle.Italic);
                            tl = 52;
                            update = 52;
                        }
                        int len = 0;

                        len = tl;
                        if (BeWrite.Length < len)
                        {
                            len = BeWrite.Length;
                        }
                        IEnumerator ie;

                        // update goes first and tl second. Each non-null piece is drawn at x 40,
                        // and the pieces are 25 apart.
                        ie = StringCut.StringCutSize(update, tl, BeWrite);

                        while (ie.MoveNext())
                        {
                            if (ie.Current != null)
                            {
                                g.DrawString(ie.Current.ToString(), linkFont, sbBlack, 40, heng + 40);
                                heng += 25;
                            }
                        }
                    }
                    else
                    {
                        // An empty BeWrite draws the empty string and adds 4.
                        g.DrawString(BeWrite, contentFont, sbBlack, 12, heng + 40);
                        heng += 4;
                    }
                }


                #region FLAG11111111
                // Color "2" uses the same band-width table as in the range overload. Two titles
                // then get a narrower band.
                if (TitleFlag == "2")
                {
                    switch (Title.Length)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            tw = 110;
                            break;
                        case 7:
                            tw = 120;
                            break;
                        case 8:
                            tw = 120;
                            break;
                        case 9:
                            tw = 160;
                            break;
                        case 10:
                            tw = 170;
                            break;
                        case 11:
                            tw = 180;
                            break;
                        case 12:
                            tw = 200;
                            break;
                        case 13:
                            tw = 210;
                            break;
                        case 14:
                            tw = 210;
                            break;
                        case 15:
                            tw = 210;
                            break;
                        case 16:
                            tw = 220;
                            break;
                        default:
                            tw = 300;
                            break;
                    }
                    if (Title == "低密度脂蛋白（LDL_C）" || Title == "高密度脂蛋白（HDL_C）")
                    {
                        // These two titles have 13 characters each, so the band shrinks from 210
                        // to 180. Their first value piece then starts at x 230 instead of 260.
                        tw -= 30;
                    }
                    Color bufColor = Color.FromArgb(100, 193, 154);
                    Brush bufBrush = new SolidBrush(bufColor);
                    // The band here is 21 high, one more than in the range overload.
                    g.FillRectangle(bufBrush, 40, heng + 35, tw, 21);
                    g.DrawString(Title, titleFont, Brushes.Black, 42, heng + 40);



                    //第一次输出的顶部坐标
                    int twoheight = heng;
                    if (Value != "")
                    {
                        Font titleFont2;
                        if (VFont == "0")
                        {
                            titleFont2 = new Font("楷体", 9);
                            if (Title.Length <= 6)
                            { tl = 55; update = 60; }
                            else if (Title.Length > 6 & Title.Length <= 8)
                            { tl = 50; update = 60; }
                            else if (Title.Length > 8 & Title.Length <= 10)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else if (Title.Length > 10 & Title.Length <= 15)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else
                            {
                                tl = 40;
                                update = 60;
                            }

                        }
                        else
                        {
                            titleFont2 = new Font("楷体", 8);
                            if (Title.Length <= 6)
                            { tl = 50; update = 60; }
                            else if (Title.Length > 6 & Title.Length <= 8)
                            { tl = 48; update = 55; }
                            else if (Title.Length > 8 & Title.Length <= 10)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else if (Title.Length > 10 & Title.Length <= 15)
                            {
                                tl = 40;
                                update = 60;
                            }
                            else
                            {
                                tl = 40;
                                update = 60;
                            }

                        }

                        int len = 0;
                        len = tl;
                        if (Value.Length < len)
                        {
                            len = Value.Length;
                        }
                        string[] sArr;
                        // The value is split and placed as in the range overload: the first piece
                        // adds 5, each later one adds 22, then 15.
                        sArr = PublicManager.GetArrayByString(Value, update, len);
                        for (int x = 0; x <= sArr.Length - 1; x++)
                        {
                            if (x == 0)
                            {
                                g.DrawString(sArr[x], titleFont2, Brushes.Black, tw + 50, heng + 40);
                                heng += 5;
                            }
                            else
                            {
                                if (sArr[x] != null)
                                {
                                    g.DrawString(sArr[x], titleFont2, Brushes.Black, 40, heng + 40);
                                    heng += 22;

                                }
                            }
                        }
                        heng += 15;
                    }
                    else
                    {
                        // An empty value adds 17 instead of 15. The 5 below is added in both
                        // cases.
                        heng += 17;
                    }


                    heng += 5;

                    //针对性解读
                    if (BeWrite != "")
                    {
                        Font linkFont;
                        // BFont "0" gives 9 point with tl and update 53. Any other BFont gives 8
                        // point with 54.
                        if (BFont == "0")
                        {
                            linkFont = new Font("楷体", 9);
                            tl = 53;
                            update = 53;
                        }
                        else
                        {
                            linkFont = new Font("楷体", 8);
                            tl = 54;
                            update = 54;
                        }


                        int len = 0;
                        len = tl;
                        // len is capped by the text length before the per-title changes below, so
                        // a change applies to short texts as well. A 20-character BeWrite under
                        // 体重指数 is split with len 19.
                        if (BeWrite.Length < len)
                        {
                            len = BeWrite.Length;
                        }
                        // These changes adjust len, and for some titles update, for one exact
                        // trimmed title each. For example, 体重指数 with BFont "0" starts at 53 and
                        // 53; with 80 characters of text, both become 52. 抗氧化损伤 with BFont "0"
                        // goes from 53 and 53 to 49 and 50.
                        if (Title == "低密度脂蛋白（LDL_C）" || Title == "高密度脂蛋白（HDL_C）")
                        { len += 1; };
                        if (Title.Trim() == "蔬菜水果")
                        {
                            len -= 1; update -= 1;
                        }
                        if (Title.Trim() == "体重指数")
                        {
                            len -= 1; update -= 1;
                        }
                        if (Title.Trim() == "腰臀比")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "腰围")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "运动强度")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "合理膳食")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "油脂及糖类")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "饮酒")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "心理及行为指数")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "需要控制的危险因素提示")
                        {
                            len -= 1; update -= 1;
                        }
                        if (Title.Trim() == "改善胰岛素抵抗")
                        {
                            len -= 1;
                        }

                        if (Title.Trim() == "控制纤维蛋白原")
                        {
                            len -= 1;
                        }
                        if (Title.Trim() == "抑制血小板活化")
                        {
                            len -= 1; update -= 1;
                        }
                        if (Title.Trim() == "控制半胱氨酸")
                        {
                            len -= 1; update -= 1;
                        }
                        if (Title.Trim() == "抗氧化损伤")
                        {
                            len -= 4; update -= 3;
                        }


                        string[] sArr;
                        sArr = PublicManager.GetArrayByString(BeWrite, update, len);

                        for (int x = 0; x <= sArr.Length - 1; x++)
                        {
                            // A piece is drawn only when it is neither null nor empty. Each drawn
                            // piece starts at x 40 and adds 25, so empty pieces leave no gap here,
                            // unlike the range overload.
                            if (x == 0 && sArr[x] != null && sArr[x] != "")
                            {

                                g.DrawString(sArr[x], linkFont, Brushes.Black, 40, heng + 40);
                                heng += 25;
                            }
                            else
                            {
                                if (sArr[x] != null && sArr[x] != "")
                                {
                                    g.DrawString(sArr[x], linkFont, Brushes.Black, 40, heng + 40);
                                    heng += 25;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty BeWrite adds 15.
                        g.DrawString(BeWrite, contentFont, Brushes.Black, 12, heng + 40);
                        heng += 15;
                    }

                }
                #endregion

                // Color "0" is the same as in the range overload. It has no band, uses 8 point at
                // x 40, spaces pieces 17 apart, and adds 15 twice at the end.
                if (TitleFlag == "0")
                {
                    Font titleFont3 = new Font("楷体", 8);
                    int wheight = heng;
                    if (Value != "")
                    {
                        Font titleFont2 = new Font("楷体", 8);
                        if (VFont == "0")
                        {
                            tl = 54;
                            update = 54;
                        }
                        int len = 0;
                        len = tl;
                        if (Value.Length < len)
                        {
                            len = Value.Length;
                        }
                        string[] sArr;
                        sArr = PublicManager.GetArrayByString(Value, update, tl);

                        for (int x = 0; x <= sArr.Length - 1; x++)
                        {
                            if (x == 0)
                            {
                                g.DrawString(sArr[x], titleFont2, Brushes.Black, 40, heng + 40);
                            }
                            else
                            {
                                if (sArr[x] != null)
                                {
                                    g.DrawString(sArr[x], titleFont2, Brushes.Black, 40, heng + 40);
                                }
                            }

                            if (x != sArr.Length - 1)
                                heng += 17;
                        }
                        heng += 15;
                    }
                    else
                    {
                        g.DrawString(Value, contentFont, Brushes.Black, 100, wheight + 40);
                        heng += 4;
                    }
                    heng += 15;
                }

                // The check runs only after a whole row is drawn, so the row that pushes heng past
                // 940 is printed in full on this page. The next page starts at the row after it.
                if (heng > 940)
                {
                    int n = i + 1;
                    // isList compares string forms, so the int stored here matches n.ToString(). A
                    // second pass over the pages therefore does not append the same start row
                    // twice. The new entry goes to the end of the list. It is list[pageIndex + 1]
                    // only when every earlier page has already been drawn once.
                    if (!isList(n.ToString(), list))
                    {
                        list.Add(n);
                    }
                    // Both outcomes return 0, so a page break is signalled only by the list.
                    return 0;
                }
            }
            // Reaching the table's end leaves the list unchanged. On a first pass drawn in page
            // order, list.Count stays pageIndex + 1 after the last page. It becomes pageIndex + 2
            // after a page that broke.
            return 0;
        }

        /// <summary>
        /// Linear search that compares s with each element's ToString() and returns true at the
        /// first match. An empty list gives false. For example, a list holding the int 12 matches
        /// the string "12".
        /// </summary>
        public bool isList(string s, ArrayList arr)
        {
            for (int i = 0; i < arr.Count; i++)
            {
                if (s == arr[i].ToString())
                {
                    return true;
                }
            }
            return false;
        }
    }

}
