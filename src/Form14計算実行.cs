/*
 * Builds the calculation-execution window for one input record. The constructor loads the record,
 * creates a summary grid for each of the 桝, 取付管 and 本管 sections that has cross-section data
 * (removing that section's tab otherwise), one grid per cross-section and a 復旧 grid, then fills
 * them from a 計算実行ViewModel that is either freshly computed or taken from saved data. Each grid
 * row keeps its data object in the Tag of column 0, so cell edits and clicks update that object
 * directly. データ保存 reads every grid back into the shared view model and stores it; the close,
 * total, save and 本復旧 actions call it first. The context-menu handlers add or clear 材料 rows below
 * the row whose タイプ cell reads 材料.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.UI;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.ViewHelper;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 計算実行フォーム。
    /// </summary>
    public partial class Form14計算実行 : Form
    {
        #region 列挙


        /// <summary>
        /// 計算表のヘッダーを表すenumです。
        /// </summary>
        public enum 計算表列
        {
            /// <summary>
            /// Each value is a zero-based column index into the sheets built by Create計算実行表, in the
            /// same order as the header texts written into A1 to J1. The code casts these values to
            /// int to address cells, so reordering them would move every read and write to another
            /// column. Column 0 shows the row number, and its cell Tag holds the 計算実行GridRowTag
            /// that every handler reads to find the row's data.
            /// </summary>
            ヘッダー = 0,
            タイプ = 1,
            式 = 2,
            計算値 = 3,
            /// <summary>
            /// The only column whose edits are copied back into the row data by 計算実行Grid変更イベント,
            /// after a numeric parse.
            /// </summary>
            清算値 = 4,
            単位 = 5,
            /// <summary>
            /// An edit to this column or to 施工区分 makes 計算実行Grid変更イベント look up a new unit price for
            /// the row.
            /// </summary>
            単価区分 = 6,
            施工区分 = 7,
            /// <summary>
            /// A click in this column opens the unit price selection dialog from 計算実行Gridイベント.
            /// </summary>
            単価 = 8,
            単価名称 = 9,
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Passed in by the caller; it is the input given to the load and calculation services, its
        /// Key is the storage key in データ保存, and it is handed on to the totals and 本復旧 dialogs.
        /// </summary>
        private 入力ListViewTag _tag = null;
        /// <summary>
        /// Loaded once in the constructor. Its three cross-section lists decide which tabs and
        /// grids exist, and the same Any() checks are repeated before every access to a summary
        /// grid, so these lists must stay as they were at construction.
        /// </summary>
        private 入力ListViewModel _data = null;
        /// <summary>
        /// Set to true only in bt本復旧計算_Click, just before the form closes, when the 本復旧 dialog
        /// reports its own close flag; nothing here resets it.
        /// </summary>
        public bool CloseFlag { get; set; }

        /// <summary>
        /// Shared between binding, event wiring and saving. It stays null when the constructor
        /// returns early for lack of saved 工事情報, and then SettingEvent and BindToViewModel return
        /// at once and データ保存 stores a null view model.
        /// </summary>
        private 計算実行ViewModel _計算実行ViewModel = null;

        #endregion

        #region フィールド

        /// <summary>
        /// Supplies the loaded data, the computed view model, and the conversions from sheet arrays
        /// back into view model lists.
        /// </summary>
        private readonly 計算実行Service _計算実行Service = new 計算実行Service();
        /// <summary>
        /// Used only by the save menu, for the new/update save and the window title.
        /// </summary>
        private readonly 入力画面Service _入力画面Service = new 入力画面Service();
        /// <summary>
        /// Writes one titled list of rows into a sheet starting at a given row; each call's return
        /// value is the start row passed to the next call, which is how sections stack without
        /// gaps. It also creates the 区分 dropdown cells.
        /// </summary>
        private readonly BaseReoGridHelper _BaseReoGridHelper = new BaseReoGridHelper();
        /// <summary>
        /// Used only for the 復旧 grid, which has its own row layout for 仮復旧, 即日復旧 and 材料.
        /// </summary>
        private readonly 精算システム_維持補修.ViewHelper.Form15計算実行.復旧ReoGridHelper _復旧ReoGridHelper = new 精算システム_維持補修.ViewHelper.Form15計算実行.復旧ReoGridHelper();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="tag">タグ。</param>
        public Form14計算実行(入力ListViewTag tag, bool executeCalc = true)
        {
            // Must run first, because the tab controls it creates are filled by CreateTabPages and
            // the code below.
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            // The save menu later replaces this title with one built by the input service after a
            // new save.
            this.Text = FormTitle.計算実行;
            _tag = tag;
            // The load must come before CreateTabPages, which enumerates the cross-section lists
            // of this data to create the per-section tabs.
            _data = _計算実行Service.データ読み込み(tag);
            // Appends one page per cross-section after each section's designer page, so the page
            // for the n-th cross-section sits at index n and index 0 stays the summary page; every
            // later TabPages[no] lookup relies on this.
            CreateTabPages(); //TabPageを生成する。

            #region 桝、取付管、本管タブ表示切替処理

            //桝のデータがある場合の処理
            if (_data.桝取本入力.桝断面List.Any())
            {
                // Summary grids get the context menu (true), so materials can be added or removed
                // there. The name "rg桝全体" is both the lookup key in Controls and the value the
                // menu handlers switch on.
                tb桝.TabPages[0].Controls.Add(Create計算実行表("rg桝全体", 100, true));
            }
            else
            {
                // Without 桝 data the summary grid is never created, which is why every later
                // access to rg桝全体 first repeats the 桝断面List.Any() check.
                tbメイン.TabPages.RemoveByKey("tp桝補修工");
            }

            //取付管のデータがある場合の処理
            if (_data.桝取本入力.取付管断面List.Any())
            {
                tb取付管.TabPages[0].Controls.Add(Create計算実行表("rg取付管全体", 100, true));
            }
            else
            {
                tbメイン.TabPages.RemoveByKey("tp取付管補修工");
            }

            //本管のデータがある場合の処理
            if (_data.桝取本入力.本管断面List.Any())
            {
                tb本管.TabPages[0].Controls.Add(Create計算実行表("rg本管全体", 100, true));
            }
            else
            {
                tbメイン.TabPages.RemoveByKey("tp本管補修工");
            }

            #endregion

            #region 復旧タブ表示切替処理

            // The 復旧 grid is created unconditionally, so later code reaches it without any data
            // check.
            tb復旧.TabPages[0].Controls.Add(Create計算実行表("rg復旧", 100, true));

            #endregion

            //計算ロジックを実行する場合
            if (DataStore.工事情報_保存データ呼出() == null) return;
            // Reached only when saved 工事情報 exists; otherwise the constructor has already returned,
            // leaving the view model null, no change handlers attached and the grids with headers
            // only. With executeCalc true (the default) the service recomputes from the tag; with
            // false the view model saved in the loaded input is reused after its material rows are
            // reformatted.
            if (executeCalc)
            {
                _計算実行ViewModel = _計算実行Service.CreateViewModel(_tag);
            }
            else
            {
                _計算実行ViewModel = this.Convert材料データ(_data.桝取本入力.計算実行vm);
            }

            // Binding runs before SettingEvent attaches the CellDataChanged handlers, so filling
            // the grids does not trigger 計算実行Grid変更イベント.
            BindToView(_計算実行ViewModel);
            SettingEvent();

        }

        /// <summary>
        /// Rewrites each material row of the three summary view models in place: 式 receives the
        /// unit price name looked up from CIVILコード and 単価名称 is cleared, the same layout
        /// TagToRow_単価変更 uses for rows in the material area. The null-conditional operators skip a
        /// missing view model or list, and each section has its own try, so an exception in one
        /// section leaves the other sections converted and is not passed on. A null argument is
        /// returned as null; otherwise the same instance comes back.
        /// </summary>
        private 計算実行ViewModel Convert材料データ(計算実行ViewModel 計算実行vm)
        {
            if (計算実行vm == null) return 計算実行vm;

            try
            {
                計算実行vm.桝全体計算vm?.材料List?.ForEach(x =>
                   {
                       x.式 = 精算システム_維持補修.Util.単価Util.単価名称の取得(x.CIVILコード);
                       x.単価名称 = string.Empty;
                   });
            }
            catch (Exception) { }

            try
            {
                計算実行vm.取付管全体計算vm?.材料List?.ForEach(x =>
                {
                    x.式 = 精算システム_維持補修.Util.単価Util.単価名称の取得(x.CIVILコード);
                    x.単価名称 = string.Empty;
                });
            }
            catch (Exception) { }

            try
            {
                計算実行vm.本管全体計算vm?.材料List?.ForEach(x =>
                {
                    x.式 = 精算システム_維持補修.Util.単価Util.単価名称の取得(x.CIVILコード);
                    x.単価名称 = string.Empty;
                });
            }
            catch (Exception) { }

            return 計算実行vm;
        }

        /// <summary>
        /// load時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form14計算実行_Load(object sender, EventArgs e)
        {
            // Repeats the CenterScreen value the designer already sets.
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// TabPages生成処理
        /// </summary>
        private void CreateTabPages()
        {
            //桝補修
            if (_data.桝取本入力.桝断面List.Any())
            {
                // Pairs each cross-section with its zero-based index; no = index + 1 numbers the
                // tab text and grid name. For example the second entry with code 境界ブロック gets the
                // text "2)境界ブロック" and a grid named "rg桝_2", placed at page index 2.
                foreach (var (value, index) in _data.桝取本入力.桝断面List.Select((value, index) => (value, index)))
                {

                    //TabPage用変数

                    var no = index + 1;
                    var name = no + ")";
                    var tabPage = new TabPage();

                    // Any code not matched by the five cases gets the 舗装(歩) label.
                    switch (value.路面状況CODE)
                    {
                        case (int)CommonConst.桝_路面状況.桝:
                            tabPage.Text = name + "桝";
                            break;
                        case (int)CommonConst.桝_路面状況.境界ブロック:
                            tabPage.Text = name + "境界ブロック";
                            break;
                        case (int)CommonConst.桝_路面状況.セットバック:
                            tabPage.Text = name + "セットバック";
                            break;
                        case (int)CommonConst.桝_路面状況.特殊堀:
                            tabPage.Text = name + "特殊堀";
                            break;
                        case (int)CommonConst.桝_路面状況.セットバック舗装:
                            tabPage.Text = name + "セットバック舗装";
                            break;
                        default:
                            tabPage.Text = name + "舗装(歩)";
                            break;
                    }

                    // The name built here must match the "rg桝_" + no lookups in SettingEvent,
                    // BindTo桝断面GridView and BindToViewModel. Cross-section grids get no context
                    // menu, so materials are edited only on the summary grids.
                    tabPage.Controls.Add(Create計算実行表("rg桝_" + no, 100));
                    tb桝.TabPages.Add(tabPage);
                }
            }

            //取付管補修
            if (_data.桝取本入力.取付管断面List.Any())
            {
                foreach (var (value, index) in _data.桝取本入力.取付管断面List.Select((value, index) => (value, index)))
                {

                    //TabPageに表示する名称
                    var no = index + 1;
                    var name = no + ")";
                    var tabPage = new TabPage();

                    // This switch has no default, so a code outside the eleven cases leaves the
                    // tab text empty, without the number.
                    switch (value.路面状況CODE)
                    {
                        case (int)CommonConst.取付管_路面状況.L形側溝:
                            tabPage.Text = name + "L形側溝";
                            break;
                        case (int)CommonConst.取付管_路面状況.境界ブロック:
                            tabPage.Text = name + "境界ブロック";
                            break;
                        case (int)CommonConst.取付管_路面状況.土砂堀:
                            tabPage.Text = name + "土砂堀";
                            break;
                        case (int)CommonConst.取付管_路面状況.特殊堀:
                            tabPage.Text = name + "特殊堀";
                            break;
                        case (int)CommonConst.取付管_路面状況.U字溝:
                            tabPage.Text = name + "U字溝";
                            break;
                        case (int)CommonConst.取付管_路面状況.植栽ブロック:
                            tabPage.Text = name + "植栽ブロック";
                            break;
                        case (int)CommonConst.取付管_路面状況.植樹帯:
                            tabPage.Text = name + "植樹帯";
                            break;
                        case (int)CommonConst.取付管_路面状況.歩道止石:
                            tabPage.Text = name + "歩道止石";
                            break;
                        case (int)CommonConst.取付管_路面状況.舗装_歩:
                            tabPage.Text = name + "舗装(歩)";
                            break;
                        case (int)CommonConst.取付管_路面状況.舗装_車:
                            tabPage.Text = name + "舗装(車)";
                            break;
                        case (int)CommonConst.取付管_路面状況.街渠:
                            tabPage.Text = name + "街渠";
                            break;
                    }

                    // Named "rg取付管_" + no for the lookups in SettingEvent, BindTo取付管断面GridView and
                    // BindToViewModel.
                    tabPage.Controls.Add(Create計算実行表("rg取付管_" + no, 100));
                    tb取付管.TabPages.Add(tabPage);
                }
            }

            //本管補修
            if (_data.桝取本入力.本管断面List.Any())
            {
                foreach (var (value, index) in _data.桝取本入力.本管断面List.Select((value, index) => (value, index)))
                {

                    //TabPageに表示する名称
                    var no = index + 1;
                    var name = no + ")";
                    var tabPage = new TabPage();

                    // As with 取付管, a code outside the eleven cases leaves the tab text empty.
                    switch (value.路面状況CODE)
                    {
                        case (int)CommonConst.本管_路面状況.L形側溝:
                            tabPage.Text = name + "L形側溝";
                            break;
                        case (int)CommonConst.本管_路面状況.境界ブロック:
                            tabPage.Text = name + "境界ブロック";
                            break;
                        case (int)CommonConst.本管_路面状況.土砂堀:
                            tabPage.Text = name + "土砂堀";
                            break;
                        case (int)CommonConst.本管_路面状況.特殊堀:
                            tabPage.Text = name + "特殊堀";
                            break;
                        case (int)CommonConst.本管_路面状況.U字溝:
                            tabPage.Text = name + "U字溝";
                            break;
                        case (int)CommonConst.本管_路面状況.植栽ブロック:
                            tabPage.Text = name + "植栽ブロック";
                            break;
                        case (int)CommonConst.本管_路面状況.植樹帯:
                            tabPage.Text = name + "植樹帯";
                            break;
                        case (int)CommonConst.本管_路面状況.歩道止石:
                            tabPage.Text = name + "歩道止石";
                            break;
                        case (int)CommonConst.本管_路面状況.舗装_歩:
                            tabPage.Text = name + "舗装(歩)";
                            break;
                        case (int)CommonConst.本管_路面状況.舗装_車:
                            tabPage.Text = name + "舗装(車)";
                            break;
                        case (int)CommonConst.本管_路面状況.街渠:
                            tabPage.Text = name + "街渠";
                            break;
                    }

                    // Named "rg本管_" + no for the lookups in SettingEvent, BindTo本管断面GridView and
                    // BindToViewModel.
                    tabPage.Controls.Add(Create計算実行表("rg本管_" + no, 100));
                    tb本管.TabPages.Add(tabPage);
                }
            }

        }

        /// <summary>
        /// ReoGridを生成し、画面TabPageに入れる。
        /// </summary>
        /// <returns>ReoGridControl</returns>
        private ReoGridControl Create計算実行表(string name, int rowCount = 100, bool isContextMenu = false)
        {
            //ReoGrid生成
            var windowReoGrid = new ReoGridControl()
            {
                Anchor = AnchorStyles.Top |
                                    AnchorStyles.Bottom |
                                    AnchorStyles.Left |
                                    AnchorStyles.Right,
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(7, 4),
                Name = name,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(2097, 834),
                TabIndex = 0,
                Text = "reoGridControl1",
                ContextMenuStrip = (isContextMenu) ? this.contextMenuStrip1 : null,
            };

            // The worksheet reference is taken before the utility settings are applied; all
            // formatting below goes through it.
            var sheet = windowReoGrid.CurrentWorksheet;

            ReoGridUtil.DefaultSettings(windowReoGrid, rowCount, 10);
            ReoGridUtil.計算実行表DefaultSettings(windowReoGrid);

            // Row 0 is the header row, with one text per 計算表列 column from A to J; data rows start
            // at row 1.
            sheet["A1"] = string.Empty;
            sheet["B1"] = "タイプ";
            sheet["C1"] = "式";
            sheet["D1"] = "計算値";
            sheet["E1"] = "清算値";
            sheet["F1"] = "単位";
            sheet["G1"] = "単価区分";
            sheet["H1"] = "施工区分";
            sheet["I1"] = "単価";
            sheet["J1"] = "単価名称";

            sheet.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;
            // Ranges[0, 0, rowCount, 1] covers column A over all rows, giving the row-number
            // column the header's grey background.
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // Overrides the centre alignment set on the previous lines for A1 to C1 and for J1, so
            // these two lines must come after the A1:J1 alignment.
            sheet.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 高さを指定し、列にNoの数値を入力する
            sheet.SetRowsHeight(0, 1, 40);
            // Numbers rows 1 to rowCount - 1 in column A; with the default rowCount of 100 that is
            // 1 to 99, and row 0 keeps its empty header.
            for (int i = 1; i < rowCount; i++)
            {
                sheet[i, 0] = i;
            }

            // 列幅を指定する
            sheet.SetColumnsWidth(0, 1, 80);
            // Column 1 (タイプ) is 200 wide, column 2 (式) 500, column 8 (単価) 100 and column 9 (単価名称)
            // 800; the remaining columns keep the width set by the utility settings.
            sheet.SetColumnsWidth(1, 1, 200);
            sheet.SetColumnsWidth(2, 1, 500);
            sheet.SetColumnsWidth(8, 1, 100);
            sheet.SetColumnsWidth(9, 1, 800);

            // ReadOnlyを行う
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // 指定セル位置でのウィンドウ固定を行う
            sheet.FreezeToCell("B2");

            // The whole sheet has just been made read-only, and TagToRow_材料追加 and TagToRow_単価変更
            // unlock individual cells per row. The click handler is attached to every grid here,
            // whatever the view model state, and it ignores rows whose column-0 Tag is null.
            sheet.CellMouseDown += this.計算実行Gridイベント;

            return windowReoGrid;
        }

        /// <summary>
        /// 桝メイン、桝断面のReoGridにイベント登録する。
        /// </summary>
        private void SettingEvent()
        {
            // Without a view model no change handler is attached, so later edits do not reach any
            // row data.
            if (_計算実行ViewModel == null) return;

            // The summary grid exists only when its section has data, so each lookup keeps the
            // same Any() check used when it was created.
            if (_data.桝取本入力.桝断面List.Any())
            {
                var reo = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }

            if (_data.桝取本入力.取付管断面List.Any())
            {
                var reo = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }

            if (_data.桝取本入力.本管断面List.Any())
            {
                var reo = (ReoGridControl)tb本管.TabPages[0].Controls["rg本管全体"];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }

            // The per-section loops take their count from the view model lists but find the pages
            // through the tabs made from the _data lists, so both must have the same length and
            // order for TabPages[no] to reach the matching grid.
            foreach (var (value, index) in _計算実行ViewModel.桝断面計算vmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var reo = (ReoGridControl)tb桝.TabPages[no].Controls["rg桝_" + no];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }
            foreach (var (value, index) in _計算実行ViewModel.取付管断面計算vmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var reo = (ReoGridControl)tb取付管.TabPages[no].Controls["rg取付管_" + no];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }
            foreach (var (value, index) in _計算実行ViewModel.本管断面計算vmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var reo = (ReoGridControl)tb本管.TabPages[no].Controls["rg本管_" + no];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }

            {
                // The 復旧 grid always exists, so no check is needed; the braces only limit the
                // scope of reo.
                var reo = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
                reo.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }
        }

        /// <summary>
        /// Viewに入力情報を表示する。
        /// </summary>
        /// <param name="vm">表示する対象の入力情報。</param>
        private void BindToView(計算実行ViewModel vm)
        {
            // Each section is bound only when its grids were created, summary first and then its
            // cross-sections; 復旧 is bound in every case.
            if (vm == null) return;

            if (_data.桝取本入力.桝断面List.Any())
            {
                #region 桝全体Grid、桝断面Gridへデータを入れる。
                this.BindTo桝全体GridView(vm.桝全体計算vm);
                this.BindTo桝断面GridView(vm.桝断面計算vmList);
                #endregion
            }

            if (_data.桝取本入力.取付管断面List.Any())
            {
                #region 取付管全体Grid、取付管断面Gridへデータを入れる。
                this.BindTo取付管全体GridView(vm.取付管全体計算vm);
                this.BindTo取付管断面GridView(vm.取付管断面計算vmList);
                #endregion
            }


            if (_data.桝取本入力.本管断面List.Any())
            {
                #region 本管全体Grid、本管断面Gridへデータを入れる。
                this.BindTo本管全体GridView(vm.本管全体計算vm);
                this.BindTo本管断面GridView(vm.本管断面計算vmList);
                #endregion
            }

            #region 復旧Gridへデータを入れる。
            this.BindTo復旧GridView(vm.復旧計算vm);
            #endregion

        }

        /// <summary>
        /// ViewModelにUI入力の情報を設定する。
        /// </summary>
        private 計算実行ViewModel BindToViewModel()
        {
            // Copies the current content of each grid into the shared view model: the sheet is
            // first turned into an array stored as SheetData, and then the service converts that
            // SheetData into the view model's lists, so the two steps must stay in this order. The
            // same instance is returned, or null when there is no view model.
            if (_計算実行ViewModel == null) return null;

            if (_data.桝取本入力.桝断面List.Any())
            {
                var reo = (ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"];
                _計算実行ViewModel.桝全体計算vm.SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.桝全体SheetDataConvertToList(_計算実行ViewModel.桝全体計算vm);
            }

            if (_data.桝取本入力.取付管断面List.Any())
            {
                var reo = (ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"];
                _計算実行ViewModel.取付管全体計算vm.SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.取付管全体SheetDataConvertToList(_計算実行ViewModel.取付管全体計算vm);
            }

            if (_data.桝取本入力.本管断面List.Any())
            {
                var reo = (ReoGridControl)tb本管.TabPages[0].Controls["rg本管全体"];
                _計算実行ViewModel.本管全体計算vm.SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.本管全体SheetDataConvertToList(_計算実行ViewModel.本管全体計算vm);
            }


            // The list index maps to page index + 1 and to the grid name "rg桝_" + no, as in
            // SettingEvent and BindTo桝断面GridView.
            foreach (var (value, index) in _計算実行ViewModel.桝断面計算vmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var reo = (ReoGridControl)tb桝.TabPages[no].Controls["rg桝_" + no];
                _計算実行ViewModel.桝断面計算vmList[index].SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.桝断面SheetDataConvertToList(_計算実行ViewModel.桝断面計算vmList[index]);
            }

            foreach (var (value, index) in _計算実行ViewModel.取付管断面計算vmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var reo = (ReoGridControl)tb取付管.TabPages[no].Controls["rg取付管_" + no];
                _計算実行ViewModel.取付管断面計算vmList[index].SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.取付管断面SheetDataConvertToList(_計算実行ViewModel.取付管断面計算vmList[index]);
            }

            foreach (var (value, index) in _計算実行ViewModel.本管断面計算vmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var reo = (ReoGridControl)tb本管.TabPages[no].Controls["rg本管_" + no];
                _計算実行ViewModel.本管断面計算vmList[index].SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.本管断面SheetDataConvertToList(_計算実行ViewModel.本管断面計算vmList[index]);
            }

            {
                // The 復旧 grid is read back in every case, as it is always bound.
                var reo = (ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"];
                _計算実行ViewModel.復旧計算vm.SheetData = ReoGridUtil.ReoGridConvertToArray(reo.CurrentWorksheet);
                _計算実行Service.復旧SheetDataConvertToList(_計算実行ViewModel.復旧計算vm);
            }

            return _計算実行ViewModel;
        }

        #region 桝断面、桝、取付管断面、取付管、本管断面、本管

        /// <summary>
        /// 桝全体ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="vm">VM</param>
        public void BindTo桝全体GridView(桝全体計算ViewModel vm)
        {
            // Rows are written from row 1, under the header. 桝設置工 and 山留工 come first and the 材料
            // section last, the only call with a true final argument. The material area is found
            // by 材料開始行番号取得 searching for the タイプ text 材料, so the material rows must stay after all
            // work sections.
            var gridSheet = ((ReoGridControl)tb桝.TabPages[0].Controls["rg桝全体"]).CurrentWorksheet;
            var gridRowNo = 1;

            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.桝設置工List, gridSheet, "桝設置工", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.山留工List, gridSheet, "山留工", gridRowNo, false);

            _BaseReoGridHelper.BindToGridView共通(vm.材料List, gridSheet, "材料", gridRowNo, true);
        }

        /// <summary>
        /// 桝断面ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="桝断面計算VmList">VM</param>
        private void BindTo桝断面GridView(List<桝断面計算ViewModel> 桝断面計算VmList)
        {
            // Each cross-section fills its own grid on page index + 1. 計算諸元 rows are written
            // first, and only when that list has entries. The work lists that follow depend on the
            // 路面状況 value: 桝 writes twelve lists, 境界ブロック seven, and セットバック, 特殊堀 and セットバック舗装 three
            // each. 舗装_歩 and any unlisted value write nothing beyond 計算諸元. The call order sets the
            // row order in the grid.
            foreach (var (value, index) in 桝断面計算VmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var gridSheet = ((ReoGridControl)tb桝.TabPages[no].Controls["rg桝_" + no]).CurrentWorksheet;
                var gridRowNo = 1;

                #region リスト空文字処理
                if (value.計算諸元List != null && value.計算諸元List.Count != 0)
                    gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.計算諸元List, gridSheet, "計算諸元", gridRowNo, false);
                #endregion

                switch (value.路面状況)
                {
                    case CommonConst.桝_路面状況.桝:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工_斜め切断工List, gridSheet, "斜め切断", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_遮断砂_掘削List, gridSheet, "路盤(遮断砂)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.桝こわしList, gridSheet, "桝こわし", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.桝基礎工List, gridSheet, "桝基礎工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.桝接続工List, gridSheet, "桝接続工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.桝_路面状況.境界ブロック:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.桝_路面状況.セットバック:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        break;

                    case CommonConst.桝_路面状況.特殊堀:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        break;

                    case CommonConst.桝_路面状況.セットバック舗装:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        break;

                    case CommonConst.桝_路面状況.舗装_歩:
                        break;
                }
            }
        }

        /// <summary>
        /// 取付管全体ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="vm">VM</param>
        private void BindTo取付管全体GridView(取付管全体計算ViewModel vm)
        {
            // Same stacking as the 桝 summary: five work sections from row 1, then the 材料 section
            // last with the true final argument, whose returned row is unused.
            var gridSheet = ((ReoGridControl)tb取付管.TabPages[0].Controls["rg取付管全体"]).CurrentWorksheet;
            var gridRowNo = 1;

            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.取付管占有延長List, gridSheet, "取付管占有延長", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.既設取付管CoこわしList, gridSheet, "既設取付管Coこわし", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.取付管布設工List, gridSheet, "取付管布設工", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.桝接続工List, gridSheet, "桝接続工", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.山留工List, gridSheet, "山留工", gridRowNo, false);

            _BaseReoGridHelper.BindToGridView共通(vm.材料List, gridSheet, "材料", gridRowNo, true);
        }

        /// <summary>
        /// 取付管断面ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="取付管断面計算VmList">VM</param>
        private void BindTo取付管断面GridView(List<取付管断面計算ViewModel> 取付管断面計算VmList)
        {
            // Each cross-section writes its optional 計算諸元 rows and then the lists for its 路面状況, on
            // page index + 1 in the order called.
            foreach (var (value, index) in 取付管断面計算VmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var gridSheet = ((ReoGridControl)tb取付管.TabPages[no].Controls["rg取付管_" + no]).CurrentWorksheet;
                var gridRowNo = 1;

                #region リスト空文字処理
                if (value.計算諸元List != null && value.計算諸元List.Count != 0)
                    gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.計算諸元List, gridSheet, "計算諸元", gridRowNo, false);
                #endregion

                // The two paving values share this case by fall-through and are the only ones here
                // that include 斜め切断 and 路盤(遮断砂)掘削, eight lists in all.
                switch (value.路面状況)
                {
                    case CommonConst.取付管_路面状況.舗装_歩:
                    case CommonConst.取付管_路面状況.舗装_車:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工_斜め切断工List, gridSheet, "斜め切断", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_遮断砂_掘削List, gridSheet, "路盤(遮断砂)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    // 街渠, L形側溝, 境界ブロック, 歩道止石, 植栽ブロック and U字溝 each write the same six lists in the
                    // same order.
                    case CommonConst.取付管_路面状況.街渠:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.取付管_路面状況.L形側溝:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.取付管_路面状況.境界ブロック:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.取付管_路面状況.歩道止石:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.取付管_路面状況.植栽ブロック:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.取付管_路面状況.U字溝:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    // 植樹帯 replaces the paving lists with 客土掘削 before and 客土埋戻 after the 路床掘削 and
                    // 埋戻 rows, and writes no 復旧 rows.
                    case CommonConst.取付管_路面状況.植樹帯:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.客土掘削工List, gridSheet, "客土掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.客土埋戻工List, gridSheet, "客土埋戻", gridRowNo, false);
                        break;

                    // 土砂堀 and 特殊堀 write only 路床掘削 and 埋戻; a value matched by no case writes
                    // nothing after 計算諸元.
                    case CommonConst.取付管_路面状況.土砂堀:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        break;

                    case CommonConst.取付管_路面状況.特殊堀:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        break;
                }
            }
        }

        /// <summary>
        /// 本管全体ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="vm">VM</param>
        private void BindTo本管全体GridView(本管全体計算ViewModel vm)
        {
            // Six work sections from row 1, then 材料 last so that 材料開始行番号取得 finds the material area
            // below every work row.
            var gridSheet = ((ReoGridControl)tb本管.TabPages[0].Controls["rg本管全体"]).CurrentWorksheet;
            var gridRowNo = 1;

            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.本管補修延長List, gridSheet, "本管補修延長", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.既設本管CoこわしList, gridSheet, "既設本管Coこわし", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.本管基礎掘削List, gridSheet, "本管基礎掘削", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.本管基礎工List, gridSheet, "本管基礎工", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.本管布設工List, gridSheet, "本管布設工", gridRowNo, false);
            gridRowNo = _BaseReoGridHelper.BindToGridView共通(vm.山留工List, gridSheet, "山留工", gridRowNo, false);

            _BaseReoGridHelper.BindToGridView共通(vm.材料List, gridSheet, "材料", gridRowNo, true);
        }

        /// <summary>
        /// 本管断面ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="本管断面計算VmList">VM</param>
        private void BindTo本管断面GridView(List<本管断面計算ViewModel> 本管断面計算VmList)
        {
            foreach (var (value, index) in 本管断面計算VmList.Select((value, index) => (value, index)))
            {
                var no = index + 1;
                var gridSheet = ((ReoGridControl)tb本管.TabPages[no].Controls["rg本管_" + no]).CurrentWorksheet;
                var gridRowNo = 1;


                #region リスト空文字処理
                if (value.計算諸元List != null && value.計算諸元List.Count != 0)
                    gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.計算諸元List, gridSheet, "計算諸元", gridRowNo, false);
                #endregion


                // Follows the 取付管 layout with 管撤去 and 管布設 added after 埋戻: the paving values write
                // ten lists, the six kerb and channel values eight, 植樹帯 six with no 復旧, and 土砂堀
                // and 特殊堀 four.
                switch (value.路面状況)
                {
                    case CommonConst.本管_路面状況.舗装_歩:
                    case CommonConst.本管_路面状況.舗装_車:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工_斜め切断工List, gridSheet, "斜め切断", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_遮断砂_掘削List, gridSheet, "路盤(遮断砂)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.街渠:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.L形側溝:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.境界ブロック:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.歩道止石:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.植栽ブロック:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.U字溝:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版切断工List, gridSheet, "舗装版切断工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.舗装版破砕工List, gridSheet, "舗装版破砕工", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路盤_砕石_掘削List, gridSheet, "路盤(砕石)掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.復旧List, gridSheet, "復旧", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.植樹帯:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.客土掘削工List, gridSheet, "客土掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.客土埋戻工List, gridSheet, "客土埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.土砂堀:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        break;

                    case CommonConst.本管_路面状況.特殊堀:
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.掘削工_路床掘削List, gridSheet, "路床掘削", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.埋戻工List, gridSheet, "埋戻", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管撤去List, gridSheet, "管撤去", gridRowNo, false);
                        gridRowNo = _BaseReoGridHelper.BindToGridView共通(value.管布設List, gridSheet, "管布設", gridRowNo, false);
                        break;
                }
            }
        }

        /// <summary>
        /// 復旧ReoGridにVMの情報をバインドする。
        /// </summary>
        /// <param name="vm">VM</param>
        private void BindTo復旧GridView(復旧計算ViewModel vm)
        {
            // The 復旧 grid is filled by its own helper, with 仮復旧, 即日復旧 and 材料 stacked through the
            // returned row numbers.
            var gridSheet = ((ReoGridControl)tb復旧.TabPages[0].Controls["rg復旧"]).CurrentWorksheet;
            var gridRowNo = 1;

            gridRowNo = _復旧ReoGridHelper.BindTo仮復旧(vm.仮復旧List, gridSheet, gridRowNo);

            gridRowNo = _復旧ReoGridHelper.BindTo即日復旧(vm.即日復旧List, gridSheet, gridRowNo);

            _復旧ReoGridHelper.BindTo材料(vm.材料List, gridSheet, gridRowNo);

            //繋ぎ合わせる
            for (int i = 1; i < gridSheet.RowCount; i++)
            {
                // Rows 1 to RowCount - 1 whose tag is marked as not a header get a right-aligned
                // タイプ cell. Header rows and rows without a tag are left as they are.
                var tag = (計算実行GridRowTag)gridSheet.Cells[i, (int)計算表列.ヘッダー].Tag;
                if (tag != null && !tag.IsHeader)
                {
                    gridSheet.Ranges[i, (int)計算表列.タイプ, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;
                }
            }

            // The range starts at row 1 and column 3 and spans six columns, so it covers 計算値
            // through 単価 (indexes 3 to 8) and leaves the header row untouched.
            gridSheet.Ranges[1, (int)計算表列.計算値, gridSheet.RowCount, 6].Style.HorizontalAlign = ReoGridHorAlign.Center;
            gridSheet.Ranges[1, (int)計算表列.計算値, gridSheet.RowCount, 6].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // Columns 3 (計算値) and 4 (清算値) from row 1 get the number format with the shared decimal
            // format; only the 復旧 grid is formatted this way.
            gridSheet.SetRangeDataFormat(1, 3, gridSheet.RowCount, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            gridSheet.SetRangeDataFormat(1, 4, gridSheet.RowCount, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

        }



        #endregion

        #endregion

        #region イベント

        /// <summary>
        /// 入力したデータを保存し、単価集計画面を開く。
        /// </summary>
        /// <param name="sender">イベント発行もと</param>
        /// <param name="e">イベント情報</param>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // The totals dialog receives only _tag and not the grid contents, so the current edits
            // are stored first through データ保存.
            データ保存();
            Form19桝取本集計 form = new Form19桝取本集計(_tag);
            form.ShowDialog();
        }

        /// <summary>
        /// 入力したデータを保存し、画面を閉じる。
        /// </summary>
        /// <param name="sender">イベント発行もと</param>
        /// <param name="e">イベント情報</param>
        private void bt編集終了_Click(object sender, EventArgs e)
        {
            // Closing also raises FormClosed, whose handler runs データ保存 once more.
            データ保存();
            this.Close();
        }


        /// <summary>
        /// Runs for every way the window closes, including the window's close box, so the grids are
        /// saved even when no button was used.
        /// </summary>
        private void Form14計算実行_FormClosed(object sender, FormClosedEventArgs e)
        {
            データ保存();
            this.Close();

        }

        /// <summary>
        /// Shared save step for every button and menu that leaves or reports: the grids are read
        /// into the view model, the view model is stored under _tag.Key, and then the service
        /// builds the 清算値 data for the work rows and for 復旧 from the same instance.
        /// </summary>
        private void データ保存()
        {
            //編集セルの情報をメモリーにいれる
            ReoGridUtil.ForceEditEnd(this);

            // Can be null when no view model was built, and the null value is passed on unchanged.
            var viewModlel = this.BindToViewModel();
            DataStore.計算実行_保存(_tag.Key, viewModlel);

            //計算実行単価清算値をとる
            _計算実行Service.清算値保存データ作成(viewModlel);
            _計算実行Service.復旧清算値保存データ作成(viewModlel);

        }

        /// <summary>
        /// 計算実行のGridを編集した時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {
            // Only rows carrying a tag with data react to edits; header rows, emptied material
            // rows and rows flagged 変更不可行フラグ are left as typed.
            var gridCell = e.Cell;
            var sheet = (Worksheet)sender;
            if (sheet.Cells[gridCell.Row, (int)計算表列.ヘッダー].Tag == null) return;
            var tag = (計算実行GridRowTag)sheet.Cells[gridCell.Row, (int)計算表列.ヘッダー].Tag;
            if (tag.Data == null) return;

            if (tag.Data.変更不可行フラグ) return;  // 行それ自体が変更不可の行の時にはなにもしない

            // 清算値が変わっていたら保存する
            if (gridCell.Column.Equals((int)計算表列.清算値))
            {
                // A value that does not parse as decimal leaves the row data unchanged and keeps
                // the typed text in the cell. A parsed value is converted by
                // StrConvertTo3DP_Str_清算値 and written both to the data and back into the cell,
                // with change events suspended so that the rewrite does not re-enter this handler.
                var value = sheet.Cells[gridCell.Row, (int)計算表列.清算値].Data.ConvertToString();
                decimal dummy;
                if (decimal.TryParse(value, out dummy))
                {
                    tag.Data.清算値 = value.StrConvertTo3DP_Str_清算値();
                    sheet.SuspendDataChangedEvents();
                    sheet.Cells[gridCell.Row, (int)計算表列.清算値].Data = value.StrConvertTo3DP_Str_清算値();
                    sheet.ResumeDataChangedEvents();
                }
            }

            // 単価区分、施工区分が変わっていたら単価を変更する
            if (gridCell.Column.Equals((int)計算表列.施工区分) || gridCell.Column.Equals((int)計算表列.単価区分))
            {
                // Both 区分 cells are read whichever one changed, and they are passed with the
                // current CIVIL code to 計算実行用_区分の変更. Item3 of its result gives the new unit price
                // record and Item1 and Item2 the 区分 values stored back. The row is then redrawn
                // with events suspended, because redrawing rewrites the 区分 cells.
                var shouko = sheet.Cells[gridCell.Row, (int)計算表列.施工区分].Data.ConvertToString();
                var tanka = sheet.Cells[gridCell.Row, (int)計算表列.単価区分].Data.ConvertToString();
                var result = 単価Util.計算実行用_区分の変更(tag.Data.CIVILコード, tanka, shouko);
                tag.Data.CIVILコード = result.Item3.CIVILコード;
                tag.Data.単価 = result.Item3.単価コード;
                tag.Data.単価名称 = 単価Util.単価名称の取得(result.Item3.CIVILコード);
                tag.Data.単価区分 = result.Item1;
                tag.Data.施工区分 = result.Item2;

                sheet.SuspendDataChangedEvents();
                TagToRow_単価変更(tag, sheet, gridCell.Row);
                sheet.ResumeDataChangedEvents();
            }
        }


        /// <summary>
        /// Tagの情報をReoGridに表示する(単価変更用)
        /// </summary>
        /// <param name="tag">対象GridRowTag</param>
        /// <param name="ws">対象ワークシート</param>
        /// <param name="row">対象行番号</param>
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Redraws one row after its unit price changed. The material start row is found first,
            // because it decides which column shows the unit price name.
            var 材料開始行番号 = 材料開始行番号取得(ws);

            // Marks the row data as changed and puts the tag back on column 0, then writes 単位 and
            // 単価.
            tag.Data.単価変更フラグ = true;
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;

            // Unit prices whose CIVIL code starts with "CIVIL-03" get plain, empty, read-only,
            // white 区分 cells. Any other code gets fresh dropdown cells that are editable and light
            // green, and the 区分 values from the row data are written in after the cell bodies are
            // replaced.
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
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
                var shouko = tag.Data.施工区分;
                var tanka = tag.Data.単価区分;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
                ws[row, (int)計算表列.単価区分] = _BaseReoGridHelper.Create単価区分DropdownListCell();
                ws[row, (int)計算表列.施工区分] = _BaseReoGridHelper.Create施工区分DropdownListCell();
                ws.Cells[row, (int)計算表列.単価区分].Data = tanka;
                ws.Cells[row, (int)計算表列.施工区分].Data = shouko;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            }

            // In the material area the name goes into the 式 column and the data's 式, and 単価名称 is
            // cleared, matching Convert材料データ; above it the name goes into the 単価名称 column. For
            // example, with the 材料 label on row 20 the start is 21, so row 21 is treated as a
            // material row and row 19 is not; without a label the start is 999, so every row of a
            // 100-row sheet takes the else branch.
            if (材料開始行番号 <= row)
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
                tag.Data.式 = tag.Data.単価名称;
                tag.Data.単価名称 = string.Empty;
            }
            else
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
        }


        #region 材料追加、材料削除処理

        /// <summary>
        /// コンテキストメニュー：材料削除イベント
        /// </summary>
        private void 材料削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid that opened the menu gives both the sheet and the name used to pick the
            // case below.
            var reoGridControl = (ReoGridControl)contextMenuStrip1.SourceControl;

            var tabName = reoGridControl.Name;

            var cellPosi = reoGridControl.CurrentWorksheet.FocusPos;

            // Only the three summary grids and the 復旧 grid are handled; any other name does
            // nothing.
            switch (tabName)
            {
                case "rg桝全体":
                case "rg取付管全体":
                case "rg本管全体":
                case "rg復旧":


                    // Rows above the material start are never cleared; when no 材料 label exists the
                    // start is 999, so no row of a 100-row sheet qualifies.
                    int start = 材料開始行番号取得(reoGridControl.CurrentWorksheet);
                    int end = 材料終了行番号取得(reoGridControl.CurrentWorksheet, start);
                    if (start.Equals(0) || cellPosi.Row < start) return;
                    // An already empty row, or a default material row flagged デフォルト材料単価フラグ, is
                    // left as it is.
                    if (reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.ヘッダー].Tag == null) return;
                    if (((計算実行GridRowTag)reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.ヘッダー].Tag).Data.デフォルト材料単価フラグ) return;

                    // Clearing the tag makes the click and change handlers ignore the row, and it
                    // lets 材料終了行番号取得 return this row as the next free slot, so a later addition
                    // can fill the gap instead of appending below.
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.ヘッダー].Tag = null;
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.式].Data = string.Empty;　//CIVIL用単価論理名称が入る
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.施工区分].Data = string.Empty;
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.単価区分].Data = string.Empty;
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.単価].Data = string.Empty;
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.単位].Data = string.Empty;
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.計算値].Data = string.Empty;
                    reoGridControl.CurrentWorksheet.Cells[cellPosi.Row, (int)計算表列.清算値].Data = string.Empty;
                    // The dropdown cell bodies are replaced by plain cells and the edited colours
                    // reset to white. The row stays in place and the rows below are not moved up.
                    reoGridControl.CurrentWorksheet[cellPosi.Row, (int)計算表列.施工区分] = new CellBody();
                    reoGridControl.CurrentWorksheet[cellPosi.Row, (int)計算表列.単価区分] = new CellBody();
                    reoGridControl.CurrentWorksheet.Ranges[cellPosi.Row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.白;
                    reoGridControl.CurrentWorksheet.Ranges[cellPosi.Row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                    reoGridControl.CurrentWorksheet.Ranges[cellPosi.Row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                    reoGridControl.CurrentWorksheet.Ranges[cellPosi.Row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.白;
                    break;
            }
        }

        /// <summary>
        /// 材料の開始行を取得する。
        /// </summary>
        /// <param name="currentWorksheet">データグリッド</param>
        /// <returns>材料の開始行数</returns>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            // Scans from row 0 for the first タイプ cell equal to "材料" and returns the row after it.
            // For example, a label in row 15 gives 16. When no row matches, 999 is returned, which
            // is larger than any row index of a 100-row sheet.
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, (int)計算表列.タイプ].Data.ConvertToString() == "材料")
                {
                    return i + 1;
                }
            }
            return 999;
        }


        /// <summary>
        /// 材料の終了行を取得する。
        /// </summary>
        /// <param name="currentWorksheet">データグリッド</param>
        /// <param name="開始行数">材料の開始行</param>
        /// <returns>材料の終了行数</returns>
        private int 材料終了行番号取得(Worksheet currentWorksheet, int 開始行数)
        {
            // Returns the first row from the start row onward whose column-0 Tag is null, the slot
            // where a new material is written. For example, with start 16 and rows 16 to 18
            // tagged, it returns 19. When every row from the start is tagged it returns 0, and the
            // callers then use the start row instead.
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
        /// コンテキストメニュー：単価から追加イベント
        /// </summary>
        private void 材料追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the unit price dialog restricted to materials, with empty filter values,
            // before checking which grid was clicked; a cancelled dialog leaves _選択単価dto null and
            // nothing is written.
            Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.材料のみ, "", "", "");
            form16.ShowDialog();

            var reoGridControl = (ReoGridControl)contextMenuStrip1.SourceControl;
            var tabName = reoGridControl.Name;

            switch (tabName)
            {
                case "rg桝全体":
                case "rg取付管全体":
                case "rg本管全体":
                case "rg復旧":
                    if (form16._選択単価dto == null) return;
                    var start = 材料開始行番号取得(reoGridControl.CurrentWorksheet);
                    var end = 材料終了行番号取得(reoGridControl.CurrentWorksheet, start);

                    // The new row starts with no 計算値, takes the dialog's 数量 as 清算値, and shows the
                    // unit price name in 式, the layout used for material rows.
                    計算実行GridRowTag tag = new 計算実行GridRowTag();
                    tag.Data = new 材料()
                    {
                        CIVILコード = form16._選択単価dto.単価edm.CIVILコード,
                        式 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード),
                        計算値 = null,
                        清算値 = form16._選択単価dto.数量,
                        単価 = form16._選択単価dto.単価edm.単価コード,
                        単位 = form16._選択単価dto.単価edm.単位,
                        単価区分 = form16._選択単価dto.単価区分,
                        施工区分 = form16._選択単価dto.施工区分,

                    };
                    // Change events are suspended so that writing the new row does not run
                    // 計算実行Grid変更イベント on each cell.
                    reoGridControl.CurrentWorksheet.SuspendDataChangedEvents();
                    TagToRow_材料追加(tag, reoGridControl.CurrentWorksheet, end.Equals(0) ? start : end);
                    reoGridControl.CurrentWorksheet.ResumeDataChangedEvents();
                    break;
            }
        }

        /// <summary>
        /// コンテキストメニュー：全単価から追加イベント
        /// </summary>
        private void 全単価から追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same as 材料追加ToolStripMenuItem_Click except that the dialog lists all unit prices and
            // the new data also gets empty 計算式_文字 and 計算式_数式 strings.
            Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, "", "", "");
            form16.ShowDialog();

            var reoGridControl = (ReoGridControl)contextMenuStrip1.SourceControl;

            var tabName = reoGridControl.Name;

            switch (tabName)
            {
                case "rg桝全体":
                case "rg取付管全体":
                case "rg本管全体":
                case "rg復旧":
                    if (form16._選択単価dto == null) return;
                    var start = 材料開始行番号取得(reoGridControl.CurrentWorksheet);
                    var end = 材料終了行番号取得(reoGridControl.CurrentWorksheet, start);

                    計算実行GridRowTag tag = new 計算実行GridRowTag();
                    tag.Data = new 材料()
                    {
                        計算式_文字 = "",
                        計算式_数式 = "",
                        CIVILコード = form16._選択単価dto.単価edm.CIVILコード,
                        式 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード),
                        計算値 = null,
                        清算値 = form16._選択単価dto.数量,
                        単価 = form16._選択単価dto.単価edm.単価コード,
                        単位 = form16._選択単価dto.単価edm.単位,
                        単価区分 = form16._選択単価dto.単価区分,
                        施工区分 = form16._選択単価dto.施工区分,
                    };
                    reoGridControl.CurrentWorksheet.SuspendDataChangedEvents();
                    TagToRow_材料追加(tag, reoGridControl.CurrentWorksheet, end.Equals(0) ? start : end);
                    reoGridControl.CurrentWorksheet.ResumeDataChangedEvents();
                    break;
            }
        }

        /// <summary>
        /// コンテキストメニューのイベント処理をセットアップする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each summary grid's Focused property is read only after its section's Any() check,
            // because the grid exists only when its section has data; the 復旧 grid is checked last
            // with no data check.
            if (_data.桝取本入力.桝断面List.Any() && tb桝.TabPages[0].Controls["rg桝全体"].Focused)
            {

            }
            else if (_data.桝取本入力.取付管断面List.Any() && tb取付管.TabPages[0].Controls["rg取付管全体"].Focused)
            {

            }
            else if (_data.桝取本入力.本管断面List.Any() && tb本管.TabPages[0].Controls["rg本管全体"].Focused)
            {

            }
            else if (tb復旧.TabPages[0].Controls["rg復旧"].Focused)
            {

            }
        }

        /// <summary>
        /// Tagの情報をReoGridに表示する(材料追加用)
        /// </summary>
        /// <param name="tag">対象GridRowTag</param>
        /// <param name="ws">対象ワークシート</param>
        /// <param name="row">対象行番号</param>
        private void TagToRow_材料追加(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Marks the new row's editable cells by colour: 清算値 light pink and unlocked for
            // typing, the 区分 cells light green and 単価 light yellow.
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

            ws.Ranges[row, (int)計算表列.清算値, 1, 1].IsReadonly = false;

            // As in TagToRow_単価変更, a CIVIL code starting with "CIVIL-03" gets plain, read-only,
            // white 区分 cells, and any other code gets editable dropdown cells.
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                ws[row, (int)計算表列.施工区分] = new CellBody();
                ws[row, (int)計算表列.単価区分] = new CellBody();
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = true;
            }
            else
            {
                ws[row, (int)計算表列.単価区分] = _BaseReoGridHelper.Create単価区分DropdownListCell();
                ws[row, (int)計算表列.施工区分] = _BaseReoGridHelper.Create施工区分DropdownListCell();
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
            }
            // The 区分 values are taken from the row data and written after the cell bodies are
            // replaced, and the tag goes onto column 0 so the other handlers recognise the row.
            var shouko = tag.Data.施工区分;
            var tanka = tag.Data.単価区分;

            ws.SuspendDataChangedEvents();
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;
            ws.Cells[row, (int)計算表列.計算値].Data = tag.Data.計算値;
            ws.Cells[row, (int)計算表列.清算値].Data = tag.Data.清算値;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価区分].Data = tanka;
            ws.Cells[row, (int)計算表列.施工区分].Data = shouko;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;
            ws.Cells[row, (int)計算表列.式].Data = tag.Data.式;
            ws.ResumeDataChangedEvents();
        }

        #endregion

        /// <summary>
        /// 計算実行のGridをクリックした時のイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
        {
            // Uses the same guards as 計算実行Grid変更イベント: rows without tag data or flagged 変更不可行フラグ
            // ignore clicks.
            var gridCell = e.Cell;
            var sheet = (Worksheet)sender;
            if (sheet.Cells[gridCell.Row, (int)計算表列.ヘッダー].Tag == null) return;
            var tag = (計算実行GridRowTag)sheet.Cells[gridCell.Row, (int)計算表列.ヘッダー].Tag;
            if (tag.Data == null) return;

            if (tag.Data.変更不可行フラグ) return;

            var 材料開始行番号 = 材料開始行番号取得(sheet);

            // 式の列：計算式の編集画面を開く
            if (gridCell.Column.Equals((int)計算表列.式) && gridCell.Row < 材料開始行番号)
            {
                var form21 = new Form21計算式の編集(tag);
                form21.ShowDialog();
                sheet.Cells[gridCell.Row, (int)計算表列.ヘッダー].Tag = form21.編集対象Tag;

                if (string.IsNullOrWhiteSpace(tag.Data.計算式_数式))
                {
                    sheet.Cells[gridCell.Row, (int)計算表列.式].Data = string.Format("{0}", tag.Data.計算式_文字);
                }
                else
                {
                    sheet.Cells[gridCell.Row, (int)計算表列.式].Data = string.Format("{0}" + Environment.NewLine + "{1}", tag.Data.計算式_文字, tag.Data.計算式_数式);
                }

                // An edited formula is shown in red, and the row height is refitted so that the
                // two-line text is visible.
                if (tag.Data.計算式変更フラグ)
                {
                    sheet.Cells[gridCell.Row, (int)計算表列.式].Style.TextColor = ReoGridSttings.赤;
                    sheet.AutoFitRowHeight(gridCell.Row, true);
                }
                return;
            }

            // 単価の列：単価の選択画面を開く
            if (gridCell.Column.Equals((int)計算表列.単価))
            {
                // The 施工区分 cell value is passed to the dialog as a filter only when it is 昼 or 夜;
                // any other content becomes an empty filter.
                string shouko;
                var shoukoCell = sheet.Cells[gridCell.Row, (int)計算表列.施工区分].Data.ConvertToString();
                if (shoukoCell.Equals("昼"))
                {
                    shouko = "昼";
                }
                else if (shoukoCell.Equals("夜"))
                {
                    shouko = "夜";
                }
                else
                {
                    shouko = string.Empty;
                }

                // The short 単価区分 cell values are expanded into the dialog's filter names: 緊
                // becomes 緊急, 迅 becomes 迅速 and 舗 becomes 本復旧, and any other value becomes empty.
                string tanka;
                var tankaCell = sheet.Cells[gridCell.Row, (int)計算表列.単価区分].Data.ConvertToString();
                if (tankaCell.Equals("緊"))
                {
                    tanka = "緊急";
                }
                else if (tankaCell.Equals("迅"))
                {
                    tanka = "迅速";
                }
                else if (tankaCell.Equals("舗"))
                {
                    tanka = "本復旧";
                }
                else
                {
                    tanka = string.Empty;
                }

                var rowData = tag.Data;
                // 山留工 rows can change their unit price only when their 選択フラグ is set.
                if (rowData.TypeName.Equals("山留工") && !rowData.選択フラグ) return;

                // The dialog opens on the row's current CIVIL code with the two filters;
                // cancelling leaves the row unchanged.
                var form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, rowData.CIVILコード, shouko, tanka);
                form16.ShowDialog();
                if (form16._選択単価dto == null) return;

                // The selection is copied into the row data and the row is redrawn with change
                // events suspended, because redrawing rewrites the 区分 cells.
                rowData.CIVILコード = form16._選択単価dto.単価edm.CIVILコード;
                rowData.単価名称 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード);
                rowData.単価 = form16._選択単価dto.単価edm.単価コード;
                rowData.単位 = form16._選択単価dto.単価edm.単位;
                rowData.単価区分 = form16._選択単価dto.単価区分;
                rowData.施工区分 = form16._選択単価dto.施工区分;
                tag.Data = rowData;

                sheet.SuspendDataChangedEvents();
                TagToRow_単価変更(tag, sheet, gridCell.Row);
                sheet.ResumeDataChangedEvents();
            }
        }


        /// <summary>
        /// 工事情報に設定した保存ボタンを押下した時の処理
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //編集セルの情報をメモリーにいれる
            データ保存();

            #region 保存処理
            // After the grids are stored, the confirm dialog is told whether the data is new. A
            // new save asks for a name and stops when it is empty, otherwise saves under it and
            // updates the title. An overwrite calls 更新, and 保存せずに閉じる does nothing here and leaves
            // the form open.
            var form25 = new Form25保存確認(_入力画面Service.IsNewData());
            form25.ShowDialog();
            try
            {
                switch (form25.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        Form11保存選択 form11 = new Form11保存選択(false);
                        form11.ShowDialog();
                        if (string.IsNullOrEmpty(form11.登録工事名)) return;
                        _入力画面Service.新規保存(form11.登録工事名);
                        this.Text = _入力画面Service.フォームタイトル生成();
                        break;
                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;
                    case Form25保存確認.保存.保存せずに閉じる: break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in these save steps is rethrown wrapped in an exception carrying
                // this message, with the original as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
            #endregion

        }

        /// <summary>
        /// Same as the 編集終了 button: save, then close, which runs データ保存 again through FormClosed.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            データ保存();
            this.Close();
        }

        /// <summary>
        /// 本復旧計算ボタンの処理。
        /// </summary>
        /// <param name="sender">イベント元情報</param>
        /// <param name="e">イベント情報</param>
        private void bt本復旧計算_Click(object sender, EventArgs e)
        {
            // Saves first and opens the 本復旧 dialog with the same tag. When that dialog sets its
            // closeFlag, this form sets CloseFlag and closes as well.
            データ保存();
            var form17 = new Form17舗装集計先の選択(this._tag);
            form17.ShowDialog();
            if (form17.closeFlag)
            {
                this.CloseFlag = true;
                this.Close();
            }
        }

        #endregion
    }
}
