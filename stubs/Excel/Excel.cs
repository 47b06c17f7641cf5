// A plain stand-in for Microsoft Excel, which this machine lacks and which is not rebuilt. It has
// only the members that ExcelDLL/ExcelAccess and StatAnalyseDLL/Analyse call. The cells of a sheet
// are kept in memory (Range.Value2 takes one value or an object[,] block), and Workbook.SaveAs
// writes the sheet as UTF-8 text, one line per row, cells separated by tabs. Resize refuses an
// empty size as Excel does; AutoFit, merges, fonts, borders, widths and heights are plain values;
// printing, preview and Visible do nothing visible.
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlColorIndex { }
    public enum XlHAlign { xlHAlignLeft = -4131 }
    public enum XlLineStyle { xlContinuous = 1 }
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138 }

    public class Application
    {
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get; } = new Workbooks();
        public Window ActiveWindow { get; } = new Window();

        /// <summary>
        /// This does nothing here, while Excel's Quit ends the Excel process.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Window
    {
        public XlColorIndex GridlineColorIndex { get; set; }
        public object Caption { get; set; } = "";
    }

    public class Workbooks
    {
        public Workbook Add(object template) => new Workbook();
    }

    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet => sheet;

        public void SaveAs(object filename)
        {
            System.IO.File.WriteAllText((string)filename, sheet.ToText(), Encoding.UTF8);
        }

        /// <summary>
        /// This keeps the sheet and ignores saveChanges, while Excel's Close closes the workbook.
        /// </summary>
        public void Close(object saveChanges)
        {
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();

        public Worksheet() { Cells = new Range(this, 1, 1, 1048576, 16384); }

        public Range Cells { get; }
        public PageSetup PageSetup { get; } = new PageSetup();

        /// <summary>
        /// Only Range arguments are accepted here. Excel's get_Range also takes address strings
        /// such as "A1", which would throw an InvalidCastException in this code.
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            Range a = (Range)cell1, b = (Range)cell2;
            return new Range(this, a.Row, a.Column, b.Row + b.RowCount - 1, b.Column + b.ColumnCount - 1);
        }

        public void PrintOut()
        {
        }

        public void PrintPreview()
        {
        }

        internal static long Key(int row, int column) => (long)row << 32 | (uint)column;

        internal string ToText()
        {
            int lastRow = 0, lastColumn = 0;
            foreach (long key in Values.Keys)
            {
                lastRow = System.Math.Max(lastRow, (int)(key >> 32));
                lastColumn = System.Math.Max(lastColumn, (int)(key & 0xFFFFFFFF));
            }
            var text = new StringBuilder();
            for (int row = 1; row <= lastRow; row++)
            {
                for (int column = 1; column <= lastColumn; column++)
                {
                    if (column > 1) text.Append('\t');
                    if (Values.TryGetValue(Key(row, column), out object value)) text.Append(value);
                }
                text.Append('\n');
            }
            return text.ToString();
        }
    }

    public class PageSetup
    {
        public string PrintTitleRows { get; set; } = "";
    }

    public class Range
    {
        private readonly Worksheet sheet;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            this.sheet = sheet;
            Row = row1;
            Column = column1;
            RowCount = row2 - row1 + 1;
            ColumnCount = column2 - column1 + 1;
        }

        public int Row { get; }
        public int Column { get; }
        internal int RowCount { get; }
        internal int ColumnCount { get; }
        public Font Font { get; } = new Font();
        public Borders Borders { get; } = new Borders();
        public object WrapText { get; set; } = false;
        public object HorizontalAlignment { get; set; }
        public bool MergeCells { get; private set; }

        public Range this[object rowIndex, object columnIndex]
        {
            get
            {
                int row = Row + System.Convert.ToInt32(rowIndex) - 1, column = Column + System.Convert.ToInt32(columnIndex) - 1;
                return new Range(sheet, row, column, row, column);
            }
        }

        public Range EntireColumn => new Range(sheet, 1, Column, 1048576, Column + ColumnCount - 1);
        public Range EntireRow => new Range(sheet, Row, 1, Row + RowCount - 1, 16384);

        /// <summary>
        /// One value fills every cell of the range; an object[,] block is written from the range's
        /// top-left cell. Reading gives the top-left cell's value.
        /// </summary>
        public object Value2
        {
            // For a range of more than one cell, Excel gives an object[,] instead.
            get
            {
                sheet.Values.TryGetValue(Worksheet.Key(Row, Column), out object value);
                return value;
            }
            set
            {
                // The whole block is written whatever the range's size. Excel fills only the range
                // and cuts off a block that is larger than it.
                if (value is object[,] block)
                {
                    for (int r = 0; r < block.GetLength(0); r++)
                        for (int c = 0; c < block.GetLength(1); c++)
                            sheet.Values[Worksheet.Key(Row + r, Column + c)] = block[r, c];
                    return;
                }
                for (int r = 0; r < RowCount; r++)
                    for (int c = 0; c < ColumnCount; c++)
                        sheet.Values[Worksheet.Key(Row + r, Column + c)] = value;
            }
        }

        /// <summary>
        /// The width belongs to each Range object here. A width set through EntireColumn is not
        /// seen by a later range of that column, which reads 8.43; in Excel the width belongs to
        /// the column.
        /// </summary>
        public object ColumnWidth { get; set; } = 8.43;
        public object RowHeight { get; set; } = 15.0;

        public Range get_Resize(object rowSize, object columnSize)
        {
            int rows = System.Convert.ToInt32(rowSize), columns = System.Convert.ToInt32(columnSize);
            if (rows < 1 || columns < 1)
                throw new System.Runtime.InteropServices.COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
            return new Range(sheet, Row, Column, Row + rows - 1, Column + columns - 1);
        }

        public object AutoFit() => true;

        public object Merge(object across)
        {
            MergeCells = true;
            return true;
        }
    }

    public class Font
    {
        public object Name { get; set; }
        public object Size { get; set; }
        public object Bold { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }
}
