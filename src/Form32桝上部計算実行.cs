/*
 * Shows and edits the calculation results for each 桝上部 entry of one input record. Each entry gets
 * an outer tab holding two ReoGrid sheets, one for 掘削埋戻・即日(仮)復旧 and one for 本復旧. The constructor
 * loads the record and builds the tab tree, whose controls are later found again only by their
 * composed names. It then fills the sheets from a 桝上部計算ViewModel and only after that hooks the
 * cell-change handler. Clicks and edits on a sheet update the 計算実行GridRowTag kept in column A of
 * that row, then redraw the row with change events suspended. Saving reads every sheet back into
 * the same view model and hands it to DataStore and the services; it runs on 保存, on 集計 and
 * whenever the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Graphics;

using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.ExcelModel;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Service;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.桝上部計算実行;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.ViewHelper.Form15計算実行;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.ViewHelper.Form20舗装集計計算実行;

namespace 精算システム_維持補修
{
    public partial class Form32桝上部計算実行 : Form
    {
        /// <summary>
        /// Column layout of every calculation sheet: each member's numeric value is its zero-based
        /// column index, so ヘッダー is column A (which holds the row's 計算実行GridRowTag) and 単価名称 is
        /// column J. Reordering the members would move every cell read and write in this form.
        /// </summary>
        public enum 計算表列
        {

            ヘッダー, タイプ, 式, 計算値, 清算値, 単位, 単価区分, 施工区分,


            単価, 単価名称
        }

        /// <summary>
        /// Record loaded for _tag by the service. Its 桝上部入力DataModel list decides which tabs and
        /// grids are built, and BindToViewModel walks the same list when saving.
        /// </summary>
        private 入力ListViewModel _data;
        private 入力ListViewTag _tag;
        /// <summary>
        /// View model shown in the grids and written back on save. BindToViewModel refills this
        /// same instance rather than creating a new one. When it is null, no change handlers are
        /// hooked and saving stores null.
        /// </summary>
        private 桝上部計算ViewModel _桝上部計算ViewModel;

        public bool CloseFlag { get; set; }
 
        復旧ReoGridHelper _復旧ReoGridHelper = new 復旧ReoGridHelper();

        桝上部計算実行Service _桝上部計算実行Service = new 桝上部計算実行Service();
        /// <summary>
        /// Helper used here both to bind sections onto the sheets and to create the 単価区分 and 施工区分
        /// dropdown cells.
        /// </summary>
        舗装集計計算実行ReoGridHelper _桝上部計算実行ReoGridHelper = new 舗装集計計算実行ReoGridHelper();
        入力画面Service _入力画面Service = new 入力画面Service();
        /// <summary>
        /// Set by BindToView to the 桝上部ID of the last entry it binds; it stays empty when the view
        /// model is null or has no entries.
        /// </summary>
        public string ID名称 = "";

        /// <summary>
        /// executeCalc chooses where the view model comes from: true builds it anew from the saved
        /// 桝上部入力 data for tag.Key, false reuses the 計算実行vm already held in the loaded record.
        /// </summary>
        public Form32桝上部計算実行(入力ListViewTag tag, bool executeCalc = true)
        {
            InitializeComponent();
            _tag = tag;
            _data = _桝上部計算実行Service.データ読み込み(tag);

            // Read on every construction, but only used when executeCalc is true.
            var sMapUnderData = DataStore.入力情報_保存データ呼出()[tag.Key].桝上部入力;

            // Tabs must exist before BindToView and SettingEvent run, because both find each grid
            // again through the control names composed here.
            CreateTabPages();
            
            if (executeCalc)
            {
                _桝上部計算ViewModel = _桝上部計算実行Service.CreateViewModel(_tag, sMapUnderData);
            }
            else
            {
                _桝上部計算ViewModel = _data.桝上部入力.計算実行vm;
            }
            BindToView(_桝上部計算ViewModel);
            // Handlers are attached after binding, so filling the sheets does not run
            // 計算実行Grid変更イベント.
            SettingEvent();
        }


        /// <summary>
        /// For each 桝上部 entry, builds an outer tab named tab桝上部_page_{ID}, an inner TabControl and
        /// two pages, each holding a grid named rg_{ID}. Every later lookup rebuilds these exact
        /// names, so renaming one here breaks SettingEvent, BindToView and BindToViewModel.
        /// </summary>
        private void CreateTabPages()
        {
            // Inside the loop, a second TabControl with the same name is added to the outer page.
            // Controls[name] returns the first control with that key, so the 即日 page and the 本復旧
            // page are both added to, and later found in, the first inner TabControl.
            foreach (var (value, index) in _data.桝上部入力.桝上部入力DataModel.Select((value, index) => (value, index)))
            {

                    //桝上部ID

                    var strMapUnderId = value.桝上部ID;

                    //作業名

                    var strtagTitle = value.タイトル;


                //桝上部Tag
                tbメイン.Controls.Add(Create桝上部TabPage(strMapUnderId, strtagTitle));

                //掘削～本復旧
                tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls.Add(Create_掘削復旧_本復旧TabControl(strMapUnderId));
                //即日復旧
                tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls.Add(Create即日復旧TabPage(strMapUnderId, "掘削埋戻・即日(仮)復旧"));
                //計算実行grid
                tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls["tab即日復旧_page_" + strMapUnderId].Controls.Add(Create計算実行表(strMapUnderId, isContextMenu: true));
                //本復旧
                tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls.Add(Create_掘削復旧_本復旧TabControl(strMapUnderId));
                //本復旧
                tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls.Add(Create本復旧TabPage(strMapUnderId, "本復旧"));
                //計算実行grid
                tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls["tab本復旧_page_" + strMapUnderId].Controls.Add(Create計算実行表(strMapUnderId, isContextMenu: true));
            }
        }

        /// <summary>
        /// Hooks CellDataChanged on the current worksheet of both grids of every entry. It is
        /// skipped entirely when no view model exists, which leaves the sheets without 清算値 and 区分
        /// edit handling.
        /// </summary>
        private void SettingEvent()
        {
            if (_桝上部計算ViewModel == null) return;

            foreach (var (value, index) in _data.桝上部入力.桝上部入力DataModel.Select((value, index) => (value, index)))
            {

                //桝上部ID

                var strMapUnderId = value.桝上部ID;


                //即日復旧Grid変更イベント
                ReoGridControl rg即日 = (ReoGridControl)tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls["tab即日復旧_page_" + strMapUnderId].Controls["rg_" + value.桝上部ID];
                rg即日.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;

                //本復旧Grid変更イベント
                ReoGridControl rg本復旧 = (ReoGridControl)tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls["tab本復旧_page_" + strMapUnderId].Controls["rg_" + value.桝上部ID];
                rg本復旧.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;

            }
        }

        #region タブローカルメソッド
        /// <summary>
        /// Outer tab for one entry; the ID is appended to the fixed prefix that the lookups
        /// elsewhere rebuild.
        /// </summary>
        private TabPage Create桝上部TabPage(string 桝上部ID, string text)
        {
            return new TabPage()
            {
                Name = "tab桝上部_page_" + 桝上部ID,
                Text = text,
                Width = ClientSize.Width,
                Height = ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
        }

        /// <summary>
        /// Inner TabControl that hosts the 即日 and 本復旧 pages of one entry. It is sized to the form's
        /// client area at creation and then follows the form through its anchors.
        /// </summary>
        private TabControl Create_掘削復旧_本復旧TabControl(string 桝上部ID)
        {
            return new TabControl()
            {
                Name = "tab_掘削復旧_本復旧_" + 桝上部ID,
                Width = ClientSize.Width,
                Height = ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
        }
        /// <summary>
        /// Page for the 掘削埋戻・即日(仮)復旧 grid; its name must match the one SettingEvent, BindToView and
        /// BindToViewModel compose.
        /// </summary>
        private TabPage Create即日復旧TabPage(string 桝上部ID, string text)
        {
            return new TabPage()
            {
                Name = "tab即日復旧_page_" + 桝上部ID,
                Text = text,
                Width = ClientSize.Width,
                Height = ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
        }

        /// <summary>
        /// Page for the 本復旧 grid, named on the same pattern as the 即日 page.
        /// </summary>
        private TabPage Create本復旧TabPage(string 桝上部ID, string text)
        {
            return new TabPage()
            {
                Name = "tab本復旧_page_" + 桝上部ID,
                Text = text,
                Width = ClientSize.Width,
                Height = ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
        }

        /// <summary>
        /// 計算実行表
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create計算実行表(string id,int rowCount = 100, bool isContextMenu = false)
        {
            // Builds one calculation grid. isContextMenu attaches the shared contextMenuStrip1,
            // whose SourceControl later tells the material menu handlers which grid was
            // right-clicked.
            ReoGridControl reoGridControl1 = new ReoGridControl()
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
                ContextMenuStrip = isContextMenu ? contextMenuStrip1 : null,
            };

            var worksheet1 = reoGridControl1.CurrentWorksheet;
            //設定
            ReoGridUtil.DefaultSettings(reoGridControl1, rowCount, 10);
            ReoGridUtil.計算実行表DefaultSettings(reoGridControl1);

            //計算シートレイアウト
            worksheet1["A1"] = string.Empty;
            // Header texts go in row 0, one per 計算表列 member from B to J; column A is left blank.
            worksheet1["B1"] = "タイプ";
            worksheet1["C1"] = "式";
            worksheet1["D1"] = "計算値";
            worksheet1["E1"] = "清算値";
            worksheet1["F1"] = "単位";
            worksheet1["G1"] = "単価区分";
            worksheet1["H1"] = "施工区分";
            worksheet1["I1"] = "単価";
            worksheet1["J1"] = "単価名称";

            worksheet1.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;
            // Ranges[row, col, rows, cols]: this covers column A for rowCount rows, giving the
            // row-number column the same grey as the header.
            worksheet1.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            worksheet1.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet1.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet1.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet1.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet1.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet1.SetRowsHeight(0, 1, 40);

            // Numbering starts on sheet row 1, so with the default rowCount of 100, column A shows
            // 1 to 99 under the header.
            for (int i = 1; i < rowCount; i++)
            {
                worksheet1[i, 0] = i;
            }

            worksheet1.SetColumnsWidth(0, 1, 80);
            worksheet1.SetColumnsWidth(1, 1, 200);
            worksheet1.SetColumnsWidth(2, 1, 500);
            worksheet1.SetColumnsWidth(8, 1, 100);
            worksheet1.SetColumnsWidth(9, 1, 800);

            // The whole sheet is locked here; the row writers later unlock only the cells a user
            // may edit, such as 清算値 and the 区分 dropdowns on material rows.
            worksheet1.Ranges[RangePosition.EntireRange].IsReadonly = true;


            // Keeps the header row and column A in view while scrolling.
            worksheet1.FreezeToCell("B2");

            // Mouse handling is attached to every grid at creation, unlike CellDataChanged, which
            // SettingEvent adds only when a view model exists.
            worksheet1.CellMouseDown += 計算実行Gridイベント;

            return reoGridControl1;
        }
        #endregion

        #region gridイベント


        /// <summary>
        /// 計算実行Gridイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
        {
            // Handles a mouse press on a sheet. A click in 式 above the material block opens the
            // formula editor, and a click in 単価 on any row opens the unit price picker. Rows with
            // no tag in column A, with null Data, or flagged 変更不可行フラグ are ignored.
            var cell = e.Cell;
            var worksheet = (Worksheet)sender;


            //I行目のタグを見て、有効なタグでなければ、変更なし
            if (worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag == null) return;

            計算実行GridRowTag selectTag = (計算実行GridRowTag)worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag;

            if (selectTag.Data == null) return;

            //行削除・追加なしの場合、編集不可
            if (selectTag.Data.変更不可行フラグ) return;

            // Rows at or after this index belong to the material block. When the sheet has no 材料
            // or 材料その他 row, the value is 999, so every row counts as above the block.
            var 材料開始行番号 = 材料開始行番号取得(worksheet);

            if (cell.Column.Equals((int)計算表列.式) && cell.Row < 材料開始行番号)
            {

                // The dialog is modal, so the code below runs only after it closes.
                var form = new Form21計算式の編集(selectTag);
                form.ShowDialog();


                // The dialog's 編集対象Tag replaces the row tag; the cell text written next is read
                // from selectTag.Data.
                worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag = form.編集対象Tag;

                // With an empty 数式, only the text part is shown; otherwise the text and 数式 appear
                // on two lines in the same cell.
                if (string.IsNullOrWhiteSpace(selectTag.Data.計算式_数式))
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Data = $"{selectTag.Data.計算式_文字}";
                }
                else
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Data = $"{selectTag.Data.計算式_文字}{Environment.NewLine}{selectTag.Data.計算式_数式}";
                }


                // A changed formula is shown in red, and the row height is refitted so both lines
                // are visible.
                if (selectTag.Data.計算式変更フラグ)
                {
                    worksheet.Cells[cell.Row, (int)計算表列.式].Style.TextColor = ReoGridSttings.赤;

                    worksheet.AutoFitRowHeight(cell.Row, true);
                }
                return;
            }
            else if (cell.Column.Equals((int)計算表列.単価))
            {
                // Maps the 施工区分 cell to the picker's day/night filter: exactly 昼 or 夜 is passed
                // on, and anything else becomes empty.
                var 昼夜 = worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString().Equals("昼") ? "昼" : worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString().Equals("夜") ? "夜" : string.Empty;
                // Maps the one-letter 単価区分 cell to the picker's category: 緊 becomes 緊急, 迅 becomes
                // 迅速, 舗 becomes 本復旧, and anything else becomes empty.
                var 区分 = worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString().Equals("緊") ? "緊急" : worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString().Equals("迅") ? "迅速" : worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString().Equals("舗") ? "本復旧" : string.Empty;

                if (selectTag == null)
                {
                    return;
                }

                var data = selectTag.Data;
                if (data == null)
                {
                    return;
                }

                // A 山留工 row opens the picker only when its 選択フラグ is set.
                if (data.TypeName.Equals("山留工") && !data.選択フラグ)
                {
                    return;
                }



                // The picker shows all prices, starting from the row's current CIVILコード and the
                // day/night and category filters derived above.
                var form = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, data.CIVILコード, 昼夜, 区分);
                form.ShowDialog();

                // A null _選択単価dto means nothing was chosen, and the row is left unchanged.
                if (form._選択単価dto == null)
                {
                    return;
                }

                // Copies the code, price code, unit and both categories of the chosen price into
                // the row data; 単価名称 is looked up again from the new CIVILコード.
                data.CIVILコード = form._選択単価dto.単価edm.CIVILコード;

                data.単価名称 = 単価Util.単価名称の取得(form._選択単価dto.単価edm.CIVILコード);

                data.単価 = form._選択単価dto.単価edm.単価コード;

                data.単位 = form._選択単価dto.単価edm.単位;

                data.単価区分 = form._選択単価dto.単価区分;
                data.施工区分 = form._選択単価dto.施工区分;


                selectTag.Data = data;



                // Events are suspended while the row is redrawn, so rewriting the 区分 cells does
                // not re-enter 計算実行Grid変更イベント and look the price up a second time.
                worksheet.SuspendDataChangedEvents();
                TagToRow_単価変更(selectTag, worksheet, cell.Row);
                worksheet.ResumeDataChangedEvents();


                return;
            }
        }

        /// <summary>
        /// Writes a new material row at row. 清算値 becomes editable (pink) and 単価 is marked yellow.
        /// The 区分 cells depend on the code: dropdowns for most codes, blank and locked for CIVIL-03
        /// codes. The tag is stored in column A together with the values.
        /// </summary>
        private void TagToRow_材料追加(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;

            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            ws.Ranges[row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

            ws.Ranges[row, (int)計算表列.清算値, 1, 1].IsReadonly = false;
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;

            // For codes starting with CIVIL-03, the 区分 cells are cleared, whitened and locked
            // instead of being given dropdowns.
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = true;
            }

            else
            {
                ws[row, (int)計算表列.単価区分] = _桝上部計算実行ReoGridHelper.Create単価区分DropdownListCell();
                ws[row, (int)計算表列.施工区分] = _桝上部計算実行ReoGridHelper.Create施工区分DropdownListCell();
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
            }

            // Values are taken from the tag and written only after the dropdown bodies are in
            // place, so the dropdowns show them.
            string str施工区分 = tag.Data.施工区分;
            string str単価区分 = tag.Data.単価区分;

            //詳細
            ws.SuspendDataChangedEvents();
            // Storing the tag in column A is what makes the row count as filled for 材料終了行番号取得 and
            // as editable for both grid handlers.
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;
            ws.Cells[row, (int)計算表列.計算値].Data = tag.Data.計算値;
            ws.Cells[row, (int)計算表列.清算値].Data = tag.Data.清算値;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価区分].Data = str単価区分;
            ws.Cells[row, (int)計算表列.施工区分].Data = str施工区分;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;
            // On material rows, the price name from 式 goes in the 式 column rather than in 単価名称.
            ws.Cells[row, (int)計算表列.式].Data = tag.Data.式;
            ws.ResumeDataChangedEvents();
        }

        /// <summary>
        /// 単価変更・区分変更時の行表示
        /// 
        /// </summary>
        /// <param name="tag">行 Tag</param>
        /// <param name="ws">reogridシート</param>
        /// <param name="row">行番号</param>
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Redraws a row after its price or 区分 changed. The material start found here decides
            // whether the name lands in 単価名称 (rows above the block) or in 式 (material rows).
            var 材料開始行番号 = 材料開始行番号取得(ws);

            //単価変更
            //単価区分・施工区分の変更
            tag.Data.単価変更フラグ = true;

            // 単価変更フラグ has just been set on the data; the tag is stored back in column A before the
            // cells are rewritten.
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;

            // For CIVIL-03 codes, the dropdown bodies are replaced by plain CellBody, leaving
            // ordinary empty, locked, white cells.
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
                //区分を修正可能に
                string str施工区分 = tag.Data.施工区分;
                string str単価区分 = tag.Data.単価区分;

                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;

                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;

                // Dropdowns are recreated on every redraw and then filled from the tag, so the
                // current 区分 stays selected.
                ws[row, (int)計算表列.単価区分] = _桝上部計算実行ReoGridHelper.Create単価区分DropdownListCell();
                ws[row, (int)計算表列.施工区分] = _桝上部計算実行ReoGridHelper.Create施工区分DropdownListCell();
                ws.Cells[row, (int)計算表列.単価区分].Data = str単価区分;
                ws.Cells[row, (int)計算表列.施工区分].Data = str施工区分;

            }



            // Example: with the 材料 row at index 20, 材料開始行番号 is 21, so row 10 gets the name in 単価名称
            // while row 22 gets it in 式.
            if (材料開始行番号 > row)
            {
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }


        }

        /// <summary>
        /// Scans column B from the top for the first row whose text is 材料 or 材料その他 and returns the
        /// index after it. It returns 999 when no such row exists.
        /// </summary>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            //材料開始行
            for (int row = 0; row < currentWorksheet.Rows; row++)
            {
                if (currentWorksheet.Cells[row, (int)計算表列.タイプ].Data.ConvertToString() == "材料" ||
                    currentWorksheet.Cells[row, (int)計算表列.タイプ].Data.ConvertToString() == "材料その他")
                {
                    return row + 1;
                }
            }
            return 999;
        }
        /// <summary>
        /// Handles edits committed to a sheet cell. It uses the same guards as the mouse handler:
        /// untagged rows, null Data and 変更不可行フラグ rows are ignored.
        /// </summary>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var worksheet = (Worksheet)sender;

            //I行目のタグを見て、有効なタグでなければ、変更なし
            if (worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag == null) return;

            計算実行GridRowTag selectTag = (計算実行GridRowTag)worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag;

            if (selectTag.Data == null) return;

            //行削除・追加なしの場合、編集不可
            if (selectTag.Data.変更不可行フラグ) return;

            if (cell.Column.Equals((int)計算表列.清算値))
            {
                // A 清算値 that parses as a decimal is converted by StrConvertTo3DP_Str_清算値 and
                // stored in both the tag and the cell. Text that does not parse stays in the cell,
                // and the tag keeps its previous value.
                var 数量 = worksheet.Cells[cell.Row, (int)計算表列.清算値].Data.ConvertToString();
                decimal 整数型;

                if (decimal.TryParse(数量, out 整数型))
                {
                    selectTag.Data.清算値 = 数量.StrConvertTo3DP_Str_清算値();
                    // Writing the converted value back would raise CellDataChanged again, so
                    // events are suspended around it.
                    worksheet.SuspendDataChangedEvents();
                    worksheet.Cells[cell.Row, (int)計算表列.清算値].Data = 数量.StrConvertTo3DP_Str_清算値();
                    worksheet.ResumeDataChangedEvents();
                }

            }

            // Changing either 区分 asks 単価Util for the price matching the new pair. Item1 and Item2
            // are the resulting 単価区分 and 施工区分; Item3 supplies the new CIVILコード and 単価コード.
            if (cell.Column.Equals((int)計算表列.施工区分) || cell.Column.Equals((int)計算表列.単価区分))
            {
                string 施工区分_文字 = worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString();
                string 単価区分_文字 = worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString();

                var civil = 単価Util.計算実行用_区分の変更(selectTag.Data.CIVILコード, 単価区分_文字, 施工区分_文字);

                selectTag.Data.CIVILコード = civil.Item3.CIVILコード;
                selectTag.Data.単価 = civil.Item3.単価コード;
                selectTag.Data.単価名称 = 単価Util.単価名称の取得(civil.Item3.CIVILコード);
                selectTag.Data.単価区分 = civil.Item1;
                selectTag.Data.施工区分 = civil.Item2;

                // The redraw rewrites both 区分 cells, so events stay suspended to avoid recursion
                // into this handler.
                worksheet.SuspendDataChangedEvents();
                TagToRow_単価変更(selectTag, worksheet, cell.Row);
                worksheet.ResumeDataChangedEvents();

            }

        }
        #endregion

        #region 表示メソッド

        /// <summary>
        /// 計算実行画面表示
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView(桝上部計算ViewModel vm)
        {
            // Fills both sheets of every entry in vm.計算DataList, section by section. Each helper
            // call receives the current row counter, and its result becomes the start row of the
            // next call, so the call order is the top-to-bottom order on the sheet.
            if (vm == null) return;

            // Entries are matched to grids by 桝上部ID. Any ID here without a tab built by
            // CreateTabPages makes the Controls lookup return null, and the next .Controls access
            // throws.
            foreach (var (value, index) in vm.計算DataList.Select((value, index) => (value, index)))
            {

                //桝上部ID

                var strMapUnderId = value.桝上部ID;

                //即日復旧
                Worksheet ws即日 = ((ReoGridControl)tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls["tab即日復旧_page_" + strMapUnderId].Controls["rg_" + value.桝上部ID]).CurrentWorksheet;

                // Starts at 1 because row 0 holds the header written by Create計算実行表.
                int 行数 = 1;
                //計算諸元
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.計算諸元List, ws即日, "計算諸元", 行数);
                //舗装版切断工
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.舗装版切断工List, ws即日, "舗装版切断工", 行数);
                //舗装版斜め切断工
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List, ws即日, "舗装版斜め切断工", 行数);
                //舗装版破砕工
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.舗装版破砕工List, ws即日, "舗装版破砕工", 行数);
                //掘削工_路盤_砕石_掘削
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List, ws即日, "路盤(砕石)掘削", 行数);
                //掘削工_路盤_遮断砂_掘削
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List, ws即日, "路盤(遮断砂)掘削", 行数);
                //掘削工_路床掘削
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List, ws即日, "路床掘削", 行数);
                //埋戻工
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.埋戻工List, ws即日, "埋戻", 行数);
                //桝材料Coこわし
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.桝材料CoこわしList, ws即日, "桝材料Coこわし", 行数);
                //復旧
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.復旧List, ws即日, "復旧", 行数);
                // 舗装版復旧(仮復旧)
                switch (value.掘削埋戻_即日仮復旧計算.復旧方法CODE)
                {
                    // Codes in this group get a pink 仮復旧 header, and those in the next group get a
                    // 即日復旧 header. Any other 復旧方法CODE adds no header before 仮復旧List.
                    case (int)CommonConst.舗装_復旧方法.仮復旧_As路: case (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用: case (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用:
                        行数 = _桝上部計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("仮復旧", ws即日, 行数);
                        break;
                    case (int)CommonConst.舗装_復旧方法.完全復旧: case (int)CommonConst.舗装_復旧方法.委託復旧_Co直: case (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5: case (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co: case (int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5:
                        行数 = _桝上部計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("即日復旧", ws即日, 行数);
                        break;
                }
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.仮復旧List, ws即日, "", 行数);
                //材料
                行数 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.掘削埋戻_即日仮復旧計算.材料List, ws即日, "材料", 行数);

                //本復旧
                Worksheet ws本 = ((ReoGridControl)tbメイン.Controls["tab桝上部_page_" + strMapUnderId].Controls["tab_掘削復旧_本復旧_" + strMapUnderId].Controls["tab本復旧_page_" + strMapUnderId].Controls["rg_" + value.桝上部ID]).CurrentWorksheet;
                // The 本復旧 sheet is stacked the same way, with pink headers between groups. Its
                // material section is titled 材料その他, one of the two texts 材料開始行番号取得 looks for in
                // column B.
                int 行本 = 1;
                //計算諸元
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.計算諸元List, ws本, "計算諸元", 行本);
                //舗装版切断工
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.舗装版切断工List, ws本, "舗装版切断工", 行本);
                //斜め切断
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.舗装版切断工_斜め切断工List, ws本, "斜め切断", 行本);
                //仮復旧
                行本 = _桝上部計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("仮復旧", ws本, 行本);
                //舗装版破砕工
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.仮復旧部_舗装版破砕工List, ws本, "舗装版破砕工", 行本);
                //路盤砕石掘削
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.路盤砕石掘削List, ws本, "路盤(砕石)掘削", 行本);
                //影響範囲部
                行本 = _桝上部計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("影響範囲部", ws本, 行本);
                //影響範囲部_舗装版破砕工
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.影響範囲部_舗装版破砕工List, ws本, "舗装版破砕工", 行本);
                //舗装復旧
                行本 = _桝上部計算実行ReoGridHelper.BindToGridViewPinkHeaderRow("舗装復旧", ws本, 行本);
                //本復旧
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.舗装復旧List, ws本, "", 行本);
                //材料
                行本 = _桝上部計算実行ReoGridHelper.BindToGridView共通(value.本復旧計算.材料List, ws本, "材料その他", 行本);

                // Overwritten on each pass, so after the loop it holds the last entry's ID.
                ID名称 = value.桝上部ID;
            }
        }

        #endregion

        #region 内部処理
        /// <summary>
        /// データ保存
        /// </summary>
        private void データ保存()
        {
            // Commits any cell still being edited, so its value is included in the sheets read
            // next.
            ReoGridUtil.ForceEditEnd(this);
            //計算実行結果Grid
            桝上部計算ViewModel 計算実行ViewModel = BindToViewModel();

            // The result is stored under the record key even when it is null; the 清算値 data below
            // is built only for a non-null model.
            DataStore.桝上部_計算実行_保存(_tag.Key, 計算実行ViewModel);

            if (計算実行ViewModel == null) return;

            // Both services receive the same view model, one for the 即日仮復旧 side and one for the
            // 本復旧 side.
            _桝上部計算実行Service._桝上部_即日仮復旧_計算実行Service.清算値保存データ作成(計算実行ViewModel);
            _桝上部計算実行Service._桝上部_本復旧_計算実行Service.清算値保存データ作成(計算実行ViewModel);

        }

        #endregion

        /// <summary>
        /// バインド
        /// </summary>
        private 桝上部計算ViewModel BindToViewModel()
        {
            // Copies every grid back into the existing view model. Each sheet becomes the
            // SheetData array of its section, and the service then rebuilds that section's lists.
            // It returns the same instance, or null when there is none.
            if (_桝上部計算ViewModel == null) return null;


            //表示されている桝上部分だけ格納（現在のタグだけで判定する）
            foreach (var (item桝上部, 桝上部Num) in _data.桝上部入力.桝上部入力DataModel.Select((ValueAxis, Index) => (ValueAxis, Index)))
            {


                ReoGridControl rg即日 = (ReoGridControl)tbメイン.Controls["tab桝上部_page_" + item桝上部.桝上部ID].Controls["tab_掘削復旧_本復旧_" + item桝上部.桝上部ID].Controls["tab即日復旧_page_" + item桝上部.桝上部ID].Controls["rg_" + item桝上部.桝上部ID];

                // First needs a 計算DataList entry with this ID; if there is none, it throws
                // InvalidOperationException.
                _桝上部計算ViewModel.計算DataList.First(a => a.桝上部ID == item桝上部.桝上部ID).掘削埋戻_即日仮復旧計算.SheetData = ReoGridUtil.ReoGridConvertToArray(rg即日.CurrentWorksheet);
                _桝上部計算実行Service.掘削SheetDataConvertToList(_桝上部計算ViewModel.計算DataList.First(a => a.桝上部ID == item桝上部.桝上部ID).掘削埋戻_即日仮復旧計算);//計算に使用するリスト

                ReoGridControl rg本 = (ReoGridControl)tbメイン.Controls["tab桝上部_page_" + item桝上部.桝上部ID].Controls["tab_掘削復旧_本復旧_" + item桝上部.桝上部ID].Controls["tab本復旧_page_" + item桝上部.桝上部ID].Controls["rg_" + item桝上部.桝上部ID];

                _桝上部計算ViewModel.計算DataList.First(a => a.桝上部ID == item桝上部.桝上部ID).本復旧計算.SheetData = ReoGridUtil.ReoGridConvertToArray(rg本.CurrentWorksheet);
                _桝上部計算実行Service.本復旧SheetDataConvertToList(_桝上部計算ViewModel.計算DataList.First(a => a.桝上部ID == item桝上部.桝上部ID).本復旧計算);//計算に使用するリスト

            }

            return _桝上部計算ViewModel;

        }

        #region 保存データ生成
        #endregion


        /// <summary>
        /// Clears the focused row of the right-clicked grid when that row is a tagged row inside
        /// the material block. It resets the tag, the texts, the 区分 dropdown bodies and the
        /// colours. The row stays in place, so a later 材料追加 can reuse it as the first untagged row.
        /// </summary>
        private void 材料削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            CellPosition focusPos;




            // SourceControl is the control on which the context menu was opened.
            ReoGridControl grid = (ReoGridControl)contextMenuStrip1.SourceControl;
            focusPos = grid.CurrentWorksheet.FocusPos;
            //現在の表示本数を考慮

            var 材料開始行番号1 = 材料開始行番号取得(grid.CurrentWorksheet);
            var 材料終了行番号1 = 材料終了行番号取得(grid.CurrentWorksheet, 材料開始行番号1);


            // Rows above the material start are left alone. On a sheet with no material row, the
            // start is 999, so no focused row qualifies.
            if (材料開始行番号1.Equals(0) || focusPos.Row < 材料開始行番号1) return;

            //タグなしは処理しない
            if (grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.ヘッダー].Tag == null) return;

            //タグ先消去
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.ヘッダー].Tag = null;

            //データ先消去
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.式].Data = string.Empty;
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.単価区分].Data = string.Empty;
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.施工区分].Data = string.Empty;
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.単価].Data = string.Empty;
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.単位].Data = string.Empty;
            grid.CurrentWorksheet.Cells[focusPos.Row, (int)計算表列.清算値].Data = string.Empty;
            //単価区分
            grid.CurrentWorksheet[focusPos.Row, (int)計算表列.単価区分] = new CellBody();
            //施工区分
            grid.CurrentWorksheet[focusPos.Row, (int)計算表列.施工区分] = new CellBody();

            // Resets the highlight colours that TagToRow_材料追加 applied.
            grid.CurrentWorksheet.Ranges[focusPos.Row, (int)計算表列.清算値, 1, 1].Style.BackColor = ReoGridSttings.白;
            grid.CurrentWorksheet.Ranges[focusPos.Row, (int)計算表列.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            grid.CurrentWorksheet.Ranges[focusPos.Row, (int)計算表列.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
            grid.CurrentWorksheet.Ranges[focusPos.Row, (int)計算表列.単価, 1, 1].Style.BackColor = ReoGridSttings.白;


        }
        /// <summary>
        /// Returns the first row at or after 材料開始行 whose column A has no tag, i.e. the slot after
        /// the last material. Example: a start of 21 with tags on rows 21 and 22 gives 23. It
        /// returns 0 when every row to the end is tagged, or when the start (e.g. 999) lies past
        /// the sheet's rows.
        /// </summary>
        private int 材料終了行番号取得(Worksheet currentWorksheet, int 材料開始行)
        {
            //材料終了行
            for (int row = 材料開始行; row < currentWorksheet.Rows; row++)
            {
                if (currentWorksheet.Cells[row, (int)計算表列.ヘッダー].Tag == null)
                {
                    return row;
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds a material chosen from a picker limited to 材料のみ, writing it into the first free row
        /// of the material block.
        /// </summary>
        private void 材料追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new Form16単価の選択(Form16単価の選択.表示タイプ.材料のみ, string.Empty, string.Empty, string.Empty);
            form.ShowDialog();

            ReoGridControl grid = (ReoGridControl)contextMenuStrip1.SourceControl;


            if (form._選択単価dto == null)
            {
                return;
            }

            var 材料開始行番号1 = 材料開始行番号取得(grid.CurrentWorksheet);
            // If 材料終了行番号取得 returns 0, the new row is written at the material start row instead.
            var 材料終了行番号1 = 材料終了行番号取得(grid.CurrentWorksheet, 材料開始行番号1);

            計算実行GridRowTag newTag = new 計算実行GridRowTag();

            // 計算値 is left null, and the picker's 数量 becomes 清算値; 式 holds the price name looked up
            // from the CIVILコード.
            newTag.Data = new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料()
            {
                CIVILコード = form._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(form._選択単価dto.単価edm.CIVILコード),
                計算値 = null,
                清算値 = form._選択単価dto.数量,
                単価 = form._選択単価dto.単価edm.単価コード,
                単位 = form._選択単価dto.単価edm.単位,
                単価区分 = form._選択単価dto.単価区分,
                施工区分 = form._選択単価dto.施工区分
            };

            //計算実行GridView
            grid.CurrentWorksheet.SuspendDataChangedEvents();
            TagToRow_材料追加(newTag, grid.CurrentWorksheet, 材料終了行番号1 == 0 ? 材料開始行番号1 : 材料終了行番号1);
            grid.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Works like 材料追加, but the picker shows all prices, and the new row's 計算式_文字 and 計算式_数式
        /// are set to empty strings.
        /// </summary>
        private void 全単価から追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, string.Empty, string.Empty, string.Empty);
            form.ShowDialog();

            ReoGridControl grid = (ReoGridControl)contextMenuStrip1.SourceControl;


            if (form._選択単価dto == null)
            {
                return;
            }

            var 材料開始行番号1 = 材料開始行番号取得(grid.CurrentWorksheet);
            var 材料終了行番号1 = 材料終了行番号取得(grid.CurrentWorksheet, 材料開始行番号1);

            計算実行GridRowTag newTag = new 計算実行GridRowTag();

            newTag.Data = new 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.材料()
            {
                計算式_文字 = string.Empty,
                計算式_数式 = string.Empty,
                CIVILコード = form._選択単価dto.単価edm.CIVILコード,
                式 = 単価Util.単価名称の取得(form._選択単価dto.単価edm.CIVILコード),
                計算値 = null,
                清算値 = form._選択単価dto.数量,
                単価 = form._選択単価dto.単価edm.単価コード,
                単位 = form._選択単価dto.単価edm.単位,
                単価区分 = form._選択単価dto.単価区分,
                施工区分 = form._選択単価dto.施工区分
            };

            //計算実行GridView
            grid.CurrentWorksheet.SuspendDataChangedEvents();
            TagToRow_材料追加(newTag, grid.CurrentWorksheet, 材料終了行番号1 == 0 ? 材料開始行番号1 : 材料終了行番号1);
            grid.CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Saving first writes the current grid contents to DataStore before Form33 is opened
        /// modally with the same record tag.
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            データ保存();
            Form33桝上部集計 form = new Form33桝上部集計(_tag);
            form.ShowDialog();
        }

        /// <summary>
        /// Close raises FormClosing, which saves, so leaving through this button or the 終了 menu
        /// also saves.
        /// </summary>
        private void bt編集終了_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form32桝上部計算実行_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on every close path, including the window's close box, so the grids are written to
        /// DataStore each time the form closes.
        /// </summary>
        private void Form32桝上部計算実行_FormClosing(object sender, FormClosingEventArgs e)
        {
            データ保存();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the grids into DataStore, then asks how to persist them. 新規保存 asks for a name
        /// through Form11 and retitles the form, 上書き保存 updates the existing record, and 保存せずに閉じる
        /// does nothing further; the form stays open in all cases.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            データ保存();
            Form25保存確認 form = new Form25保存確認(_入力画面Service.IsNewData());
            form.ShowDialog();

            try
            {
                switch (form.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        var form_保存選択 = new Form11保存選択(false);
                        form_保存選択.ShowDialog();

                        // An empty name from Form11 cancels the new save without changing the
                        // title.
                        if (string.IsNullOrEmpty(form_保存選択.登録工事名)) return;

                        _入力画面Service.新規保存(form_保存選択.登録工事名);
                        Text = _入力画面Service.フォームタイトル生成();

                        break;

                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;

                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                // Any failure from the dialogs or the service is rethrown as a new Exception with
                // a fixed message, keeping the cause as InnerException.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }
    }
}
