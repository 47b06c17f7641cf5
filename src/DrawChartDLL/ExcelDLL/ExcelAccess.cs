using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace DrawChartDLL.ExcelDLL
{
    /// <summary>
    /// ExcelAccess 的概要说明：通过 Excel 写入并打印单张统计表。
    /// </summary>
    public class ExcelAccess
    {
        private object Nothing = System.Reflection.Missing.Value;
        private Excel.Application excelApp = null;
        private Excel.Workbook workbook = null;
        private Excel.Worksheet worksheet = null;

        /// <summary>
        /// 网格线颜色（Excel 调色板序号）
        /// </summary>
        public enum excelColors
        {
            Green = 10
        }

        /// <summary>
        /// 单元格对齐样式
        /// </summary>
        public enum excelStyle
        {
            靠左 = Excel.XlHAlign.xlHAlignLeft
        }

        #region ---构造---
        /// <summary>
        /// Every ExcelAccess starts its own hidden Excel, which runs until Close quits it.
        /// </summary>
        public ExcelAccess()
        {
            excelApp = new Excel.Application();
            excelApp.Visible = false;
        }
        #endregion

        /// <summary>
        /// 新建工作簿，后续操作都在它的当前工作表上。
        /// </summary>
        public void Open()
        {
            workbook = excelApp.Workbooks.Add(Nothing);
            worksheet = (Excel.Worksheet)workbook.ActiveSheet;
        }

        /// <summary>
        /// 表单标题（窗口标题）
        /// </summary>
        public string FormCaption
        {
            get { return Convert.ToString(excelApp.ActiveWindow.Caption); }
            set { excelApp.ActiveWindow.Caption = value; }
        }

        /// <summary>
        /// 设置网格线颜色
        /// </summary>
        public void SetPageGridLineColor(excelColors color)
        {
            excelApp.ActiveWindow.GridlineColorIndex = (Excel.XlColorIndex)color;
        }

        /// <summary>
        /// 取得从 (row1, col1) 到 (row2, col2) 的区域，行列从 1 开始。
        /// </summary>
        public Excel.Range GetRange(int row1, int col1, int row2, int col2)
        {
            return worksheet.get_Range(worksheet.Cells[row1, col1], worksheet.Cells[row2, col2]);
        }

        /// <summary>
        /// 合并单元格
        /// </summary>
        public void MergeCells(int row1, int col1, int row2, int col2)
        {
            GetRange(row1, col1, row2, col2).Merge(Nothing);
        }

        /// <summary>
        /// 设置单元格文本
        /// </summary>
        public void SetCellText(int row, int col, string text)
        {
            GetRange(row, col, row, col).Value2 = text;
        }

        /// <summary>
        /// 设置单元格文本和字体；length 是文本所需的宽度，超过列宽时单元格自动换行。
        /// </summary>
        public void SetCellText(int row, int col, string text, Font font, float length)
        {
            Excel.Range range = GetRange(row, col, row, col);
            range.Value2 = text;
            SetFont(row, col, font);
            if (length > Convert.ToSingle(range.ColumnWidth))
            {
                range.WrapText = true;
            }
        }

        /// <summary>
        /// 设置单元格字体
        /// </summary>
        public void SetFont(int row, int col, Font font)
        {
            SetFont(row, col, row, col, font);
        }

        /// <summary>
        /// 设置区域字体
        /// </summary>
        public void SetFont(int row1, int col1, int row2, int col2, Font font)
        {
            Excel.Range range = GetRange(row1, col1, row2, col2);
            range.Font.Name = font.Name;
            range.Font.Size = font.Size;
            range.Font.Bold = font.Bold;
        }

        /// <summary>
        /// 设置区域边框；isThick 为 true 时用中等粗线，否则用细线。
        /// </summary>
        public void SetBordersEdge(int row1, int col1, int row2, int col2, bool isThick)
        {
            Excel.Range range = GetRange(row1, col1, row2, col2);
            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders.Weight = isThick ? Excel.XlBorderWeight.xlMedium : Excel.XlBorderWeight.xlThin;
        }

        /// <summary>
        /// 设置列宽
        /// </summary>
        public void SetColumnWidth(int col, float width)
        {
            GetRange(1, col, 1, col).EntireColumn.ColumnWidth = width;
        }

        /// <summary>
        /// 设置行高
        /// </summary>
        public void SetRowHeight(int row, float height)
        {
            GetRange(row, 1, row, 1).EntireRow.RowHeight = height;
        }

        /// <summary>
        /// 设置打印时每页重复的标题行，例如 ("6", "6") 重复第 6 行。
        /// </summary>
        public void SetPagesTitleRow(string firstRow, string lastRow)
        {
            worksheet.PageSetup.PrintTitleRows = "$" + firstRow + ":$" + lastRow;
        }

        /// <summary>
        /// 区域内自动换行
        /// </summary>
        public void SetCellsAutoNewLine(int row1, int col1, int row2, int col2)
        {
            GetRange(row1, col1, row2, col2).WrapText = true;
        }

        /// <summary>
        /// 设置单元格对齐样式
        /// </summary>
        public void SetCellStyle(int row, int col, excelStyle style)
        {
            GetRange(row, col, row, col).HorizontalAlignment = (Excel.XlHAlign)style;
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void Print()
        {
            worksheet.PrintOut();
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void PrintPreview()
        {
            excelApp.Visible = true;
            worksheet.PrintPreview();
        }

        /// <summary>
        /// 显示 Excel
        /// </summary>
        public void ShowExcel()
        {
            excelApp.Visible = true;
        }

        /// <summary>
        /// 另存文件；p_ReplaceExistsFileName 为 true 时先删除已有的同名文件。
        /// </summary>
        public bool SaveAs(string p_fileName, bool p_ReplaceExistsFileName)
        {
            try
            {
                if (p_ReplaceExistsFileName && System.IO.File.Exists(p_fileName))
                {
                    System.IO.File.Delete(p_fileName);
                }
                workbook.SaveAs(p_fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the workbook without saving and quits Excel. Only COM objects are released, so
        /// this works with Excel and with the stand-in alike.
        /// </summary>
        public void Close()
        {
            excelApp.DisplayAlerts = false;
            workbook.Close(false);
            excelApp.Quit();
            foreach (object o in new object[] { worksheet, workbook, excelApp })
            {
                if (o != null && Marshal.IsComObject(o))
                    Marshal.ReleaseComObject(o);
            }
            worksheet = null;
            workbook = null;
            excelApp = null;
            GC.Collect();
        }
    }
}
