/*
 * Drives Word through COM automation to build a report: the constructor starts a hidden Word
 * application, Open adds a blank document, and the other methods set up the page, write titles and
 * lines, draw tables from DataTables, insert pictures and save, before Close quits Word. wordApp
 * and wordDoc are the shared state. The text and table methods all work through Word's single
 * Selection, so each call starts wherever the previous one left the cursor and ends by moving it
 * on. The table methods insert a table at the given selection's range, then fill it only by
 * relative character, line and cell moves and merges, reading fixed column positions of the
 * DataTable. Methods that use wordDoc or the active document need Open first, and nothing works
 * after Close.
 */
using System;
using System.Reflection;
using Word;
using System.Runtime.InteropServices;
using System.Data;

namespace DrawChartDLL.WordDLL
{
    /// <summary>
    /// WordBase 的概要说明。
    /// </summary>
    public class WordBase
    {
        /// <summary>
        /// Holds Missing.Value once Open has run, so Close can pass it for Word's optional
        /// by-reference arguments; most other methods declare a local Nothing that hides this
        /// field, and InsertPic's local of the same name holds false instead.
        /// </summary>
        private object Nothing;
        /// <summary>
        /// The Word Application object every method drives; its Selection is the one cursor that
        /// all text and table methods type at and move.
        /// </summary>
        private Word.ApplicationClass wordApp = null;
        /// <summary>
        /// The document added by Open; SetGridCellText, InsertColumn, InsertRow and Close use it
        /// directly, while the page, save and picture methods go through wordApp.ActiveDocument,
        /// which is this document as long as it is the active one.
        /// </summary>
        private Word.Document wordDoc = null;
        /// <summary>
        /// Written only by InsertColumn and InsertRow: the failing call's message and stack trace
        /// joined by CRLF, or empty after a successful insert.
        /// </summary>
        private string errorMsg;
        /// <summary>
        /// True after Open and false after Close; no method here checks it before touching Word, so
        /// it only reports to callers.
        /// </summary>
        private bool state = false;
        //
        //文件是否打开
        // 
        public bool State
        {
            get { return state; }
            set { state = value; }
        }

        public string ErrorMsg
        {
            get { return this.errorMsg; }
            set { this.errorMsg = value; }
        }
        /// <summary>
        /// Creates the Word Application through COM and keeps it hidden; no document exists yet, so
        /// Open must run before anything that reads wordDoc or ActiveDocument.
        /// </summary>
        public WordBase()
        {
            wordApp = new ApplicationClass();
            wordApp.Visible = false;
            // 组件不可见
        }
        /// <summary>
        /// Adds a blank document with all four Documents.Add options left at Word's defaults by
        /// passing Missing.Value, stores it in wordDoc and marks the instance open. Calling it
        /// twice adds a second document and replaces wordDoc, leaving the first open in Word until
        /// Close quits the application.
        /// </summary>
        public void Open()
        {
            Nothing = System.Reflection.Missing.Value;
            wordDoc = wordApp.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
            this.state = true;
        }
        /// <summary>
        /// Closes the document without saving, quits Word and releases it. After this call wordApp
        /// and wordDoc are null, so any later call on this instance throws NullReferenceException.
        /// GC.Collect lets the runtime finalise any remaining COM wrappers sooner.
        /// </summary>
        public void Close()
        {
            // The same do-not-save option also goes to Quit, which discards any other document
            // Word still holds, such as one left by a second Open call; SaveAs has to come before
            // Close to keep the file.
            object saveChanges = WdSaveOptions.wdDoNotSaveChanges;
            // Guarded because Open may never have run; in that case only the application itself is
            // quit.
            if (wordDoc != null)
                wordDoc.Close(ref saveChanges, ref Nothing, ref Nothing);
            wordApp.Quit(ref saveChanges, ref Nothing, ref Nothing);
            // ReleaseComObject drops the runtime wrapper's reference to Word now instead of
            // waiting for garbage collection; the check skips it when wordApp is not a COM
            // wrapper.
            if (Marshal.IsComObject(wordApp))
                Marshal.ReleaseComObject(wordApp);
            state = false;
            wordDoc = null;
            wordApp = null;
            GC.Collect();
        }
        /// <summary>
        /// 数的显示。
        /// </summary>
        public void ShowWord()
		{
            // Only makes the hidden window visible so the document can be watched or edited; the
            // document content is not changed.
            wordApp.Visible = true;
        }
        /// <summary>
        /// Starts a new paragraph at the cursor, inserts an empty row-by-col table at sele's range
        /// and then moves down row lines to get past it. For row = 4 the cursor moves four lines,
        /// one per table row when each row holds a single line of text.
        /// </summary>
        public void DrawGrid(Selection sele, int row, int col)
        {
            object Nothing = System.Reflection.Missing.Value;
            // Boxed into an object because MoveDown takes its count by reference.
            object object_row = row;
            this.wordApp.Selection.TypeParagraph();
            this.wordApp.Selection.Tables.Add(sele.Range, row, col, ref Nothing, ref Nothing);
            //移动光标到表格的最后面行末 
            this.wordApp.Selection.MoveDown(ref Nothing, ref object_row, ref Nothing);
        }
        /// <summary>
        /// 将数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sele"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void DrawGrid(System.Data.DataTable dt, Selection sele, int row, int col)
        {
            // Word's move methods take unit, count and extend mode as by-reference objects, so
            // each enum value is boxed once here and the same boxes are passed to every call
            // below.
            object character = Word.WdUnits.wdCharacter;
            object Nothing = System.Reflection.Missing.Value;
            object cell = Word.WdUnits.wdCell;
            object line = Word.WdUnits.wdLine;
            object extend = Word.WdMovementType.wdExtend;
            object Row = row;
            object column = Word.WdUnits.wdColumn;
            object AutoFitBeh = Word.WdAutoFitBehavior.wdAutoFitContent;
            object DefTableBeh = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            // Both table-behaviour options are left to Word's defaults here; DrawPhysicsGrid2 is
            // the only method in this class that asks for the Word 9 behaviour and content
            // autofit.
            this.wordApp.Selection.Tables.Add(sele.Range, row, col, ref Nothing, ref Nothing);
            #region 划表
            // One boxed count serves every move; it is reassigned before each call whose count
            // changes, so the value a call sees is the last assignment above it.
            object count;
            try
            {
                count = 1;
                // The first width goes to column 1 of the first table in the selection whatever
                // column the cursor is in, but each later width follows the cursor after a
                // one-column Move, so the cursor has to start in column 1 for the widths to line
                // up. CentimetersToPoints turns 2 cm into about 56.7 pt and 1.5 cm into about 42.5
                // pt.
                this.wordApp.Selection.Tables[1].Columns[1].PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Tables[1].Columns[1].PreferredWidth = wordApp.CentimetersToPoints(2f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(2f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(2f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
                this.wordApp.Selection.Move(ref column, ref count);
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.8f);
                this.wordApp.Selection.Move(ref column, ref count);
                // Last of the eleven widths: three columns of 2 cm, six of 1.5 cm, one of 1.8 cm
                // and this 2.4 cm one add up to 19.2 cm of preferred width.
                this.wordApp.Selection.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                this.wordApp.Selection.Columns.PreferredWidth = wordApp.CentimetersToPoints(2.4f);
                // From the eleventh column, nine one-character moves left go back along the first
                // row, and the two-character extending move right then selects the cells that
                // Merge joins under the 年龄组 heading.
                count = 9;
                this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
                count = 2;
                this.wordApp.Selection.MoveRight(ref character, ref count, ref extend);
                this.wordApp.Selection.Cells.Merge();
                this.wordApp.Selection.TypeText("年龄组");
                this.wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;    //转换为中垂直居中对齐
                // Three characters left, one line down and a two-line extending move down select a
                // vertical block that Merge joins; typing two spaces and a paragraph before 人数
                // puts that label on a second line inside the merged cell.
                count = 3;
                this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
                count = 1;
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                count = 2;
                this.wordApp.Selection.MoveDown(ref line, ref count, ref extend);
                this.wordApp.Selection.Cells.Merge();
                this.wordApp.Selection.TypeText("  ");
                this.wordApp.Selection.TypeParagraph();
                this.wordApp.Selection.TypeText("人数");
                // 男, 女 and 合计 are typed one line apart in the cells right of the merged 人数 cell.
                count = 1;
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("男");
                count = 1;
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("女");
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("合计");
                // One line down and one character left from 合计, then two characters extended to
                // the right are merged for the 发病率% label.
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
                count = 2;
                this.wordApp.Selection.MoveRight(ref character, ref count, ref extend);
                this.wordApp.Selection.Cells.Merge();
                this.wordApp.Selection.TypeText("发病率%");
                this.wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;    //转换为中垂直居中对齐
                count = 1;
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                // Four lines up brings the cursor back into the header rows, where the age bands
                // <30 to >=70 and a 合计 cell are typed one cell apart.
                count = 4;
                this.wordApp.Selection.MoveUp(ref line, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("<30");
                count = 1;
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("30-39");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("40-49");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("50-59");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("60-69");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText(">=70");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("合计");
                // The up-and-down pair plus one move right places the cursor for the second 发病率%
                // label; the 11-point size set after it applies to text typed from that point on.
                this.wordApp.Selection.MoveUp(ref line, ref count, ref Nothing);
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("发病率%");
                this.wordApp.Selection.Font.Size = 11;
                // Three whole-cell moves step over the rest of the header; the data loop types
                // from wherever they leave the cursor.
                this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                #endregion
                string name = "";
                string iZY = "";
                string iZYQ = "";
                string ZyBe = "";
                string iBeizYwan = "";
                string iBeizFuchan = "";
                string iBeizPijingwan = "";
                string iBeizChuantongyao = "";
                // A null dt leaves only the header; a non-null dt needs at least four rows and
                // nine columns, otherwise the DataRow indexer throws partway through and the catch
                // takes over with the rows typed so far left in place.
                if (dt != null)
                {
                    // Exactly four rows are drawn whatever dt holds; column 0 is never read, and
                    // every value is trimmed before it is typed.
                    for (int i = 0; i < 4; i++)
                    {
                        name = dt.Rows[i][1].ToString().Trim();
                        iZY = dt.Rows[i][2].ToString().Trim();
                        iZYQ = dt.Rows[i][3].ToString().Trim();
                        ZyBe = dt.Rows[i][4].ToString().Trim();
                        iBeizYwan = dt.Rows[i][5].ToString().Trim();
                        iBeizFuchan = dt.Rows[i][6].ToString().Trim();
                        iBeizPijingwan = dt.Rows[i][7].ToString().Trim();
                        iBeizChuantongyao = dt.Rows[i][8].ToString().Trim();

                        // Column 8 gets a percent sign unless it is "0" or empty, so "12.5" is
                        // typed as "12.5%" while "0" stays "0".
                        if (iBeizChuantongyao != "0" && iBeizChuantongyao != "")
                        {
                            iBeizChuantongyao = iBeizChuantongyao + "%";
                        }

                        // Eight values go into eight consecutive cells, each one-character move
                        // right stepping from the end of the typed text into the next cell.
                        count = 1;
                        this.wordApp.Selection.TypeText(name);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iZY);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iZYQ);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(ZyBe);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizYwan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizFuchan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizPijingwan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizChuantongyao);
                        // The moves after each row differ: rows 0 and 1 skip three cells, row 2
                        // skips two, and row 3 moves one line down instead; these counts are tied
                        // to the merged header layout, so changing the header means recounting
                        // them.
                        if (i <= 1)
                        {
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                        }
                        else if (i == 2)
                        {
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                        }
                        else
                        {
                            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                        }
                        name = "";
                        iZY = "";
                        iZYQ = "";
                        ZyBe = "";
                        iBeizYwan = "";
                        iBeizFuchan = "";
                        iBeizPijingwan = "";
                        iBeizChuantongyao = "";
                    }
                    // count is assigned but not passed to any move after this point.
                    count = Row;
                }
            }
            catch (Exception)
            {
                // On any failure the method returns normally after moving five lines down, leaving
                // whatever part of the table was already drawn; the caller is not told the table
                // is incomplete.
                count = 5;
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            }
        }

        #region 体检 txt内容绘制表格
        /// <summary>
        /// Draws a table with the header 名称, 男, 女, 人数 and 百分比, then one row per DataTable row from
        /// columns 0 to 4, typed untrimmed. Unlike the other draw methods, a failure here closes
        /// Word through Close and rethrows, so the instance cannot be used after an exception.
        /// </summary>
        public void DrawPhysicsGrid(System.Data.DataTable dt, Selection sele, int row, int col)
        {
            try
            {
                object Nothing = System.Reflection.Missing.Value;
                object character = Word.WdUnits.wdCharacter;
                object line = Word.WdUnits.wdLine;
                object extend = Word.WdMovementType.wdExtend;
                object Row = row;
                object column = Word.WdUnits.wdColumn;
                object AutoFitBeh = Word.WdAutoFitBehavior.wdAutoFitContent;
                object DefTableBeh = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
                // The table is inserted at sele's range, and the header typing below treats the
                // position Word leaves the cursor in after the insert as the first cell.
                this.wordApp.Selection.Tables.Add(sele.Range, row, col, ref Nothing, ref Nothing);

                #region 划表
                object count;

                count = 1;
                this.wordApp.Selection.TypeText("名称");
                count = 1;
                // The up-then-down pair keeps the cursor in the first cell, and each one-character
                // move right then steps to the next header cell.
                this.wordApp.Selection.MoveUp(ref line, ref count, ref Nothing);
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("男");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("女");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("人数");
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText("百分比");
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                #endregion
                string name = "";
                string nan = "";
                string nv = "";
                string iBeizYwan = "";
                string iBeizFuchan = "";
                // Rows.Count - 1 as the bound means the last row of dt is never drawn: with six
                // rows only rows 0 to 4 are typed, and with one or zero rows the loop does not
                // run. A null dt throws here and goes to the catch.
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    name = dt.Rows[i][0].ToString();
                    nan = dt.Rows[i][1].ToString();
                    nv = dt.Rows[i][2].ToString();
                    iBeizYwan = dt.Rows[i][3].ToString();
                    iBeizFuchan = dt.Rows[i][4].ToString();

                    // Only "0" is left without a percent sign, so "35" becomes "35%" and an empty
                    // value is written as "%".
                    if (iBeizFuchan != "0")
                    {
                        iBeizFuchan = iBeizFuchan + "%";
                    }
                    // The code relies on MoveDown leaving the cursor in the fifth column, so four
                    // one-character moves left bring it back to the first column before the row is
                    // typed.
                    count = 4;
                    this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText(name);
                    count = 1;
                    this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText(nan);
                    this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText(nv);
                    this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText(iBeizYwan);
                    this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText(iBeizFuchan);
                    count = 1;
                    this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                }
                // Moving down row lines after the last row takes the cursor past the end of the
                // table so later text lands below it.
                count = row;
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            }
            catch
            {
                // Close nulls wordApp and wordDoc, so after the rethrow this object is finished
                // and a new WordBase is needed to carry on.
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// Three-column form of DrawPhysicsGrid with the header 名称, 人数 and 百分比 and values from
        /// columns 0 to 2 of every row except the last. The table is created with the Word 9
        /// behaviour and fitted to its content. Any exception, including one from a null dt, is
        /// discarded by the empty catch, so the method always returns normally and the cursor stays
        /// wherever the failure left it.
        /// </summary>
        public void DrawPhysicsGrid2(System.Data.DataTable dt, Selection sele, int row, int col)
        {
            try
            {
                try
                {
                    object Nothing = System.Reflection.Missing.Value;
                    object Row = row;
                    object DefTableBeh = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
                    object AutoFitBeh = Word.WdAutoFitBehavior.wdAutoFitContent;

                    this.wordApp.Selection.Tables.Add(sele.Range, row, col, ref DefTableBeh, ref AutoFitBeh);

                    #region 划表
                    object count;
                    object character = Word.WdUnits.wdCharacter;     //Character
                    object line = Word.WdUnits.wdLine;
                    object extend = Word.WdMovementType.wdExtend;

                    this.wordApp.Selection.TypeText("名称");
                    count = 1;
                    this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText("人数");
                    this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                    this.wordApp.Selection.TypeText("百分比");
                    this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                    #endregion
                    string name = "";
                    string nan = "";
                    string nv = "";
                    for (int i = 0; i < dt.Rows.Count - 1; i++)
                    {
                        name = dt.Rows[i][0].ToString();
                        nan = dt.Rows[i][1].ToString();
                        nv = dt.Rows[i][2].ToString();

                        // After the header, MoveDown leaves the cursor in the third column and two
                        // one-character moves left return it to the first; later passes rely on
                        // the extra move right and MoveDown at the end of each row leaving it in
                        // the same column.
                        count = 2;
                        this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(name);
                        count = 1;
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(nan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(nv);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                    }
                    count = row;
                    this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                }
                catch
                {
                }

            }
            finally
            {
                ;
            }
        } 
        #endregion

        /// <summary>
        /// 设置Grid列宽
        /// </summary>
        public void SetGridColWidth(Selection sele)
        {
            object Nothing = System.Reflection.Missing.Value;
            object character = Word.WdUnits.wdCharacter;
            object line = Word.WdUnits.wdLine;
            object extend = Word.WdMovementType.wdExtend;
            object column = Word.WdUnits.wdColumn;

            #region
            object count = 1;
            sele.Tables[1].Columns[1].PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Tables[1].Columns[1].PreferredWidth = wordApp.CentimetersToPoints(2f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(2f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(2f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(1.5f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(2f);
            sele.Move(ref column, ref count);
            sele.Columns.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
            sele.Columns.PreferredWidth = wordApp.CentimetersToPoints(2f);
            #endregion
        }
        /// <summary>
        /// 将绘出参检人员表
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sele"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void DrawCJPeopleGrid(System.Data.DataTable dt, Selection sele, int row, int col)
        {
            object Nothing = System.Reflection.Missing.Value;
            object Row = row;
            Table tablesig = wordApp.Selection.Tables.Add(sele.Range, row, col, ref Nothing, ref Nothing);
            #region 划表
            object count = 2;
            // The dash-dot outside border is set through the Selection's borders, so it covers
            // whatever the selection spans right after the table is added.
            wordApp.Selection.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleDashDot;
            object character = Word.WdUnits.wdCharacter;
            object line = Word.WdUnits.wdLine;
            object extend = Word.WdMovementType.wdExtend;
            // Unlike DrawGrid, no widths are set first; the header starts from the insert position
            // with two characters extended right, merged and labelled 年龄组.
            wordApp.Selection.MoveRight(ref character, ref count, ref extend);
            wordApp.Selection.Cells.Merge();
            wordApp.Selection.TypeText("年龄组");
            wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;    //转换为中垂直居中对齐
            count = 3;
            wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
            count = 1;
            wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            count = 2;
            wordApp.Selection.MoveDown(ref line, ref count, ref extend);
            wordApp.Selection.Cells.Merge();
            wordApp.Selection.TypeText("  ");
            wordApp.Selection.TypeParagraph();
            wordApp.Selection.TypeText("人数");
            count = 1;
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            wordApp.Selection.TypeText("男");
            count = 1;
            wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            wordApp.Selection.TypeText("女");
            wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            wordApp.Selection.TypeText("合计");
            count = 1;
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            count = 3;
            wordApp.Selection.MoveUp(ref line, ref count, ref Nothing);
            wordApp.Selection.TypeText("<30");
            count = 1;
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            wordApp.Selection.TypeText("30-39");
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            wordApp.Selection.TypeText("40-49");
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            wordApp.Selection.TypeText("50-59");
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            wordApp.Selection.TypeText("60-69");
            wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            wordApp.Selection.TypeText(">=70");
            wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            count = 5;
            // Missing as the unit leaves MoveLeft on Word's default unit; these five moves left
            // after MoveDown place the cursor where the loop types its first value.
            wordApp.Selection.MoveLeft(ref Nothing, ref count, ref Nothing);
            #endregion
            string name = "";
            string nan = "";
            string nv = "";
            string iBeizYwan = "";
            string iBeizFuchan = "";
            string age = "";
            // Every row is drawn here, unlike the two physics grids which leave out the last; an
            // empty dt gives the header only.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                name = dt.Rows[i][1].ToString().Trim();
                nan = dt.Rows[i][2].ToString().Trim();
                nv = dt.Rows[i][3].ToString().Trim();
                iBeizYwan = dt.Rows[i][4].ToString().Trim();
                iBeizFuchan = dt.Rows[i][5].ToString().Trim();
                age = dt.Rows[i][6].ToString().Trim();

                count = 1;
                this.wordApp.Selection.TypeText(name);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText(nan);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText(nv);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText(iBeizYwan);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText(iBeizFuchan);
                this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                this.wordApp.Selection.TypeText(age);


                // One line down and five moves left return the cursor along the next row to where
                // name is typed, the same pattern as the header, so the six typed values and the
                // five moves must stay in step.
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                count = 5;
                this.wordApp.Selection.MoveLeft(ref Nothing, ref count, ref Nothing);
                name = "";
                nan = "";
                nv = "";
                iBeizYwan = "";
                iBeizFuchan = "";
                age = "";
            }

            count = row;
            wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
        }

        /// <summary>
        /// 换行
        /// </summary>
        /// <returns>返回 当前对象</returns>
        public Selection NewLine()
        {
            wordApp.Selection.TypeParagraph();
            return this.wordApp.Selection;
        }
        /// <summary>
        /// 段落
        /// </summary>
        public void Paragraph()
        {
            wordApp.Selection.TypeParagraph();
        }
        /// <summary>
        /// 将指定的单元格设置为合并。
        /// </summary>
        /// <param name="tableInde">指定表格</param>
        /// <param name="row">指定行</param>
        /// <param name="col">指定列</param>
        /// <param name="text">文本</param>
        public void SetGridCellText(int tableInde, int row, int col, string text)
        {
            Table tab = wordDoc.Tables[tableInde];
            tab.Cell(row, col).Merge(tab.Cell(row, col + 1));
            tab.Cell(row, col).Range.Text = text;
        }
        /// <summary>
        /// 插入表格列
        /// </summary>
        /// <param name="tableIndex"></param>
        /// <param name="beforeColumn"></param>
        /// <returns></returns>
        public bool InsertColumn(int tableIndex, int beforeColumn)
        {
            // The table and column lookups sit outside the try, so a bad tableIndex or
            // beforeColumn throws to the caller instead of returning false; only a failure of
            // Columns.Add itself is reported through ErrorMsg and a false result.
            Table table = wordDoc.Tables[tableIndex];
            object column = table.Columns[beforeColumn];
            try
            {
                wordDoc.Tables[tableIndex].Columns.Add(ref column);
            }
            catch (Exception ex)
            {
                this.ErrorMsg = ex.Message + "\r\n" + ex.StackTrace;
                return false;
            }
            // A successful insert clears any message left by an earlier failure.
            this.ErrorMsg = string.Empty;
            return true;
        }
        /// <summary>
        /// 增加表格行
        /// </summary>
        /// <param name="tableIndex"></param>
        /// <param name="beforeRow"></param>
        /// <returns></returns>
        public bool InsertRow(int tableIndex, int beforeRow)
        {
            // As in InsertColumn, an invalid tableIndex or beforeRow throws before the try, and
            // Rows.Add then inserts the new row above the given one.
            Table table = wordDoc.Tables[tableIndex];
            object obj_row = table.Rows[beforeRow];
            //这些单元格将用作新的行的模板

            try
            {
                wordDoc.Tables[tableIndex].Rows.Add(ref obj_row);
            }
            catch (Exception ex)
            {
                this.ErrorMsg = ex.Message + "\r\n" + ex.StackTrace;
                return false;
            }
            this.ErrorMsg = string.Empty;
            return true;
        }
        /// <summary>
        /// 在文档中写入一行
        /// </summary>
        /// <param name="str"></param>
        public void WriteLine(string str)
        {
            this.wordApp.Selection.TypeText(str);
            this.wordApp.Selection.TypeParagraph();
        }
        /// <summary>
        /// 在文档中写入一行
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="size"></param>
        /// <param name="Alignment"></param> 
        public void WriteLine(string str, string font, float size, int Alignment)
        {
            this.wordApp.Selection.TypeText(str);
            this.wordApp.Selection.Font.NameFarEast = font;
            this.wordApp.Selection.Font.Size = size;
            this.wordApp.Selection.Font.Bold = 0;
            this.wordApp.Selection.Font.Italic = 0;
            switch (Alignment)
            {
                case 1:
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    break;
                case 2:
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    break;
                case 3:
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    break;
            }
            this.wordApp.Selection.TypeParagraph();
        }
        /// <summary>
        /// 在文档中写入一行
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="size"></param>
        /// <param name="Alignment"></param>
        public void WriteLine2(string str, string font, float size, int Alignment) 
        {
            this.wordApp.Selection.TypeText(str);
            this.wordApp.Selection.Font.NameFarEast = font;
            this.wordApp.Selection.Font.Size = size;
            this.wordApp.Selection.Font.Bold = 1;
            this.wordApp.Selection.Font.Italic = 0;
            switch (Alignment)
            {
                case 1:
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    break;
                case 2:
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    break;
                case 3:
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    break;
            }
            this.wordApp.Selection.TypeParagraph();
        }
        /// <summary>
        /// 填充标题
        /// </summary>
        /// <param name="text"></param>
        public void WriteTitle(string text)
        {
            wordApp.Selection.Text = text;
            // Plain ints because the Word Font properties assigned below are ints rather than
            // bools.
            int vbfalse = 0;
            int isBold = 1;
            int vbNo = 0;

            // 黑体 covers the Chinese characters while NameAscii and NameOther give Latin and other
            // text Times New Roman; the title is 24 pt.
            wordApp.Selection.Font.NameFarEast = "黑体";
            wordApp.Selection.Font.NameAscii = "Times New Roman";
            wordApp.Selection.Font.NameOther = "Times New Roman";
            wordApp.Selection.Font.Name = ""; // "Times New Roman" & 宋体     
            wordApp.Selection.Font.Size = 24;

            wordApp.Selection.Font.Bold = isBold;
            wordApp.Selection.Font.Italic = vbfalse;
            wordApp.Selection.Font.Underline = WdUnderline.wdUnderlineNone;
            wordApp.Selection.Font.UnderlineColor = WdColor.wdColorAutomatic;

            wordApp.Selection.Font.StrikeThrough = vbfalse;
            //主体格式的字体中没有删除线
            wordApp.Selection.Font.DoubleStrikeThrough = vbfalse;

            wordApp.Selection.Font.Outline = vbfalse;
            //主体格式的字体中没有空心
            wordApp.Selection.Font.Emboss = vbfalse;
            //主体格式的字体中没有阳文
            wordApp.Selection.Font.Shadow = vbfalse;
            //主体格式的字体中没有阴影

            wordApp.Selection.Font.Hidden = vbfalse;
            //主体格式的字体中没有隐藏

            wordApp.Selection.Font.SmallCaps = vbfalse;
            wordApp.Selection.Font.AllCaps = vbfalse;

            wordApp.Selection.Font.Color = WdColor.wdColorAutomatic;

            wordApp.Selection.Font.Engrave = vbfalse;
            //主体格式的字体中没有浮凹
            wordApp.Selection.Font.Superscript = vbfalse;
            //主体格式的字体中没有上标
            wordApp.Selection.Font.Subscript = vbfalse;
            //主体格式的字体中没有下标

            wordApp.Selection.Font.Spacing = 0;
            // Scaling 100 is normal width, Spacing and Position 0 add no extra spacing or raise,
            // and Kerning is the point size from which Word kerns, so 1 covers the whole 24-point
            // title.
            wordApp.Selection.Font.Scaling = 100;
            wordApp.Selection.Font.Position = 0;
            wordApp.Selection.Font.Kerning = 1;
            wordApp.Selection.Font.Animation = WdAnimation.wdAnimationNone;

            // vbNo is 0, so Convert.ToBoolean gives false and the character grid is not disabled
            // for the title.
            wordApp.Selection.Font.DisableCharacterSpaceGrid = System.Convert.ToBoolean(vbNo);
            wordApp.Selection.Font.EmphasisMark = WdEmphasisMark.wdEmphasisMarkNone;

            WdBaselineAlignment baseline = WdBaselineAlignment.wdBaselineAlignAuto;

            // Zero left, right and first-line indents with single spacing keep the centred title
            // over the full text width.
            wordApp.Selection.ParagraphFormat.LeftIndent = wordApp.CentimetersToPoints(0f);
            //主体格式.段落.左缩进量——字符
            wordApp.Selection.ParagraphFormat.RightIndent = wordApp.CentimetersToPoints(0f);
            //主体格式.段落.右缩进量——字符
            wordApp.Selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceSingle;

            wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

            wordApp.Selection.ParagraphFormat.FirstLineIndent = wordApp.CentimetersToPoints(0f);
            wordApp.Selection.ParagraphFormat.OutlineLevel = WdOutlineLevel.wdOutlineLevel5;

            wordApp.Selection.ParagraphFormat.BaseLineAlignment = baseline;
        }

        public void MergeCell()
        {
        }

        /// <summary>
        /// 设置纸张类型长 29.7 cm 宽21cm
        /// </summary>
        public void SetPageStup()
        {
            int vbfalse = 0;
            // LineNumbering.Active takes an int here, so 0 switches line numbering off.
            wordApp.ActiveDocument.PageSetup.LineNumbering.Active = vbfalse;
            wordApp.ActiveDocument.PageSetup.Orientation = WdOrientation.wdOrientPortrait;

            wordApp.ActiveDocument.PageSetup.TopMargin = wordApp.CentimetersToPoints(2.54f);
            wordApp.ActiveDocument.PageSetup.BottomMargin = wordApp.CentimetersToPoints(1.6f);
            wordApp.ActiveDocument.PageSetup.LeftMargin = wordApp.CentimetersToPoints(2.4f);
            wordApp.ActiveDocument.PageSetup.RightMargin = wordApp.CentimetersToPoints(2.4f);
            wordApp.ActiveDocument.PageSetup.Gutter = wordApp.CentimetersToPoints(0);

            wordApp.ActiveDocument.PageSetup.HeaderDistance = wordApp.CentimetersToPoints(1.5f);
            wordApp.ActiveDocument.PageSetup.FooterDistance = wordApp.CentimetersToPoints(1.75f);

            wordApp.ActiveDocument.PageSetup.PageHeight = wordApp.CentimetersToPoints(29.7f);
            wordApp.ActiveDocument.PageSetup.PageWidth = wordApp.CentimetersToPoints(21f);
        }
        /// <summary>
        /// 处式状态栏
        /// </summary>
        public void DisplayStatusBar()
        {
            wordApp.DisplayStatusBar = true;
            wordApp.ShowWindowsInTaskbar = true;
            wordApp.ShowStartupDialog = true;
            wordApp.ActiveWindow.DisplayHorizontalScrollBar = true;
            wordApp.ActiveWindow.DisplayVerticalScrollBar = true;

            wordApp.ActiveWindow.DisplayLeftScrollBar = false;
            //主体格式.不显示左侧的滚动条
            wordApp.ActiveWindow.StyleAreaWidth = wordApp.CentimetersToPoints(0);

            wordApp.ActiveWindow.DisplayVerticalRuler = true;

            wordApp.ActiveWindow.DisplayRightRuler = false;
            //主体格式.不显示右侧的标尺
            wordApp.ActiveWindow.DisplayScreenTips = true;
            wordApp.ActiveWindow.View.ShowAnimation = true;
            wordApp.ActiveWindow.View.Draft = false;

            wordApp.ActiveWindow.View.WrapToWindow = false;
            //主体格式.不启用折行功能
            wordApp.ActiveWindow.View.ShowPicturePlaceHolders = false;
            //主体格式.不显示图片框
            wordApp.ActiveWindow.View.ShowFieldCodes = false;
            //主体格式.不显示域代码

            wordApp.ActiveWindow.View.ShowBookmarks = false;
            //主体格式.不显示书签
            wordApp.ActiveWindow.View.FieldShading = WdFieldShading.wdFieldShadingWhenSelected;

            wordApp.ActiveWindow.View.ShowTabs = false;
            //主体格式.不显示格式标记--制表符
            wordApp.ActiveWindow.View.ShowParagraphs = false;
            //主体格式.不显示格式标记--段落标记
            wordApp.ActiveWindow.View.ShowHyphens = false;
            //主体格式.不显示格式标记--分行符
            wordApp.ActiveWindow.View.ShowHiddenText = false;
            //主体格式.不显示格式标记--隐藏文字区域
            wordApp.ActiveWindow.View.ShowAll = false;
            //主体格式.不显示格式标记--所有区域
            wordApp.ActiveWindow.View.ShowDrawings = true;
            //主体格式.显示绘图
            wordApp.ActiveWindow.View.ShowObjectAnchors = false;
            //主体格式.不显示对象的位置
            wordApp.ActiveWindow.View.ShowTextBoundaries = false;
            //主体格式.不显示框架和表格的边界

            wordApp.ActiveWindow.View.ShowHighlight = true;
            //主体格式.显示突出显示
            wordApp.ActiveWindow.View.ShowOptionalBreaks = false;
            //主体格式.不显示手动分段符
            wordApp.ActiveWindow.View.DisplayPageBoundaries = true;
            //主体格式.显示页边距
            wordApp.ActiveWindow.View.DisplaySmartTags = true;
            //主体格式.显示页面上的动态标记
        }
        /// <summary>
        /// 设置行距
        /// </summary>
        public void SetRowHeight()
        {
            wordApp.Selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpace1pt5;
        }
        /// <summary>
        /// 另存文档
        /// </summary>
        /// <param name="p_fileName"></param>
        /// <param name="p_ReplaceExistsFileName"></param>
        /// <returns></returns>
        public bool SaveAs(string p_fileName, bool p_ReplaceExistsFileName)
        {
            bool re_Value = false;
            //删除文件
            if (System.IO.File.Exists(p_fileName) == true)
            {
                if (p_ReplaceExistsFileName == true)
                {
                    try
                    {
                        System.IO.File.Delete(p_fileName);
                        re_Value = true;
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    return false;
                }
            }
            try
            {
                object oMissing = System.Reflection.Missing.Value;
                object saveAsFileName = p_fileName;

                // Saves whatever document Word has active, normally the one Open added, rather
                // than wordDoc by name.
                wordApp.ActiveDocument.SaveAs(ref saveAsFileName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                re_Value = true;
            }
            catch
            {
                re_Value = false;
            }
            return re_Value;
        }
        /// <summary>
        /// 测试用
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sele"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void DrawGridTest(System.Data.DataTable dt, Selection sele, int row, int col)
        {
            object character = Word.WdUnits.wdCharacter;
            object Nothing = System.Reflection.Missing.Value;
            object cell = Word.WdUnits.wdCell;
            object line = Word.WdUnits.wdLine;
            object extend = Word.WdMovementType.wdExtend;
            object Row = row;
            object column = Word.WdUnits.wdColumn;

            object AutoFitBeh = Word.WdAutoFitBehavior.wdAutoFitContent;
            object DefTableBeh = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            this.wordApp.Selection.Tables.Add(sele.Range, row, col, ref Nothing, ref Nothing);
            #region 划表
            object count;
            try
            {
            count = 2;
            this.wordApp.Selection.MoveRight(ref character, ref count, ref extend);
            this.wordApp.Selection.Cells.Merge();
            this.wordApp.Selection.TypeText("年龄组");
            this.wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;    //转换为中垂直居中对齐
            count = 3;
            this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
            count = 1;
            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            count = 2;
            this.wordApp.Selection.MoveDown(ref line, ref count, ref extend);
            this.wordApp.Selection.Cells.Merge();
            this.wordApp.Selection.TypeText("  ");
            this.wordApp.Selection.TypeParagraph();
            this.wordApp.Selection.TypeText("人数");
            count = 1;
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("男");
            count = 1;
            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("女");
            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("合计");
            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            this.wordApp.Selection.MoveLeft(ref character, ref count, ref Nothing);
            count = 2;
            this.wordApp.Selection.MoveRight(ref character, ref count, ref extend);
            this.wordApp.Selection.Cells.Merge();
            this.wordApp.Selection.TypeText("发病率%");
            this.wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;    //转换为中垂直居中对齐
            count = 1;
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            count = 4;
            this.wordApp.Selection.MoveUp(ref line, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("<30");
            count = 1;
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("30-39");
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("40-49");
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("50-59");
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("60-69");
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText(">=70");
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("合计");
            this.wordApp.Selection.MoveUp(ref line, ref count, ref Nothing);
            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
            this.wordApp.Selection.TypeText("发病率%");
            this.wordApp.Selection.Font.Size = 11;
            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
            #endregion
                    string name = "";
                    string iZY = "";
                    string iZYQ = "";
                    string ZyBe = "";
                    string iBeizYwan = "";
                    string iBeizFuchan = "";
                    string iBeizPijingwan = "";
                    string iBeizChuantongyao = "";
                    if (dt != null)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        name = dt.Rows[i][1].ToString().Trim();
                        iZY = dt.Rows[i][2].ToString().Trim();
                        iZYQ = dt.Rows[i][3].ToString().Trim();
                        ZyBe = dt.Rows[i][4].ToString().Trim();
                        iBeizYwan = dt.Rows[i][5].ToString().Trim();
                        iBeizFuchan = dt.Rows[i][6].ToString().Trim();
                        iBeizPijingwan = dt.Rows[i][7].ToString().Trim();
                        iBeizChuantongyao = dt.Rows[i][8].ToString().Trim();

                        if (iBeizChuantongyao != "0" && iBeizChuantongyao != "")
                        {
                            iBeizChuantongyao = iBeizChuantongyao + "%";
                        }

                        count = 1;
                        this.wordApp.Selection.TypeText(name);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iZY);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iZYQ);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(ZyBe);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizYwan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizFuchan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizPijingwan);
                        this.wordApp.Selection.MoveRight(ref character, ref count, ref Nothing);
                        this.wordApp.Selection.TypeText(iBeizChuantongyao);
                        if (i <= 1)
                        {
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                        }
                        else if (i == 2)
                        {
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                            this.wordApp.Selection.MoveRight(ref cell, ref Nothing, ref Nothing);
                        }
                        else
                        {
                            this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
                        }
                        name = "";
                        iZY = "";
                        iZYQ = "";
                        ZyBe = "";
                        iBeizYwan = "";
                        iBeizFuchan = "";
                        iBeizPijingwan = "";
                        iBeizChuantongyao = "";
                    }
                    count = Row;
                }
            }
            catch (Exception)
            {
                count = 5;
                this.wordApp.Selection.MoveDown(ref line, ref count, ref Nothing);
            }
        }
        /// <summary>
        /// Embeds the picture inline at the cursor: the local named Nothing holds false and goes to
        /// LinkToFile, and placeholders, true, goes to SaveWithDocument, so the image is stored in
        /// the document rather than linked to fileName. A missing or unreadable file makes
        /// AddPicture throw to the caller.
        /// </summary>
        public void InsertPic(string fileName)
        {
            object Nothing = false;
            object placeholders = true;
            object OptRange =this.wordApp.Application.Selection.Range;
            
            this.wordApp.Application.ActiveDocument.InlineShapes.AddPicture(fileName, ref Nothing, ref placeholders, ref OptRange);
        }
    }
}
