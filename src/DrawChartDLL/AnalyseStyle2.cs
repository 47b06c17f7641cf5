/*
 * Draws the analysis-and-advice section of a report onto a supplied Graphics surface, stacking
 * titled blocks downward from a starting y position. The constructor loads three title-bar images
 * from the startup folder. DrawYSFxFjStyle2 then draws an optional obesity block from the first
 * row of one table, followed by one block per usable row of a second table. Each block is a bar
 * built from the three images with a bold title on it, followed by body text split into
 * fixed-length lines. Rows titled with the two risk-factor phrases are collected and printed
 * together just before the overall-advice block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DrawChartDLL.PublicMethod;

namespace DrawChartDLL
{
    /// <summary>
    /// 健康风险评估分析(此部分属于分析建议样式2)
    /// </summary>
    public class AnalyseStyle2
    {
        /// <summary>
        /// 声明描画区域
        /// </summary>
        private Graphics gra;
        /// <summary>
        /// Holds the line enumerator for the obesity body between the split call and the drawing
        /// loop.
        /// </summary>
        private System.Collections.IEnumerator ie;

        /// <summary>
        /// 程序启动路径
        /// </summary>
        private string filePath = Application.StartupPath;
        /// <summary>
        /// 标题图片
        /// </summary>
        Image tit1;
        Image tit2;
        Image tit3;
        /// <summary>
        /// 标题图片内部线长度
        /// </summary>
        private int titPicLine = 718;
        private int imgWidth = 140;

        /// <summary>
        /// Image.FromFile throws if any of the three files is missing from the startup folder, so
        /// construction fails before anything is drawn.
        /// </summary>
        public AnalyseStyle2(Graphics gra)
        {
            this.gra = gra;
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }

        /// <summary>
        /// 民族样式改版描画分析建议
        /// </summary>
        /// <param name="height">高度</param>
        /// <param name="fjyhInfoTb">肥胖</param>
        /// <param name="info">病况</param>
        public void DrawYSFxFjStyle2(int height, DataTable fjyhInfoTb, DataTable info)
        {
            StringFormat drawFormat = new StringFormat(StringFormatFlags.LineLimit);
            drawFormat.Trimming = StringTrimming.None;
            drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            string drawZhengTiJY = "";
            Font titleFont = new Font("黑体", 11, FontStyle.Bold);
            Font valueFont = new Font("黑体", 10);
            string drawStr1 = "";
            string drawStr2 = "";
            // drawLen is the width of the middle bar image. It is not reset per row, so a value of
            // 200 or 100 carries into every later row.
            int drawLen = 140;
            // Maximum characters per body line passed to both splitting helpers.
            int stringSize = 51;
            int textX = 40;
            //肥胖
            if (fjyhInfoTb != null)
            {
                // Only row 0 is read, so an empty non-null table throws here.
                drawStr1 = fjyhInfoTb.Rows[0]["FXXM"].ToString().Trim();
                drawStr2 = "    " + fjyhInfoTb.Rows[0]["YSFXJG"].ToString().Trim();
                gra.DrawImage(tit1, 40, height, 35, 25);
                // The right segment starts at 68 + drawLen with width 718 − drawLen, so every bar
                // ends at x = 786. With drawLen 140 it spans 208 to 786, and with 200 it spans 268
                // to 786.
                gra.DrawImage(tit3, 68 + drawLen, height, titPicLine - drawLen, 25);
                gra.DrawImage(tit2, 70, height, drawLen, 25);
                gra.DrawString(drawStr1, titleFont, Brushes.Black, 70, height + 5);
                // Moves 30 below the bar to the first body line, then 22 for each following line.
                height = height + 30;
                ie = StringCut.StringCutSize(stringSize, stringSize, drawStr2);
                while (ie.MoveNext())
                {
                    gra.DrawString(ie.Current.ToString().Trim(), valueFont, Brushes.Black, textX, height);
                    height = height + 22;
                }
            }
            int i;
            string[] drawarry;
            //病况,整体防治建议,主要健康问题
            for (int k = 0; k < info.Rows.Count; k++)
            {
                drawStr1 = "";
                drawStr2 = "";
                drawStr1 = info.Rows[k]["FXXM"].ToString().Trim();
                drawStr2 = "    " + info.Rows[k]["YSFXJG"].ToString().Trim();
                // drawStr2 always starts with four spaces, so it is trimmed here to test whether
                // the field itself is empty. Rows with an empty title or body draw nothing and
                // leave height unchanged.
                if (drawStr1.Trim() == "" || drawStr2.Trim() == "")
                {
                }
                else
                {
                    if (drawStr1.Length > 7)///文字距标题符号距离
                        drawLen = 200;
                    gra.DrawImage(tit1, 40, height, 35, 22);
                    gra.DrawImage(tit3, 68 + drawLen, height, titPicLine - drawLen, 22);
                    gra.DrawImage(tit2, 70, height, drawLen, 22);
                    // These rows draw a bar but no text and do not advance height, so the next
                    // drawn row's bar lands at the same y.
                    if (drawStr1 == "您需要控制的危险因素包括" || drawStr1 == "您需要改善的生活方式包括")
                    {
                        drawZhengTiJY += drawStr2;
                    }
                    else
                    {
                        // Prints the collected risk-factor text under the current bar, then starts
                        // a fresh bar with drawLen 100 for the overall-advice title.
                        if (drawStr1 == "整体防治建议" && drawZhengTiJY.Trim() != "")
                        {
                            string strZT = "您需要控制的危险因素包括";
                            gra.DrawString(strZT, titleFont, Brushes.Black, 70, height + 5);
                            height = height + 30;
                            drawarry = PublicManager.GetArrayByString(drawZhengTiJY, stringSize, stringSize);
                            for (i = 0; i < drawarry.Length; i++)
                            {
                                if (drawarry[i] != null && drawarry[i] != "")
                                {
                                    gra.DrawString(drawarry[i], valueFont, Brushes.Black, textX, height);
                                    height = height + 22;
                                }
                            }
                            drawLen = 100;///文字距标题符号距离
                            gra.DrawImage(tit1, 40, height, 35, 22);
                            gra.DrawImage(tit3, 68 + drawLen, height, titPicLine - drawLen, 22);
                            gra.DrawImage(tit2, 70, height, drawLen, 22);
                        }
                        gra.DrawString(drawStr1, titleFont, Brushes.Black, 70, height + 5);
                        height = height + 27;
                        // Null or empty entries in the returned array are skipped, so they take no
                        // vertical space.
                        drawarry = PublicManager.GetArrayByString(drawStr2, stringSize, stringSize);
                        for (i = 0; i < drawarry.Length; i++)
                        {
                            if (drawarry[i] != null && drawarry[i] != "")
                            {
                                gra.DrawString(drawarry[i], valueFont, Brushes.Black, textX, height);
                                height = height + 22;
                            }
                        }
                    }
                }
            }
            // The advanced height is local and is not returned to the caller.
            titleFont.Dispose();
            valueFont.Dispose();
            drawFormat.Dispose();
        }
    }
}
