/*
 * Shows a read-only ReoGrid calculation sheet for each entry of the loaded 人孔補修工機械 input, one tab
 * per entry, and lets the user change formulas, unit prices, categories, settlement values and
 * extra material rows on it. The constructor loads the list model and stored input, builds the
 * tabs and grids, fills them from a view model, and only then attaches the change handlers. Each
 * data row keeps its 計算実行GridRowTag in the Tag of column A; the mouse-down, change and
 * context-menu handlers read and update that tag and then redraw the row from it. Section rows are
 * found by scanning column B for label text. Saving reads every sheet back into the view model,
 * stores it through DataStore and builds settlement data; it runs on close, on 集計 and on the 保存
 * menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Service.人孔補修工機械計算;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using 精算システム_維持補修.ViewHelper;

namespace 精算システム_維持補修
{
    /// <summary>
    /// Tab pages and grids are found by name, "tab人孔補修工機械_page_" + ID and "rg_" + ID. Binding,
    /// event wiring and readback all rely on CreateTabPages having used the same IDs.
    /// </summary>
    public class Form36人孔補修工機械計算実行 : Form
    {
        #region 　●●プロパティ●●

        /// <summary>
        /// Filled once in the constructor. Its 人孔補修工機械入力DataModel list decides which tabs exist,
        /// and SettingEvent and BindToViewModel loop over the same list.
        /// </summary>
        private 入力ListViewModel _data;// 画面データビュー
        private 入力ListViewTag _tag;
        /// <summary>
        /// The model shown in the grids and returned for saving. When it is null, SettingEvent
        /// attaches nothing, BindToViewModel returns null, and データ保存 stores that null and stops
        /// there.
        /// </summary>
        private 人孔補修工機械計算ViewModel _人孔補修工機械計算ViewModel;

        #endregion

        #region 　画面部品

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        protected Button bt集計;
        protected Button bt編集終了;
        private TabControl tbメイン;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 材料追加ToolStripMenuItem;
        private ToolStripMenuItem 全単価から追加ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 材料削除ToolStripMenuItem;
        private ToolStripMenuItem 保存ToolStripMenuItem;

        #endregion

        #region 　プライベート変数

        /// <summary>
        /// Supplies the section binding used by BindToView and the dropdown cells that
        /// TagToRow_単価変更 and TagToRow_材料追加 put into category columns.
        /// </summary>
        private BaseReoGridHelper _BaseReoGridHelper = new BaseReoGridHelper();// 各シート共通処理系
        private 人孔補修工機械計算実行Service _人孔補修工機械計算実行Service = new 人孔補修工機械計算実行Service();
        private 入力画面Service _入力画面Service = new 入力画面Service();

        // シート列番号
        public enum 計算表列
        {
            ヘッダー = 0,
            タイプ = 1,
            式 = 2,
            計算値 = 3,
            清算値 = 4,
            単位 = 5,
            単価区分 = 6,
            施工区分 = 7,
            単価 = 8,
            単価名称 = 9,
        }

        #endregion

        #region 　外部共通処理変数

        /// <summary>
        /// BindToView sets this to the ID of the first entry in 計算DataList.
        /// </summary>
        public string ID名称 = "";// シートに応じて変更する

        #endregion

        #region 　親画面間連携処理変数

        public bool CloseFlag { get; set; } = false;

        #endregion

        #region 人孔補修工機械計算実行Form　コンストラクタ

        /// <summary>
        /// Form36人孔補修工機械計算実行　コンストラクタ
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="executeCalc"></param>
        public Form36人孔補修工機械計算実行(入力ListViewTag tag, bool executeCalc = true)
        {
            // Must run first, because CreateTabPages adds tabs to tbメイン and attaches
            // contextMenuStrip1, and both are created here.
            InitializeComponent();// 初期化
            FormUtil.AdjustFormSize(this);
            _tag = tag;

            var result = _人孔補修工機械計算実行Service.データ読み込み(tag);

            _data = result;

            // The stored input for this tag's key is read here. It is used only when a fresh
            // calculation is requested.
            var allData = DataStore.入力情報_保存データ呼出();

            var input = allData[tag.Key].人孔補修工機械入力;

            // Tabs and grids must exist before BindToView and SettingEvent, which look them up by
            // name.
            CreateTabPages();

            // With executeCalc true the service rebuilds the model from the stored input. With
            // false the model already held in the loaded data is shown as it is.
            if (executeCalc)
            {
                _人孔補修工機械計算ViewModel = _人孔補修工機械計算実行Service.CreateViewModel(_tag, input);
            }
            else
            {
                _人孔補修工機械計算ViewModel = _data.人孔補修工機械入力.人孔補修工機械計算vm;
            }

            BindToView(_人孔補修工機械計算ViewModel);// 値の展開

            // Change handlers are attached after BindToView. Filling the grids therefore does not
            // run 計算実行Grid変更イベント.
            SettingEvent();
        }

        #endregion

        #region TabPage作成処理
        /// <summary>
        /// TabPage作成処理
        /// </summary>
        private void CreateTabPages()
        {
            // One tab per input entry. The index produced by Select is not used here.
            foreach (var item in _data.人孔補修工機械入力.人孔補修工機械入力DataModel?.Select((value, index) => (value, index)))
            {
                TabPage tp = Create人孔補修工機械TabPage(item.value.人孔補修工機械ID, item.value.タイトル);

                tbメイン.Controls.Add(tp);

                // The tab is found by the name it was just given, and a 100-row grid with the
                // shared context menu is placed on it.
                tbメイン.Controls["tab人孔補修工機械_page_" + item.value.人孔補修工機械ID].Controls.Add(Create計算実行表(item.value.人孔補修工機械ID, 100, true));
            }
        }

        /// <summary>
        /// 人孔補修工機械TabPage作成処理
        /// </summary>
        /// <returns></returns>
        private TabPage Create人孔補修工機械TabPage(string 人孔補修工機械ID, string text)
        {
            // The tab takes the form's current client size and is anchored on all sides so that it
            // resizes with the form.
            return new TabPage
            {
                Name = "tab人孔補修工機械_page_" + 人孔補修工機械ID,
                Text = text,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
        }

        #endregion

        #region grid作成処理 + イベント定義

        /// <summary>
        /// 計算実行タブ内grid作成処理
        /// </summary>
        private ReoGridControl Create計算実行表(string id, int rowCount = 100, bool isContextMenu = false)
        {
            // シート全体を作成
            ReoGridControl reoGridControl1 = new ReoGridControl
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
                ContextMenuStrip = isContextMenu == true ? contextMenuStrip1 : null,
            };

            // Styling and headers below are applied to this first worksheet, which is the one
            // BindToView and the handlers later use through CurrentWorksheet.
            var currentWorksheet = reoGridControl1.CurrentWorksheet;

            // Ten columns match the A–J layout in 計算表列.
            ReoGridUtil.DefaultSettings(reoGridControl1, rowCount, 10);
            ReoGridUtil.計算実行表DefaultSettings(reoGridControl1);

            // ヘッダー設定
            currentWorksheet["A1"] = string.Empty;
            currentWorksheet["B1"] = $"{計算表列.タイプ}";
            currentWorksheet["C1"] = $"{計算表列.式}";
            currentWorksheet["D1"] = $"{計算表列.計算値}";
            currentWorksheet["E1"] = $"{計算表列.清算値}";
            currentWorksheet["F1"] = $"{計算表列.単位}";
            currentWorksheet["G1"] = $"{計算表列.単価区分}";
            currentWorksheet["H1"] = $"{計算表列.施工区分}";
            currentWorksheet["I1"] = $"{計算表列.単価}";
            currentWorksheet["J1"] = $"{計算表列.単価名称}";

            // 見出しの背景色
            currentWorksheet.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;
            // Column A is coloured grey in every row, so it looks like a header next to the data.
            // Its cells also carry the row Tag.
            currentWorksheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            // 文字配置
            currentWorksheet.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            currentWorksheet.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            currentWorksheet.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            currentWorksheet.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            currentWorksheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // 1行目
            currentWorksheet.SetRowsHeight(0, 1, 40);

            // ロケーションNo設定
            for (int row = 1; row < rowCount; row++)
            {
                // Rows 1 to rowCount-1 show their own index in column A; row 0 is the header. With
                // rowCount 100 the numbers run 1 to 99.
                currentWorksheet[row, 0] = row;
            }
            // 列幅
            currentWorksheet.SetColumnsWidth(0, 1, 80);
            currentWorksheet.SetColumnsWidth(1, 1, 200);
            currentWorksheet.SetColumnsWidth(2, 1, 500);
            currentWorksheet.SetColumnsWidth(8, 1, 100);
            currentWorksheet.SetColumnsWidth(9, 1, 800);

            // The whole sheet starts read-only. Single cells are made editable again only by
            // per-range IsReadonly = false, as in the TagToRow methods.
            currentWorksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            // Freezing at B2 keeps the header row and the row-number column A in view while
            // scrolling.
            currentWorksheet.FreezeToCell("B2");

            // Mouse-down is attached per sheet here, while CellDataChanged is attached later in
            // SettingEvent.
            currentWorksheet.CellMouseDown += 計算実行Gridイベント;

            return reoGridControl1;
        }

        /// <summary>
        /// 計算実行Gridマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
        {
            // Opens the formula editor for clicks in column C and the unit-price picker for clicks
            // in column I. Only rows whose column-A tag holds data and are not locked by 変更不可行フラグ
            // react.
            Cell cell = e.Cell;
            Worksheet worksheet = (Worksheet)sender;

            // TAG取得時点でnullの場合、TAGの処理は行わない
            if (worksheet.Cells[cell.Row, 0].Tag == null)
            {
                return;
            }

            計算実行GridRowTag tag = (計算実行GridRowTag)worksheet.Cells[cell.Row, 0].Tag;

            if (tag.Data == null)
            {
                return;
            }

            if (tag.Data.変更不可行フラグ == true)
            {
                return;
            }

            // Each boundary is the row of a label in column B, or 999 when the label is missing.
            // 材料開始行 is the row after 材料その他.
            int 材料開始行 = 材料開始行番号取得(worksheet);
            int 人孔内部補修開始行 = 人孔内部補修開始行番号取得(worksheet);
            int 復旧開始行 = 復旧開始行番号取得(worksheet);



            // Formula edits are limited to rows above the material section. Example: 復旧 at row 20,
            // 人孔内部補修 at 30, 材料その他 at 40 gives 材料開始行 41. Clicking C25 with B25 empty returns, C35
            // returns, while C10, C20 and C30 open the editor.
            if (cell.Column.Equals((int)計算表列.式) && cell.Row < 材料開始行)
            {
                if (cell.Row > 復旧開始行 && cell.Row < 人孔内部補修開始行)
                {
                    if (string.IsNullOrEmpty((string)worksheet.Cells[cell.Row, 1].Data))
                    {
                        return;
                    }
                }
                if (cell.Row > 人孔内部補修開始行 && cell.Row < 材料開始行)
                {
                    return;
                }

                // 式変更
                Form21計算式の編集 editForm = new Form21計算式の編集(tag);

                editForm.ShowDialog();
                worksheet.Cells[cell.Row, 0].Tag = editForm.編集対象Tag;
                // The cell shows only the text form, or the text form and the numeric form on two
                // lines when 計算式_数式 has content. Both are read from tag.Data.
                if (string.IsNullOrWhiteSpace(tag.Data.計算式_数式))
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Data = $"{tag.Data.計算式_文字}";
                }
                else
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Data = $"{tag.Data.計算式_文字}" + Environment.NewLine + $"{tag.Data.計算式_数式}";
                }

                // Changed formulas are shown in red and others in black. Row height is refitted in
                // both cases because the text may now span two lines.
                if (tag.Data.計算式変更フラグ == true)
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Style.TextColor = ReoGridSttings.赤;
                    worksheet.AutoFitRowHeight(cell.Row);
                }
                else
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Style.TextColor = ReoGridSttings.黒;
                    worksheet.AutoFitRowHeight(cell.Row);
                }

                return;
            }

            // 単価列の場合のみ
            if (cell.Column.Equals((int)計算表列.単価))
            {
                // 単価区分
                string 早割;
                string 施工区分;
                // Column H (index 7) is read into 早割 as 昼 or 夜, and column G (index 6) into 施工区分,
                // where 緊, 迅 and 舗 become 緊急, 迅速 and 本復旧. Any other value gives an empty string.
                // Both are passed to the price picker.
                if (worksheet.Cells[cell.Row, 7].Data.ConvertToString().Equals("昼"))
                {
                    早割 = "昼";
                }
                else if (worksheet.Cells[cell.Row, 7].Data.ConvertToString().Equals("夜"))
                {
                    早割 = "夜";
                }
                else
                {
                    早割 = string.Empty;
                }

                // 施工区分
                if (worksheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("緊"))
                {
                    施工区分 = "緊急";
                }
                else if (worksheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("迅"))
                {
                    施工区分 = "迅速";
                }
                else if (worksheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("舗"))
                {
                    施工区分 = "本復旧";
                }
                else
                {
                    施工区分 = string.Empty;
                }

                if (tag == null)
                {
                    return;
                }

                IRowData rowData = tag.Data;

                if (rowData == null)
                {
                    return;
                }

                // 山留工は選択フラグが立っている場合のみ単価選択可能
                if (rowData.TypeName.Equals("山留工"))
                {
                    if (rowData.選択フラグ == false)
                    {
                        return;
                    }
                }

                // The picker opens in ALL mode, starting from the row's current CIVIL code.
                Form16単価の選択 form単価の選択 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, rowData.CIVILコード, 早割, 施工区分);
                form単価の選択.ShowDialog();

                // ★ダブルクリックで閉じる挙動をすると単価選択がnullの時がある。
                if (form単価の選択._選択単価dto == null)
                {
                    return;
                }

                // The chosen price replaces code, price code, unit and both categories, and the
                // display name is looked up again from the new CIVIL code.
                rowData.CIVILコード = form単価の選択._選択単価dto.単価edm.CIVILコード;
                rowData.単価名称 = 単価Util.単価名称の取得(form単価の選択._選択単価dto.単価edm.CIVILコード);
                rowData.単価 = form単価の選択._選択単価dto.単価edm.単価コード;
                rowData.単位 = form単価の選択._選択単価dto.単価edm.単位;
                rowData.単価区分 = form単価の選択._選択単価dto.単価区分;
                rowData.施工区分 = form単価の選択._選択単価dto.施工区分;

                tag.Data = rowData;

                // Suspended so that writing category cells in TagToRow_単価変更 does not start
                // 計算実行Grid変更イベント, which reacts to those columns.
                worksheet.SuspendDataChangedEvents();

                // 計算実行でやることはtagからrowへ入れ込む。
                TagToRow_単価変更(tag, worksheet, cell.Row);

                worksheet.ResumeDataChangedEvents();

                return;
            }
        }

        /// <summary>
        /// 単価変更作成処理
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="ws"></param>
        /// <param name="row"></param>
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Redraws one row from its tag after a price or category change: unit, price code,
            // category cells and the name.
            int 材料開始行 = 材料開始行番号取得(ws);
            int 人孔蓋行 = 人孔蓋行番号取得(ws);
            int アンカー行 = アンカーボルト行番号取得(ws);

            // The flag is set on every call, so each row redrawn here counts as changed. The tag
            // is then stored back in column A.
            tag.Data.単価変更フラグ = true;

            // Tag追加。
            ws.Cells[row, 0].Tag = tag;

            // 単位
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;

            // 代価数値
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;


            // Rows whose CIVIL code starts with "CIVIL-03" get empty, locked, white category
            // cells.
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                // CIVIL-03品種の場合は区分変更不可

                // セルのプロパティを確実に初期化する。
                ws[row, (int)計算表列.施工区分] = new unvell.ReoGrid.CellTypes.CellBody();
                // A fresh CellBody replaces any dropdown body left in the cell, so no list remains
                // offered after it is locked.
                ws[row, (int)計算表列.単価区分] = new unvell.ReoGrid.CellTypes.CellBody();

                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            }
            else
            {
                string 施工区分 = tag.Data.施工区分;
                string 単価区分 = tag.Data.単価区分;

                // Other codes get editable light-green category cells with new dropdowns. The
                // category values from the tag are written into the new dropdowns.
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;

                // ドロップダウンを復活させる。
                ws[row, (int)計算表列.単価区分] = _BaseReoGridHelper.Create単価区分DropdownListCell();
                ws[row, (int)計算表列.施工区分] = _BaseReoGridHelper.Create施工区分DropdownListCell();

                ws.Cells[row, (int)計算表列.単価区分].Data = 単価区分;
                ws.Cells[row, (int)計算表列.施工区分].Data = 施工区分;
            }

            // 単価名称
            if (人孔蓋行 >= row)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else if (row > 人孔蓋行 && アンカー行 > row)
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }
            else if (row == アンカー行)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }
        }

        #region 行特定処理

        /// <summary>
        /// worksheetから人孔蓋行番号（設計上序盤の行）を取得する処理
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 人孔蓋行番号取得(Worksheet currentWorksheet)
        {
            // Scans column B from the top and returns the first row whose text equals the label.
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                var data = currentWorksheet.Cells[i, (int)Form36人孔補修工機械計算実行.計算表列.タイプ].Data.ConvertToString();

                if (data == "人孔蓋")
                {
                    return i;
                }
            }

            // 999 lies past the 100 rows each grid is built with, so a missing label makes every
            // row compare as above it.
            return 999;
        }

        /// <summary>
        /// worksheetからアンカーボルト行番号（設計上序盤の行）を取得する処理
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int アンカーボルト行番号取得(Worksheet currentWorksheet)
        {
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                var data = currentWorksheet.Cells[i, (int)Form36人孔補修工機械計算実行.計算表列.タイプ].Data.ConvertToString();

                if (data == "ｱﾝｶｰﾎﾞﾙﾄ")
                {
                    return i;
                }
            }

            return 999;
        }

        /// <summary>
        /// worksheetから材料その他の次の行番号（設計上終盤の行）を取得する処理
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            // Returns the row after the 材料その他 label, the first row of the material section. A
            // label at row 40 gives 41, and a missing label gives 999.
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                var data = currentWorksheet.Cells[i, (int)Form36人孔補修工機械計算実行.計算表列.タイプ].Data.ConvertToString();

                if (data == "材料その他")
                {
                    return i + 1;
                }
            }

            return 999;
        }

        /// <summary>
        /// worksheetから人孔内部補修の行番号（設計上の真ん中少し下の行）を取得する処理
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 人孔内部補修開始行番号取得(Worksheet currentWorksheet)
        {
            // First row labelled 人孔内部補修, or 999.
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                var data = currentWorksheet.Cells[i, (int)Form36人孔補修工機械計算実行.計算表列.タイプ].Data.ConvertToString();

                if (data == "人孔内部補修")
                {
                    return i;
                }
            }

            return 999;
        }

        /// <summary>
        /// worksheetから復旧の行番号（設計上の真ん中の行）を取得する処理
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 復旧開始行番号取得(Worksheet currentWorksheet)
        {
            // First row labelled 復旧, or 999.
            for (int i = 0; i < currentWorksheet.Rows; i++)
            {
                var data = currentWorksheet.Cells[i, (int)Form36人孔補修工機械計算実行.計算表列.タイプ].Data.ConvertToString();

                if (data == "復旧")
                {
                    return i;
                }
            }

            return 999;
        }

        #endregion

        #region 清算値編集

        /// <summary>
        /// イベント定義
        /// </summary>
        private void SettingEvent()
        {
            // View構築不備対応
            if (_人孔補修工機械計算ViewModel == null)
            {
                return;
            }

            // タブページ毎にループ
            foreach (var item in _data.人孔補修工機械入力.人孔補修工機械入力DataModel?.Select((value, index) => (value, index)))
            {
                // worksheetを取得しイベント定義
                ReoGridControl reoGrid = (ReoGridControl)tbメイン.Controls["tab人孔補修工機械_page_" + item.value.人孔補修工機械ID].Controls["rg_" + item.value.人孔補修工機械ID];
                // Attached only to the first worksheet of each entry's grid, found by the same tab
                // and grid names used in CreateTabPages.
                reoGrid.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }
        }

        /// <summary>
        /// 計算実行Grid変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {
            // Runs after a cell value changes. It follows the same tag, null and lock checks as
            // the mouse-down handler.
            Cell cell = e.Cell;
            Worksheet worksheet = (Worksheet)sender;

            // TAG取得時点でnullの場合、TAGの処理は行わない
            if (worksheet.Cells[cell.Row, 0].Tag == null)
            {
                return;
            }

            計算実行GridRowTag tag = (計算実行GridRowTag)worksheet.Cells[cell.Row, 0].Tag;

            if (tag.Data == null)
            {
                return;
            }

            if (tag.Data.変更不可行フラグ == true)
            {
                return;
            }

            // Settlement edits in column E are accepted only when the text parses as a decimal.
            // Other input stays in the cell as typed, and the tag is not changed.
            if (cell.Column.Equals((int)計算表列.清算値))
            {
                // まずは文字列として取得する
                string data = worksheet.Cells[cell.Row, 4].Data.ConvertToString();
                if (decimal.TryParse(data, out var d))
                {
                    // 清算値をtagにセットしておく。（再描画なしで値の差し替え）
                    tag.Data.清算値 = data.StrConvertTo3DP_Str_清算値();

                    worksheet.SuspendDataChangedEvents();
                    // 整形した清算値を画面に表示する
                    worksheet.Cells[cell.Row, 4].Data = data.StrConvertTo3DP_Str_清算値();
                    worksheet.ResumeDataChangedEvents();
                }
            }

            // A change to either category column looks up a replacement price for the current
            // CIVIL code using both current category values. The returned code, price, name and
            // categories go into the tag, and the row is redrawn with events suspended.
            if (cell.Column.Equals((int)計算表列.施工区分) || cell.Column.Equals((int)計算表列.単価区分))
            {
                // 区分関連を取得
                string 施工区分変更対象 = worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString();
                string 単価区分変更対象 = worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString();

                var res = 単価Util.計算実行用_区分の変更(tag.Data.CIVILコード, 単価区分変更対象, 施工区分変更対象);

                tag.Data.CIVILコード = res.単価.CIVILコード;
                tag.Data.単価 = res.単価.単価コード;
                tag.Data.単価名称 = 単価Util.単価名称の取得(res.単価.CIVILコード);
                tag.Data.単価区分 = res.単価区分;
                tag.Data.施工区分 = res.施工区分;

                worksheet.SuspendDataChangedEvents();

                // 計算実行でやることはtagからrowへ入れ込む。
                TagToRow_単価変更(tag, worksheet, cell.Row);

                worksheet.ResumeDataChangedEvents();
            }
        }

        #endregion

        #endregion

        #region シートコンテキストメニュー材料削除ボタン

        /// <summary>
        /// シートコンテキストメニュー材料削除ボタン click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 材料削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the material row under the grid's focus cell. The menu's SourceControl is
            // taken as the grid it was opened on.
            ReoGridControl reoGridControl_Source = (ReoGridControl)contextMenuStrip1.SourceControl;
            CellPosition currentPos = reoGridControl_Source.CurrentWorksheet.FocusPos;

            int start = 材料開始行番号取得(reoGridControl_Source.CurrentWorksheet);
            int end = 材料終了行番号取得(reoGridControl_Source.CurrentWorksheet, start);

            // 取得値異常の場合は処理しない
            if (start.Equals(0))
            {
                return;
            }

            // 材料の行以外はクリックしても処理を行わない
            if (currentPos.Row < start)
            {
                return;
            }

            // Tagの無い行は処理しない。
            if (reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, 0].Tag == null)
            {
                return;
            }

            // TAG削除
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, 0].Tag = null;

            // 画面表示削除
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.式].Data = string.Empty;
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.施工区分].Data = string.Empty;
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.単価区分].Data = string.Empty;
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.単価].Data = string.Empty;
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.単位].Data = string.Empty;
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.計算値].Data = string.Empty;
            reoGridControl_Source.CurrentWorksheet.Cells[currentPos.Row, (int)計算表列.清算値].Data = string.Empty;
            // Plain CellBody cells replace the category dropdowns, and the edited colours are
            // reset to white.
            reoGridControl_Source.CurrentWorksheet[currentPos.Row, (int)計算表列.施工区分] = new unvell.ReoGrid.CellTypes.CellBody();
            reoGridControl_Source.CurrentWorksheet[currentPos.Row, (int)計算表列.単価区分] = new unvell.ReoGrid.CellTypes.CellBody();

            reoGridControl_Source.CurrentWorksheet.Ranges[currentPos.Row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.白;
            reoGridControl_Source.CurrentWorksheet.Ranges[currentPos.Row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            reoGridControl_Source.CurrentWorksheet.Ranges[currentPos.Row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            reoGridControl_Source.CurrentWorksheet.Ranges[currentPos.Row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.白;
        }

        #region 材料終了行特定処理

        /// <summary>
        /// worksheetから材料開始行以降でTagの無い最初の行番号を取得する処理
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 材料終了行番号取得(Worksheet currentWorksheet, int 開始行数)
        {
            // 材料開始行から最下行までループする。
            for (int i = 開始行数; i < currentWorksheet.Rows; i++)
            {
                // TAGがnullであれば、その行を返す。
                if (currentWorksheet.Cells[i, 0].Tag == null)
                {
                    return i;
                }
            }

            return 0;
        }

        #endregion

        #endregion

        #region シートコンテキストメニュー材料追加ボタン

        /// <summary>
        /// シートコンテキストメニュー材料追加ボタン click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 材料追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Material-only picker with no code or category filters. The dialog sets _選択単価dto to
            // null when closed without a choice.
            Form16単価の選択 form単価ALL = new Form16単価の選択(Form16単価の選択.表示タイプ.材料のみ, "", "", "");
            form単価ALL.ShowDialog();

            ReoGridControl reoGridControl_Source = (ReoGridControl)contextMenuStrip1.SourceControl;

            // ★キャンセル押下でnull参照取得対応
            if (form単価ALL._選択単価dto == null)
            {
                return;
            }

            // The target row is the first free row of the material section. Example: start 41 with
            // rows 41 and 42 tagged gives 43. An end of 0 falls back to start.
            int start = 材料開始行番号取得(reoGridControl_Source.CurrentWorksheet);
            int end = 材料終了行番号取得(reoGridControl_Source.CurrentWorksheet, start);

            // 右クリックで登録予定の材料と同じデータ構成のDataModelを作成
            var 材料 = new 計算実行GridRowTag();
            // The new row has no calculated value. Its settlement value is the quantity chosen in
            // the picker, and its formula text is the price name.
            材料.Data = new Model.ViewModel.計算実行.タイプ.材料
            {
                CIVILコード = form単価ALL._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(form単価ALL._選択単価dto.単価edm.CIVILコード),
                計算値 = null,// 材料はTagは存在するが、計算値の概念が無いためnull
                清算値 = form単価ALL._選択単価dto.数量,
                単価 = form単価ALL._選択単価dto.単価edm.単価コード,
                単位 = form単価ALL._選択単価dto.単価edm.単位,
                単価区分 = form単価ALL._選択単価dto.単価区分,
                施工区分 = form単価ALL._選択単価dto.施工区分,
            };
            reoGridControl_Source.CurrentWorksheet.SuspendDataChangedEvents();           
            TagToRow_材料追加(材料, reoGridControl_Source.CurrentWorksheet, end.Equals(0) ? start : end);// 最下行に何かがあることを前提とはしない。
            reoGridControl_Source.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// シートコンテキストメニュー全単価を選択から材料追加ボタン click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 全単価から追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as 材料追加 but offers every price and sets both formula strings to empty.
            Form16単価の選択 form単価ALL = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, "", "", "");
            form単価ALL.ShowDialog();

            ReoGridControl reoGridControl_Source = (ReoGridControl)contextMenuStrip1.SourceControl;

            // ★キャンセル押下でnull参照取得対応
            if (form単価ALL._選択単価dto == null)
            {
                return;
            }

            int start = 材料開始行番号取得(reoGridControl_Source.CurrentWorksheet);
            int end = 材料終了行番号取得(reoGridControl_Source.CurrentWorksheet, start);

            // 右クリックで登録予定の材料と同じデータ構成のDataModelを作成
            var 材料 = new 計算実行GridRowTag();
            材料.Data = new Model.ViewModel.計算実行.タイプ.材料
            {
                計算式_文字 = "",
                計算式_数式 = "",
                CIVILコード = form単価ALL._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(form単価ALL._選択単価dto.単価edm.CIVILコード),
                計算値 = null,// 材料はTagは存在するが、計算値の概念が無いためnull
                清算値 = form単価ALL._選択単価dto.数量,
                単価 = form単価ALL._選択単価dto.単価edm.単価コード,
                単位 = form単価ALL._選択単価dto.単価edm.単位,
                単価区分 = form単価ALL._選択単価dto.単価区分,
                施工区分 = form単価ALL._選択単価dto.施工区分,
            };

            reoGridControl_Source.CurrentWorksheet.SuspendDataChangedEvents();
            TagToRow_材料追加(材料, reoGridControl_Source.CurrentWorksheet, end.Equals(0) ? start : end);// 最下行に何かがあることを前提とはしない。
            reoGridControl_Source.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// 材料追加作成処理
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="ws"></param>
        /// <param name="row"></param>
        private void TagToRow_材料追加(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Sets up a newly added material row: editable settlement value, coloured input cells,
            // and then the tag and values.
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].IsReadonly = false;
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;

            // 「CIVIL-03」Typeの場合、区分変更不可
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                // 表示上は消す。
                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;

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

            // The category values are taken from the tag and written into the cells after the
            // dropdowns have been created.
            string 施工区分 = tag.Data.施工区分;
            string 単価区分 = tag.Data.単価区分;

            ws.SuspendDataChangedEvents();

            // Tag追加。
            ws.Cells[row, 0].Tag = tag;

            ws.Cells[row, (int)計算表列.計算値].Data = tag.Data.計算値;
            ws.Cells[row, (int)計算表列.清算値].Data = tag.Data.清算値;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価区分].Data = 単価区分;
            ws.Cells[row, (int)計算表列.施工区分].Data = 施工区分;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;
            // For material rows the price name goes into column C.
            ws.Cells[row, (int)計算表列.式].Data = tag.Data.式;

            ws.ResumeDataChangedEvents();
        }

        #endregion

        #region 画面表示編集

        /// <summary>
        /// 画面構造作り込みメソッド
        /// </summary>
        /// <param name="vm">型情報とデータの入ったクラス</param>
        private void BindToView(人孔補修工機械計算ViewModel vm)
        {
            // Fills each entry's grid with six sections from row 1 downward. Each call returns the
            // next free row, so the order here sets where the 復旧, 人孔内部補修 and 材料その他 labels land for
            // the row finders.
            if (vm == null)
            {
                return;
            }

            foreach (var item in vm.計算DataList?.Select((value, index) => (value, index)))
            {
                // タブページに対応するworksheetを取得
                ReoGridControl reoGrid = (ReoGridControl)tbメイン.Controls["tab人孔補修工機械_page_" + item.value.人孔補修工機械ID].Controls["rg_" + item.value.人孔補修工機械ID];
                Worksheet worksheet = reoGrid.CurrentWorksheet;
                int gridRow = 1;
                gridRow = _BaseReoGridHelper.BindToGridView共通(item.value.掘削埋戻_即日仮復旧計算.計算諸元List, worksheet, "計算諸元", gridRow, false);
                gridRow = _BaseReoGridHelper.BindToGridView共通(item.value.掘削埋戻_即日仮復旧計算.舗装版破砕工List, worksheet, "舗装版破砕工", gridRow, false);
                gridRow = _BaseReoGridHelper.BindToGridView共通(item.value.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList, worksheet, "人孔材料Coこわし", gridRow, false);
                gridRow = _BaseReoGridHelper.BindToGridView共通(item.value.掘削埋戻_即日仮復旧計算.復旧List, worksheet, "復旧", gridRow, false);
                // This section is written by the _Pink variant.
                gridRow = _BaseReoGridHelper.BindToGridView共通_Pink(item.value.掘削埋戻_即日仮復旧計算.人孔内部補修List, worksheet, "人孔内部補修", "", gridRow, false);// ピンク
                gridRow = _BaseReoGridHelper.BindToGridView共通(item.value.掘削埋戻_即日仮復旧計算.材料List, worksheet, "材料その他", gridRow, false);

                if (item.index == 0)
                {
                    ID名称 = item.value.人孔補修工機械ID;
                }
            }
        }

        #endregion

        #region データ保存処理

        /// <summary>
        /// データ保存処理
        /// </summary>
        private void データ保存()
        {
            // データ保存工程に移る際は念のためフォーカス解除イベントを稼働させておく。
            ReoGridUtil.ForceEditEnd(this);

            //データの更新処理はここ
            var viewModel = BindToViewModel();

            // The result is stored under the tag's key even when it is null. Settlement data is
            // built only for a non-null model.
            DataStore.人孔補修工機械_計算実行_保存(_tag.Key, viewModel);

            // 清算値作成
            if (viewModel == null)
            {
                return;
            }

            _人孔補修工機械計算実行Service._人孔補修工機械_掘削_計算実行Service.清算値保存データ作成(viewModel);
        }

        /// <summary>
        /// 画面のデータをViewModelに反映
        /// </summary>
        /// <returns></returns>
        private 人孔補修工機械計算ViewModel BindToViewModel()
        {
            // View構築不備対応
            if (_人孔補修工機械計算ViewModel == null)
            {
                return null;
            }

            // For each tab, the grid is read into the matching entry's SheetData, and
            // SheetDataConvertToList rebuilds that entry's lists from it. First throws if no entry
            // has the tab's ID.
            foreach (var item人孔補修工機械 in _data.人孔補修工機械入力.人孔補修工機械入力DataModel?.Select((value, index) => (value, index)))
            {
                ReoGridControl reoGrid = (ReoGridControl)tbメイン.Controls["tab人孔補修工機械_page_" + item人孔補修工機械.value.人孔補修工機械ID].Controls["rg_" + item人孔補修工機械.value.人孔補修工機械ID];

                _人孔補修工機械計算ViewModel.計算DataList.First(a => a.人孔補修工機械ID == item人孔補修工機械.value.人孔補修工機械ID).掘削埋戻_即日仮復旧計算.SheetData = reoGrid.CurrentWorksheet.ReoGridConvertToArray();
                _人孔補修工機械計算実行Service.SheetDataConvertToList(_人孔補修工機械計算ViewModel.計算DataList.First(a => a.人孔補修工機械ID == item人孔補修工機械.value.人孔補修工機械ID).掘削埋戻_即日仮復旧計算);
            }

            // The field itself is updated in place and returned. Callers get the same object the
            // grids were bound from.
            return _人孔補修工機械計算ViewModel;
        }

        #endregion

        #region 基礎 各ボタンClick処理

        /// <summary>
        /// 集計ボタンClick処理
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // Saves before the summary form opens with the same tag.
            データ保存();

            // 集計書Dialog作成
            Form37人孔補修工機械集計 form = new Form37人孔補修工機械集計(_tag);
            form.ShowDialog();
        }

        /// <summary>
        /// 編集終了Click処理
        /// </summary>
        private void bt編集終了_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Form終了処理
        private void Form36人孔補修工機械計算実行_Load(object sender, EventArgs e)
        {

        }

        private void Form36人孔補修工機械計算実行_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including 編集終了 and the 終了 menu, so the grids are saved into
            // DataStore each time the form closes.
            データ保存();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grids go into DataStore first. The dialog then chooses how the whole input is
            // written.
            データ保存();

            Form25保存確認 form保存 = new Form25保存確認(_入力画面Service.IsNewData());
            form保存.ShowDialog();

            try
            {
                switch (form保存.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        Form11保存選択 Form保存選択 = new Form11保存選択(false);
                        Form保存選択.ShowDialog();

                        // An empty project name from Form11保存選択 ends the case without saving. A
                        // name saves as new data and refreshes the form title.
                        if (string.IsNullOrEmpty(Form保存選択.登録工事名))
                        {
                            break;
                        }

                        _入力画面Service.新規保存(Form保存選択.登録工事名);

                        Text = _入力画面Service.フォームタイトル生成();
                        break;

                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;

                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the save choice is rethrown with a fixed message, and the
                // original exception becomes the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        #endregion

        #region 画面部品初期化

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, which owns contextMenuStrip1, before the base
            // form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form36人孔補修工機械計算実行));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt集計 = new System.Windows.Forms.Button();
            this.bt編集終了 = new System.Windows.Forms.Button();
            this.tbメイン = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.材料追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全単価から追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.材料削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了ToolStripMenuItem,
            this.保存ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1683, 24);
            this.menuStrip1.TabIndex = 73;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // bt集計
            // 
            this.bt集計.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt集計.Location = new System.Drawing.Point(1442, 36);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(100, 23);
            this.bt集計.TabIndex = 76;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new System.EventHandler(this.bt集計_Click);
            // 
            // bt編集終了
            // 
            this.bt編集終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt編集終了.Location = new System.Drawing.Point(1571, 36);
            this.bt編集終了.Name = "bt編集終了";
            this.bt編集終了.Size = new System.Drawing.Size(100, 23);
            this.bt編集終了.TabIndex = 75;
            this.bt編集終了.Text = "編集終了";
            this.bt編集終了.UseVisualStyleBackColor = true;
            this.bt編集終了.Click += new System.EventHandler(this.bt編集終了_Click);
            // 
            // tbメイン
            // 
            this.tbメイン.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbメイン.ContextMenuStrip = this.contextMenuStrip1;
            this.tbメイン.Location = new System.Drawing.Point(12, 75);
            this.tbメイン.Name = "tbメイン";
            this.tbメイン.SelectedIndex = 0;
            this.tbメイン.Size = new System.Drawing.Size(1659, 900);
            this.tbメイン.TabIndex = 74;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.材料追加ToolStripMenuItem,
            this.全単価から追加ToolStripMenuItem,
            this.toolStripSeparator1,
            this.材料削除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 76);
            // 
            // 材料追加ToolStripMenuItem
            // 
            this.材料追加ToolStripMenuItem.Name = "材料追加ToolStripMenuItem";
            this.材料追加ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.材料追加ToolStripMenuItem.Text = "材料追加";
            this.材料追加ToolStripMenuItem.Click += new System.EventHandler(this.材料追加ToolStripMenuItem_Click);
            // 
            // 全単価から追加ToolStripMenuItem
            // 
            this.全単価から追加ToolStripMenuItem.Name = "全単価から追加ToolStripMenuItem";
            this.全単価から追加ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.全単価から追加ToolStripMenuItem.Text = "全単価から追加";
            this.全単価から追加ToolStripMenuItem.Click += new System.EventHandler(this.全単価から追加ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // 材料削除ToolStripMenuItem
            // 
            this.材料削除ToolStripMenuItem.Name = "材料削除ToolStripMenuItem";
            this.材料削除ToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.材料削除ToolStripMenuItem.Text = "材料削除";
            this.材料削除ToolStripMenuItem.Click += new System.EventHandler(this.材料削除ToolStripMenuItem_Click);
            // 
            // Form36人孔補修工機械計算実行
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1683, 956);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt編集終了);
            this.Controls.Add(this.tbメイン);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form36人孔補修工機械計算実行";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人孔補修工機械計算実行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form36人孔補修工機械計算実行_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
