// A plain stand-in for Microsoft Word, which this machine lacks and which is not rebuilt. It has
// only the types, members and enum values that WordDLL/WordBase uses. Text typed at the selection
// is kept in the active document, tables are recorded with reachable columns, rows and cells,
// pictures are noted, Document.SaveAs writes the document's text to the file as UTF-8, and Quit
// drops the active document.
// Cursor moves, fonts, widths, borders, page setup and view flags are plain values or ignored.
using System.Collections.Generic;
using System.Text;

namespace Word
{
    public enum WdUnits { wdCharacter = 1, wdLine = 5, wdCell = 12, wdColumn = 9 }
    public enum WdMovementType { wdMove = 0, wdExtend = 1 }
    public enum WdAutoFitBehavior { wdAutoFitContent = 1 }
    public enum WdDefaultTableBehavior { wdWord9TableBehavior = 1 }
    public enum WdPreferredWidthType { wdPreferredWidthPoints = 3 }
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }
    public enum WdLineStyle { wdLineStyleDashDot = 4 }
    public enum WdUnderline { wdUnderlineNone = 0 }
    public enum WdColor { wdColorAutomatic = -16777216 }
    public enum WdAnimation { wdAnimationNone = 0 }
    public enum WdEmphasisMark { wdEmphasisMarkNone = 0 }
    public enum WdBaselineAlignment { wdBaselineAlignAuto = 4 }
    public enum WdLineSpacing { wdLineSpaceSingle = 0, wdLineSpace1pt5 = 1 }
    public enum WdOutlineLevel { wdOutlineLevel5 = 5 }
    public enum WdOrientation { wdOrientPortrait = 0 }
    public enum WdFieldShading { wdFieldShadingWhenSelected = 2 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public class ApplicationClass
    {
        public ApplicationClass()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        public bool Visible { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool ShowWindowsInTaskbar { get; set; }
        public bool ShowStartupDialog { get; set; }
        public Documents Documents { get; }
        public Document ActiveDocument { get; internal set; }
        public Selection Selection { get; }
        public Window ActiveWindow { get; } = new Window();
        public ApplicationClass Application => this;

        public float CentimetersToPoints(float centimeters) => centimeters * 72f / 2.54f;

        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument) => ActiveDocument = null;
    }

    public class Documents
    {
        private readonly ApplicationClass app;

        internal Documents(ApplicationClass app) { this.app = app; }

        /// <summary>
        /// All four arguments are ignored. Each call makes a new empty document the active one, so
        /// text typed earlier stays only in the previous document.
        /// </summary>
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            app.ActiveDocument = new Document();
            return app.ActiveDocument;
        }
    }

    public class Document
    {
        internal readonly StringBuilder Text = new StringBuilder();

        public Tables Tables { get; } = new Tables();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public PageSetup PageSetup { get; } = new PageSetup();

        /// <summary>
        /// Plain text is written whatever fileFormat or encoding asks for, while Word saves in the
        /// requested format.
        /// </summary>
        public void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password,
            ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts,
            ref object saveNativePictureFormat, ref object saveFormsData, ref object saveAsAOCELetter, ref object encoding,
            ref object insertLineBreaks, ref object allowSubstitutions, ref object lineEnding, ref object addBiDiMarks)
        {
            System.IO.File.WriteAllText((string)fileName, Text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// This does nothing and the document stays active, while Word's Close closes the document.
        /// </summary>
        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class Selection
    {
        private readonly ApplicationClass app;

        internal Selection(ApplicationClass app) { this.app = app; }

        /// <summary>
        /// Text set on this Range stays in it and never reaches the document. In Word, setting
        /// Range.Text replaces the selected text.
        /// </summary>
        public Range Range { get; } = new Range();
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public Columns Columns { get; } = new Columns();
        public Cells Cells { get; } = new Cells();
        public Borders Borders { get; } = new Borders();
        public Tables Tables => app.ActiveDocument.Tables;

        /// <summary>
        /// Reading gives the whole document's text and setting appends to it. In Word both act on
        /// the selection, and setting replaces the selected text.
        /// </summary>
        public string Text
        {
            get { return app.ActiveDocument.Text.ToString(); }
            set { app.ActiveDocument.Text.Append(value); }
        }

        public void TypeText(string text) => app.ActiveDocument.Text.Append(text);
        public void TypeParagraph() => app.ActiveDocument.Text.AppendLine();

        /// <summary>
        /// The cursor never moves and 0 is returned, while Word returns the number of units moved.
        /// </summary>
        public int Move(ref object unit, ref object count) => 0;
        public int MoveUp(ref object unit, ref object count, ref object extend) => 0;
        public int MoveDown(ref object unit, ref object count, ref object extend) => 0;
        public int MoveLeft(ref object unit, ref object count, ref object extend) => 0;
        public int MoveRight(ref object unit, ref object count, ref object extend) => 0;
    }

    public class Range
    {
        public string Text { get; set; }
    }

    public class Tables
    {
        private readonly List<Table> tables = new List<Table>();

        public int Count => tables.Count;
        public Table this[int index] => tables[index - 1];

        /// <summary>
        /// The range and behavior arguments are ignored, so the table is not placed in the
        /// document's text.
        /// </summary>
        public Table Add(Range range, int numRows, int numColumns, ref object defaultTableBehavior, ref object autoFitBehavior)
        {
            var table = new Table(numRows, numColumns);
            tables.Add(table);
            return table;
        }
    }

    public class Table
    {
        internal Table(int rows, int columns)
        {
            for (int i = 0; i < rows; i++) Rows.Add();
            for (int i = 0; i < columns; i++) Columns.Add();
        }

        public Rows Rows { get; } = new Rows();
        public Columns Columns { get; } = new Columns();

        /// <summary>
        /// A new Cell is made on each call, so text set on its Range is not kept. Word returns the
        /// table's existing cell.
        /// </summary>
        public Cell Cell(int row, int column) => new Cell(row, column);
    }

    /// <summary>
    /// A 1-based list of rows or columns; Add(ref before) inserts before the given item, or at the
    /// end when it is not one of them.
    /// </summary>
    public class ItemList<T> where T : new()
    {
        private readonly List<T> items = new List<T>();

        public int Count => items.Count;
        public T this[int index] => items[index - 1];

        public T Add(ref object before)
        {
            int at = before is T item ? items.IndexOf(item) : -1;
            var added = new T();
            items.Insert(at < 0 ? items.Count : at, added);
            return added;
        }

        internal void Add() => items.Add(new T());
    }

    public class Rows : ItemList<Row>
    {
    }

    public class Row
    {
    }

    public class Columns : ItemList<Column>
    {
        public WdPreferredWidthType PreferredWidthType { get; set; }
        public float PreferredWidth { get; set; }
    }

    public class Column
    {
        public WdPreferredWidthType PreferredWidthType { get; set; }
        public float PreferredWidth { get; set; }
    }

    public class Cell
    {
        internal Cell(int row, int column)
        {
            RowIndex = row;
            ColumnIndex = column;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
        public Range Range { get; } = new Range();

        /// <summary>
        /// This does nothing, like Cells.Merge, while Word joins the cells into one.
        /// </summary>
        public void Merge(Cell mergeTo)
        {
        }
    }

    public class Cells
    {
        public void Merge()
        {
        }
    }

    public class Borders
    {
        public WdLineStyle OutsideLineStyle { get; set; }
    }

    public class InlineShapes
    {
        private readonly List<InlineShape> shapes = new List<InlineShape>();

        public int Count => shapes.Count;
        public InlineShape this[int index] => shapes[index - 1];

        /// <summary>
        /// Only the file name is noted and the file is not read, so a missing picture raises no
        /// error as it would in Word.
        /// </summary>
        public InlineShape AddPicture(string fileName, ref object linkToFile, ref object saveWithDocument, ref object range)
        {
            var shape = new InlineShape(fileName);
            shapes.Add(shape);
            return shape;
        }
    }

    public class InlineShape
    {
        internal InlineShape(string fileName) { FileName = fileName; }

        public string FileName { get; }
    }

    public class Font
    {
        public string Name { get; set; }
        public string NameFarEast { get; set; }
        public string NameAscii { get; set; }
        public string NameOther { get; set; }
        public float Size { get; set; }
        public int Bold { get; set; }
        public int Italic { get; set; }
        public WdUnderline Underline { get; set; }
        public WdColor UnderlineColor { get; set; }
        public int StrikeThrough { get; set; }
        public int DoubleStrikeThrough { get; set; }
        public int Outline { get; set; }
        public int Emboss { get; set; }
        public int Shadow { get; set; }
        public int Hidden { get; set; }
        public int SmallCaps { get; set; }
        public int AllCaps { get; set; }
        public WdColor Color { get; set; }
        public int Engrave { get; set; }
        public int Superscript { get; set; }
        public int Subscript { get; set; }
        public float Spacing { get; set; }
        public int Scaling { get; set; }
        public int Position { get; set; }
        public float Kerning { get; set; }
        public WdAnimation Animation { get; set; }
        public bool DisableCharacterSpaceGrid { get; set; }
        public WdEmphasisMark EmphasisMark { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
        public float LeftIndent { get; set; }
        public float RightIndent { get; set; }
        public float FirstLineIndent { get; set; }
        public WdLineSpacing LineSpacingRule { get; set; }
        public WdOutlineLevel OutlineLevel { get; set; }
        public WdBaselineAlignment BaseLineAlignment { get; set; }
    }

    public class PageSetup
    {
        public LineNumbering LineNumbering { get; } = new LineNumbering();
        public WdOrientation Orientation { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float Gutter { get; set; }
        public float HeaderDistance { get; set; }
        public float FooterDistance { get; set; }
        public float PageHeight { get; set; }
        public float PageWidth { get; set; }
    }

    public class LineNumbering
    {
        public int Active { get; set; }
    }

    public class Window
    {
        public bool DisplayHorizontalScrollBar { get; set; }
        public bool DisplayVerticalScrollBar { get; set; }
        public bool DisplayLeftScrollBar { get; set; }
        public bool DisplayVerticalRuler { get; set; }
        public bool DisplayRightRuler { get; set; }
        public bool DisplayScreenTips { get; set; }
        public float StyleAreaWidth { get; set; }
        public View View { get; } = new View();
    }

    public class View
    {
        public bool ShowAnimation { get; set; }
        public bool Draft { get; set; }
        public bool WrapToWindow { get; set; }
        public bool ShowPicturePlaceHolders { get; set; }
        public bool ShowFieldCodes { get; set; }
        public bool ShowBookmarks { get; set; }
        public WdFieldShading FieldShading { get; set; }
        public bool ShowTabs { get; set; }
        public bool ShowParagraphs { get; set; }
        public bool ShowHyphens { get; set; }
        public bool ShowHiddenText { get; set; }
        public bool ShowAll { get; set; }
        public bool ShowDrawings { get; set; }
        public bool ShowObjectAnchors { get; set; }
        public bool ShowTextBoundaries { get; set; }
        public bool ShowHighlight { get; set; }
        public bool ShowOptionalBreaks { get; set; }
        public bool DisplayPageBoundaries { get; set; }
        public bool DisplaySmartTags { get; set; }
    }
}
