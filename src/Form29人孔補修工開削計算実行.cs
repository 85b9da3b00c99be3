/*
 * Shows the excavation and final-restoration calculation sheets for each manhole-repair entry in
 * ReoGrid grids, lets the user change unit prices, 区分 cells, settlement values, formulas and
 * material rows, and writes the sheets back on save. The constructor loads the entry through
 * 人孔補修工開削計算実行Service, builds one page per entry with two grids, fills them from a recalculated or
 * stored view model, and only then hooks change events. Every row's data lives in a 計算実行GridRowTag
 * stored on its column-A cell; handlers read that tag, update it, and then rewrite the row through
 * TagToRow_単価変更 or TagToRow_材料追加 with data events suspended. Section boundaries are found by
 * scanning the タイプ column for fixed labels, with 999 meaning not found. Closing the form, the 集計
 * button and the 保存 menu all first run データ保存, which converts both grids of every entry back into
 * the view model and hands it to DataStore.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Service.人孔補修工開削計算;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using 精算システム_維持補修.ViewHelper;

namespace 精算システム_維持補修
{
    public partial class Form29人孔補修工開削計算実行 : Form
    {

        #region フィールド

        /// <summary>
        /// Input list data for this entry; its 人孔補修工開削入力DataModel list drives tab creation, event
        /// hookup and saving, so all three see the same entries in the same order.
        /// </summary>
        入力ListViewModel _data;
        /// <summary>
        /// Tag passed in from the list screen; its Key selects this entry in DataStore when loading
        /// input and saving results.
        /// </summary>
        入力ListViewTag _tag;

        #endregion


        #region プロパティ

        public bool CloseFlag { get; set; } = false;

        #endregion


        #region privateフィールド

        /// <summary>
        /// View model bound to the grids and returned by BindToViewModel; when it is null, binding,
        /// event hookup and saving all stop early.
        /// </summary>
        人孔補修工開削計算ViewModel _vm;

        /// <summary>
        /// Shared helper that writes calculation sections into a sheet and creates the 単価区分 and
        /// 施工区分 dropdown cells used when rows are rewritten.
        /// </summary>
        private BaseReoGridHelper _BaseReoGridHelper = new BaseReoGridHelper();

        private 人孔補修工開削計算実行Service 人孔補修工開削計算実行Service = new 人孔補修工開削計算実行Service();
        private 入力画面Service _入力画面Service = new 入力画面Service();

        #endregion


        #region 列の指定

        /// <summary>
        /// Column order of the calculation sheet; each member's integer value is its zero-based
        /// column index, so ヘッダー is column A, 式 is column C and 単価名称 is column J, matching the ten
        /// header labels written in Create計算実行表.
        /// </summary>
        public enum 計算表列
        {
            ヘッダー,
            タイプ,
            式,
            計算値,
            清算値,
            単位,
            単価区分,
            施工区分,
            単価,
            単価名称
        }

        #endregion

        /// <summary>
        /// Set by BindToView to the ID of the first calculation entry in the list.
        /// </summary>
        public String ID名称 = "";

        /// <summary>
        ///  view初期化
        /// </summary>
        /// <param name="tag">一覧から引き渡されたデータ</param>
        public Form29人孔補修工開削計算実行(入力ListViewTag tag, bool executeCalc = true)
        {
            // The designer controls must exist before FormUtil resizes the form, because the tab
            // pages and grids below take their size from ClientSize.
            InitializeComponent();

            FormUtil.AdjustFormSize(this);

            // 入力データの取得
            _tag = tag;
            // Loads the stored input data for this tag; the next line reads the same entry's input
            // directly from DataStore by tag.Key for recalculation.
            _data = 人孔補修工開削計算実行Service.データ読み込み(tag);
            人孔補修工開削入力ViewModel 入力データ = DataStore.入力情報_保存データ呼出()[tag.Key].人孔補修工開削入力;

            // Tab pages and grids are created before binding because BindToView and SettingEvent
            // locate each grid by control name.
            CreateTabPages();

            // view用データ作成
            if (executeCalc)
            {
                // Recalculates a fresh view model from the current input.
                _vm = 人孔補修工開削計算実行Service.CreateViewModel(_tag, 入力データ);
            }
            else
            {
                // Reuses the calculation result already stored with the input data, so earlier
                // edits to the sheets are shown again.
                _vm = _data.人孔補修工開削入力.人孔補修工開削計算vm;
            }

            // viewにデータをバインド
            BindToView(_vm);

            // 各イベントの登録
            SettingEvent();

        }

        #region タブ作成

        /// <summary>
        /// 人孔補修工開削入力リストの個数分 tab を生成
        /// </summary>
        private void CreateTabPages()
        {
            // For each entry ID, builds a page "tab人孔補修工開削_page_ID" containing a TabControl
            // "tab_掘削復旧_本復旧_ID" with pages "tab掘削_page_ID" and "tab本復旧_page_ID", each holding a
            // grid "rg_ID"; Controls[key] returns the first child carrying that name, so both the
            // 掘削 and 本復旧 pages are placed in the first inner TabControl, and every later lookup
            // follows the same key chain.
            foreach (var (人孔補修工開削DataModel, index) in _data.人孔補修工開削入力.人孔補修工開削入力DataModel.Select((value, index) => (value, index)))
            {
                // tab追加
                tbメイン.Controls.Add(Create人孔補修工開削TabPage(人孔補修工開削DataModel.人孔補修工開削ID, 人孔補修工開削DataModel.タイトル));

                // 掘削・仮復旧tbControl作成
                ((Control)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID]).Controls.Add(Create_掘削復旧_本復旧TabControl(人孔補修工開削DataModel.人孔補修工開削ID));

                // 掘削tab作成
                ((Control)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID]).Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls.Add(Create掘削TabPage(人孔補修工開削DataModel.人孔補修工開削ID, "掘削埋戻・即日(仮)復旧"));
                ((Control)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID]).Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab掘削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls.Add(Create計算実行表(人孔補修工開削DataModel.人孔補修工開削ID, 100, true));

                // 本復旧tbControl作成
                ((Control)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID]).Controls.Add(Create_掘削復旧_本復旧TabControl(人孔補修工開削DataModel.人孔補修工開削ID));

                // 本復旧tab作成
                ((Control)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID]).Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls.Add(Create本復旧TabPage(人孔補修工開削DataModel.人孔補修工開削ID, "本復旧"));
                ((Control)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID]).Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab本復旧_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls.Add(Create計算実行表(人孔補修工開削DataModel.人孔補修工開削ID, 100, true));

            }
        }

        /// <summary>
        /// 掘削・仮復旧tbControl生成
        /// </summary>
        /// <param name="人孔補修工開削ID"></param>
        /// <returns></returns>
        private TabControl Create_掘削復旧_本復旧TabControl(string 人孔補修工開削ID)
        {
            // Sized to the full client area and anchored on all sides so it stretches with the
            // form; its Name is the lookup key used by CreateTabPages, SettingEvent, BindToView
            // and BindToViewModel.
            var tab = new TabControl()
            {

                Name = "tab_掘削復旧_本復旧_" + 人孔補修工開削ID,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };


            return tab;
        }

        /// <summary>
        /// 人孔補修工開削TabPage生成
        /// </summary>
        /// <param name="人孔補修工開削ID"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private TabPage Create人孔補修工開削TabPage(string 人孔補修工開削ID, string text)
        {
            // The Name must match the "tab人孔補修工開削_page_" key that the other methods build from the
            // same ID.
            var page = new TabPage()
            {
                Name = "tab人孔補修工開削_page_" + 人孔補修工開削ID,
                Text = text,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };

            return page;
        }

        /// <summary>
        /// 掘削・仮復旧tbPage生成
        /// </summary>
        /// <returns></returns>
        private TabPage Create掘削TabPage(string 人孔補修工開削ID, string text)
        {
            var page = new TabPage()
            {
                Name = "tab掘削_page_" + 人孔補修工開削ID,
                Text = text,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };

            return page;
        }

        /// <summary>
        /// 本復旧tbPage生成
        /// </summary>
        /// <param name="人孔補修工開削ID"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private TabPage Create本復旧TabPage(string 人孔補修工開削ID, string text)
        {
            var page = new TabPage()
            {
                Name = "tab本復旧_page_" + 人孔補修工開削ID,
                Text = text,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };

            return page;
        }

        #endregion


        #region 表作成

        /// <summary>
        /// 表生成
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create計算実行表(string id, int rowCount = 100, bool isContextMenu = false)
        {
            // Both grids of one entry are named "rg_" plus the same ID, so a grid is identified
            // only together with its parent 掘削 or 本復旧 page.
            var grid = new ReoGridControl()
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(7, 4),
                Name = "rg_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(2097, 834),
                TabIndex = 0,
                Text = "reoGridControl1",
                ContextMenuStrip = isContextMenu ? contextMenuStrip1 : null
            };

            var sheet = grid.CurrentWorksheet;
            // Ten columns, one per 計算表列 member; rowCount rows, 100 as called here, which the 999
            // not-found value of the row finders always exceeds.
            ReoGridUtil.DefaultSettings(grid, rowCount, 10);

            ReoGridUtil.計算実行表DefaultSettings(grid);

            //ヘッダー行追加
            sheet["A1"] = string.Empty;
            // Row 0 is the header; labels B1 to J1 follow the 計算表列 order, and A1 stays blank
            // because column A carries row numbers and row tags.
            sheet["B1"] = "タイプ";
            sheet["C1"] = "式";
            sheet["D1"] = "計算値";
            sheet["E1"] = "清算値";
            sheet["F1"] = "単位";
            sheet["G1"] = "単価区分";
            sheet["H1"] = "施工区分";
            sheet["I1"] = "単価";
            sheet["J1"] = "単価名称";

            // Grey marks the header row and, on the next line, the whole of column A as non-data
            // cells.
            sheet.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;

            //ヘッダー列追加
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            // ヘッダー行スタイル設定
            sheet.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // 式を左寄せに設定
            sheet.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;

            // ヘッダー列スタイル設定
            sheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //行Sizeサイズ変更
            sheet.SetRowsHeight(0, 1, 40);

            //ヘッダー行ナンバリング
            for (int i = 1; i < rowCount; i++)
            {
                // Numbers rows 1 to rowCount-1 in column A; row 0 is skipped because it is the
                // header row.
                sheet[i, 0] = i;
            }

            //Sizeサイズ変更
            sheet.SetColumnsWidth(0, 1, 80);
            // Widens タイプ, 式, 単価 and 単価名称 (columns B, C, I, J); the 式 column needs room for a
            // formula shown as text plus expression on two lines.
            sheet.SetColumnsWidth(1, 1, 200);
            sheet.SetColumnsWidth(2, 1, 500);
            sheet.SetColumnsWidth(8, 1, 100);
            sheet.SetColumnsWidth(9, 1, 800);

            //全セル編集不可に
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            //固定列設定
            sheet.FreezeToCell("B2"); // 固定列設定

            //イベントの登録
            sheet.CellMouseDown += 計算実行Gridイベント;

            // At this point every cell is read-only and the header row and column A are frozen;
            // only the cells TagToRow_材料追加 and TagToRow_単価変更 unlock become editable, and
            // CellDataChanged is hooked later in SettingEvent.
            return grid;
        }

        #endregion


        #region コンテキストメニュー操作

        /// <summary>
        /// 材料削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 材料削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same context menu is also assigned to tbメイン, so when it is opened over the tab
            // control rather than a grid the cast yields null and nothing happens.
            var sourceControl = contextMenuStrip1.SourceControl as ReoGridControl;
            if (sourceControl == null)
            {
                return;
            }
            // Uses the focused cell of the grid the menu was opened on, so the row removed is the
            // one with the cursor, not necessarily the one right-clicked.
            var range = sourceControl.CurrentWorksheet.FocusPos;
            var start = 材料開始行番号取得(sourceControl.CurrentWorksheet);
            var end = 材料終了行番号取得(sourceControl.CurrentWorksheet, start);

            // Deletion only applies inside the material area: with 材料その他 at row 40, start is 41
            // and a focused row 39 returns; with no 材料その他 row, start is 999 and every row of a
            // 100-row grid returns.
            if (start.Equals(0) || range.Row < start)
            {
                return;
            }

            // An untagged row is already empty, so there is nothing to remove.
            var selectCell = sourceControl.CurrentWorksheet.Cells[range.Row, (int)計算表列.ヘッダー];
            if (selectCell.Tag == null)
            {
                return;
            }

            // The row is cleared rather than removed; with its tag gone, 材料終了行番号取得 reports it as
            // the first free row, and the next material added fills this gap.
            sourceControl.CurrentWorksheet.Cells[range.Row, (int)計算表列.ヘッダー].Tag = null;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.式.IntValue()].Data = string.Empty;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.施工区分.IntValue()].Data = string.Empty;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.単価区分.IntValue()].Data = string.Empty;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.単価.IntValue()].Data = string.Empty;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.単位.IntValue()].Data = string.Empty;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.計算値.IntValue()].Data = string.Empty;
            sourceControl.CurrentWorksheet.Cells[range.Row, 計算表列.清算値.IntValue()].Data = string.Empty;

            //列のセルタイプを元に戻す
            sourceControl.CurrentWorksheet[range.Row, 計算表列.施工区分.IntValue()] = new CellBody();
            // Replaces the dropdown cells with plain cell bodies so the emptied row no longer
            // offers 区分 choices.
            sourceControl.CurrentWorksheet[range.Row, 計算表列.単価区分.IntValue()] = new CellBody();


            //列の背景色を元に戻す
            sourceControl.CurrentWorksheet.Ranges[range.Row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.白;
            // Restores the white background that TagToRow_材料追加 replaced with the editable-cell
            // colours.
            sourceControl.CurrentWorksheet.Ranges[range.Row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            sourceControl.CurrentWorksheet.Ranges[range.Row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            sourceControl.CurrentWorksheet.Ranges[range.Row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.白;

        }

        /// <summary>
        /// Scans down from 開始行数 and returns the first row whose column-A tag is null; with material
        /// rows at 41 and 42 and row 43 untagged, it returns 43; it returns 0 when every row to the
        /// end is tagged or when 開始行数 is past the last row.
        /// </summary>
        private int 材料終了行番号取得(Worksheet currentWorksheet, int 開始行数)
        {
            for (int i = 開始行数; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.ヘッダー].Tag == null)
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// 材料追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 材料追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the unit-price picker restricted to materials with no preset code or 区分
            // filters; ShowDialog blocks until the user closes it.
            var selectFrom = new Form16単価の選択(Form16単価の選択.表示タイプ.材料のみ, string.Empty, string.Empty, string.Empty);
            selectFrom.ShowDialog();

            var sourceControl = contextMenuStrip1.SourceControl as ReoGridControl;

            // A null selection means the picker was closed without choosing a price.
            if (selectFrom._選択単価dto == null || sourceControl == null)
            {
                return;
            }

            //材料行開始・終了取得
            var startRow = 材料開始行番号取得(sourceControl.CurrentWorksheet);
            // Finds the first free row below the 材料その他 header; a 0 result falls back to the start
            // row on the next call.
            var endRow = 材料終了行番号取得(sourceControl.CurrentWorksheet, startRow);

            //Tag入力値に変更
            var rowTag = new 計算実行GridRowTag();
            // Builds the new row's data from the chosen price: 清算値 starts as the chosen quantity,
            // 計算値 stays empty, and 式 receives the price name looked up from its CIVIL code.
            rowTag.Data = new 材料()
            {
                CIVILコード = selectFrom._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(selectFrom._選択単価dto.単価edm.CIVILコード),
                計算値 = null,
                清算値 = selectFrom._選択単価dto.数量,
                単価 = selectFrom._選択単価dto.単価edm.単価コード,
                単位 = selectFrom._選択単価dto.単価edm.単位,
                単価区分 = selectFrom._選択単価dto.単価区分,
                施工区分 = selectFrom._選択単価dto.施工区分
            };

            // Suspends data events so writing the row does not run 計算実行Grid変更イベント, which would
            // recompute the 区分 values just written.
            sourceControl.CurrentWorksheet.SuspendDataChangedEvents();
            // Row choice example: start 41 and end 43 writes to row 43; end 0 writes to row 41.
            TagToRow_材料追加(rowTag, sourceControl.CurrentWorksheet, endRow.Equals(0) ? startRow : endRow);

            sourceControl.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// 全単価から材料追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 全単価から追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as 材料追加 except the picker lists every unit price instead of materials only.
            var selectFrom = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, string.Empty, string.Empty, string.Empty);
            selectFrom.ShowDialog();

            var sourceControl = contextMenuStrip1.SourceControl as ReoGridControl;

            if (selectFrom._選択単価dto == null || sourceControl == null)
            {
                return;
            }

            //材料行開始・終了取得
            var startRow = 材料開始行番号取得(sourceControl.CurrentWorksheet);
            var endRow = 材料終了行番号取得(sourceControl.CurrentWorksheet, startRow);

            //Tag入力値に変更
            var rowTag = new 計算実行GridRowTag();
            // Formula text and expression are set to empty strings so a later formula display has
            // text to show.
            rowTag.Data = new 材料()
            {
                計算式_文字 = "",
                計算式_数式 = "",
                CIVILコード = selectFrom._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(selectFrom._選択単価dto.単価edm.CIVILコード),
                計算値 = null,
                清算値 = selectFrom._選択単価dto.数量,
                単価 = selectFrom._選択単価dto.単価edm.単価コード,
                単位 = selectFrom._選択単価dto.単価edm.単位,
                単価区分 = selectFrom._選択単価dto.単価区分,
                施工区分 = selectFrom._選択単価dto.施工区分
            };

            sourceControl.CurrentWorksheet.SuspendDataChangedEvents();
            TagToRow_材料追加(rowTag, sourceControl.CurrentWorksheet, endRow.Equals(0) ? startRow : endRow);

            sourceControl.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Fills a material row from its tag: colours and unlocks the editable cells, sets up or
        /// locks the 区分 cells by CIVIL code, then stores the tag in column A and writes the values
        /// with data events suspended.
        /// </summary>
        private void TagToRow_材料追加(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Pink marks the editable settlement value, light green the 区分 dropdowns and yellow
            // the unit price, which stays read-only and is changed only by clicking it in
            // 計算実行Gridイベント.
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].IsReadonly = false;
            // Both cells are unlocked first; a code starting with "CIVIL-03" then blanks, whitens
            // and relocks the 区分 cells, while any other code gets fresh dropdowns.
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
            // 施工不要の場合
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                //単価区分、施工区分 空白
                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;

                //単価区分、施工区分 編集不可
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = true;
            }
            // 上記以外の場合
            else
            {
                //セルを再作成
                ws[row, (int)計算表列.単価区分] = this._BaseReoGridHelper.Create単価区分DropdownListCell();
                // New dropdown cells are created per row so each row carries its own list cell
                // before its 区分 values are written.
                ws[row, (int)計算表列.施工区分] = this._BaseReoGridHelper.Create施工区分DropdownListCell();

                //単価区分、施工区分 編集可
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
            }

            //Data用変数代入
            var 施工区分 = tag.Data.施工区分;
            var 単価区分 = tag.Data.単価区分;

            // A second suspend inside the caller's suspend keeps writes on this sheet from raising
            // CellDataChanged for each cell.
            ws.SuspendDataChangedEvents();
            //Tag
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;

            //式列
            ws.Cells[row, (int)計算表列.計算値].Data = tag.Data.計算値;
            // Material rows show the price name in the 式 column, not in 単価名称, and a null 計算値
            // leaves that cell empty.
            ws.Cells[row, (int)計算表列.清算値].Data = tag.Data.清算値;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価区分].Data = 単価区分;
            ws.Cells[row, (int)計算表列.施工区分].Data = 施工区分;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;
            ws.Cells[row, (int)計算表列.式].Data = tag.Data.式;
            ws.ResumeDataChangedEvents();
        }

        #endregion


        #region 計算実行grid

        /// <summary>
        /// gridセルクリックイベント、計算式編集の切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
        {

            // Mouse-down handler shared by every grid: clicking the 式 column opens the formula
            // editor and clicking the 単価 column opens the unit-price picker, in both cases only
            // for tagged rows not marked 変更不可行フラグ.
            var cell = e.Cell;
            var ws = sender as Worksheet;

            // Header, section-title and empty rows have no tag and ignore clicks.
            if (ws.Cells[cell.Row, (int)計算表列.ヘッダー].Tag == null) return;

            var tag = (計算実行GridRowTag)ws.Cells[cell.Row, (int)計算表列.ヘッダー].Tag;
            if (tag.Data == null) return;
            if (tag.Data.変更不可行フラグ) { return; }

            // Section start rows decide where formula editing is allowed; a missing section yields
            // 999.
            var 材料行 = 材料開始行番号取得(ws);
            var 内部補修行 = 人孔内部補修開始行番号取得(ws);
            var 仮復旧行 = 仮復旧_即日復旧_開始行番号取得(ws);
            // Column 2 is 式; rows from the material start downward never open the formula editor.
            if (cell.Column.Equals(2) && cell.Row < 材料行)
            {
                // Rows strictly between the 人孔内部補修 row and the 仮復旧 or 即日復旧 row are skipped: with
                // those rows at 30 and 36, clicks on rows 31 to 35 return; if no 仮復旧 or 即日復旧 row
                // exists, 999 is used and every row below 人孔内部補修 is skipped.
                if (cell.Row > 内部補修行 && cell.Row < 仮復旧行) { return; }
                // The editor receives the row's tag and returns the edited tag, which replaces the
                // one stored on column A.
                var selectFrom = new Form21計算式の編集(tag);
                selectFrom.ShowDialog();
                ws.Cells[cell.Row, (int)計算表列.ヘッダー].Tag = selectFrom.編集対象Tag;
                // Without an expression only the formula text is shown; otherwise text and
                // expression appear on two lines, which is why the row height is refitted below.
                if (string.IsNullOrWhiteSpace(tag.Data.計算式_数式))
                {
                    ws.Cells[cell.Row, (int)計算表列.式].Data = string.Format("{0}", tag.Data.計算式_文字);
                }
                else
                {
                    ws.Cells[cell.Row, (int)計算表列.式].Data = string.Format("{0}" + Environment.NewLine + "{1}", tag.Data.計算式_文字, tag.Data.計算式_数式);
                }

                //計算式が変更されているかどうかを色反映
                if (tag.Data.計算式変更フラグ)
                {
                    // Red text marks a formula changed from its calculated value, black one that
                    // is not.
                    ws.Cells[cell.Row, (int)計算表列.式].Style.TextColor = ReoGridSttings.赤;
                    ws.AutoFitRowHeight(cell.Row, true);
                }
                else
                {
                    ws.Cells[cell.Row, (int)計算表列.式].Style.TextColor = ReoGridSttings.黒;

                    // 行の高さ・幅を自動調整
                    ws.AutoFitRowHeight(cell.Row, true);
                }

            }
            else if (cell.Column.Equals((int)計算表列.単価))
            {
                //施工区分、単価区分 取得
                string 施工区分;
                // Only the exact text 昼 or 夜 is passed on as 施工区分; anything else, including an
                // empty cell, becomes an empty filter.
                if (ws.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString().Equals("昼"))
                {
                    施工区分 = "昼";
                }
                else if (ws.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString().Equals("夜"))
                {
                    施工区分 = "夜";
                }
                else
                {
                    施工区分 = string.Empty;
                }

                string 単価区分;
                // Expands the one-character dropdown value to the full 単価区分 name the picker
                // expects: 緊 becomes 緊急, 迅 迅速 and 舗 本復旧; other values become empty.
                if (ws.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString().Equals("緊"))
                {
                    単価区分 = "緊急";
                }
                else if (ws.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString().Equals("迅"))
                {
                    単価区分 = "迅速";
                }
                else if (ws.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString().Equals("舗"))
                {
                    単価区分 = "本復旧";
                }
                else
                {
                    単価区分 = string.Empty;
                }

                if (tag == null)
                {
                    return;
                }

                //ツール種類取得
                var editData = tag.Data;
                if (editData == null)
                {
                    return;
                }

                // 山留工 rows allow a price change only when their 選択フラグ is set.
                if (editData.TypeName.Equals("山留工") && !editData.選択フラグ)
                {
                    return;
                }

                // The picker opens preset to the row's current CIVIL code and the 区分 values read
                // above.
                var selectFrom = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, editData.CIVILコード, 施工区分, 単価区分);
                selectFrom.ShowDialog();

                // Cancelling the picker leaves the row unchanged.
                if (selectFrom._選択単価dto == null)
                {
                    return;
                }

                //編集対象データ差し替え
                editData.CIVILコード = selectFrom._選択単価dto.単価edm.CIVILコード;
                // editData is the tag's own data object, so these assignments update the tag that
                // stays stored on the row.
                editData.単価名称 = 単価Util.単価名称の取得(selectFrom._選択単価dto.単価edm.CIVILコード);
                editData.単価 = selectFrom._選択単価dto.単価edm.単価コード;
                editData.単位 = selectFrom._選択単価dto.単価edm.単位;
                editData.単価区分 = selectFrom._選択単価dto.単価区分;
                editData.施工区分 = selectFrom._選択単価dto.施工区分;


                //Tag入力値に変更
                tag.Data = editData;

                // Suspends data events so the 区分 cells rewritten by TagToRow_単価変更 do not trigger
                // 計算実行Grid変更イベント again.
                ws.SuspendDataChangedEvents();
                TagToRow_単価変更(tag, ws, cell.Row);

                ws.ResumeDataChangedEvents();
            }
        }

        /// <summary>
        /// Rewrites a row after a price or 区分 change and marks it as price-changed; the price name
        /// goes to the 単価名称 column on the 人孔蓋, 調整ﾌﾞﾛｯｸ and ｱﾝｶｰﾎﾞﾙﾄ rows, on rows from 人孔側塊 to 人孔床版
        /// inclusive and on every row up to 人孔蓋, and to the 式 column on all other rows.
        /// </summary>
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            var 材料行 = 材料開始行番号取得(ws);
            var 人孔蓋行 = 人孔蓋行番号取得(ws);
            var 調整ブロック行 = 調整ブロック行番号取得(ws);
            var 人孔側塊行 = 人孔側塊行番号取得(ws);
            var 人孔床版行 = 人孔床版行番号取得(ws);
            var アンカーボルト行 = アンカーボルト行番号取得(ws);
            // Flags the row as price-changed on the tag, which is then stored on column A and
            // saved with the sheet.
            tag.Data.単価変更フラグ = true;
            //Tag
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;

            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;

            //施工不要はセル削除
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                // A code starting with "CIVIL-03" has no 区分, so the dropdowns are replaced by
                // plain cells that are blanked, locked and whitened.
                ws[row, (int)計算表列.施工区分] = new CellBody();
                ws[row, (int)計算表列.単価区分] = new CellBody();

                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;

                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = true;

                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            }
            else
            {
                //施工区分、単価区分の値置き換え
                var 施工区分 = tag.Data.施工区分;
                // The values are read before the dropdown cells are replaced and written back
                // afterwards, so the new cells show the tag's 区分.
                var 単価区分 = tag.Data.単価区分;

                //施工区分、単価区分セルを編集可能に
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;

                //施工区分、単価区分のセルを再作成
                ws[row, (int)計算表列.単価区分] = this._BaseReoGridHelper.Create単価区分DropdownListCell();
                // Recreating the dropdowns restores list cells on rows whose cells were earlier
                // turned into plain bodies by a CIVIL-03 price.
                ws[row, (int)計算表列.施工区分] = this._BaseReoGridHelper.Create施工区分DropdownListCell();

                //施工区分、単価区分のテキストの置き換え
                ws.Cells[row, (int)計算表列.単価区分].Data = 単価区分;
                ws.Cells[row, (int)計算表列.施工区分].Data = 施工区分;
            }

            //単価名称の表示先
            if (人孔蓋行 >= row)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else if (row > 人孔蓋行 && 調整ブロック行 > row)
            {
                // Example with 人孔蓋 at row 20 and 調整ﾌﾞﾛｯｸ at row 25: row 18 writes 単価名称, row 22
                // writes 式 here, and row 25 writes 単価名称 in the next branch; if 人孔蓋 is missing, 999
                // makes the first branch match every row.
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }
            else if (row == 調整ブロック行)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else if (row > 調整ブロック行 && 人孔側塊行 > row)
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }
            else if (row >= 人孔側塊行 && 人孔床版行 >= row)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else if (row > 人孔床版行 && アンカーボルト行 > row)
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }
            else if (row == アンカーボルト行)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }
        }

        /// <summary>
        /// Returns the first row whose タイプ cell reads exactly "人孔蓋"; like the other finders it
        /// scans the whole sheet from row 0 and returns 999 when no row matches.
        /// </summary>
        private int 人孔蓋行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "人孔蓋")
                {
                    return i;
                }
            }
            // 999 lies below every row of a 100-row grid, so comparisons treat a missing marker as
            // a section beyond the sheet.
            return 999;
        }
        private int 調整ブロック行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                // The label must match the タイプ cell text exactly, half-width katakana included.
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "調整ﾌﾞﾛｯｸ")
                {
                    return i;
                }
            }
            return 999;
        }
        private int 人孔側塊行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "人孔側塊")
                {
                    return i;
                }
            }
            return 999;
        }
        private int 人孔床版行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "人孔床版")
                {
                    return i;
                }
            }
            return 999;
        }
        private int アンカーボルト行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "ｱﾝｶｰﾎﾞﾙﾄ")
                {
                    return i;
                }
            }
            return 999;
        }
        /// <summary>
        /// Unlike the other finders it returns the row after the "材料その他" header, which is the first
        /// material row.
        /// </summary>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "材料その他")
                {
                    // With the header at row 40, materials start at row 41.
                    return i + 1;
                }
            }

            // Without a 材料その他 row the material area starts at 999, so material add and delete work
            // outside the grid's rows.
            return 999;
        }
        private int 人孔内部補修開始行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "人孔内部補修")
                {
                    return i;
                }
            }
            return 999;
        }

        private int 仮復旧_即日復旧_開始行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                // Either recovery label ends the band after 人孔内部補修 in which formula editing is
                // skipped; BindToView writes one of them depending on the recovery method.
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "仮復旧" || currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "即日復旧")
                {
                    return i;
                }
            }
            return 999;
        }

        #endregion


        #region イベント登録

        /// <summary>
        /// イベント設定
        /// </summary>
        private void SettingEvent()
        {
            // With no view model the grids were not bound, and no change handlers are attached.
            if (this._vm == null) return;

            // Hooks the change handler on the 掘削 and 本復旧 grids of each entry, found with the same
            // name chain CreateTabPages built; running after BindToView keeps the initial binding
            // from firing it.
            foreach (var (人孔補修工開削DataModel, index) in _data.人孔補修工開削入力.人孔補修工開削入力DataModel.Select((value, index) => (value, index)))
            {
                //データが更新されたときに計算
                ((ReoGridControl)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab掘削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["rg_" + 人孔補修工開削DataModel.人孔補修工開削ID]).CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
                ((ReoGridControl)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab本復旧_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["rg_" + 人孔補修工開削DataModel.人孔補修工開削ID]).CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }
        }

        /// <summary>
        /// 計算実行grid変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {
            // Runs after a user edit commits a value; it updates the row tag from the 清算値 column
            // or from the two 区分 columns and ignores other columns.
            var cell = e.Cell;
            var ws = sender as Worksheet;

            // Rows without a tag or with data flagged 変更不可行フラグ keep whatever was typed without
            // updating any tag.
            if (ws.Cells[cell.Row, (int)計算表列.ヘッダー].Tag == null) return;

            var tag = (計算実行GridRowTag)ws.Cells[cell.Row, (int)計算表列.ヘッダー].Tag;
            if (tag.Data == null) return;
            if (tag.Data.変更不可行フラグ) { return; }

            //変更対象の判別
            switch ((計算表列)cell.Column)
            {
                //清算値変更
                case 計算表列.清算値:
                    {
                        //入力値
                        var strValue = ws.Cells[cell.Row, (int)計算表列.清算値].Data.ConvertToString();
                        // Only text that parses as a decimal is stored; other text stays in the
                        // cell while the tag keeps its previous 清算値.
                        if (decimal.TryParse(strValue, out var parseValue))
                        {
                            //Tag入力値に変更
                            tag.Data.清算値 = strValue.StrConvertTo3DP_Str_清算値();
                            // Writing the formatted value back would raise this event again, so
                            // events are suspended around the write.
                            ws.SuspendDataChangedEvents();

                            ws.Cells[cell.Row, (int)計算表列.清算値].Data = strValue.StrConvertTo3DP_Str_清算値();
                            ws.ResumeDataChangedEvents();

                        }
                        break;
                    }

                //施工区分、単価区分
                case 計算表列.施工区分:
                case 計算表列.単価区分:
                    {
                        // Both values are read because changing either one can select a different
                        // unit price for the same item.
                        var 施工区分 = ws.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString();
                        var 単価区分 = ws.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString();

                        // Looks up the unit price matching the row's CIVIL code and the new 区分
                        // pair, and returns that price with the resolved 区分 values.
                        var 選択情報 = 単価Util.計算実行用_区分の変更(tag.Data.CIVILコード, 単価区分, 施工区分);

                        tag.Data.CIVILコード = 選択情報.単価.CIVILコード;
                        tag.Data.単価 = 選択情報.単価.単価コード;
                        tag.Data.単価名称 = 単価Util.単価名称の取得(選択情報.単価.CIVILコード);
                        tag.Data.単価区分 = 選択情報.単価区分;
                        tag.Data.施工区分 = 選択情報.施工区分;

                        ws.SuspendDataChangedEvents();
                        // Rewrites the row from the updated tag, which also sets 単価変更フラグ.
                        TagToRow_単価変更(tag, ws, cell.Row);

                        ws.ResumeDataChangedEvents();
                        break;
                    }
            }
        }


        #endregion


        #region 画面更新

        /// <summary>
        /// view更新
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView(人孔補修工開削計算ViewModel vm)
        {
            // Without a view model the grids stay empty except for headers and row numbers.
            if (vm == null) return;

            //viewに反映
            foreach (var (人孔補修工開削CalcDataModel, index) in vm.計算DataList.Select((value, index) => (value, index)))
            {
                var grid掘 = ((ReoGridControl)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID].Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID].Controls["tab掘削_page_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID].Controls["rg_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID]).CurrentWorksheet;
                // Row 0 is the header, so sections start at row 1; each bind call writes its
                // section from the given row and returns the next free row, so sections stack in
                // the order of the calls.
                int grid掘_row = 1;
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.計算諸元List, grid掘, "計算諸元", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.舗装版切断工List, grid掘, "舗装版切断工", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List, grid掘, "斜め切断", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.舗装版破砕工List, grid掘, "舗装版破砕工", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List, grid掘, "路盤(砕石)掘削", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List, grid掘, "路盤(遮断砂)掘削", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List, grid掘, "路床掘削", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.埋戻工List, grid掘, "埋戻", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.人孔材料取外工List, grid掘, "人孔材料取外", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList, grid掘, "人孔材料Coこわし", grid掘_row);
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.復旧List, grid掘, "復旧", grid掘_row);
                // The Pink variant takes a second label; here it is empty, while the 本復旧 grid uses
                // it for 舗装版破砕工 under 仮復旧部 and 影響範囲部.
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通_Pink(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.人孔内部補修List, grid掘, "人孔内部補修", string.Empty, grid掘_row);
                // The recovery method chooses which list is shown: the five 仮復旧 codes listed write
                // the 仮復旧 section and the three other codes the 即日復旧 section; any other code
                // writes neither.
                switch (人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.復旧方法CODE)
                {
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As路:
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用:
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用:
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co:
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5:
                        grid掘_row = this._BaseReoGridHelper.BindToGridView共通_Pink(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.仮復旧List, grid掘, "仮復旧", string.Empty, grid掘_row);
                        break;
                    case (int)CommonConst.舗装_復旧方法.完全復旧:
                    case (int)CommonConst.舗装_復旧方法.委託復旧_Co直:
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5:
                        grid掘_row = this._BaseReoGridHelper.BindToGridView共通_Pink(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.即日復旧List, grid掘, "即日復旧", string.Empty, grid掘_row);
                        break;
                }

                // 材料その他 is bound last, so rows below it form the open material area that material
                // add and delete work in.
                grid掘_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.掘削埋戻_即日仮復旧計算.材料List, grid掘, "材料その他", grid掘_row);


                var grid本 = ((ReoGridControl)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID].Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID].Controls["tab本復旧_page_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID].Controls["rg_" + 人孔補修工開削CalcDataModel.人孔補修工開削ID]).CurrentWorksheet;
                // The 本復旧 grid has its own row counter, also starting below the header.
                int grid本_row = 1;
                grid本_row = _BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.本復旧計算.計算諸元List, grid本, "計算諸元", grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.本復旧計算.舗装版切断工List, grid本, "舗装版切断工", grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.本復旧計算.舗装版切断工_斜め切断工List, grid本, "斜め切断", grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通_Pink(人孔補修工開削CalcDataModel.本復旧計算.仮復旧部_舗装版破砕工List, grid本, "仮復旧部", "舗装版破砕工", grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.本復旧計算.掘削工_路盤_砕石_掘削List, grid本, "路盤(砕石)掘削", grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通_Pink(人孔補修工開削CalcDataModel.本復旧計算.影響範囲部_舗装版破砕工List, grid本, "影響範囲部", "舗装版破砕工", grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通_Pink(人孔補修工開削CalcDataModel.本復旧計算.舗装復旧List, grid本, "舗装復旧", string.Empty, grid本_row);
                grid本_row = this._BaseReoGridHelper.BindToGridView共通(人孔補修工開削CalcDataModel.本復旧計算.材料List, grid本, "材料その他", grid本_row);

                // Only the first entry's ID is kept in ID名称.
                if (index == 0)
                {
                    ID名称 = 人孔補修工開削CalcDataModel.人孔補修工開削ID;
                }
            }
        }

        #endregion


        #region データ保存

        /// <summary>
        /// データ保存
        /// </summary>
        private void データ保存()
        {
            // Ends any cell edit still in progress so the typed value is in the sheet before it is
            // read.
            ReoGridUtil.ForceEditEnd(this);

            //入力データ保存
            var data = BindToViewModel();
            // The result is stored under the tag's key before the null check, so a null view model
            // is also stored.
            DataStore.人孔補修工開削_計算実行_保存(_tag.Key, data);


            // Without a view model there is nothing to build settlement data from.
            if (data == null) return;

            //次画面用引き継ぎデータ生成
            人孔補修工開削計算実行Service._人孔補修工開削_掘削_計算実行Service.清算値保存データ作成(data);
            // Both the excavation and the final-restoration services build settlement save data
            // from the same view model.
            人孔補修工開削計算実行Service._人孔補修工開削_本復旧_計算実行Service.清算値保存データ作成(data);

        }

        /// <summary>
        /// 計算実行情報保存
        /// </summary>
        private 人孔補修工開削計算ViewModel BindToViewModel()
        {
            if (_vm == null) return null;

            foreach (var (人孔補修工開削DataModel, index) in _data.人孔補修工開削入力.人孔補修工開削入力DataModel.Select((value, index) => (value, index)))
            {

                // Reads each entry's grids through the same name chain used when they were
                // created.
                var grid掘 = ((ReoGridControl)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab掘削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["rg_" + 人孔補修工開削DataModel.人孔補修工開削ID]);
                // First throws InvalidOperationException if the view model has no calculation
                // entry with this input ID, so both lists must hold the same IDs.
                _vm.計算DataList.First(a => a.人孔補修工開削ID == 人孔補修工開削DataModel.人孔補修工開削ID).掘削埋戻_即日仮復旧計算.SheetData = ReoGridUtil.ReoGridConvertToArray(grid掘.CurrentWorksheet);
                // Converts the stored sheet array back into the calculation lists of this section.
                人孔補修工開削計算実行Service.掘削SheetDataConvertToList(_vm.計算DataList.First(a => a.人孔補修工開削ID == 人孔補修工開削DataModel.人孔補修工開削ID).掘削埋戻_即日仮復旧計算);

                var grid本 = ((ReoGridControl)tbメイン.Controls["tab人孔補修工開削_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab_掘削復旧_本復旧_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["tab本復旧_page_" + 人孔補修工開削DataModel.人孔補修工開削ID].Controls["rg_" + 人孔補修工開削DataModel.人孔補修工開削ID]);
                _vm.計算DataList.First(a => a.人孔補修工開削ID == 人孔補修工開削DataModel.人孔補修工開削ID).本復旧計算.SheetData = ReoGridUtil.ReoGridConvertToArray(grid本.CurrentWorksheet);
                人孔補修工開削計算実行Service.本復旧SheetDataConvertToList(_vm.計算DataList.First(a => a.人孔補修工開削ID == 人孔補修工開削DataModel.人孔補修工開削ID).本復旧計算);
            }
            // Returns the same view model instance that was bound to the grids, now updated from
            // them.
            return _vm;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 集計書きだし画面表示ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // Saving first lets the summary form read the current sheets through the same tag.
            データ保存();

            var form = new Form34人孔補修工開削集計(_tag);
            form.ShowDialog();
        }

        /// <summary>
        /// 編集終了ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt編集終了_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the sheets.
            this.Close();
        }



        private void Form29人孔補修工開削計算実行_Load(object sender, EventArgs e)
        {

        }

        private void Form29人孔補修工開削計算実行_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether from the 編集終了 button, the 終了 menu or the window frame,
            // so sheet edits always reach DataStore.
            データ保存();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as the 編集終了 button: closing triggers the save in FormClosing.
            this.Close();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sheets are written to DataStore before the dialog opens, whichever option is
            // then chosen.
            データ保存();

            //ダイヤログ表示
            var selectFrom = new Form25保存確認(_入力画面Service.IsNewData());
            // The dialog is told whether the input is new data, and the choice is read after it
            // closes.
            selectFrom.ShowDialog();

            try
            {
                // A new save asks for a construction name, an overwrite updates the existing
                // record, and the no-save option changes nothing further.
                switch (selectFrom.選択保存タイプ)
                {
                    //新規保存
                    case Form25保存確認.保存.新規保存:
                        {
                            //ダイヤログ表示
                            var selectFrom保存 = new Form11保存選択(false);
                            selectFrom保存.ShowDialog();
                            // An empty name means the name dialog was cancelled, so nothing is
                            // registered.
                            if (string.IsNullOrEmpty(selectFrom保存.登録工事名))
                            {
                                return;
                            }
                            this._入力画面Service.新規保存(selectFrom保存.登録工事名);
                            // The title is rebuilt from the newly saved record.
                            this.Text = _入力画面Service.フォームタイトル生成();
                            break;
                        }

                    //上書き保存
                    case Form25保存確認.保存.上書き保存:
                        {
                            // Updates the existing record with the data already put in DataStore.
                            this._入力画面Service.更新();
                            break;
                        }

                    //保存しない
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the save calls is rethrown with a fixed message, keeping the
                // original exception as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }

        }
        #endregion

    }
}
