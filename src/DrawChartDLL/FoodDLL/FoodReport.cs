/*
 * Prints a personal balanced-diet prescription page onto the Graphics of a print event. DrawFood
 * draws the heading and an intro paragraph, then passes a running vertical position to DrawHLSSBZ,
 * which draws the food-group guidance and returns the next free y. DrawFoodZF then starts at that
 * position and draws a breakfast/lunch/dinner table with one row per weekday, filled from the
 * fixed rows built by CreateTable. All sections share the instance's pens, brushes, fonts, the
 * left margin x and the banner images loaded by the constructor. Long text is split by
 * PublicMethod.StringCut.StringCutSize and drawn one piece per enumerator step, each piece lower
 * than the last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;

namespace DrawChartDLL.FoodDLL
{
    /// <summary>
    /// 膳食合理处方
    /// </summary>
    public class FoodReport
    {
        #region 全局字段属性
        /// <summary>
        /// Black pen for every table border and rule line drawn in DrawFoodZF.
        /// </summary>
        Pen pen = new Pen(Color.Black);
        Pen grdLinePen;
        /// <summary>
        /// The banner images are read from the application's startup folder, not from the working
        /// directory.
        /// </summary>
        string filePath = Application.StartupPath;
        Image tit1;
        Image tit2;
        Image tit3;

        SolidBrush sb = new SolidBrush(Color.Black);
        private Font titFont = new Font("宋体", 11, FontStyle.Bold);
        private Font smallTitFont = new Font("宋体", 9, FontStyle.Bold);
        private Font titleFont = new Font("宋体", 12, FontStyle.Bold);
        private Font valueFont = new Font("宋体", 9);

        SolidBrush sbBlue = new SolidBrush(Color.SkyBlue);

        /// <summary>
        /// Shared left margin; the column edges in DrawFoodZF and the banner offsets in DrawHLSSBZ
        /// are all derived from it.
        /// </summary>
        int x = 40;
        Color grdLineColor = Color.FromArgb(78, 188, 54);
        /// <summary>
        /// Together with imgWidth, this sets the stretched banner strip: tit3 is drawn 730 - 140 =
        /// 590 px wide starting at x + 168 = 208.
        /// </summary>
        int titPicLine = 730;
        int imgWidth = 140;

        #endregion
        /// <summary>
        /// Image.FromFile throws if any of the three gifs is missing, so a missing file makes
        /// construction fail, not the later drawing.
        /// </summary>
        public FoodReport()
        {
            grdLinePen = new Pen(grdLineColor);
            tit1 = Image.FromFile(System.IO.Path.Combine(filePath, "tit1.gif"));
            tit2 = Image.FromFile(System.IO.Path.Combine(filePath, "tit2.gif"));
            tit3 = Image.FromFile(System.IO.Path.Combine(filePath, "tit3.gif"));
        }

        #region 打印膳食处方
        /// <summary>
        /// Sections are drawn top to bottom, and each one starts at the height the previous one
        /// reached. Changing the order of the calls would make text overlap.
        /// </summary>
        public void DrawFood(System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics gra = e.Graphics;
            TableTitle tableTitle = new TableTitle(gra, pen, sb, valueFont);


            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            
            // The centered StringFormat centers the title horizontally inside this 800 px box.
            RectangleF rect1 = new RectangleF(10f, 35f, 800f, 30f);
            // This local font hides the 12-point titleFont field, which DrawFoodZF still uses.
            // Only this local copy is disposed right after drawing.
            Font titleFont = new Font("黑体", 18, FontStyle.Bold);

            gra.DrawString("个人合理膳食处方", titleFont, sb, rect1, sf);
            titleFont.Dispose();

            //一、合理膳食原则开始高度
            int height = 80;

            gra.DrawString("个人合理膳食原则", titFont, sb, x, height);
            height += 25;

            string temp= "    根据中国人膳食标准为您制定合理膳食处方，处方体现了总热量控制、营养全面性、食物多样性的原则。您每天需要的总热量1800千卡，三大营养素比例脂肪20-30%、蛋白质10-15%、碳水化合物55-65%；膳食处方包括了人体必须从食物中摄取必需的42种营养素，同时必须遵循8条原则：食物要多样，饥饱要适当，油脂要适量，粗细要搭配，食盐要限量，甜食要少吃，饮酒要节制，三餐要合理。";
            
            System.Collections.IEnumerator enu = PublicMethod.StringCut.StringCutSize(58, 58, temp);

            // Each piece of the split paragraph goes on its own line, 22 px below the previous
            // one. height ends one line below the last piece.
            while (enu.MoveNext())
            {
                gra.DrawString(enu.Current.ToString(), valueFont, sb, 40, height);
                height += 22;
            }
           

            //一、合理膳食原则
            height = DrawHLSSBZ(gra, height);

            // Leaves a 20 px gap between the guidance block and the weekly table.
            height += 20;
            //二、一周合理膳食
            DrawFoodZF(gra, height);

        }
        #endregion

        #region 合理膳食原则标志
        /// <summary>
        /// Draws a three-image banner, then label/description rows 20 px apart, with labels at x
        /// and descriptions at x + 120 = 160. It returns the y just below the last wrapped note
        /// line. Example: called with h, the rows start at h + 30 and the note label sits at h +
        /// 150, so a note split into two pieces returns h + 190.
        /// </summary>
        public int DrawHLSSBZ(Graphics gra, int height)
        {

            // The images are drawn before the heading text so the text stays on top. tit2 is drawn
            // after tit3, so it covers the 2 px where they meet (tit3 starts at 208, and tit2
            // spans 70 to 210).
            gra.DrawImage(tit1, 40, height, 35, 25);
            gra.DrawImage(tit3, x + 168, height, titPicLine - imgWidth, 25);
            gra.DrawImage(tit2, x + 30, height, imgWidth, 25);
            gra.DrawString("个人合理膳食标准", titFont, sb, x + 30, height + 5);

            height += 30;
            gra.DrawString("五谷及薯类", smallTitFont, sb, x , height);
            gra.DrawString("位于宝塔的底部，饮食的基础。向您推荐燕麦、玉米面、小米、全麦面包、红薯、南瓜等。", valueFont, sb, 120 + x, height);

            height += 20;
            gra.DrawString("蔬菜水果类", smallTitFont, sb, x, height);
            gra.DrawString("位于宝塔第二层，是纤维素主要来源，富含机体不可缺乏少的维生素、矿物质和抗氧化物。", valueFont, sb, 120 + x, height);

            height += 20;
            gra.DrawString("肉鱼蛋类", smallTitFont, sb, x , height);
            gra.DrawString("位于宝塔第三层，是蛋白质主要来源，限量食用。鱼类含有大量不饱和脂肪酸，是此类首选。", valueFont, sb, 120 + x, height);

            height += 20;
            gra.DrawString("奶类及豆类", smallTitFont, sb, x , height);
            gra.DrawString("位于宝塔第四层。富含蛋白质、矿物质及维生素，豆类还能提供纤维素，需要适量食用。", valueFont, sb, 120 + x, height);

            height += 20;
            gra.DrawString("纯热能食品及糖盐", smallTitFont, sb, x , height);
            gra.DrawString("位于宝塔第顶层，需要严格控制的食物。建议选择植物油，尽量避免糖果类、高盐。", valueFont, sb, 120 + x, height);

            height += 20;
            gra.DrawString("良好饮食习惯", smallTitFont, sb, x , height);
            gra.DrawString("烹调多用蒸、煮、炖，少用煎、炒、炸；吃饭要细嚼慢咽，每天应至少喝1200ml水。", valueFont, sb, 120 + x, height);

            height += 20;
            // height is not advanced after this label, so the first note line shares its row and
            // the later lines continue below it.
            gra.DrawString("合理膳食注意事项", smallTitFont, sb, x, height);

            string temp = "建议1周的食物量是应该努力争取，逐步达到目标。根据您的饮食喜好，所有的食物都可以同类互换(请您在网上查询具体同类食物互换内容)。";
            
            System.Collections.IEnumerator enu = PublicMethod.StringCut.StringCutSize(47, 47, temp);

            while (enu.MoveNext())
            {
                gra.DrawString(enu.Current.ToString(), valueFont, sb, 120 + x, height);
                height += 20;
            }


            return height;
        }
        #endregion

        #region 一周合理膳食
        /// <summary>
        /// Column edges work out to 90, 310, 560 and 790. The day label sits in the 50 px strip
        /// between 40 and 90, and the meal columns are 220, 250 and 230 px wide. It returns the
        /// bottom y of the last row.
        /// </summary>
        public int DrawFoodZF(Graphics gra, int height)
        {
            int wight1 = x + 50;//早餐宽度
            int wight2 = wight1 + 220;//中餐宽度
            int wight3 = wight2 + 250;//晚餐宽度
            int wight4 =  (40 + 765)-15;//星期宽度加1列宽度

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            string[] weeks = { "一", "二", "三", "四", "五", "六", "日" }; 
            // The table title is centered across the 765 px table width, starting at the margin.
            RectangleF rect1 = new RectangleF(x, height, 765, 25);
            gra.DrawString("1周合理膳食", titleFont, sb, rect1, sf);
            
            height += 25;
            //首行
            gra.DrawLine(pen, x, height, 765, height);
            // The header box spans 40 to 790, so its right edge lines up with wight4, the right
            // border of the data rows.
            System.Drawing.Rectangle recth = new System.Drawing.Rectangle(x, height, 750, 30);
            gra.DrawRectangle(pen, recth);
            gra.DrawLine(pen, x + 30, height, 750, height);

            //1、左竖线、2、早中线;3、中晚线
            gra.DrawLine(pen, wight1, height, wight1, height + 30);
            gra.DrawLine(pen, wight2, height, wight2, height + 30);
            gra.DrawLine(pen, wight3, height, wight3, height + 30);
            

            gra.DrawString("早餐", titFont, sb, wight1 + 85, height + 10);
            gra.DrawString("中餐", titFont, sb, wight2 + 105, height + 10);
            gra.DrawString("晚餐", titFont, sb, wight3 + 105, height + 10);
            // The 35 px step is the 30 px header plus a 5 px gap. Each row's vertical borders
            // start at height - 5, which is exactly the header's bottom edge.
            height += 35;


            DataTable dt = new DataTable();
            // Rows come from the fixed data in CreateTable, not from any argument. Row i is drawn
            // as day weeks[i].
            dt = CreateTable();
            int count = 0;
            count = dt.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // Each meal cell starts 5 px below the row top and advances 17 px per piece,
                // ending one step past its last line. Example: with a row top of 200 and three
                // pieces, lines are drawn at 205, 222 and 239, and hMor ends at 256.
                int hMor = height + 5;
                string s = "";
                s = dt.Rows[i]["MORNING"].ToString().Trim();
                System.Collections.IEnumerator enu = PublicMethod.StringCut.StringCutSize(16, 16, s);
                while (enu.MoveNext())
                {
                    gra.DrawString(enu.Current.ToString(), valueFont, sb, wight1, hMor);
                    hMor += 17;
                }


                int hDin = height + 5;
                string stemp = "";
                stemp = dt.Rows[i]["NOON"].ToString().Trim();
                System.Collections.IEnumerator enuz = PublicMethod.StringCut.StringCutSize(18, 18, stemp);
                while (enuz.MoveNext())
                {
                    gra.DrawString(enuz.Current.ToString(), valueFont, sb, wight2, hDin);
                    hDin += 17;
                }

                int hNig = height + 5;
                string stemp1 = "";
                stemp1 = dt.Rows[i]["EVENING"].ToString().Trim();
                System.Collections.IEnumerator enu1 = PublicMethod.StringCut.StringCutSize(16, 16, stemp1);
                while (enu1.MoveNext())
                {
                    gra.DrawString(enu1.Current.ToString(), valueFont, sb, wight3, hNig);
                    hNig += 17;
                }

                // The row is as tall as its tallest cell. Example: 256, 273 and 239 give 273, so
                // every border reaches past the longest meal text.
                int endHeight = GetMaxValue(hMor, hDin, hNig);

                // Five vertical borders (left edge, the three meal column edges and the right
                // edge) run from the previous row's bottom line down to this row's bottom.
                gra.DrawLine(pen, x, height - 5, x, endHeight);
                gra.DrawLine(pen, wight1, height - 5, wight1, endHeight);
                gra.DrawLine(pen, wight2, height - 5, wight2, endHeight);
                gra.DrawLine(pen, wight3, height - 5, wight3, endHeight);
                gra.DrawLine(pen, wight4, height - 5, wight4, endHeight);

                string wk = "";
                wk = "周" + weeks[i].ToString();
                // PublicManager.Center computes the day label's starting y from the row's top and
                // bottom and the label text.
                int hstart = PublicMethod.PublicManager.Center(height, endHeight, wk);
                // The newline stacks 周 above the day character inside the narrow first column.
                gra.DrawString("周\n" + weeks[i].ToString(), titFont, sb, x + 15, hstart);

                // The bottom rule of this row also serves as the top of the next one, because the
                // next row starts at this height.
                height = endHeight;
                gra.DrawLine(pen, x, height, wight4, height);
            }
            return height;
        }
        #endregion
        #region 创建虚拟数据源
        /// <summary>
        /// 创建虚拟数据源
        /// </summary>
        /// <returns></returns>
        private DataTable CreateTable()
        {
            // Cells are filled by index 0, 1 and 2, so the column order must stay MORNING, NOON,
            // EVENING for DrawFoodZF's name lookups to read the right meal.
            DataTable dt = new DataTable();

            dt.Columns.Add("MORNING", typeof(string));
            dt.Columns.Add("NOON", typeof(string));
            dt.Columns.Add("EVENING", typeof(string));

            // Seven rows are added in weekday order, matching the seven entries of the weeks array
            // in DrawFoodZF.
            DataRow dr = dt.NewRow();
            dr[0] = "1牛奶220g(鲜牛奶)面包75g香蕉75g";
            
            dr[1] = "粳米饭175g炒苋菜200g鲇鱼豆腐100g(豆腐75g鲇鱼25g)西红柿蛋汤100g豆油10g桃100g";
            dr[2] = "馒头50g小米粥50g茄子烧鸡125g(茄子100g鸡25g豆油10g)凉拌黄瓜100g";

            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "牛奶220g(鲜牛奶)萝卜豆腐包50g(萝卜15g 豆腐10g 面粉25g 豆油1g)薏米稀饭50g 葡萄100g";
           
            dr[1] = "粳米饭150g冬瓜小排150g(冬瓜100g猪小排50g)毛豆青菜200g(毛豆50g青菜150g)豆油10g 梨75g";
            dr[2] = "馒头100g(富强粉)冬茹竹笋100g(冬茹25g 竹笋75g)炒莱花100g豆油10g 紫菜蛋汤50g ";
            
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "牛奶220g(鲜牛奶)猪肉青菜50g(猪肉10g青菜15g面粉25g)玉米稀饭50g ";
           
            dr[1] = "粳米饭150g 清汤鱼丸100g(青鱼75g面粉25g)炒笋瓜100g萝卜羹50g豆油10g哈密瓜100g";
            dr[2] = "油菜面条100g(油菜50g挂面50g)炒苦瓜100g芹菜豆干75g(芹菜50g豆腐干25g)豆油10g葡萄50g";
            
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "牛奶220g(鲜牛奶)青菜包100g(青菜50g面粉50g豆油0.5g)荞麦粥50g 调海带100g";
          
            dr[1] = "粳米饭100g鸭血豆腐150g(鸭血50g豆腐100g)香菇青菜200g(鲜香菇50g青菜150g)黑木耳汤50g豆油10g梨100g";
            dr[2] = "清蒸鲳鱼75g  素炒包菜150g小米粥50g 豆油10g";
            
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "牛奶220g(鲜牛奶)韭菜包子75g(韭菜50g面粉25g豆油1g)皮蛋瘦肉粥50g 苹果100g";
         
            dr[1] = "粳米饭100g   炒油麦菜200g土豆烧牛肉150g(土豆100g牛瘦肉50g) 西红柿蛋汤100g豆油10g 香蕉100g";
            dr[2] = "馒头50g肉丝豆角125g(猪瘦肉25g豆角100g)青椒炒藕125g(柿子椒25g炒藕100g)绿豆稀饭50g豆油10g";
            
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "豆浆250g 鸡蛋煎饼100g(鸡蛋50g小麦粉50g)鲜枣50g";
            
            dr[1] = "粳米饭150g   豆芽鸭煲150g(豆芽100g鸭50g)香菇油菜150g(干香菇25g油菜125g)豆油10g 苹果150g";
            dr[2] = "馒头50g  蒜茸木耳菜150g(蒜头少许木耳菜150g) 海米菠菜110g(海米10g菠菜100g)荞麦粥50g豆油10g";
            

            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "牛奶220g(鲜牛奶)葱油饼50g(小麦粉50g油1g大葱少许)小米粥50g";
           
            dr[1] = "粳米饭150g 清汤羊肉豆腐150g(羊肉50g豆腐100g) 炒芦笋150g 豆油10g 苹果150g";
            dr[2] = "馒头50g西芹白果150g(西芹100g白果50g)海米冬瓜125g(海米25g冬瓜100g)豆油10g";
           

            dt.Rows.Add(dr);
            return dt;
        }
        #endregion

        #region 获取最大值
        /// <summary>
        /// 获取最大值
        /// </summary>
        /// <param name="h1"></param>
        /// <param name="h2"></param>
        /// <param name="h3"></param>
        /// <returns></returns>
        private int GetMaxValue(int h1,int h2,int h3)
        {
            // Returns the largest of the three values. Example: (256, 273, 239) gives Max(256,
            // 273) = 273, then Max(273, 239) = 273.
            int hMax1 = 0;
            int hMax2 = 0;
            hMax1 = Math.Max(h1, h2);
            hMax2 = Math.Max(hMax1, h3);

            return hMax2;

        }
        #endregion

        #region 绘制膳食处方的打印标题
        private void DrawDTitle(Graphics gra, DataTable addressInfoTb, int index, int count)
        {
            int x = 40;
            string strZXMC = "";
            string strZYGWCITY = "";
            string strTel = "";
            if (addressInfoTb != null)
            {
                strZXMC = addressInfoTb.Rows[0]["ZXMC"].ToString().Trim();
                strZYGWCITY = addressInfoTb.Rows[0]["ADDR"].ToString().Trim();
                strTel = addressInfoTb.Rows[0]["PHONE"].ToString().Trim();
            }

            Font ft = new Font("宋体", 10);
            SolidBrush sb = new SolidBrush(Color.Black);
            Pen pen = new Pen(Color.Black);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            //定义方法区域
            RectangleF rect1 = new RectangleF(x, 1075, 765, 30);
            //画首行下划线
            gra.DrawLine(pen, x, 1070, 785, 1070);

            RectangleF rect2 = new RectangleF(x, 1097, 765, 30);



            int xPos = 0;
            xPos = PublicMethod.PublicManager.Center(x, 765, "热线电话:" + strTel);

            //第一行
            gra.DrawString(strZXMC, ft, sb, x, 1075);
            gra.DrawString("个人评估防治报告", ft, sb, rect1, sf);
            gra.DrawString("第" + index + "页 共" + count + "页", ft, sb, 540, 1075);

            string m_date = DateTime.Now.ToLongDateString().ToString();
            gra.DrawString(m_date, ft, sb, 675, 1075);

            //第二行
            gra.DrawString("地址:  " + strZYGWCITY, ft, sb, x, 1095);

            gra.DrawString("热线电话:" + strTel, ft, sb, rect2, sf);
            gra.DrawString("版权所有违者必究", ft, sb, 652, 1095);
        }

        #endregion
    }
}
