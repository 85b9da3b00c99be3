/*
 * Builds the calculation screen for 陥没調査: one tab per survey, each holding an "all" grid plus one
 * grid per 断面, and a final 復旧 tab, all read-only ReoGrid sheets whose 0-based columns follow 計算表列.
 * The constructor loads the input data, builds the tab tree, picks a fresh or saved
 * 陥没調査計算実行ViewModel, writes it into the grids and only then attaches the change handlers. Every
 * control is found again by the names built in CreateTabPages. Clicks open unit-price or formula
 * dialogs, and edits rewrite the row tag kept in column A. Saving reads every sheet back into the
 * same ViewModel instance and passes it to DataStore and the service, on each close as well as
 * from the buttons and the 保存 menu.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.陥没調査計算実行;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using 精算システム_維持補修.ViewHelper;
using 精算システム_維持補修.ViewHelper.Form15計算実行;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using static 精算システム_維持補修.Const.ReoGridSttings;

namespace 精算システム_維持補修
{
    public partial class Form30陥没調査計算実行 : Form
    {

        /// <summary>
        /// データ格納用クラス
        /// </summary>
        private 入力ListViewModel _data;
        /// <summary>
        /// Tag情報格納用クラス
        /// </summary>
        private 入力ListViewTag _tag;
        /// <summary>
        /// View側のViewModel
        /// </summary>
        private 陥没調査計算実行ViewModel _陥没調査計算実行ViewModel;
        /// <summary>
        /// ベースクラスのヘルパー
        /// </summary>
        private BaseReoGridHelper _BaseReoGridHelper = new BaseReoGridHelper();
        /// <summary>
        /// 復旧のヘルパー
        /// </summary>
        private 復旧ReoGridHelper _復旧ReoGridHelper = new 復旧ReoGridHelper();

        /// <summary>
        /// 終了判定用
        /// </summary>
        public bool CloseFlag { get; set; }

        /// <summary>
        /// サービス
        /// </summary>
        private 陥没調査計算実行Service _陥没調査計算実行Service = new 陥没調査計算実行Service();
        /// <summary>
        /// 入力画面のサービス
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();

        /// <summary>
        /// Both branches build a fresh model from _tag; executeCalc false only adds the chance to
        /// reuse the saved sheet in _data.陥没調査入力.計算実行vm. Call order matters: the tab tree must
        /// exist before BindToView and SettingEvent look grids up by name.
        /// </summary>
        public Form30陥没調査計算実行(入力ListViewTag tag,bool executeCalc = true)
        {
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            this._tag = tag;
            // _data decides the tab tree here and, later in BindToViewModel, which grids are read
            // back, so it has to be loaded before CreateTabPages.
            this._data = this._陥没調査計算実行Service.データ読み込み(tag);
            CreateTabPages();

            if (executeCalc)
            {
                _陥没調査計算実行ViewModel = 
                    _陥没調査計算実行Service.CreateViewModel(_tag);

            }
            else
            {
                _陥没調査計算実行ViewModel =
                   _陥没調査計算実行Service.CreateViewModel(_tag);

                // The fresh calculation is kept unless the saved sheet still fits it.
                if(整合性チェック(_陥没調査計算実行ViewModel, _data.陥没調査入力.計算実行vm))
                {
                    // The saved model replaces the fresh one only after 整合性チェック has matched its
                    // survey and 断面 IDs, so every grid BindToView looks up exists; its material
                    // rows are first rewritten by Convert材料データ.
                    _陥没調査計算実行ViewModel = Convert材料データ(_data.陥没調査入力.計算実行vm);
                }
            }


            // Binding runs before SettingEvent so that the CellDataChanged handlers are not yet
            // attached, and the cell writes made while binding do not run 計算実行Grid変更イベント.
            BindToView(_陥没調査計算実行ViewModel);
            SettingEvent();

        }

        /// <summary>
        /// Rewrites the saved material rows of each survey's 全体計算 in place: 式 gets the unit-price
        /// name looked up from the row's CIVILコード and 単価名称 is emptied, the same layout the add
        /// menus give material rows, where 式 holds the name. A null model is returned as is.
        /// </summary>
        private 陥没調査計算実行ViewModel Convert材料データ(陥没調査計算実行ViewModel 計算実行vm)
        {
            if (計算実行vm == null)
                return 計算実行vm;

            // Any exception ends the loop silently; rows already rewritten stay rewritten, the
            // rest keep their saved values, and the same instance is returned either way.
            try
            {
                foreach (var data in 計算実行vm.計算DataModelList)
                {
                    // When 全体計算 or its 材料List is null, the null-conditional operators skip that
                    // survey.
                    data.全体計算?.材料List?.ForEach(x =>
                    {
                        //C3030のときだけ式の中身変更が必要
                        x.式 = 単価Util.単価名称の取得(x.CIVILコード);
                        x.単価名称 = string.Empty;
                    });
                   
                }
            }
            catch (Exception)
            {
                //エラーが出たら、データ読み直しの必要があるため、エラー無視。
            }
            return 計算実行vm;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        /// <param name="陥没調査計算実行ViewModel"></param>
        /// <param name="計算実行vm"></param>
        /// <returns></returns>
        private bool 整合性チェック(陥没調査計算実行ViewModel 陥没調査計算実行ViewModel, 陥没調査計算実行ViewModel 計算実行vm)
        {
            // Returns true only when the saved model lists exactly the surveys of the fresh one,
            // each with the same 断面 IDs in the same order; a null fresh model, fresh list or saved
            // model counts as a mismatch. Example: fresh A(断面1,2) and B, saved A(断面1,2): the loop
            // passes but the counts 2 and 1 differ, so false. Saved A(断面2,1) fails at
            // SequenceEqual because order counts.
            if (陥没調査計算実行ViewModel == null || 陥没調査計算実行ViewModel.計算DataModelList == null || 計算実行vm == null)
                return false;

            foreach (var item in 計算実行vm.計算DataModelList)
            {
                //計算データに存在しないデータが保存データに存在したら、または陥没調査の断面が違ったら、データ異常とみなす。
                var 計算データ = 陥没調査計算実行ViewModel.計算DataModelList.FirstOrDefault(a => a.陥没調査ID == item.陥没調査ID);
                if (計算データ == null || !計算データ.断面計算.Select(a => a.陥没調査断面ID).SequenceEqual(item.断面計算.Select(a => a.陥没調査断面ID)))
                    return false;
            }
            //保存データに存在しないデータが計算データに存在しても、データ異常とみなす。
            return 陥没調査計算実行ViewModel.計算DataModelList.Count == 計算実行vm.計算DataModelList.Count;
        }

        /// <summary>
        /// Tabページを生成する
        /// </summary>
        private void CreateTabPages()
        {
            // Builds three levels per survey: an outer page, a 断面 TabControl inside it, and pages
            // holding one grid each. The names built here are the keys later passed to
            // Controls[...] in SettingEvent, BindToView and BindToViewModel, so a change to any
            // prefix has to be made in all of them.
            foreach ((陥没調査入力DataModel value, int index) in _data.陥没調査入力.陥没調査入力DataModel.Select(
                (value, index) => (value, index)))
            {
                tbメイン.Controls.Add(Create陥没調査TabPage(value.陥没調査ID, value.タイトル));
                // The page was added just above, so the string lookup finds it; the "all" page and
                // the 断面 pages are then added under this named TabControl.
                tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID].Controls.Add(Create断面TabControl(value.陥没調査ID));

                //全体
                tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                        .Controls["tab断面_" + value.陥没調査ID]
                        .Controls.Add(Create断面TabPage("all", "全体項目"));
                // Every survey's "all" grid is named "rg_all"; lookups stay unambiguous because
                // they always pass through that survey's own page and TabControl first. This grid
                // and the 復旧 grid are the only ones given the context menu, which is why the
                // material menu handlers accept just these two names.
                tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                        .Controls["tab断面_" + value.陥没調査ID]
                        .Controls["tab断面_page_all"]
                        .Controls.Add(Create計算実行表("all", 100, true));

                foreach ((陥没調査断面ViewModel 断面, int 断面Index) in value.断面List.Select(
                    (item, i) => (item, i)))
                {
                    // Each 断面 page takes its title from 路面状況CODE through 名称Util and its key from
                    // 陥没調査断面ID; the grid inside is "rg_" plus the same ID, with the default 100
                    // rows and no context menu.
                    tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                            .Controls["tab断面_" + value.陥没調査ID]
                            .Controls.Add(Create断面TabPage(断面.陥没調査断面ID, 名称Util.取付管路面状況名称(断面.路面状況CODE)));

                    tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                            .Controls["tab断面_" + value.陥没調査ID]
                            .Controls["tab断面_page_" + 断面.陥没調査断面ID]
                            .Controls.Add(Create計算実行表(断面.陥没調査断面ID));
                }
            }

            // The 復旧 page sits directly in tbメイン with no inner TabControl, so its grid is reached
            // in two steps, "tab陥没調査_page_復旧" and then "rg_復旧".
            tbメイン.Controls.Add(Create陥没調査TabPage("復旧", "復旧"));
            tbメイン.Controls["tab陥没調査_page_復旧"]
                   .Controls
                   .Add(Create計算実行表("復旧", 100, true));

        }
        /// <summary>
        /// 断面TabControl作成
        /// </summary>
        private TabControl Create断面TabControl(string 陥没調査ID)
        {
            // Sized to the form's client area and anchored on all four sides so it stretches with
            // the form; the two page factories below do the same.
            return new TabControl()
            {
                Name = "tab断面_" + 陥没調査ID,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
        }
        /// <summary>
        /// 陥没調査Tabページ作成
        /// </summary>
        private TabPage Create陥没調査TabPage(string 陥没調査ID, string text)
        {
            return new TabPage()
            {
                Name = "tab陥没調査_page_" + 陥没調査ID,
                Text = text,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
        }
        /// <summary>
        /// 断面Tabページ作成
        /// </summary>
        private TabPage Create断面TabPage(string 断面ID, string text)
        {
            return new TabPage()
            {
                Name = "tab断面_page_" + 断面ID,
                Text = text,
                Width = this.ClientSize.Width,
                Height = this.ClientSize.Height,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
        }


        /// <summary>
        /// 計算実行Grid作成
        /// </summary>
        /// <returns></returns>
        private ReoGridControl Create計算実行表(string id, int rowCount = 100, bool isContextMenu = false)
        {
            // Creates one calculation grid named "rg_" + id; rowCount sets both the gray band in
            // column A and how many rows are numbered there. The shared context menu is attached
            // only when isContextMenu is true.
            var reoGridControl = new ReoGridControl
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
                ContextMenuStrip = isContextMenu == true ? this.contextMenuStrip1 : null
            };

            var sheet = reoGridControl.CurrentWorksheet;

            //デフォルト設定
            ReoGridUtil.DefaultSettings(reoGridControl, rowCount, 10);

            //計算実行表専用処理
            ReoGridUtil.計算実行表DefaultSettings(reoGridControl);

            //ヘッダー作成
            sheet["A1"] = String.Empty;
            // The labels for B..J line up with the 計算表列 values 1..9; column A (ヘッダー) carries the
            // row number and the row's 計算実行GridRowTag, which the handlers read to learn what a row
            // is.
            sheet["B1"] = "タイプ";
            sheet["C1"] = "式";
            sheet["D1"] = "計算値";
            sheet["E1"] = "清算値";
            sheet["F1"] = "単位";
            sheet["G1"] = "単価区分";
            sheet["H1"] = "施工区分";
            sheet["I1"] = "単価";
            sheet["J1"] = "単価名称";

            //色付け(背景色をグレーに設定)
            sheet.Ranges["A1:J1"].Style.BackColor = グレー;
            // Ranges[0, 0, rowCount, 1] is column A from the header row down rowCount rows,
            // A1:A100 with the default size.
            sheet.Ranges[0, 0, rowCount, 1].Style.BackColor = グレー;

            //真ん中寄せ
            sheet.Ranges["A1:J1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:J1"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            //左寄せ
            sheet.Ranges["A1:C1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // These left alignments come after the centering of A1:J1, so they override it for
            // A1:C1 and J1; the next line centers the whole of column A again, A1 included.
            sheet.Ranges["J1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetRowsHeight(0, 1, 40);

            // Numbering starts with 1 on row index 1, so each data row shows its 1-based position
            // below the header; with 100 rows the last number is 99.
            for (int r = 1; r < rowCount; r++)
            {
                sheet[r, 0] = r;
            }


            //列幅調整
            sheet.SetColumnsWidth(0, 1, 80);
            // Widths by 0-based column index: A 80 on the line above, then B (タイプ) 200, C (式) 500,
            // I (単価) 100 and J (単価名称) 800.
            sheet.SetColumnsWidth(1, 1, 200);
            sheet.SetColumnsWidth(2, 1, 500);
            sheet.SetColumnsWidth(8, 1, 100);
            sheet.SetColumnsWidth(9, 1, 800);

            //全体で編集禁止
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            //ウィンドウ枠を固定
            sheet.FreezeToCell("B2");


            // The mouse-down handler is attached to every grid here, before any data exists; the
            // change handler comes later in SettingEvent. The sheet is made read-only as a whole
            // above, so only cells a row writer unlocks, such as 清算値 in TagToRow_材料追加, accept
            // typing.
            sheet.CellMouseDown += 計算実行Gridイベント;

            return reoGridControl;
        }

        /// <summary>
        /// 計算表グリッドイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Gridイベント(object sender, CellMouseEventArgs e)
        {
            // Acts on two columns only: 式 above the material rows opens Form21 to edit the
            // formula, and 単価 on any row opens Form16 to pick a unit price.
            Cell cell = e.Cell;
            Worksheet Worksheet = (Worksheet)sender;

            // Only rows with a tag in column A are calculation rows; blank rows stop here, as do
            // rows without Data or marked 変更不可行フラグ just below.
            if (Worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag == null)
                return;

            計算実行GridRowTag tag = (計算実行GridRowTag)Worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag;

            //修正フラグがTrueなら行の情報を利用しない
            if (tag.Data == null) return;
            if (tag.Data.変更不可行フラグ) return;



            //材料開始行の行がわかれば、計算式で行が被る心配はない。
            var 材料開始行 = 材料開始行番号取得(Worksheet);
            // 材料開始行番号取得 gives the first row after the "材料" label, so formula editing is limited to
            // rows above it, where 式 holds a formula and not a unit-price name. With no "材料" label
            // the result is 999 and every row qualifies.
            if (cell.Column.Equals((int)計算表列.式) && cell.Row < 材料開始行)
            {
                Form21計算式の編集 form21 = new Form21計算式の編集(tag);
                // ShowDialog blocks until Form21 closes; its 編集対象Tag is then written back into
                // column A whether or not anything was changed.
                form21.ShowDialog();

                //編集後Tagデータを表に反映させる
                Worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag = form21.編集対象Tag;

                // The cell shows 計算式_文字 alone when 計算式_数式 is blank, otherwise both on two lines;
                // the text comes from the tag read before the dialog opened.
                if (string.IsNullOrWhiteSpace(tag.Data.計算式_数式))
                {
                    Worksheet.Cells[cell.Row, (int)計算表列.式].Data = string.Format("{0}", tag.Data.計算式_文字);
                }
                else
                {
                    Worksheet.Cells[cell.Row, (int)計算表列.式].Data = string.Format("{0}" + Environment.NewLine + "{1}", tag.Data.計算式_文字, tag.Data.計算式_数式);

                }

                //変更色に変える
                if (tag.Data.計算式変更フラグ)
                {
                    // A changed formula turns red and the row height is refitted so the two-line
                    // text is visible.
                    Worksheet.Cells[cell.Row, (int)計算表列.式].Style.TextColor = 赤;
                    Worksheet.AutoFitRowHeight(cell.Row, true);
                }
            }
            else if (cell.Column.Equals((int)計算表列.単価))
            {
                // The 施工区分 column value "昼" or "夜" becomes the local 単価区分 passed to Form16;
                // anything else, an empty cell included, gives an empty string.
                string 単価区分;
                if ((Worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString()).Equals("昼"))
                {
                    単価区分 = "昼";
                }
                else if ((Worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString()).Equals("夜"))
                {
                    単価区分 = "夜";
                }
                else
                {
                    単価区分 = string.Empty;
                }

                // The one-letter code in the 単価区分 column expands into the local 施工区分: "緊" to "緊急",
                // "迅" to "迅速", "舗" to "本復旧", otherwise empty.
                string 施工区分;
                if ((Worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString()).Equals("緊"))
                {
                    施工区分 = "緊急";
                }
                else if ((Worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString()).Equals("迅"))
                {
                    施工区分 = "迅速";
                }
                else if ((Worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString()).Equals("舗"))
                {
                    施工区分 = "本復旧";
                }
                else
                {
                    施工区分 = string.Empty;
                }

                if (tag == null)
                    return;

                IRowData rowData = tag.Data;

                if (rowData == null)
                    return;

                //山留工かつ、チェック入っていない場合、単価変更しない
                if (rowData.TypeName.Equals("山留工") && !rowData.選択フラグ)
                {
                    // A 山留工 row keeps its unit price unless its 選択フラグ is set.
                    return;
                }

                // Form16 opens on all unit prices, preset with the row's current CIVILコード and the
                // two values derived above; a null _選択単価dto after it closes means nothing was
                // chosen, and the row is left untouched.
                Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, rowData.CIVILコード, 単価区分, 施工区分);
                form16.ShowDialog();

                if (form16._選択単価dto == null)
                    return;

                //Tag情報を更新
                rowData.CIVILコード = form16._選択単価dto.単価edm.CIVILコード;

                //C3030系だけ式が名称になるので、確実に単価名称を取りに行く。(見取106)
                rowData.単価名称 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード);

                // The chosen price's CIVILコード, name, 単価コード, 単位 and both 区分 values are copied onto
                // the row data before the row is redrawn from it.
                rowData.単価 = form16._選択単価dto.単価edm.単価コード;
                rowData.単位 = form16._選択単価dto.単価edm.単位;
                rowData.単価区分 = form16._選択単価dto.単価区分;
                rowData.施工区分 = form16._選択単価dto.施工区分;
                tag.Data = rowData;

                // Events are suspended because TagToRow_単価変更 rewrites the 区分 cells; with events
                // on, those writes would run 計算実行Grid変更イベント and look the price up again from the
                // cells.
                Worksheet.SuspendDataChangedEvents();
                TagToRow_単価変更(tag, Worksheet, cell.Row);
                Worksheet.ResumeDataChangedEvents();
            }
        }

        /// <summary>
        /// タグの情報で行データを上書きする(材料のみ)
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="ws"></param>
        /// <param name="row"></param>
        private void TagToRow_材料追加(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            //初期色付け(マークの色付きはTagData情報で行う)
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].Style.BackColor = 薄ピンク;
            ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = 薄緑;
            ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = 薄緑;
            ws.Ranges[row, (int)計算表列.単価, 1, 1].Style.BackColor = 薄黄;

            // 清算値 is the only cell unlocked in every case; the rest of the sheet stays read-only
            // from Create計算実行表 unless the branch below unlocks the 区分 cells.
            ws.Ranges[row, (int)計算表列.清算値, 1, 1].IsReadonly = false;


            // Codes beginning "CIVIL-03" get no 区分 choice: both cells are emptied, turned white
            // and locked, overriding the green set above. Other codes get fresh dropdown cells
            // from _BaseReoGridHelper and stay editable, so a change there reaches 計算実行Grid変更イベント.
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = 白;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = 白;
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

            // The 区分 values are taken from the tag and written only after the cell bodies above
            // are in place, so a new dropdown cell receives its value after it exists.
            var 施工区分 = tag.Data.施工区分;
            var 単価区分 = tag.Data.単価区分;

            ws.SuspendDataChangedEvents();
            // Placing the tag in column A is what makes the row count as filled for 材料終了行番号取得 and
            // as a live row for both grid handlers; 式 receives the unit-price name that the add
            // menus put into 式.
            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;
            ws.Cells[row, (int)計算表列.計算値].Data = tag.Data.計算値;
            ws.Cells[row, (int)計算表列.清算値].Data = tag.Data.清算値;
            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価区分].Data = 単価区分;
            ws.Cells[row, (int)計算表列.施工区分].Data = 施工区分;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;
            ws.Cells[row, (int)計算表列.式].Data = tag.Data.式;
            ws.ResumeDataChangedEvents();
        }



        /// <summary>
        /// タグの情報で行データを上書きする(単価変更の時)
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="ws"></param>
        /// <param name="row"></param>
        private void TagToRow_単価変更(計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Redraws a row from its tag after its unit price changed, from both the 単価 click and
            // a 区分 edit; 単価変更フラグ is set on every call. The material start row is read first
            // because it decides below where 単価名称 is shown.
            var 材料開始行 = 材料開始行番号取得(ws);

            tag.Data.単価変更フラグ = true;

            ws.Cells[row, (int)計算表列.ヘッダー].Tag = tag;

            ws.Cells[row, (int)計算表列.単位].Data = tag.Data.単位;
            ws.Cells[row, (int)計算表列.単価].Data = tag.Data.単価;

            //材料単価の場合は単価区分、施工区分の列を空文字で上書きする
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                // Replacing the cell bodies with plain CellBody removes any dropdown, so a
                // material price ends with two empty, locked, white 区分 cells.
                ws[row, (int)計算表列.施工区分] = new CellBody();
                ws[row, (int)計算表列.単価区分] = new CellBody();
                ws.Cells[row, (int)計算表列.単価区分].Data = string.Empty;
                ws.Cells[row, (int)計算表列.施工区分].Data = string.Empty;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = true;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = 白;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = 白;

            }
            else
            {

                //区分情報は文字を置き換えるだけでは意味がないのでセルデータごと再生成して対処する
                string 施工区分 = tag.Data.施工区分;
                string 単価区分 = tag.Data.単価区分;

                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].IsReadonly = false;
                ws.Ranges[row, (int)計算表列.単価区分, 1, 1].Style.BackColor = 薄緑;
                ws.Ranges[row, (int)計算表列.施工区分, 1, 1].Style.BackColor = 薄緑;
                // The dropdown cells are created first and their values set afterwards, so the new
                // cells hold the tag's 区分 values.
                ws[row, (int)計算表列.単価区分] = _BaseReoGridHelper.Create単価区分DropdownListCell();
                ws[row, (int)計算表列.施工区分] = _BaseReoGridHelper.Create施工区分DropdownListCell();
                ws.Cells[row, (int)計算表列.単価区分].Data = 単価区分;
                ws.Cells[row, (int)計算表列.施工区分].Data = 施工区分;
            }


            //材料行より上は単価名称の欄、材料行は式の欄に単価名称を反映させる
            if (材料開始行 > row)
            {
                // Rows above the materials keep their formula in 式, so the name goes to column J;
                // on material rows the name replaces 式, as the add menus and Convert材料データ do.
                ws.Cells[row, (int)計算表列.単価名称].Data = tag.Data.単価名称;
            }
            else
            {
                ws.Cells[row, (int)計算表列.式].Data = tag.Data.単価名称;
            }

        }

        /// <summary>
        /// 材料開始行番号取得
        /// </summary>
        /// <param name="currentWorksheet"></param>
        /// <returns></returns>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            // Scans the タイプ column from the top for the exact text "材料" and returns the row after
            // it, the first material row; a label on row 12 gives 13. When no row holds the label
            // it returns 999, which callers treat as having no material block.
            for (int r = 0; r < currentWorksheet.Rows; r++)
            {
                if (currentWorksheet.Cells[r, (int)計算表列.タイプ].Data.ConvertToString() == "材料")
                {
                    return r + 1;
                }
            }
            return 999;
        }

        /// <summary>
        /// イベントの生成
        /// </summary>
        private void SettingEvent()
        {
            // Without a ViewModel no change handlers are attached, so cell edits are then not
            // copied into any tag.
            if (_陥没調査計算実行ViewModel == null) return;

            //計算実行Gridイベント - 復旧
            ReoGridControl rt = (ReoGridControl)(
                               this.tbメイン.Controls["tab陥没調査_page_復旧"]
                              .Controls["rg_復旧"]);
            // The 復旧 grid, each survey's "all" grid and each 断面 grid get the same handler; the
            // loops below walk _data, the same source CreateTabPages used, so every path they
            // build exists.
            rt.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;


            //計算実行Gridイベント - 陥没調査ALL
            foreach ((陥没調査入力DataModel value, int index) in _data.陥没調査入力.陥没調査入力DataModel.Select(
                (value, index) => (value, index)))
            {
                ReoGridControl reoGridControl = (ReoGridControl)(
                    this.tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                   .Controls["tab断面_" + value.陥没調査ID]
                   .Controls["tab断面_page_all"]
                   .Controls["rg_all"]);

                reoGridControl.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
            }

            //計算実行Gridイベント - 陥没調査個別
            foreach ((陥没調査入力DataModel value, int index) in _data.陥没調査入力.陥没調査入力DataModel.Select(
                (value, index) => (value, index)))
            {
                foreach ((陥没調査断面ViewModel 断面, int 断面Index) in value.断面List.Select(
                    (item, i) => (item, i)))
                {
                    ReoGridControl reoGridControl = (ReoGridControl)(
                        this.tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                       .Controls["tab断面_" + value.陥没調査ID]
                       .Controls["tab断面_page_" + 断面.陥没調査断面ID]
                       .Controls["rg_" + 断面.陥没調査断面ID]);

                    reoGridControl.CurrentWorksheet.CellDataChanged += 計算実行Grid変更イベント;
                }
            }
        }

        /// <summary>
        /// 計算実行Grid変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {
            // Keeps the row tag in step with edits: a parseable 清算値 is normalised and stored, and
            // a 区分 change looks up the matching unit price and redraws the row. Rows without a tag
            // or Data, or marked 変更不可行フラグ, are ignored.
            Cell cell = e.Cell;
            Worksheet Worksheet = (Worksheet)sender;

            計算実行GridRowTag tag = (計算実行GridRowTag)Worksheet.Cells[cell.Row, (int)計算表列.ヘッダー].Tag;

            if (tag == null)
                return;

            if (tag.Data == null) return;

            //修正フラグがTrueなら行の情報を利用しない
            if (tag.Data.変更不可行フラグ) return;

            switch (cell.Column)
            {
                //清算値
                case (int)計算表列.清算値:

                    var newDataStr = Worksheet.Cells[cell.Row, (int)計算表列.清算値].Data.ConvertToString();

                    decimal newFloat;

                    // Text that does not parse as a decimal stays in the cell and the tag keeps
                    // its old 清算値; a parseable value is converted by StrConvertTo3DP_Str_清算値 and
                    // stored in both tag and cell.
                    if (decimal.TryParse(newDataStr, out newFloat))
                    {
                        tag.Data.清算値 = newDataStr.StrConvertTo3DP_Str_清算値();
                        // Writing back into the cell being handled would raise CellDataChanged
                        // again, so events are suspended around it.
                        Worksheet.SuspendDataChangedEvents();
                        Worksheet.Cells[cell.Row, (int)計算表列.清算値].Data = newDataStr.StrConvertTo3DP_Str_清算値();

                        Worksheet.ResumeDataChangedEvents();
                    }
                    break;

                //単価区分、施工区分のどっちかが編集されたら、同時に対応するコードを変更する
                case (int)計算表列.施工区分:
                case (int)計算表列.単価区分:

                    // Both 区分 cells are read whichever one changed, because the lookup takes the
                    // pair; in the call the 単価区分 text comes first, then 施工区分.
                    var rowData = Worksheet.Cells[cell.Row, (int)計算表列.施工区分].Data.ConvertToString();
                    var rowData2 = Worksheet.Cells[cell.Row, (int)計算表列.単価区分].Data.ConvertToString();

                    (string, string, 単価EntityDataModel) changeData = 単価Util.計算実行用_区分の変更(tag.Data.CIVILコード, rowData2, rowData);

                    //データ更新
                    tag.Data.CIVILコード = changeData.Item3.CIVILコード;
                    // Item3 supplies the new CIVILコード and 単価コード, Item1 and Item2 the 単価区分 and 施工区分
                    // stored back on the tag.
                    tag.Data.単価 = changeData.Item3.単価コード;
                    //C3030系だけ式が名称になるので、確実に単価名称を取りに行く。(見取106)
                    tag.Data.単価名称 = 単価Util.単価名称の取得(changeData.Item3.CIVILコード);
                    tag.Data.単価区分 = changeData.Item1;
                    tag.Data.施工区分 = changeData.Item2;

                    //行反映
                    Worksheet.SuspendDataChangedEvents();
                    // TagToRow_単価変更 rebuilds both 区分 cells, which would re-enter this handler
                    // without the suspension.
                    TagToRow_単価変更(tag, Worksheet, cell.Row);
                    Worksheet.ResumeDataChangedEvents();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ビューに反映する
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView(陥没調査計算実行ViewModel vm)
        {
            // For each survey the "all" grid gets 山留工 rows from row 1 and then the 材料 block; each
            // 断面 grid restarts at row 1, takes 計算諸元 if present, then the work lists chosen by
            // 路面状況. The 復旧 grid is filled last.
            if (vm == null) return;

            foreach (TabPage tabPage in this.tbメイン.TabPages)
            {
                // Writes each tab's text to the console; nothing in the form depends on it.
                Console.WriteLine("TabPageName:" + tabPage.Text);
            }
            foreach ((陥没調査計算実行DataModel value, int index) in vm.計算DataModelList.Select((value, index) => (value, index)))
            {
                ReoGridControl reoGridControl = (ReoGridControl)(
                    this.tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                   .Controls["tab断面_" + value.陥没調査ID]
                   .Controls["tab断面_page_all"]
                   .Controls["rg_all"]);
                Worksheet Worksheet = reoGridControl.CurrentWorksheet;

                int Index = 1; //ヘッダーの行数

                // BindToGridView共通 returns the row index to continue at, and that index is passed
                // on so each list starts below the previous one.
                Index = _BaseReoGridHelper.BindToGridView共通(value.全体計算.山留工List, Worksheet, "山留工", Index, false);
                // The "材料" label passed here is the same text 材料開始行番号取得 looks for, which is how
                // the add, delete and 単価 handlers find this block; the return value is unused
                // since nothing follows.
                _BaseReoGridHelper.BindToGridView共通(value.全体計算.材料List, Worksheet, "材料", Index, true);

                foreach ((陥没調査断面計算ViewModel 断面計算, int 断面Index) in value.断面計算.Select(
                   (item, i) => (item, i)))
                {
                    // The 断面 grid is found by 断面計算.陥没調査断面ID, which exists only if the model's 断面
                    // list matches the pages built from _data; 整合性チェック checks this before a saved
                    // model is used.
                    reoGridControl = (ReoGridControl)(
                    this.tbメイン.Controls["tab陥没調査_page_" + value.陥没調査ID]
                   .Controls["tab断面_" + value.陥没調査ID]
                   .Controls["tab断面_page_" + 断面計算.陥没調査断面ID]
                   .Controls["rg_" + 断面計算.陥没調査断面ID]);
                    Worksheet = reoGridControl.CurrentWorksheet;

                    Index = 1; //ヘッダーの行数

                    // 計算諸元 rows are written only when the list has items; otherwise the first work
                    // list starts at row 1.
                    if (断面計算.計算諸元List != null && 断面計算.計算諸元List.Count != 0)
                    {
                        Index = _BaseReoGridHelper.BindToGridView共通(断面計算.計算諸元List, Worksheet, "計算諸元", Index, false);
                    }

                    // 舗装_歩 and 舗装_車 bind eight lists, including 斜め切断 and 路盤(遮断砂)掘削; 街渠, L形側溝,
                    // 境界ブロック, 歩道止石, 植栽ブロック and U字溝 bind the same lists without those two, six in
                    // all; 植樹帯 binds four, starting with 客土掘削 and ending with 客土埋戻; 土砂堀 and 特殊堀
                    // bind only 路床掘削 and 埋戻. Any other value leaves the grid with 計算諸元 only.
                    switch (断面計算.路面状況)
                    {
                        case CommonConst.取付管_路面状況.舗装_歩:
                        case CommonConst.取付管_路面状況.舗装_車:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工_斜め切断工List, Worksheet, "斜め切断", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_遮断砂_掘削List, Worksheet, "路盤(遮断砂)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.街渠:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.L形側溝:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.境界ブロック:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.歩道止石:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.植栽ブロック:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;
                        case CommonConst.取付管_路面状況.U字溝:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版切断工List, Worksheet, "舗装版切断工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.舗装版破砕工List, Worksheet, "舗装版破砕工", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路盤_砕石_掘削List, Worksheet, "路盤(砕石)掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.復旧List, Worksheet, "復旧", Index, false);
                            break;


                        case CommonConst.取付管_路面状況.植樹帯:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.客土掘削工List, Worksheet, "客土掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.客土埋戻工List, Worksheet, "客土埋戻", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.土砂堀:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            break;

                        case CommonConst.取付管_路面状況.特殊堀:
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.掘削工_路床掘削List, Worksheet, "路床掘削", Index, false);
                            Index = _BaseReoGridHelper.BindToGridView共通(断面計算.埋戻工List, Worksheet, "埋戻", Index, false);
                            break;
                    }

                }
            }

            // 復旧 is bound once per model, after all surveys.
            BindTo復旧GridView(vm.復旧計算DataModel);
        }
        /// <summary>
        /// 復旧ビュー反映
        /// </summary>
        /// <param name="vm"></param>
        private void BindTo復旧GridView(復旧計算ViewModel vm)
        {
            // Fills the 復旧 grid with 仮復旧, 即日復旧 and 材料 blocks in that order, each starting where
            // the previous helper call ended, then sets alignment and number formats over the
            // whole sheet.
            var reoGridControl = (ReoGridControl)(
        this.tbメイン.Controls["tab陥没調査_page_復旧"]
       .Controls["rg_復旧"]);
            Worksheet Worksheet = reoGridControl.CurrentWorksheet;

            var Index = 1; //ヘッダーの行数
            Index = _復旧ReoGridHelper.BindTo仮復旧(vm.仮復旧List, Worksheet, Index);
            Index = _復旧ReoGridHelper.BindTo即日復旧(vm.即日復旧List, Worksheet, Index);
            _復旧ReoGridHelper.BindTo材料(vm.材料List, Worksheet, Index);


            //ヘッダー以外の行のタイプ列を右寄せ
            for (int row = 1; row < Worksheet.RowCount; row++)
            {
                // Rows whose tag is not a header row get their タイプ text right-aligned; untagged
                // rows and header rows keep the default.
                計算実行GridRowTag tag = (計算実行GridRowTag)Worksheet.Cells[row, (int)計算表列.ヘッダー].Tag;
                if (tag != null && !tag.IsHeader)
                {
                    Worksheet.Ranges[row, (int)計算表列.タイプ, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;

                }
            }

            //文字寄せ方向
            Worksheet.Ranges[1, (int)計算表列.計算値, Worksheet.RowCount, 6].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // The range starts at column index 3 and spans six columns, 計算値 through 単価 (3..8).
            Worksheet.Ranges[1, (int)計算表列.計算値, Worksheet.RowCount, 6].Style.VerticalAlign = ReoGridVerAlign.Middle;

            //小数桁調整
            Worksheet.SetRangeDataFormat(1, 3, Worksheet.RowCount, 1, CellDataFormatFlag.Number, 小数セル用フォーマット);
            // Columns 3 and 4 are 計算値 and 清算値; both get the number format 小数セル用フォーマット.
            Worksheet.SetRangeDataFormat(1, 4, Worksheet.RowCount, 1, CellDataFormatFlag.Number, 小数セル用フォーマット);


        }

        /// <summary>
        /// データ保存
        /// </summary>
        private void データ保存()
        {

            // Saving reads the grids back into the model, stores it under _tag.Key, then has the
            // service build the 清算値 data from that same model; ForceEditEnd is called before
            // anything is read from the grids.
            ReoGridUtil.ForceEditEnd(this);

            // BindToViewModel returns the form's own model instance updated in place, so every
            // save works on the same object.
            var viewModel = BindToViewModel();
            DataStore.陥没調査_計算実行_保存(_tag.Key, viewModel);

            //清算値保存データ作成
            _陥没調査計算実行Service.清算値保存データ作成(viewModel);
            // The 復旧 清算値 data is built after the survey one, both from the model just stored.
            _陥没調査計算実行Service.復旧清算値保存データ作成(viewModel);
        }
        /// <summary>
        /// ビューをViewModelに反映する
        /// </summary>
        /// <returns></returns>
        private 陥没調査計算実行ViewModel BindToViewModel()
        {

            // Copies each grid into SheetData on the form's model and has the service turn it back
            // into lists: per survey the "all" grid then each 断面 grid, and 復旧 last. Without a
            // model it returns null.
            if (_陥没調査計算実行ViewModel == null) return null;

            ReoGridControl reoGridControl;

            foreach ((陥没調査入力DataModel ValueAxis, int Index) in _data.陥没調査入力.陥没調査入力DataModel.Select(
               (ValueAxis, Index) => (ValueAxis, Index)))
            {
                reoGridControl = (ReoGridControl)(
                     this.tbメイン.Controls["tab陥没調査_page_" + ValueAxis.陥没調査ID]
                    .Controls["tab断面_" + ValueAxis.陥没調査ID]
                    .Controls["tab断面_page_all"]
                    .Controls["rg_all"]);

                //陥没調査ViewModelのリストから指定の陥没調査IDのものを取り出す
                var 陥没調査計算実行DataModel = _陥没調査計算実行ViewModel.計算DataModelList.FirstOrDefault(a => a.陥没調査ID == ValueAxis.陥没調査ID);

                // A survey in _data with no match in the model is skipped, its 断面 grids included.
                if (陥没調査計算実行DataModel != null)
                {
                    // SheetData is set first and the same 全体計算 object is then passed to the
                    // service's list conversion.
                    陥没調査計算実行DataModel.全体計算.SheetData = ReoGridUtil.ReoGridConvertToArray(reoGridControl.CurrentWorksheet);

                    _陥没調査計算実行Service.全体計算SheetDataConvertToList(_陥没調査計算実行ViewModel.計算DataModelList.First(a => a.陥没調査ID == ValueAxis.陥没調査ID).全体計算);


                    foreach ((陥没調査断面ViewModel 断面ValueAxis, int 断面Index) in ValueAxis.断面List.Select(
                   (item, i) => (item, i)))
                    {
                        // Each 断面 grid is matched to the model's 断面計算 by 陥没調査断面ID through First,
                        // so the model must contain every 断面 that _data lists for the survey.
                        reoGridControl = (ReoGridControl)(
                    this.tbメイン.Controls["tab陥没調査_page_" + ValueAxis.陥没調査ID]
                   .Controls["tab断面_" + ValueAxis.陥没調査ID]
                   .Controls["tab断面_page_" + 断面ValueAxis.陥没調査断面ID]
                   .Controls["rg_" + 断面ValueAxis.陥没調査断面ID]);
                        //陥没調査ViewModelのリストから指定の陥没調査IDのものを取り出す
                        _陥没調査計算実行ViewModel.計算DataModelList.
                            First(a => a.陥没調査ID == ValueAxis.陥没調査ID).断面計算.
                            First(a => a.陥没調査断面ID == 断面ValueAxis.陥没調査断面ID).SheetData = ReoGridUtil.ReoGridConvertToArray(reoGridControl.CurrentWorksheet);

                        _陥没調査計算実行Service.断面計算SheetDataConvertToList(_陥没調査計算実行ViewModel.計算DataModelList.
                            First(a => a.陥没調査ID == ValueAxis.陥没調査ID).断面計算.
                            First(a => a.陥没調査断面ID == 断面ValueAxis.陥没調査断面ID));

                    }
                }
            }

            //復旧
            reoGridControl = (ReoGridControl)(this.tbメイン.Controls["tab陥没調査_page_復旧"]
                                              .Controls["rg_復旧"]);
            // The 復旧 grid is read the same way, and the object returned is _陥没調査計算実行ViewModel
            // itself.
            _陥没調査計算実行ViewModel.復旧計算DataModel.SheetData = ReoGridUtil.ReoGridConvertToArray(reoGridControl.CurrentWorksheet);
            _陥没調査計算実行Service.復旧SheetDataConvertToList(_陥没調査計算実行ViewModel.復旧計算DataModel);

            return _陥没調査計算実行ViewModel;

        }

        /// <summary>
        /// Saves, then opens Form17 with _tag; when it reports closeFlag this form sets CloseFlag
        /// true and closes, which runs FormClosing and saves once more.
        /// </summary>
        private void bt本復旧計算_Click(object sender, EventArgs e)
        {
            データ保存();

            Form17舗装集計先の選択 form17 = new Form17舗装集計先の選択(_tag);
            form17.ShowDialog();

            //終了フラグがTrueならこの画面も閉じる。
            if (form17.closeFlag)
            {
                CloseFlag = true;
                this.Close();
            }


        }

        /// <summary>
        /// Saves before opening Form31, which is given only _tag, then waits for it modally.
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            //計算実行画面のデータを保存する。
            データ保存();

            //集計画面に飛ばす
            Form31陥没調査集計 form31 = new Form31陥没調査集計(this._tag);
            form31.ShowDialog();
        }

        /// <summary>
        /// Sets CloseFlag false before closing, so after this button the flag reads false; the 終了
        /// menu closes without touching it.
        /// </summary>
        private void bt編集終了_Click(object sender, EventArgs e)
        {
            CloseFlag = false;
            this.Close();
        }

        private void Form30陥没調査計算実行_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every close, whatever started it, saves the grids first; the handler never sets
        /// e.Cancel.
        /// </summary>
        private void Form30陥没調査計算実行_FormClosing(object sender, FormClosingEventArgs e)
        {
            //計算実行画面のデータを保存する。
            データ保存();
        }
        #region  メニュー
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, so the data is saved; CloseFlag keeps whatever value it
            // had.
            this.Close();
        }

        /// <summary>
        /// Saves the grids first, then asks through Form25 how to persist; IsNewData decides what
        /// that dialog is given.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            データ保存();



            Form25保存確認 form25 = new Form25保存確認(_入力画面Service.IsNewData());

            form25.ShowDialog();


            // Only the handling of the choice is wrapped; an exception from it is rethrown with a
            // fixed message and the original as InnerException.
            try
            {
                switch (form25.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:

                        // Form11 collects the registration name; an empty or null name means
                        // cancel and leaves everything as it was.
                        Form11保存選択 form11 = new Form11保存選択(false);
                        form11.ShowDialog();

                        //キャンセルが押された場合は何もしない。
                        if (string.IsNullOrEmpty(form11.登録工事名))
                            break;

                        _入力画面Service.新規保存(form11.登録工事名);
                        // After a new save the window title is rebuilt by the service.
                        this.Text = _入力画面Service.フォームタイトル生成(); //ヘッダーを更新
                        break;

                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;

                    // 保存せずに閉じる does nothing here; the form stays open.
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// Adds a material row, chosen from the materials-only list, to the grid the context menu
        /// was opened on. The dialog opens first; a cancelled choice, a grid other than rg_all or
        /// rg_復旧, or a sheet with no "材料" label adds nothing.
        /// </summary>
        private void 材料追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The code and both 区分 filters are empty, unlike the 単価 click, which presets them from
            // the row.
            Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.材料のみ, "", "", "");
            form16.ShowDialog();

            // SourceControl is the control the menu was opened on; only grids created with
            // isContextMenu true carry this menu.
            ReoGridControl rt = (ReoGridControl)this.contextMenuStrip1.SourceControl;

            switch (rt.Name)
            {
                case "rg_all":
                case "rg_復旧":

                    if (form16._選択単価dto == null)
                        return;

                    var 開始行 = 材料開始行番号取得(rt.CurrentWorksheet);

                    // 999 from 材料開始行番号取得 means the sheet has no "材料" label, so there is no block
                    // to add to.
                    if (開始行 == 999)
                        return;

                    // The new row goes into the first untagged row at or below the material start,
                    // so materials stack downward and a gap left by 材料削除 is filled first.
                    var 終了行 = 材料終了行番号取得(rt.CurrentWorksheet, 開始行);

                    //タグを生成する
                    var tag = new 計算実行GridRowTag();
                    // 式 holds the unit-price name, as on other material rows; 計算値 stays null and
                    // 清算値 takes the quantity chosen in Form16.
                    tag.Data = new 材料()
                    {
                        CIVILコード = form16._選択単価dto.単価edm.CIVILコード,

                        //C3030系だけ式が名称になるので、確実に単価名称を取りに行く。(見取106)
                        式 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード),
                        計算値 = null,
                        清算値 = form16._選択単価dto.数量,
                        単価 = form16._選択単価dto.単価edm.単価コード,
                        単位 = form16._選択単価dto.単価edm.単位,
                        単価区分 = form16._選択単価dto.単価区分,
                        施工区分 = form16._選択単価dto.施工区分
                    };

                    // Events are suspended while the row is written, so the writes to 清算値 and the
                    // 区分 cells do not run 計算実行Grid変更イベント.
                    rt.CurrentWorksheet.SuspendDataChangedEvents();

                    //タグ情報を行情報に変換
                    //開始行がない(終了行が0)場合は材料が1行も無い場合のみ発生するので、開始行に追加する。
                    TagToRow_材料追加(tag, rt.CurrentWorksheet, 終了行.Equals(0) ? 開始行 : 終了行);

                    rt.CurrentWorksheet.ResumeDataChangedEvents();

                    break;
            }
        }

        /// <summary>
        /// Same flow as 材料追加, but Form16 lists all unit prices and the new row's 計算式_文字 and 計算式_数式
        /// are set to empty strings.
        /// </summary>
        private void 全単価から追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form16単価の選択 form16 = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, "", "", "");
            form16.ShowDialog();

            ReoGridControl rt = (ReoGridControl)this.contextMenuStrip1.SourceControl;

            switch (rt.Name)
            {
                case "rg_all":
                case "rg_復旧":

                    if (form16._選択単価dto == null)
                        return;

                    var 開始行 = 材料開始行番号取得(rt.CurrentWorksheet);

                    if (開始行 == 999)
                        return;

                    var 終了行 = 材料終了行番号取得(rt.CurrentWorksheet, 開始行);

                    //タグを生成する
                    var tag = new 計算実行GridRowTag();
                    tag.Data = new 材料()
                    {
                        計算式_文字 = "",
                        計算式_数式 = "",

                        CIVILコード = form16._選択単価dto.単価edm.CIVILコード,
                        //C3030系だけ式が名称になるので、確実に単価名称を取りに行く。(見取106)
                        式 = 単価Util.単価名称の取得(form16._選択単価dto.単価edm.CIVILコード),
                        計算値 = null,
                        清算値 = form16._選択単価dto.数量,
                        単価 = form16._選択単価dto.単価edm.単価コード,
                        単位 = form16._選択単価dto.単価edm.単位,
                        単価区分 = form16._選択単価dto.単価区分,
                        施工区分 = form16._選択単価dto.施工区分
                    };

                    rt.CurrentWorksheet.SuspendDataChangedEvents();

                    //タグ情報を行情報に変換
                    //開始行がない(終了行が0)場合は材料が1行も無い場合のみ発生するので、開始行に追加する。
                    TagToRow_材料追加(tag, rt.CurrentWorksheet, 終了行.Equals(0) ? 開始行 : 終了行);

                    rt.CurrentWorksheet.ResumeDataChangedEvents();

                    break;

            }
        }

        //行の終点を確認
        private int 材料終了行番号取得(Worksheet currentWorksheet, int 開始行数)
        {
            // Returns the first row from 開始行数 on whose column A has no tag, the row after the
            // contiguous materials. Example: start 13 with tags on 13 to 15 gives 16; with no
            // materials it gives 13. 0 is returned only when every row from the start to the end
            // of the sheet has a tag.
            for (int r = 開始行数; r < currentWorksheet.Rows; r++)
            {
                if (currentWorksheet.Cells[r, (int)計算表列.ヘッダー].Tag == null)
                {
                    return r;
                }
            }
            return 0;
        }

        /// <summary>
        /// Empties the focused material row of rg_all or rg_復旧 without shifting the rows below,
        /// leaving a blank row that the next add fills.
        /// </summary>
        private void 材料削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReoGridControl rt = (ReoGridControl)this.contextMenuStrip1.SourceControl;

            switch (rt.Name)
            {
                case "rg_all":
                case "rg_復旧":

                    var 開始行 = 材料開始行番号取得(rt.CurrentWorksheet);
                    var 終了行 = 材料終了行番号取得(rt.CurrentWorksheet, 開始行);

                    // FocusPos is the sheet's current cell, and its row is the one cleared.
                    CellPosition currentFocusPos = rt.CurrentWorksheet.FocusPos;

                    //開始行が0、または選択行が材料行より上の場合は何もしない
                    if (開始行.Equals(0) || currentFocusPos.Row < 開始行)
                        return;

                    // Untagged rows are left alone; with no "材料" label 開始行 is 999, so any focus
                    // row above 999 already returned at the check before.
                    if (rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.ヘッダー].Tag == null)
                        return;

                    //材料に対して、清算値がnullにならないように初期化とかをしてたが、逆に真っ白になるので、赤字のデフォルトデータ行はそのまま変わらないようにする。(見取10ー4)
                    var tag = (計算実行GridRowTag)rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.ヘッダー].Tag;
                    if (tag.Data.デフォルト材料単価フラグ)
                        return;

                    // The tag is removed before any cell is written; the writes below are not
                    // inside SuspendDataChangedEvents, and with the tag gone 計算実行Grid変更イベント
                    // returns at its null check.
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.ヘッダー].Tag = null;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.式].Data = string.Empty;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.施工区分].Data = string.Empty;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.単価区分].Data = string.Empty;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.単価].Data = string.Empty;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.単位].Data = string.Empty;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.計算値].Data = string.Empty;
                    rt.CurrentWorksheet.Cells[currentFocusPos.Row, (int)計算表列.清算値].Data = string.Empty;
                    // New CellBody instances replace the dropdown cells so the emptied 区分 cells no
                    // longer offer choices, and the colours go back to white.
                    rt.CurrentWorksheet[currentFocusPos.Row, (int)計算表列.施工区分] = new CellBody();
                    rt.CurrentWorksheet[currentFocusPos.Row, (int)計算表列.単価区分] = new CellBody();
                    rt.CurrentWorksheet.Ranges[currentFocusPos.Row, (int)計算表列.清算値, 1, 1].Style.BackColor = 白;
                    rt.CurrentWorksheet.Ranges[currentFocusPos.Row, (int)計算表列.施工区分, 1, 1].Style.BackColor = 白;
                    rt.CurrentWorksheet.Ranges[currentFocusPos.Row, (int)計算表列.単価区分, 1, 1].Style.BackColor = 白;
                    rt.CurrentWorksheet.Ranges[currentFocusPos.Row, (int)計算表列.単価, 1, 1].Style.BackColor = 白;



                    break;

            }
        }



#endregion

        /// <summary>
        /// 計算実行表の列
        /// </summary>
        public enum 計算表列 : int
        {
            /// <summary>
            /// Zero-based column indexes shared by every calculation grid, matching the header
            /// labels set in Create計算実行表; ヘッダー (column A) carries the row number and the
            /// 計算実行GridRowTag.
            /// </summary>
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

    }
}
