/*
 * Shows the calculation rows of a saved pavement input record, with one tab and one read-only
 * ReoGrid sheet for each input entry, and writes the sheets back to DataStore. The constructor
 * loads the record by mode and key. It then builds or restores the calculation view model, creates
 * the tabs, and fills each sheet. Tab i, grid "rg_計算実行_" + i, 舗装集計入力DataModelList[i] and
 * 計算DataList[i] are matched only by that shared index, and every binding and save step depends on
 * it. Each row's column-0 cell Tag holds a 計算実行GridRowTag whose Data the cell handlers edit, and
 * any close, 集計 or 保存 first runs データ保存.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.舗装集計計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using 精算システム_維持補修.ViewHelper;
using 精算システム_維持補修.ViewHelper.Form20舗装集計計算実行;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修
{
    public partial class Form18舗装集計計算実行 : Form
    {
        private 舗装集計計算実行Service _舗装集計計算実行Service = new 舗装集計計算実行Service();
        private 入力画面Service _入力画面Service = new 入力画面Service();
        private 舗装集計計算実行ReoGridHelper _舗装集計計算実行ReoGridHelper = new 舗装集計計算実行ReoGridHelper();
        /// <summary>
        /// The Key of this tag selects the saved record in DataStore for both loading and saving,
        /// and the whole tag is passed on to the aggregation form.
        /// </summary>
        private 入力ListViewTag _tag;
        /// <summary>
        /// The loaded record is kept for the life of the form. Its 舗装集計計算実行vm is replaced by the
        /// bound view model, and each entry's SheetData is refreshed from the grids on every save.
        /// </summary>
        private 精算システム_維持補修.Model.ViewModel.舗装集計入力.舗装集計入力ViewModel _data;
        /// <summary>
        /// 舗装集計 mode uses the 舗装集計入力 load and save functions of DataStore. Any other mode uses the
        /// 本復旧単独入力 pair.
        /// </summary>
        private 精算システム_維持補修.Const.CommonConst.舗装集計入力画面Mode _mode;

        /// <summary>
        /// isEdit only matters when the loaded record already carries a calculation view model. In
        /// that case the saved model is reused, so earlier edits to 清算値, formulas and unit prices
        /// survive. Otherwise the service builds a fresh model from the input data.
        /// </summary>
        public Form18舗装集計計算実行(精算システム_維持補修.Model.ViewModel.入力画面.Tag.入力ListViewTag tag, 精算システム_維持補修.Const.CommonConst.舗装集計入力画面Mode mode, bool isEdit = false)
        {
            InitializeComponent();
            精算システム_維持補修.Util.UI.FormUtil.AdjustFormSize(this);
            _tag = tag;
            _mode = mode;

            //data取得
            _data = 保存データ呼出();
            //計算実行データ生成
            var vm = new 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.舗装集計計算実行ViewModel();
            // Three paths lead here, and two of them end in CreateViewModel: isEdit false, or
            // isEdit true with no saved model. Only isEdit true with a saved model restores it.
            if (isEdit)
            {
                if (_data.舗装集計計算実行vm == null)
                {
                    //舗装集計入力画面から遷移してきた際は通常通りDataModel作成→変換
                    vm = _舗装集計計算実行Service.CreateViewModel(_data);
                }
                else
                {
                    //計算実行画面から遷移してきた場合は保存したデータから復帰
                    //保存データのCIVIL-Codeが重複した時の対応に詰めている舗装集計入力IDを上部入力で利用
                    foreach (var item in _data.舗装集計入力DataModelList.Select((value, index) => (value, index)))
                    {
                        // The IDs are copied by position, so input entry 0's 舗装集計入力ID goes to
                        // 計算DataList[0] and so on. This requires 計算DataList to have at least as
                        // many entries as the input list.
                        var (eachInput, index) = item;
                        _data.舗装集計計算実行vm.計算DataList[index].舗装集計入力ID = eachInput.舗装集計入力ID;
                    }
                    vm = _data.舗装集計計算実行vm;
                }
            }
            else
            {
                //舗装集計入力画面から遷移してきた際は通常通りDataModel作成→変換
                vm = _舗装集計計算実行Service.CreateViewModel(_data);
            }
            // The same row count is used for every tab's grid, with 100 spare rows. For example,
            // if RowCount returns 120, every grid gets 220 rows, numbered 1 to 219 in column 0.
            int maxRow = _舗装集計計算実行Service.RowCount(vm) + 100;
            // The tabs must exist before BindToView, because BindToView finds each grid by tab
            // index and control name.
            InitTab(_data, maxRow);
            //保存データ更新
            _data.舗装集計計算実行vm = vm;
            // BindToView attaches the data-changed handler only after it has written all rows, so
            // the initial fill does not run that handler.
            BindToView(vm);
        }

        /// <summary>
        /// 構成数だけTabPageと計算実行表作成
        /// </summary>
        /// <param name="vm"></param>
        private void InitTab(精算システム_維持補修.Model.ViewModel.舗装集計入力.舗装集計入力ViewModel vm, int maxRow)
        {
            // Tabs are appended in list order onto an initially empty TabControl, so the loop
            // index equals the new tab's position.
            foreach (var item in vm.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                var (data, index) = item;
                string tabName;
                // The tab title is a non-blank タイトル when present; otherwise it is "地区名 : 舗装名称".
                // For example, a blank title with 地区名 "A" and 舗装名称 "B" gives "A : B". When 舗装構成 is
                // null, タイトル is used as it is, even if blank.
                if (data.舗装構成 == null)
                {
                    tabName = data.タイトル;
                }
                else
                {
                    tabName = string.IsNullOrWhiteSpace(data.タイトル) ? data.舗装構成.地区名 + " : " + data.舗装構成.舗装名称 : data.タイトル;
                }
                tbメイン.TabPages.Add(new TabPage(tabName)
                {
                    Name = tabName,
                    Size = new System.Drawing.Size(2117, 854),
                    AutoScroll = true,
                });
                // The grid name carries the same index as the tab, and BindToView and
                // BindToViewModel look it up by that name.
                tbメイン.TabPages[index].Controls.Add(Create計算実行表("rg_計算実行_" + index.ToString(), maxRow));
            }
        }

        /// <summary>
        /// 計算実行表作成
        /// </summary>
        /// <returns></returns>
        private ReoGridControl Create計算実行表(string name, int rowCount = 300)
        {
            //基本設定
            ReoGridControl reoGridControl = new ReoGridControl()
            {
                Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                            | AnchorStyles.Left)
                            | AnchorStyles.Right)),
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
            };
            //ReogridのDefault設定
            ReoGridUtil.DefaultSettings(reoGridControl, rowCount, 10);
            // The common defaults are applied first, and the header text, colours and widths below
            // are set on top of them.
            ReoGridUtil.計算実行表DefaultSettings(reoGridControl);
            //見出し作成
            var worksheet = reoGridControl.CurrentWorksheet;

            // Ten header columns run from A to J. Code elsewhere uses their zero-based indexes: 2
            // for 式, 4 for 清算値, 5 for 単位, 6 for 単価区分, 7 for 施工区分, 8 for 単価 and 9 for 単価名称.
            worksheet["A1"] = string.Empty;
            worksheet["B1"] = "タイプ";
            worksheet["C1"] = "式";
            worksheet["D1"] = "計算値";
            worksheet["E1"] = "清算値";
            worksheet["F1"] = "単位";
            worksheet["G1"] = "単価区分";
            worksheet["H1"] = "施工区分";
            worksheet["I1"] = "単価";
            worksheet["J1"] = "単価名称";

            //見出し色設定
            worksheet.Ranges["A1:J1"].Style.BackColor = ReoGridSttings.グレー;

            //通し番号用のグレーアウト
            worksheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            //見出しセンタリング
            worksheet.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // The next two lines override the centring just set, for columns A–C and J only.
            worksheet.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            //左寄せ
            worksheet.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            //行数
            worksheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //行高さ40
            worksheet.SetRowsHeight(0, 1, 40);
            //行番号つける
            for (int i = 1; i < rowCount; i++)
            {
                // Row 0 is the header, so numbering starts at 1 and the cell value equals the row
                // index. The row's data object is kept separately in the Tag of this same cell.
                worksheet[i, 0] = i;
            }

            //編集不可エリア
            worksheet.SetColumnsWidth(0, 1, 80);
            //タイプ列
            worksheet.SetColumnsWidth(1, 1, 200);
            //式列
            worksheet.SetColumnsWidth(2, 1, 500);
            //単価名列
            worksheet.SetColumnsWidth(9, 1, 800);
            //編集不可
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            //スクロール固定
            worksheet.FreezeToCell("B2");
            //イベントつける
            worksheet.CellMouseDown += 計算実行Gridイベント;

            // The whole sheet is read-only at this point. TagToRow_単価変更 later reopens columns 6
            // and 7 on a row. Clicks on 式 and 単価 still reach the mouse-down handler, which opens
            // dialogs instead of editing the cell.
            return reoGridControl;
        }

        /// <summary>
        /// 舗装集計計算実行Viewへの画面描画
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView(精算システム_維持補修.Model.ViewModel.舗装集計計算実行.舗装集計計算実行ViewModel vm)
        {
            // Each calculation entry is drawn onto the grid with the same index, so there must be
            // at least as many tabs as entries.
            foreach (var item in vm.計算DataList.Select((value, index) => (value, index)))
            {
                // Every helper call returns the next free row, so the order of the calls below is
                // the order of the sections on the sheet.
                var (eachData, index) = item;
                //i番目にあるTabPageからrg_計算実行_という名前のReoGridControlを取得
                var ws = ((ReoGridControl)tbメイン.TabPages[index].Controls["rg_計算実行_" + index.ToString()]).CurrentWorksheet;
                //固定行＋１行目を割り当て開始行にする
                int row = 1;
                //固定行(ここから変動行)
                //計算諸元
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.計算諸元List,
                    sheet: ws,
                    subTitle: "計算諸元",
                    currentRow: row,
                    delFlag: false);
                //舗装版切断工
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.舗装版切断工List,
                    sheet: ws,
                    subTitle: "舗装版切断工",
                    currentRow: row,
                    delFlag: false);

                // A pink title row opens each major section. Its text in the タイプ column is what
                // 追加工種開始行番号取得 later scans for.
                row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow(
                    title: "仮復旧部",
                    ws: ws,
                    row: row
                    );
                //舗装版破砕工
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.仮復旧部_舗装版破砕工List,
                    sheet: ws,
                    subTitle: "舗装版破砕工",
                    currentRow: row,
                    delFlag: false);
                //路盤(砕石)掘削
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.仮復旧部_掘削工_路盤_砕石_掘削List,
                    sheet: ws,
                    subTitle: "路盤(砕石)掘削",
                    currentRow: row,
                    delFlag: false);

                row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow(
                    title: "影響範囲部",
                    ws: ws,
                    row: row
                    );
                //舗装版破砕工
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.影響範囲部_舗装版破砕工List,
                    sheet: ws,
                    subTitle: "舗装版破砕工",
                    currentRow: row,
                    delFlag: false);
                //路盤(砕石)掘削
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.影響範囲部_掘削工_路盤_砕石List,
                    sheet: ws,
                    subTitle: "路盤(砕石)掘削",
                    currentRow: row,
                    delFlag: false);
                //路盤(遮断砂)掘削
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.影響範囲部_掘削工_路盤_遮断砂List,
                    sheet: ws,
                    subTitle: "路盤(遮断砂)掘削",
                    currentRow: row,
                    delFlag: false);

                row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow(
                    title: "舗装復旧",
                    ws: ws,
                    row: row
                    );
                //舗装復旧
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.舗装復旧List,
                    sheet: ws,
                    subTitle: "",
                    currentRow: row,
                    delFlag: false);

                //街きょ
                if (eachData.街きょ面積List.Any())
                {
                    // The 街きょ section is drawn only when its list has items. Without it, the later
                    // sections move up, so their rows cannot be assumed fixed.
                    row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow(
                        title: "街きょ",
                        ws: ws,
                        row: row
                        );
                    row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                        source: eachData.街きょ面積List,
                        sheet: ws,
                        subTitle: "",
                        currentRow: row,
                        delFlag: false);
                }

                //関連補修工事
                row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow(
                    title: "関連補修工事",
                    ws: ws,
                    row: row
                    );
                //関連補修工事
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.関連補修工事List,
                    sheet: ws,
                    subTitle: "",
                    currentRow: row,
                    delFlag: false);

                //追加工種
                row = _舗装集計計算実行ReoGridHelper.BindToGridViewPinkHeaderRow(
                    title: "追加工種",
                    ws: ws,
                    row: row
                    );
                //追加工種
                row = _舗装集計計算実行ReoGridHelper.BindToGridView共通(
                    source: eachData.追加工種List,
                    sheet: ws,
                    subTitle: "",
                    currentRow: row,
                    delFlag: false);
                //値変更
                ws.CellDataChanged += 計算実行Grid変更イベント;
            }
        }


        /// <summary>
        /// 画面内容を諸元DataModelに格納
        /// </summary>
        /// <returns></returns>
        private 精算システム_維持補修.Model.ViewModel.舗装集計入力.舗装集計入力ViewModel BindToViewModel()
        {
            //タブ数取得
            foreach (var item in _data.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                // The current grid contents, including user edits, become a string 2D array in
                // each entry's SheetData.
                var (eachData, index) = item;
                //i番目にあるTabPageからrg_計算実行_という名前のReoGridControlを取得
                var rg = (ReoGridControl)tbメイン.TabPages[index].Controls["rg_計算実行_" + index.ToString()];
                //文字列二次元配列に変換し、対象dataModelに格納
                _data.舗装集計入力DataModelList[index].SheetData = ReoGridUtil.ReoGridConvertToArray(rg.CurrentWorksheet);
            }
            //vmへ変換
            foreach (var item in _data.舗装集計入力DataModelList.Select((value, index) => (value, index)))
            {
                // The service converts the SheetData held in _data back into its lists. It is
                // given the whole record rather than the current entry.
                _舗装集計計算実行Service.舗装集計計算SheetDataConvertToList(_data);
            }
            // The same _data instance is returned, so the caller saves the object this form keeps
            // using.
            return _data;
        }

        /// <summary>
        /// 呼出し時保存データによって保存データ呼出し先を変える
        /// </summary>
        /// <returns></returns>
        private 精算システム_維持補修.Model.ViewModel.舗装集計入力.舗装集計入力ViewModel 保存データ呼出()
        {
            // The mode chooses which DataStore collection the record is read from. The same choice
            // is made again in データ保存 when writing.
            if (_mode.Equals(舗装集計入力画面Mode.舗装集計))
            {
                //plvのkeyから保存データ呼出し
                return DataStore.舗装集計入力_保存データ呼出(_tag.Key);
            }
            else
            {
                return DataStore.本復旧単独入力_保存データ呼出(_tag.Key);
            }
        }

        /// <summary>
        /// Handles committed cell edits. Rows with no tag, no Data, or 変更不可行フラグ set are ignored,
        /// and only columns 4, 6 and 7 are acted on.
        /// </summary>
        private void 計算実行Grid変更イベント(object sender, unvell.ReoGrid.Events.CellEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (unvell.ReoGrid.Worksheet)sender;
            //1列目にデータが入っているか
            if (sheet.Cells[cell.Row, 0].Tag == null)
            {
                return;
            }

            var tag = (計算実行GridRowTag)sheet.Cells[cell.Row, 0].Tag;

            if (tag.Data == null)
            {
                return;
            }

            //編集可能行じゃない場合、何もしない
            if (tag.Data.変更不可行フラグ)
            {
                return;
            }

            //清算値変更
            if (cell.Column.Equals(4))
            {
                // 清算値 is column 4. Text that does not parse as a decimal stays in the cell but is
                // not copied to the row data.
                string value = sheet.Cells[cell.Row, 4].Data.ConvertToString();
                //数値の場合のみ反映
                bool ok = decimal.TryParse(value, out _);
                if (ok)
                {
                    // The value is normalised by StrConvertTo3DP_Str_清算値. Events are paused while
                    // the cell is rewritten, because the write would otherwise run this handler
                    // again.
                    tag.Data.清算値 = value.StrConvertTo3DP_Str_清算値();
                    sheet.SuspendDataChangedEvents();
                    sheet.Cells[cell.Row, 4].Data = value.StrConvertTo3DP_Str_清算値();
                    sheet.ResumeDataChangedEvents();
                }
            }

            //施工区分・単価区分変更
            if (cell.Column.Equals(7) || cell.Column.Equals(6))
            {
                // This must be found before the row is redrawn. It decides whether the new name
                // goes into 単価名称 or into 式.
                int 追加工種開始行 = this.追加工種開始行番号取得(sheet);
                string 施工区分DropDown選択文字 = sheet.Cells[cell.Row, 7].Data.ConvertToString();
                string 単価区分DropDown選択文字 = sheet.Cells[cell.Row, 6].Data.ConvertToString();
                var vm = tag.Data;
                // The old code is kept because the linked 追加工種 model is found by the CIVIL code it
                // had before the change.
                string oldCivilCode = vm.CIVILコード;
                // The two dropdown texts plus the current code give a tuple. Item1 is the new
                // 単価区分, 施工区分 is the new 施工区分, and Item3 is the matching unit price.
                var dropDownSelect = 単価Util.計算実行用_区分の変更(vm.CIVILコード, 単価区分DropDown選択文字, 施工区分DropDown選択文字);
                var 選択単価 = dropDownSelect.Item3;
                vm.CIVILコード = 選択単価.CIVILコード;
                vm.単価 = 選択単価.単価コード;
                vm.単価区分 = dropDownSelect.Item1;
                vm.施工区分 = dropDownSelect.施工区分;
                // Rows above the 追加工種 section show the name in 単価名称. Rows inside it show the name
                // in the 式 column, which TagToRow_単価変更 rewrites from 式.
                if (追加工種開始行 > cell.Row)
                {
                    vm.単価名称 = 単価Util.単価名称の取得(選択単価.CIVILコード);
                }
                else
                {
                    vm.式 = 単価Util.単価名称の取得(選択単価.CIVILコード);
                }

                //項目：単価区分、施工区分、単価、名称　　更新
                ////セルのtagも更新
                sheet.SuspendDataChangedEvents();
                // Events stay paused while the row is redrawn. Redrawing writes columns 5 to 8 and
                // possibly 2, which would otherwise re-enter this handler.
                TagToRow_単価変更(tag, sheet, cell.Row);
                //追加工種に紐づいてるならvm更新
                int selectTab = tbメイン.SelectedIndex;
                // The visible tab is taken as the edited sheet's tab. Only the first 追加工種 model
                // whose code matches the old code is updated.
                var addDataModel = this._data.舗装集計入力DataModelList[selectTab].舗装集計_追加工種DataModelList.FirstOrDefault(a => a.CIVILコード == oldCivilCode);
                if (addDataModel != null)
                {
                    addDataModel.CIVILコード = 選択単価.CIVILコード;
                    addDataModel.単価コード = 選択単価.単価コード;
                }
                sheet.ResumeDataChangedEvents();
            }
        }


        /// <summary>
        /// Handles mouse clicks. The same row guards apply, then column 2 above the 追加工種 section
        /// opens the formula editor and column 8 opens unit price selection.
        /// </summary>
        private void 計算実行Gridイベント(object sender, unvell.ReoGrid.Events.CellMouseEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (unvell.ReoGrid.Worksheet)sender;
            //1列目にデータが入っているか
            if (sheet.Cells[cell.Row, 0].Tag == null)
            {
                return;
            }

            var tag = (計算実行GridRowTag)sheet.Cells[cell.Row, 0].Tag;

            if (tag.Data == null)
            {
                return;
            }

            //編集可能行じゃない場合、何もしない
            if (tag.Data.変更不可行フラグ)
            {
                return;
            }

            // Formula editing is offered only above this row. Rows in the 追加工種 section show a unit
            // price name in column 2 instead of a formula.
            int 追加工種開始行 = 追加工種開始行番号取得(sheet);


            //式列で下の列。追加工種の行までなら該当計算式表示。追加工種をその後から作りたいため
            if (cell.Column.Equals(2) && cell.Row < 追加工種開始行)
            {
                // The dialog is modal, so the row is updated only after it closes, with the tag
                // the editor hands back.
                Form21計算式の編集 form21計算式の編集 = new Form21計算式の編集(tag);
                form21計算式の編集.ShowDialog();//画面表示
                sheet.Cells[cell.Row, 0].Tag = form21計算式の編集.編集対象Tag; //表示形式はタグで内部保持のみ

                //計算式_文字と計算式_数式を改行付きでつなげたものをCellのdataに格納
                if (string.IsNullOrWhiteSpace(tag.Data.計算式_数式))
                {
                    // The cell shows 計算式_文字 alone, or 計算式_文字 with 計算式_数式 on a second line when the
                    // latter is not blank.
                    sheet.Cells[cell.Row, 2].Data = $"{tag.Data.計算式_文字}";
                }
                else
                {
                    sheet.Cells[cell.Row, 2].Data = $"{tag.Data.計算式_文字}" + Environment.NewLine + $"{tag.Data.計算式_数式}";
                }
                //行高さをフィットさせる
                if (tag.Data.計算式変更フラグ)
                {
                    // Changed formulas are marked in red, and the row height is refitted for the
                    // two-line text.
                    sheet.Cells[cell.Row, 2].Style.TextColor = ReoGridSttings.赤;
                    sheet.AutoFitRowHeight(cell.Row, true);
                }

                return;
            }

            if (cell.Column.Equals(8))
            {
                string selectTime;
                // The 施工区分 cell text is passed as the time filter. Any value other than 昼 or 夜
                // becomes empty.
                if (sheet.Cells[cell.Row, 7].Data.ConvertToString().Equals("昼"))
                {
                    selectTime = "昼";
                }
                else if (sheet.Cells[cell.Row, 7].Data.ConvertToString().Equals("夜"))
                {
                    selectTime = "夜";
                }
                else
                {
                    selectTime = string.Empty;
                }

                string selectFlag;
                // One-character 単価区分 abbreviations are expanded to the words the selection form
                // takes. Any other value becomes empty.
                if (sheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("緊"))
                {
                    selectFlag = "緊急";
                }
                else if (sheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("迅"))
                {
                    selectFlag = "迅速";
                }
                else if (sheet.Cells[cell.Row, 6].Data.ConvertToString().Equals("舗"))
                {
                    selectFlag = "本復旧";
                }
                else
                {
                    selectFlag = string.Empty;
                }

                var data = tag.Data;
                if (data == null)
                {
                    return;
                }

                // As in the change handler, the code before selection is what links the row to its
                // 追加工種 model.
                string oldDataCivilCode = data.CIVILコード;

                // The dialog opens preset with the row's current code and the two filters derived
                // above.
                Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, data.CIVILコード, selectTime, selectFlag);
                form16.ShowDialog();

                //単価選択任意のため、選びなおさなかった場合は何もせず戻る
                if (form16._選択単価dto == null)
                {
                    return;
                }

                //frm16で取得した選択単価DTOからtagDataを更新
                //単価名称もレイアウトで取れるように
                if (追加工種開始行番号取得(sheet) > cell.Row)
                {
                    data.単価名称 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード);
                }
                else
                {
                    data.式 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード);
                }

                // 単位 is also taken from the selection here, so column 5 changes too when the row
                // is redrawn.
                data.CIVILコード = form16._選択単価dto.単価edm.CIVILコード;
                data.単価 = form16._選択単価dto.単価edm.単価コード;
                data.単位 = form16._選択単価dto.単価edm.単位;
                data.単価区分 = form16._選択単価dto.単価区分;
                data.施工区分 = form16._選択単価dto.施工区分;

                tag.Data = data;
                //レイアウトに表示するTagを更新
                sheet.SuspendDataChangedEvents();
                // Events are paused around the redraw, because writing the dropdown values into
                // columns 6 and 7 would fire the change handler.
                TagToRow_単価変更(tag, sheet, cell.Row);
                //追加工種に紐づいてるならvm更新
                int selectTab = tbメイン.SelectedIndex;
                // Only the first 追加工種 model on the visible tab whose code matches the old code is
                // relinked.
                var addDataModel = this._data.舗装集計入力DataModelList[selectTab].舗装集計_追加工種DataModelList.FirstOrDefault(a => a.CIVILコード == oldDataCivilCode);
                if (addDataModel != null)
                {
                    addDataModel.CIVILコード = form16._選択単価dto.単価edm.CIVILコード;
                    addDataModel.単価コード = form16._選択単価dto.単価edm.単価コード;
                }
                sheet.ResumeDataChangedEvents();

                return;
            }
        }

        /// <summary>
        /// Scans column 1 from the top for the text 追加工種 and returns the row after it. For example,
        /// a label at row 40 gives 41. With no label it returns 9999, so every row counts as above
        /// the section.
        /// </summary>
        private int 追加工種開始行番号取得(Worksheet currentWorksheet)
        {
            //追加工種の行か判定したい（追加工種shひょじ前までは該当計算式を表示）
            //追加工種のText列があり、その表示行の次の行

            int addStartrow = 9999;//取得できなかった場合
            //常に表示している見出し列を上からみつける

            for (int i = 0; i < currentWorksheet.Rows; i++)
            {

                //タイプ列.表示文字列がある場合
                if (currentWorksheet.Cells[i, 1].Data.ConvertToString() == "追加工種")
                {
                    // The section's data starts on the row after its title row.
                    addStartrow = i + 1;
                    break;
                }
            }
            return addStartrow;
        }


        /// <summary>
        /// Redraws the price columns of one row from tag.Data and sets 単価変更フラグ. Callers pause
        /// data-changed events around it.
        /// </summary>
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            //追加工種開始行
            int addStartrow = 追加工種開始行番号取得(ws);

            //変更フラグたてる。
            tag.Data.単価変更フラグ = true;
            //Tag
            ws.Cells[row, 0].Tag = tag;
            //単位
            ws.Cells[row, 5].Data = tag.Data.単位;

            //単価
            ws.Cells[row, 8].Data = tag.Data.単価;

            // Both values are read before the cells are replaced, and they are then written into
            // the new cells.
            string 施工区分文字 = tag.Data.施工区分;
            string 単価区分文字 = tag.Data.単価区分;

            //施工区分
            //単価区分
            //ドロップダウンリスト生成
            //切替CIVILCode号は単価区分を触らない 
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                // Codes starting with CIVIL-03 get plain cells in columns 6 and 7, cleared,
                // read-only and white. Any value selected there is dropped from the display.
                ws[row, 7] = new CellBody();
                ws[row, 6] = new CellBody();
                ws.Cells[row, 6].Data = string.Empty;
                ws.Cells[row, 7].Data = string.Empty;
                ws.Ranges[row, 6, 1, 1].IsReadonly = true;
                ws.Ranges[row, 7, 1, 1].IsReadonly = true;
                ws.Ranges[row, 6, 1, 1].Style.BackColor = ReoGridSttings.白;
                ws.Ranges[row, 7, 1, 1].Style.BackColor = ReoGridSttings.白;

            }
            else
            {
                // Every other code gets fresh dropdown cells, refilled with the row's categories,
                // editable and light green, so the change handler can react to them.
                ws[row, 7] = _舗装集計計算実行ReoGridHelper.Create施工区分DropdownListCell();
                ws[row, 6] = _舗装集計計算実行ReoGridHelper.Create単価区分DropdownListCell();
                ws.Cells[row, 6].Data = 単価区分文字;
                ws.Cells[row, 7].Data = 施工区分文字;
                ws.Ranges[row, 6, 1, 1].IsReadonly = false;
                ws.Ranges[row, 7, 1, 1].IsReadonly = false;
                ws.Ranges[row, 6, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
                ws.Ranges[row, 7, 1, 1].Style.BackColor = ReoGridSttings.薄緑;
            }



            //追加工種の行なら計算式つくる
            if (addStartrow <= row)
            {
                // Only rows at or below the 追加工種 start have column 2 rewritten, with 式 holding the
                // unit price name.
                ws.Cells[row, 2].Data = tag.Data.式;
            }



        }

        /// <summary>
        /// Closing runs FormClosing, which saves. The menu item and the button therefore both save
        /// on exit.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt編集終了_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt集計_Click(object sender, EventArgs e)
        {
            // Saving first means DataStore holds the current grid contents before the aggregation
            // form opens with the same tag.
            データ保存();

            //からの舗装集計画面
            Form20舗装集計_本復旧単独_集計 form20 = new Form20舗装集計_本復旧単独_集計(_tag);
            form20.ShowDialog();

        }

        /// <summary>
        /// Every way of closing the form passes here, so the grids are always written back on
        /// close.
        /// </summary>
        private void Form18舗装集計計算実行_FormClosing(object sender, FormClosingEventArgs e)
        {
            データ保存();
        }


        //その他関数---------------------------------------------------------
        private void データ保存()
        {
            //セルの内容をこの画面の目的のKEYに保存
            ReoGridUtil.ForceEditEnd(this);
            // Both branches convert the grids and build the 清算値 data in the same way. They differ
            // only in which DataStore save function receives the record.
            if (_mode.Equals(舗装集計入力画面Mode.舗装集計))
            {
                // ForceEditEnd above commits any cell still being edited, so the conversion sees
                // its value.
                var vm = BindToViewModel();

                //清算値の保存データ作成
                _舗装集計計算実行Service.清算値保存データ作成(vm);

                精算システム_維持補修.DataStore.舗装集計入力_保存(_tag.Key, vm);
            }
            else
            {
                var vm = BindToViewModel();

                //清算値の保存データ作成
                _舗装集計計算実行Service.清算値保存データ作成(vm);
                //本復旧単独の場合
                精算システム_維持補修.DataStore.本復旧単独入力_保存(_tag.Key, vm);
            }
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //セルの内容をこの画面の目的のKEYに保存
            データ保存();

            // Before asking, the grids are saved to DataStore, and the dialog is told whether the
            // data is new.
            Form25保存確認 form25保存確認 = new Form25保存確認(_入力画面Service.IsNewData());
            form25保存確認.ShowDialog();
            try
            {
                // 保存せずに閉じる does nothing here and leaves the form open. The DataStore save above
                // has already happened.
                switch (form25保存確認.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:

                        Form11保存選択 form11 = new Form11保存選択(false);
                        form11.ShowDialog();
                        // An empty name means the user cancelled, and nothing is saved as new.
                        if (string.IsNullOrEmpty(form11.登録工事名))
                        {
                            return;
                        }
                        _入力画面Service.新規保存(form11.登録工事名);

                        // After a new save, the window title is rebuilt from the service.
                        this.Text = _入力画面Service.フォームタイトル生成();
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
                // Any failure in the save steps is rethrown as a general save error, with the
                // original exception kept as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }
    }
}
