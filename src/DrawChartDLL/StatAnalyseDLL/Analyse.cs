using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DrawChartDLL.ExcelDLL;
using Excel = Microsoft.Office.Interop.Excel;

namespace DrawChartDLL.StatAnalyseDLL
{
    /// <summary>
    /// 统计分析导出到EXECL单表类
    /// </summary>
    public class Analyse
    {
        #region 定义excel对象
        private ExcelAccess excel;
        
        /// <summary>
        /// excel文件表单标题
        /// </summary>
        public string strFormCapation = "";
        /// <summary>
        /// The Excel session is opened here and stays open until Close is called, so every instance
        /// should be closed when done.
        /// </summary>
        public Analyse()
        {
            excel = new ExcelAccess();
            excel.Open();
        }
        #endregion

        #region 设置单表
        /// <summary>
        /// 设置统计分析DATATABLE
        /// </summary>
        /// <param name="dt">数据源</param>
        /// <param name="queryResult">查询结果</param>
        public void SetDataTable(string sTitle,DataTable dt,string bound,string queryResult,string peopleCount)
        {
            // Row 1 holds the title, rows 2 to 4 the query range, result and group counts, and row
            // 6 the column header followed by the data.
            excel.SetPageGridLineColor(ExcelAccess.excelColors.Green);
            //横向位置
            int x = 1;
            //纵向位置
            int y = 6;
            //列总数
            int columnCount = dt.Columns.Count;
            //行总数
            int rowCount = dt.Rows.Count;
            //设置标题所占单元格
            excel.MergeCells(x, 1, x, columnCount);
            //标题字体
            Font title = new Font("宋体", 19, FontStyle.Bold);
            //表单行的字体
            Font tFont = new Font("宋体", 12, FontStyle.Bold);
            //单元格内的字体
            Font fon = new Font("宋体", 9,FontStyle.Regular);
            //单元格内的字体 (用于列名过长时分行)
            Font tFont2 = new Font("Arial", 8);


            //添加标题
            excel.SetCellText(1, 1, sTitle);
            excel.SetFont(1, 1,1,1, title);

            //添加表单标题;
            excel.FormCaption = strFormCapation;
            
            //从第六行开始是详细的统计信息
            y = 6;

            // Every cell is stored as a string, so numbers land in Excel as text; each data row
            // takes one sheet row starting at row 7, under the header row.
            object[,] values = new object[dt.Rows.Count, columnCount]; //申明一个对象数组
            Excel.Range r1;
            r1 = excel.GetRange(y + 1, 1, y + 1, columnCount);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    values[i, j] = dt.Rows[i][j].ToString();
                }
                y++;
            }

            // The block is sized from the first data row down to rowCount rows and filled in one
            // Value2 assignment, one interop call instead of one per cell; a table with no data
            // rows has no block to fill.
            if (rowCount > 0)
            {
                r1 = r1.get_Resize(rowCount, columnCount);//重新设置对象所占行数
                r1.Value2 = values;    //对象赋值
            }
            r1.EntireColumn.AutoFit();   //自动调整列宽
            // Borders run from row 6 through 6 + rowCount, the header row plus rowCount rows
            // beneath it.
            excel.SetBordersEdge(6, 1, 6 + rowCount, columnCount, false);

            //设置统计后表单内容
            r1 = excel.GetRange(6, 1, rowCount + 3, columnCount); //取得统计区域
            y = 6;
            string colValue="";
            float strLen = 0;
            for (int i = 1; i <= columnCount; i++)
            {
                //获得总列数组
                colValue =  dt.Columns[i-1].ToString();

                //获得每个单元格行所需比例数
                strLen = GetFontToLen(colValue);
                excel.SetFont(y, i, tFont);
                // Row 6 is the header row, just above the data block.
                excel.SetCellText(y, i, colValue,fon,strLen);
                // Only the first six columns get a fixed width of 16.5; any further columns keep
                // the AutoFit width set above.
                if (i <=6)
                    excel.SetColumnWidth(i,16.5f);      //设置单元格宽度
            }
            
            //打印
            excel.SetPagesTitleRow("6", "6");
            #region 设置查询结果等表单其他内容
            //重新定义字体
            Font tFont3 = new Font("宋体", 9);
            y = 2;//从第一行开始,添加表单中内容
            excel.SetCellText(y, 1, "查询时间范围:");
            excel.SetCellText(y, 2, bound);
            excel.SetFont(2, 2, tFont3);
            //表单高度设置
            if (bound.Length >= 44)
            {
                excel.SetRowHeight(2, 30);
            }
            y = 3;
            excel.SetCellText(y, 1, "查 询 结 果:");
            excel.SetCellText(y, 2, queryResult);
            excel.SetCellsAutoNewLine(y, 2, y, 5);
            excel.SetFont(3, 2, tFont3);
            //表单高度设置
            if (queryResult.Length >= 44)
            {
                excel.SetRowHeight(3, 30);
            }
            y = 4;
            excel.SetCellText(y, 1, "统计各组人数：");
            excel.SetCellText(y, 2, peopleCount);
            excel.SetCellsAutoNewLine(y, 2, y, 5);
            excel.SetFont(4, 2, tFont3);
            //表单高度设置
            if (peopleCount.Length >= 44)
            {
                excel.SetRowHeight(4, 30);
            }
            //前三行跨列设置
            excel.MergeCells(2, 2, 2, 5);
            excel.MergeCells(3, 2, 3, 5);
            excel.MergeCells(4, 2, 4, 5);
            excel.SetCellStyle(2, 2, ExcelAccess.excelStyle.靠左);
            excel.SetCellStyle(3, 2, ExcelAccess.excelStyle.靠左);
            excel.SetCellStyle(4, 2, ExcelAccess.excelStyle.靠左);
            title.Dispose();
            tFont.Dispose();
            fon.Dispose();
            tFont2.Dispose();
            tFont3.Dispose();
             
            #endregion
        }
        #endregion

        #region 打印、预览、保存、清除、显示及关闭excel
        /// <summary>
        /// 打印excel表
        /// </summary>
        public void Print()
        {
            excel.Print();
        }
        
        /// <summary>
        /// 打印预览excel
        /// </summary>
        public void PrintPreview()
        {
            excel.PrintPreview();
        }
        
        /// <summary>
        /// 保存excel表
        /// </summary>
        /// <param name="fileName">路径+文件名</param>
        public void Save(string fileName, bool isTrue)
        {
            excel.SaveAs(fileName, isTrue);
        }

      
        

        /// <summary>
        /// 显示excel界面
        /// </summary>
        public void ShowExcel()
        {
            excel.ShowExcel();
        }

        /// <summary>
        /// 关闭excel
        /// </summary>
        public void Close()
        {
            excel.Close();
        }
        #endregion

        #region 获得单元格所需比例
        /// <summary>
        /// 获得单元格所需比例
        /// </summary>
        /// <param name="stext"></param>
        /// <returns></returns>
        public float GetFontToLen(string stext)
        {
            int intCount = stext.Length;
            float g = 0;
            // Each character is counted as 2.05 units; a 10-character name gives 20.5.
            g = (float)(intCount * 2.05);
            return g;

        }
        #endregion
    }
}
