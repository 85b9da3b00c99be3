/*
 * Shows one tab per record in the loaded 人孔補修工機械入力 data. Each tab holds a basic-information grid,
 * a manhole-interior grid and a button that opens the pavement-structure dialog. The constructor
 * loads data, fills the dropdown dictionaries, builds the tabs and grids, then writes the model
 * into the cells. BindToViewModel copies cells back into the same model objects, and the close,
 * calculate, statement-edit and save paths store that through データ保存. Editing 補修範囲, 新設人孔蓋, 工法 or
 * 特殊施工径 recomputes 施工径 from a fixed table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Const;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using 精算システム_維持補修.Util.UI;
using 精算システム_維持補修.Service.陥没調査入力;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using unvell.ReoGrid.Events;

namespace 精算システム_維持補修
{
    public partial class Form35人孔補修工機械入力 : Form
    {

        #region 宣言・初期化

        /// <summary>
        /// Service that loads and stores this screen's records, supplies every dropdown dictionary,
        /// and converts between dictionary keys and displayed texts in both directions.
        /// </summary>
        private 人孔補修工機械入力Service _人孔補修工機械入力Service = new 人孔補修工機械入力Service();
        /// <summary>
        /// Used only by the save menu, for the new-or-overwrite decision, the save calls themselves
        /// and the window title.
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();

        /// <summary>
        /// Identifies which input item this form belongs to; passed unchanged to every load, save
        /// and child form.
        /// </summary>
        private 入力ListViewTag _tag;

        /// <summary>
        /// Whole screen state; its 人孔補修工機械入力 list supplies one tab per entry, and BindToViewModel
        /// writes edits straight into those same entries.
        /// </summary>
        private 入力ListViewModel _data;

        //ComboBoxデータ
        Dictionary<int, string> _単価区分ComboBoxData;
        /// <summary>
        /// Each dictionary maps a stored code (key) to the text shown in a dropdown; the same
        /// dictionary is used both to build the dropdown list and to turn the chosen text back into
        /// a code, so both directions stay consistent only while it is not replaced.
        /// </summary>
        Dictionary<int, string> _施工区分ComboBoxData;
        Dictionary<int, string> _補修範囲ComboBoxData;
        Dictionary<int, string> _既設人孔蓋ComboBoxData;
        Dictionary<int, string> _新設人孔蓋ComboBoxData;
        Dictionary<int, string> _工法ComboBoxData;
        Dictionary<int, string> _特殊施工径ComboBoxData;
        /// <summary>
        /// The two adjustment-block slots and the existing/new cover slots each get their own
        /// dictionary field, although InitComboBoxData fills each pair from the same service
        /// method.
        /// </summary>
        Dictionary<int, string> _調整ブロック1ComboBoxData;
        Dictionary<int, string> _調整ブロック2ComboBoxData;
        Dictionary<int, string> _副管据付工_内副管1_本管径ComboBoxData;
        Dictionary<int, string> _副管据付工_内副管1_副管高ComboBoxData;
        Dictionary<int, string> _副管据付工_内副管2_本管径ComboBoxData;
        Dictionary<int, string> _副管据付工_内副管2_副管高ComboBoxData;
        Dictionary<int, string> _副管据付工_内副管3_本管径ComboBoxData;
        Dictionary<int, string> _副管据付工_内副管3_副管高ComboBoxData;
        Dictionary<int, string> _副管撤去工_内副管1_副管高ComboBoxData;
        Dictionary<int, string> _副管撤去工_内副管2_副管高ComboBoxData;
        Dictionary<int, string> _副管撤去工_内副管3_副管高ComboBoxData;
        Dictionary<int, string> _特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData;
        Dictionary<int, string> _特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData;
        Dictionary<int, string> _特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData;

        //****************grid*******************************
        //grid上のポジション
        private const string _補修名称_pos = "B2";
        /// <summary>
        /// Addresses on the basic-information sheet (2 columns, label in A, value in B). Several
        /// reads and writes below use the literal address instead of the constant, so a constant
        /// and its literal must always name the same cell.
        /// </summary>
        private const string _舗装構成番号_pos = "B3";
        private const string _単価区分CODE_pos = "B4";
        private const string _施工区分CODE_pos = "B5";
        private const string _補修範囲CODE_pos = "B6";
        private const string _既設人孔蓋CODE_pos = "B7";
        private const string _新設人孔蓋CODE_pos = "B8";
        private const string _工法CODE_pos = "B9";
        private const string _施工径_m_pos = "B10";
        private const string _特殊施工径CODE_pos = "B11";
        private const string _調整ブロック1CODE_pos = "B12";
        private const string _調整ブロック2CODE_pos = "B13";
        private const string _アンカーボルト数_pos = "B14";

        /// <summary>
        /// Addresses on the manhole-interior sheet; these reuse letters such as B3 and B5 from the
        /// group above but refer to a different worksheet. Column B holds a dropdown, E the count
        /// of places, and C the height dropdown for the 副管据付工 rows.
        /// </summary>
        private const string _足掛金物撤去据付本数_pos = "B3";
        private const string _副管据付工_内副管1_本管径CODE_pos = "B5";
        private const string _副管据付工_内副管1_副管高CODE_pos = "C5";
        private const string _副管据付工_内副管1_箇所_pos = "E5";
        private const string _副管据付工_内副管2_本管径CODE_pos = "B6";
        private const string _副管据付工_内副管2_副管高CODE_pos = "C6";
        private const string _副管据付工_内副管2_箇所_pos = "E6";
        private const string _副管据付工_内副管3_本管径CODE_pos = "B7";
        private const string _副管据付工_内副管3_副管高CODE_pos = "C7";
        private const string _副管据付工_内副管3_箇所_pos = "E7";
        private const string _副管撤去工_内副管1_副管高CODE_pos = "B9";
        private const string _副管撤去工_内副管1_箇所_pos = "E9";
        private const string _副管撤去工_内副管2_副管高CODE_pos = "B10";
        private const string _副管撤去工_内副管2_箇所_pos = "E10";
        private const string _副管撤去工_内副管3_副管高CODE_pos = "B11";
        private const string _副管撤去工_内副管3_箇所_pos = "E11";
        private const string _特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE_pos = "B13";
        private const string _特殊内副管取付工_内副管1_箇所_pos = "E13";
        private const string _特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE_pos = "B14";
        private const string _特殊内副管取付工_内副管2_箇所_pos = "E14";
        private const string _特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos = "B15";
        private const string _特殊内副管取付工_内副管3_箇所_pos = "E15";

        /// <summary>
        /// The call order is required: InitTab builds dropdown cells from the dictionaries
        /// InitComboBoxData fills, and BindToView finds grids by the control names InitTab assigns,
        /// so moving either call earlier fails.
        /// </summary>
        public Form35人孔補修工機械入力(入力ListViewTag tag)
        {
            InitializeComponent();

            // Applies the shared form-size adjustment before any tabs exist, so it works only on
            // the designer controls.
            FormUtil.AdjustFormSize(this);

            // Kept for later saves and for the child forms opened from the buttons.
            _tag = tag;

            //データ取得
            _data = _人孔補修工機械入力Service.データ読み込み(tag);
            //ComboBoxデータ取得
            InitComboBoxData();
            //タブページ作成
            InitTab();
            //画面作成
            BindToView();
        }

        /// <summary>
        /// Fills every dropdown dictionary from the service; must run before InitTab, which turns
        /// these into dropdown cells, and before any binding, which converts through them.
        /// </summary>
        private void InitComboBoxData()
        {
            // Only the 単価区分 and 施工区分 lists are fetched with the argument true; the others use
            // parameterless service methods.
            _単価区分ComboBoxData = _人孔補修工機械入力Service.単価区分ComboBoxData取得(true);
            _施工区分ComboBoxData = _人孔補修工機械入力Service.施工区分ComboBoxData取得(true);
            // The 補修範囲 and 人孔蓋 lists come from the machine-construction variants of the service
            // methods.
            _補修範囲ComboBoxData = _人孔補修工機械入力Service.補修範囲_機械施工ComboBoxData取得();
            _既設人孔蓋ComboBoxData = _人孔補修工機械入力Service.人孔蓋_機械施工ComboBoxData取得();
            _新設人孔蓋ComboBoxData = _人孔補修工機械入力Service.人孔蓋_機械施工ComboBoxData取得();
            _工法ComboBoxData = _人孔補修工機械入力Service.工法ComboBoxData取得();
            _特殊施工径ComboBoxData = _人孔補修工機械入力Service.特殊施工径ComboBoxData取得();
            // Both adjustment-block dropdowns use the same 人孔補修開削 list.
            _調整ブロック1ComboBoxData = _人孔補修工機械入力Service.調整ブロック_人孔補修開削ComboBoxData取得();
            _調整ブロック2ComboBoxData = _人孔補修工機械入力Service.調整ブロック_人孔補修開削ComboBoxData取得();
            // The three 副管据付工 rows share one 本管径 source and one 副管高 source; each row still gets
            // its own dictionary field.
            _副管据付工_内副管1_本管径ComboBoxData = _人孔補修工機械入力Service.副管取付工_本管径ComboBoxData取得();
            _副管据付工_内副管1_副管高ComboBoxData = _人孔補修工機械入力Service.副管高ComboBoxData取得();
            _副管据付工_内副管2_本管径ComboBoxData = _人孔補修工機械入力Service.副管取付工_本管径ComboBoxData取得();
            _副管据付工_内副管2_副管高ComboBoxData = _人孔補修工機械入力Service.副管高ComboBoxData取得();
            _副管据付工_内副管3_本管径ComboBoxData = _人孔補修工機械入力Service.副管取付工_本管径ComboBoxData取得();
            _副管据付工_内副管3_副管高ComboBoxData = _人孔補修工機械入力Service.副管高ComboBoxData取得();
            // The three 副管撤去工 rows reuse the same 副管高 list as the 副管据付工 rows.
            _副管撤去工_内副管1_副管高ComboBoxData = _人孔補修工機械入力Service.副管高ComboBoxData取得();
            _副管撤去工_内副管2_副管高ComboBoxData = _人孔補修工機械入力Service.副管高ComboBoxData取得();
            _副管撤去工_内副管3_副管高ComboBoxData = _人孔補修工機械入力Service.副管高ComboBoxData取得();
            // One combined 副管径/人孔形状/落差 list serves all three 特殊内副管取付工 rows.
            _特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData = _人孔補修工機械入力Service.副管径_人孔形状_落差ComboBoxData取得();
            _特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData = _人孔補修工機械入力Service.副管径_人孔形状_落差ComboBoxData取得();
            _特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData = _人孔補修工機械入力Service.副管径_人孔形状_落差ComboBoxData取得();
        }

        /// <summary>
        /// Builds one tab per data model in list order, each holding two grids and the pavement
        /// button, and configures both grids right after they are added because the Setting methods
        /// find them by name inside the page.
        /// </summary>
        private void InitTab()
        {
            // Tab names and grid names are formed from 人孔補修工機械ID; every later lookup rebuilds the
            // same strings, so IDs must be unique for each lookup to reach its own tab.
            foreach (var model in _data.人孔補修工機械入力.人孔補修工機械入力DataModel)
            {
                //タブの新規作成
                tb人孔補修工機械.TabPages.Add(new TabPage(model.タイトル)
                {
                    Name = "tab人孔補修工機械_page_" + model.人孔補修工機械ID,
                    Tag = model.人孔補修工機械ID,
                });

                // TabControl.Controls contains the TabPages, so the page just added is fetched
                // back by its Name; the Tag set above is what Show舗装構成 later reads from
                // SelectedTab.
                TabPage tp = (TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + model.人孔補修工機械ID];

                //tab上にreogridを新規設置
                tp.Controls.Add(this.CreateReoGridControll_基本情報(model.人孔補修工機械ID));
                // The interior grid is positioned below the basic grid; both are sized to match
                // the column widths set in the Setting methods.
                tp.Controls.Add(this.CreateReoGridControll_人孔内部情報(model.人孔補修工機械ID));
                // The pavement button is placed just right of the basic grid (grid x 6 + width 604
                // = 610, button at 618).
                tp.Controls.Add(this.CreateControll_舗装構成Button(model.人孔補修工機械ID));
                //セル操作
                this.Setting基本情報Grid(model.人孔補修工機械ID);
                // Configuring after Controls.Add is required because Setting基本情報Grid and
                // Setting人孔内部情報Grid look the grids up through the page's Controls by name.
                this.Setting人孔内部情報Grid(model.人孔補修工機械ID);
            }
        }

        /// <summary>
        /// タブに配置する追加 舗装登録 ボタンのインスタンスを生成し、生成したインスタンスを返します。
        /// </summary>
        /// <returns>ボタンインスタンス</returns>
        private Button CreateControll_舗装構成Button(string id)
        {
            // Each tab gets its own button instance, named with the record ID, but every instance
            // wires to the same handler.
            Button newButton = new Button()
            {
                Location = new System.Drawing.Point(618, 44),
                Name = "bt舗装構成番号_" + id,
                Size = new System.Drawing.Size(88, 23),
                TabIndex = 122,
                Text = "舗装入力",
                UseVisualStyleBackColor = true
            };
            // Show舗装構成 ignores the sender and uses the selected tab's Tag, which works because a
            // button is only clickable on its own, currently selected tab.
            newButton.Click += new System.EventHandler(this.Show舗装構成);
            return newButton;
        }

        /// <summary>
        /// 基本情報reogridの_追加処理
        /// </summary>
        /// <returns></returns>
        private ReoGridControl CreateReoGridControll_基本情報(string id)
        {
            // Width 604 equals the two column widths set in Setting基本情報Grid (200 + 404), so the
            // sheet fills the control with no horizontal scrolling.
            ReoGridControl reoGrid = new unvell.ReoGrid.ReoGridControl()
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new System.Drawing.Font("MS UI Gothic", 9F),
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 6),
                Name = "rg基本情報_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(604, 300),
                TabIndex = 4,
            };
            // The name "rg基本情報_" + id is the key that Setting基本情報Grid, BindToViewModel and
            // BindToView use to find this control.
            return reoGrid;
        }

        /// <summary>
        /// 人孔内部情報reogridの_追加処理
        /// </summary>
        /// <returns></returns>
        private ReoGridControl CreateReoGridControll_人孔内部情報(string id)
        {
            {
                // Placed at y 300 under the basic grid; the 604 width covers the five column
                // widths set later (150+150+100+100+100 = 600).
                ReoGridControl reoControl = new unvell.ReoGrid.ReoGridControl()
                {
                    BackColor = ReoGridSttings.白,
                    ColumnHeaderContextMenuStrip = null,
                    Font = new System.Drawing.Font("MS UI Gothic", 9F),
                    LeadHeaderContextMenuStrip = null,
                    Location = new System.Drawing.Point(6, 300),
                    Name = "rg人孔内部情報_" + id,
                    RowHeaderContextMenuStrip = null,
                    Script = null,
                    SheetTabContextMenuStrip = null,
                    SheetTabNewButtonVisible = true,
                    SheetTabVisible = true,
                    SheetTabWidth = 60,
                    ShowScrollEndSpacing = true,
                    Size = new System.Drawing.Size(604, 325),
                    TabIndex = 5,
                };
                // The name "rg人孔内部情報_" + id is the lookup key used by Setting人孔内部情報Grid and both
                // binding methods.
                return reoControl;
            }
        }

        /// <summary>
        /// 基本情報reogridの追加処理
        /// </summary>
        /// <returns></returns>
        private void Setting基本情報Grid(string id)
        {

            // Looks the grid up by the tab and control names built in InitTab; an unknown id would
            // yield null and the next line would throw.
            ReoGridControl reoGrid = (ReoGridControl)((TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + id]).Controls["rg基本情報_" + id];

            // Only the current worksheet is used; the sheet tab control is hidden below so the
            // user cannot switch to another sheet.
            var worksheet = reoGrid.CurrentWorksheet;

            #region 固定表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);//シートタブ
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            // The sheet itself stays editable; read-only is applied per range further down, which
            // is how only chosen B cells accept input.
            worksheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight, false);
            #endregion

            // 14 rows by 2 columns: row 1 is a header row, rows 2 to 14 hold one item each with
            // its label in A and its value in B.
            worksheet.Resize(14, 2);

            // Cell A1 carries the record ID so the CellDataChanged handler, which only receives
            // the worksheet, can tell which tab raised it.
            worksheet.Cells[0, 0].Tag = id; //タグをセット

            // Headers are hidden, so the user sees only the labels written into column A.
            worksheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);//行列表示

            //シート内データ作成
            worksheet.Cells["A1"].Data = "";
            worksheet.Cells["A2"].Data = "補修名称";
            worksheet.Cells["A3"].Data = "舗装構成番号";
            worksheet.Cells["A4"].Data = "単価区分";
            worksheet.Cells["A5"].Data = "施工区分";
            worksheet.Cells["A6"].Data = "補修範囲";
            worksheet.Cells["A7"].Data = "既設人孔蓋";
            worksheet.Cells["A8"].Data = "新設人孔蓋";
            worksheet.Cells["A9"].Data = "工法";
            worksheet.Cells["A10"].Data = "施工径(m)";
            worksheet.Cells["A11"].Data = "特殊施工径";
            worksheet.Cells["A12"].Data = "調整ﾌﾞﾛｯｸ(1)";
            worksheet.Cells["A13"].Data = "調整ﾌﾞﾛｯｸ(2)";
            worksheet.Cells["A14"].Data = "ｱﾝｶｰﾎﾞﾙﾄ数";

            //スタイル設定
            //文字サイズ
            worksheet.Ranges["A1:B14"].Style.FontSize = ReoGridSttings.FontSize;
            //フォント
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            //左カラムスタイル設定
            worksheet.Ranges["A1:A14"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            // Column A holds labels, so it is styled as fixed grey headings.
            worksheet.Ranges["A1:A14"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["A1:A14"].Style.BackColor = ReoGridSttings.グレー;

            //B1セルスタイル設定
            worksheet.Ranges["B1:B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["B1:B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // B1 is the empty header cell above the value column and is styled like the labels.
            worksheet.Ranges["B1:B1"].Style.BackColor = ReoGridSttings.グレー;

            //文字列を入力させない小数点表示設定
            worksheet.SetRangeDataFormat(9, 1, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            // Zero-based ranges: rows 1 to 2 of column B are B2:B3, row 9 is B10 and row 13 is
            // B14.
            worksheet.Ranges[1, 1, 2, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;   // 補修名称・舗装構成番号を中央揃え
            worksheet.Ranges[9, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;    // 施工径を中央揃え
            worksheet.Ranges[13, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;   // アンカーボルト数を中央揃え

            // Each call sets widths from its start column onward, and the second call overrides
            // column B, leaving A at 200 and B at 404.
            worksheet.SetColumnsWidth(0, 13, 200);
            worksheet.SetColumnsWidth(1, 13, 404);

            //全体編集不可
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            //編集可能範囲
            worksheet.Ranges[_補修名称_pos].IsReadonly = false;
            // B3 (舗装構成番号) and B10 (施工径) stay locked: B3 is filled from the pavement dialog result
            // and B10 is computed by 基本情報Grid変更イベント.
            worksheet.Ranges["B4:B9"].IsReadonly = false;
            worksheet.Ranges["B11:B14"].IsReadonly = false;

            //全体の罫線セット
            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid,
            });

            //Grid操作イベント
            //ペースト禁止
            worksheet.BeforePaste += (s, e) => { e.IsCancelled = true; return; };
            // Paste, copy and cut are all cancelled, so cell values can only arrive by typing or
            // by picking an entry from a dropdown.
            worksheet.BeforeCopy += (s, e) => { e.IsCancelled = true; return; };
            worksheet.BeforeCut += (s, e) => { e.IsCancelled = true; return; };


            //ComboBoxセル作成
            //ComboBoxセルデータ作成
            DropdownListCell _単価区分ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
            DropdownListCell _施工区分ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            DropdownListCell _補修範囲ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_補修範囲ComboBoxData));
            DropdownListCell _既設人孔蓋ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_既設人孔蓋ComboBoxData));
            DropdownListCell _新設人孔蓋ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_新設人孔蓋ComboBoxData));
            DropdownListCell _工法ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_工法ComboBoxData));
            DropdownListCell _特殊施工径ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_特殊施工径ComboBoxData));
            DropdownListCell _調整ブロック1ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_調整ブロック1ComboBoxData));
            DropdownListCell _調整ブロック2ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_調整ブロック2ComboBoxData));

            //セルタイプ設定
            worksheet[_単価区分CODE_pos] = _単価区分ComboBoxCellData;
            // Assigning a cell body through the worksheet indexer turns that address into a
            // dropdown cell; B5, B6, B7, B9, B11 and B13 are the same cells named by the _pos
            // constants.
            worksheet["B5"] = _施工区分ComboBoxCellData;
            worksheet["B6"] = _補修範囲ComboBoxCellData;
            worksheet["B7"] = _既設人孔蓋ComboBoxCellData;
            worksheet[_新設人孔蓋CODE_pos] = _新設人孔蓋ComboBoxCellData;
            worksheet["B9"] = _工法ComboBoxCellData;
            worksheet["B11"] = _特殊施工径ComboBoxCellData;
            worksheet[_調整ブロック1CODE_pos] = _調整ブロック1ComboBoxCellData;
            worksheet["B13"] = _調整ブロック2ComboBoxCellData;


            //項目背景色
            worksheet.Ranges[_補修名称_pos].Style.BackColor = ReoGridSttings.薄黄;
            // B3 gets a distinct colour from the yellow input cells; B11 and B13 are white instead
            // of yellow.
            worksheet.Ranges["B3"].Style.BackColor = ReoGridSttings.薄青;
            // This yellow range also covers B10, which remains read-only.
            worksheet.Ranges["B4:B10"].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B11"].Style.BackColor = ReoGridSttings.白;
            worksheet.Ranges[_調整ブロック1CODE_pos].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B13"].Style.BackColor = ReoGridSttings.白;
            worksheet.Ranges["B14"].Style.BackColor = ReoGridSttings.薄黄;

            //入力イベント登録
            reoGrid.CurrentWorksheet.CellDataChanged += new EventHandler<CellEventArgs>(this.基本情報Grid変更イベント);
        }

        /// <summary>
        /// 人孔内部情報reogridの追加処理
        /// </summary>
        /// <returns></returns>
        private void Setting人孔内部情報Grid(string id)
        {
            // Same name-based lookup as the basic grid, using the "rg人孔内部情報_" prefix.
            ReoGridControl reoGrid = (ReoGridControl)((TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + id]).Controls["rg人孔内部情報_" + id];

            var worksheet = reoGrid.CurrentWorksheet;

            #region 固定表示
            reoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);//シートタブ
            reoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);

            worksheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            worksheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight, false);
            #endregion

            // 15 rows by 5 columns: row 2 is the title, rows 4, 8 and 12 are section headings, and
            // each heading is followed by three 内副管 rows.
            worksheet.Resize(15, 5);

            // Headers are hidden so only the label text in the cells is visible.
            worksheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);//行列表示

            //シート内データ作成
            worksheet.Cells["A1"].Data = "";
            worksheet.Cells["A2"].Data = "人孔内部補修メニュー";
            worksheet.Cells["A3"].Data = "足掛金物撤去本数";
            worksheet.Cells["A4"].Data = "副管取付工";
            // Row 4 labels the columns for the 副管取付工 rows: main-pipe diameter in B, height in C to
            // D, number of places in E.
            worksheet.Cells["B4"].Data = "本管　径";
            worksheet.Cells["C4"].Data = "副管　高";
            worksheet.Cells["E4"].Data = "箇所";
            worksheet.Cells["A5"].Data = "内副管①";
            worksheet.Cells["A6"].Data = "内副管②";
            worksheet.Cells["A7"].Data = "内副管③";
            worksheet.Cells["A8"].Data = "副管撤去工";
            worksheet.Cells["B8"].Data = "副管　高";
            worksheet.Cells["E8"].Data = "箇所";
            worksheet.Cells["A9"].Data = "内副管①";
            worksheet.Cells["A10"].Data = "内副管②";
            worksheet.Cells["A11"].Data = "内副管③";
            worksheet.Cells["A12"].Data = "特殊内副管取付工";
            worksheet.Cells["B12"].Data = "副管径/人孔形状/落差";
            worksheet.Cells["E12"].Data = "箇所";
            worksheet.Cells["A13"].Data = "内副管①";
            worksheet.Cells["A14"].Data = "内副管②";
            worksheet.Cells["A15"].Data = "内副管③";

            // Merging joins each row's C and D for the height dropdown in the 副管取付工 section, and B
            // to D for the single dropdown in the removal and special sections; E stays separate
            // for the place count.
            worksheet.MergeRange("A2:E2");   // タイトル表示部
            worksheet.MergeRange("C4:D4");   // 副管取付工ラベル上
            worksheet.MergeRange("C5:D5");   // 副管取付工①ラベル上
            worksheet.MergeRange("C6:D6");   // 副管取付工②ラベル上
            worksheet.MergeRange("C7:D7");   // 副管取付工③ラベル上
            worksheet.MergeRange("B8:D8");   // 副管撤去工ラベル上
            worksheet.MergeRange("B9:D9");   // 副管撤去工①ラベル上
            worksheet.MergeRange("B10:D10"); // 副管撤去工②ラベル上
            worksheet.MergeRange("B11:D11"); // 副管撤去工③ラベル上
            worksheet.MergeRange("B12:D12"); // 特殊内副管取付工ラベル上
            worksheet.MergeRange("B13:D13"); // 特殊内副管①ラベル上
            worksheet.MergeRange("B14:D14"); // 特殊内副管②ラベル上
            worksheet.MergeRange("B15:D15"); // 特殊内副管③ラベル上

            //スタイル設定
            //文字サイズ
            worksheet.Ranges["A1:E15"].Style.FontSize = ReoGridSttings.FontSize;
            //フォント
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            //セルスタイル設定
            worksheet.Ranges["A1:E15"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["A1:E15"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // The whole used area starts grey and centred; the title and section heading rows are
            // then recoloured, and input cells are recoloured yellow at the end.
            worksheet.Ranges["A1:E15"].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges["A2:E2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["A2:E2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // Rows 2, 4, 8 and 12 are the title and section headings and get the light purple
            // background.
            worksheet.Ranges["A2:E2"].Style.BackColor = ReoGridSttings.薄紫;

            worksheet.Ranges["A4:E4"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["A4:E4"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["A4:E4"].Style.BackColor = ReoGridSttings.薄紫;

            worksheet.Ranges["A8:E8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["A8:E8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["A8:E8"].Style.BackColor = ReoGridSttings.薄紫;

            worksheet.Ranges["A12:E12"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["A12:E12"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["A12:E12"].Style.BackColor = ReoGridSttings.薄紫;

            //文字列を入力させない小数点表示設定
            worksheet.SetRangeDataFormat(8, 1, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            // Zero-based row 8, column 1 is B9.
            worksheet.Ranges[8, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            // As in the basic grid, each call sets widths from its start column onward, so the
            // later calls override the earlier ones, ending at A 150, B 150, C 100, D 100, E 100.
            worksheet.SetColumnsWidth(0, 13, 150);
            worksheet.SetColumnsWidth(1, 13, 150);
            worksheet.SetColumnsWidth(2, 13, 100);
            worksheet.SetColumnsWidth(3, 13, 100);
            worksheet.SetColumnsWidth(4, 13, 100);

            //全体編集不可
            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            //編集可能範囲
            worksheet.Ranges["B3:E15"].IsReadonly = false;
            // In row 3 only B3 (足掛金物撤去据付本数) is meant for input, so the cells to its right are
            // locked again.
            worksheet.Ranges["C3:E3"].IsReadonly = true;
            worksheet.Ranges["B4:E4"].IsReadonly = true;
            worksheet.Ranges["B8:E8"].IsReadonly = true;
            worksheet.Ranges["B12:E12"].IsReadonly = true;

            //全体の罫線セット
            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid,
            });

            //Grid操作イベント
            //ペースト禁止
            worksheet.BeforePaste += (s, e) => { e.IsCancelled = true; return; };
            // As in the basic grid, clipboard operations are cancelled so values come only from
            // typing or dropdown choice.
            worksheet.BeforeCopy += (s, e) => { e.IsCancelled = true; return; };
            worksheet.BeforeCut += (s, e) => { e.IsCancelled = true; return; };


            //ComboBoxセル作成
            //ComboBoxセルデータ作成
            DropdownListCell _副管据付工_内副管1_本管径ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管据付工_内副管1_本管径ComboBoxData));
            DropdownListCell _副管据付工_内副管1_副管高ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管据付工_内副管1_副管高ComboBoxData));
            DropdownListCell _副管据付工_内副管2_本管径ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管据付工_内副管2_本管径ComboBoxData));
            DropdownListCell _副管据付工_内副管2_副管高ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管据付工_内副管2_副管高ComboBoxData));
            DropdownListCell _副管据付工_内副管3_本管径ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管据付工_内副管3_本管径ComboBoxData));
            DropdownListCell _副管据付工_内副管3_副管高ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管据付工_内副管3_副管高ComboBoxData));
            DropdownListCell _副管撤去工_内副管1_副管高ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管撤去工_内副管1_副管高ComboBoxData));
            DropdownListCell _副管撤去工_内副管2_副管高ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管撤去工_内副管2_副管高ComboBoxData));
            DropdownListCell _副管撤去工_内副管3_副管高ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_副管撤去工_内副管3_副管高ComboBoxData));
            DropdownListCell _特殊内副管取付工_内副管1_副管径人孔形状_落差ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData));
            DropdownListCell _特殊内副管取付工_内副管2_副管径人孔形状_落差ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData));
            DropdownListCell _特殊内副管取付工_内副管3_副管径人孔形状_落差ComboBoxCellData = new DropdownListCell(_人孔補修工機械入力Service.ComboBoxListData作成(_特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData));

            //セルタイプ設定
            worksheet["B5"] = _副管据付工_内副管1_本管径ComboBoxCellData;
            worksheet[_副管据付工_内副管1_副管高CODE_pos] = _副管据付工_内副管1_副管高ComboBoxCellData;
            worksheet["B6"] = _副管据付工_内副管2_本管径ComboBoxCellData;
            worksheet[_副管据付工_内副管2_副管高CODE_pos] = _副管据付工_内副管2_副管高ComboBoxCellData;
            worksheet["B7"] = _副管据付工_内副管3_本管径ComboBoxCellData;
            worksheet[_副管据付工_内副管3_副管高CODE_pos] = _副管据付工_内副管3_副管高ComboBoxCellData;
            worksheet["B9"] = _副管撤去工_内副管1_副管高ComboBoxCellData;
            worksheet["B10"] = _副管撤去工_内副管2_副管高ComboBoxCellData;
            worksheet["B11"] = _副管撤去工_内副管3_副管高ComboBoxCellData;
            worksheet["B13"] = _特殊内副管取付工_内副管1_副管径人孔形状_落差ComboBoxCellData;
            worksheet["B14"] = _特殊内副管取付工_内副管2_副管径人孔形状_落差ComboBoxCellData;
            worksheet[_特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos] = _特殊内副管取付工_内副管3_副管径人孔形状_落差ComboBoxCellData;

            //項目背景色
            worksheet.Ranges["B3"].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B5:E7"].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B9:E11"].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B13:E15"].Style.BackColor = ReoGridSttings.薄黄;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 舗装入力画面を表示します。
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void Show舗装構成(object sender, EventArgs e)
        {
            // The selected tab's Tag holds the record ID set in InitTab; the First calls below
            // throw if no record has that ID.
            var select人孔補修工機械ID = tb人孔補修工機械.SelectedTab.Tag.ToString();
            Form15舗装構成 form;
            // With no existing pavement structure the dialog opens empty; otherwise it receives
            // the current structure to edit.
            if (_data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == select人孔補修工機械ID).舗装構成 == null)
            {
                form = new Form15舗装構成();
                form.ShowDialog();
            }
            else
            {
                form = new Form15舗装構成(_data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == select人孔補修工機械ID).舗装構成);
                form.ShowDialog();
            }

            // Grid edits are captured into the models before BindToView rewrites every cell;
            // without this step any unsaved typing on any tab would be overwritten by the old
            // model values.
            var viewmodel = this.BindToViewModel();
            // The dialog's selection and its 今回データ flag are stored on the record for the selected
            // tab only.
            _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == select人孔補修工機械ID).舗装構成 = form.選択舗装構成ViewModel;
            _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == select人孔補修工機械ID).舗装構成.舗装構成_今回データフラグ = form.is今回データ;
            // BindToViewModel returns the same object already held in _data, so this assignment
            // keeps the reference and the pavement changes made just above.
            _data.人孔補修工機械入力 = viewmodel;
            // Redraws all tabs, which puts the new pavement display name into B3 of the selected
            // tab.
            BindToView();
        }

        /// <summary>
        /// 画面の内容をVMにセットします。
        /// </summary>
        /// <returns></returns>
        private 人孔補修工機械入力ViewModel BindToViewModel()
        {
            // For each record, reads its two grids and overwrites the model's fields in place; the
            // returned object is the same one held in _data, not a copy.
            foreach (人孔補修工機械入力DataModel model in _data.人孔補修工機械入力.人孔補修工機械入力DataModel)
            {
                // Grids are found by the names built in InitTab from the record ID, so this only
                // works for records that had tabs created.
                ReoGridControl kihonGrid = (ReoGridControl)((TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + model.人孔補修工機械ID]).Controls["rg基本情報_" + model.人孔補修工機械ID];
                ReoGridControl naiburyoGrid = (ReoGridControl)((TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + model.人孔補修工機械ID]).Controls["rg人孔内部情報_" + model.人孔補修工機械ID];
                var kihon = kihonGrid.CurrentWorksheet;
                var naiburyo = naiburyoGrid.CurrentWorksheet;



                // Free-text and numeric cells are read as strings; dropdown cells are converted
                // from displayed text back to a code via the same dictionary that built the list.
                model.補修名称 = kihon.Cells[_補修名称_pos].Data.ConvertToString();
                model.単価区分CODE = _人孔補修工機械入力Service.ConvertValueToKey(_単価区分ComboBoxData, kihon.Cells[_単価区分CODE_pos].Data.ComboBoxConvertToString());
                model.施工区分CODE = _人孔補修工機械入力Service.ConvertValueToKey(_施工区分ComboBoxData, kihon.Cells["B5"].Data.ComboBoxConvertToString());
                model.補修範囲CODE = _人孔補修工機械入力Service.ConvertValueToKey(_補修範囲ComboBoxData, kihon.Cells["B6"].Data.ComboBoxConvertToString());
                model.既設人孔蓋CODE = _人孔補修工機械入力Service.ConvertValueToKey(_既設人孔蓋ComboBoxData, kihon.Cells["B7"].Data.ComboBoxConvertToString());
                model.新設人孔蓋CODE = _人孔補修工機械入力Service.ConvertValueToKey(_新設人孔蓋ComboBoxData, kihon.Cells[_新設人孔蓋CODE_pos].Data.ComboBoxConvertToString());
                model.工法CODE = _人孔補修工機械入力Service.ConvertValueToKey(_工法ComboBoxData, kihon.Cells["B9"].Data.ComboBoxConvertToString());
                // B10 is read back as text even though it is computed, so the stored value is
                // whatever the change handler last wrote there.
                model.施工径_m = kihon.Cells["B10"].Data.ConvertToString();
                model.特殊施工径CODE = _人孔補修工機械入力Service.ConvertValueToKey(_特殊施工径ComboBoxData, kihon.Cells["B11"].Data.ComboBoxConvertToString());
                model.調整ブロック1CODE = _人孔補修工機械入力Service.ConvertValueToKey(_調整ブロック1ComboBoxData, kihon.Cells[_調整ブロック1CODE_pos].Data.ComboBoxConvertToString());
                model.調整ブロック2CODE = _人孔補修工機械入力Service.ConvertValueToKey(_調整ブロック2ComboBoxData, kihon.Cells["B13"].Data.ComboBoxConvertToString());
                model.アンカーボルト数 = kihon.Cells["B14"].Data.ConvertToString();
                // B3 of the basic grid (pavement display name) is never read back; the pavement
                // structure lives only on the model's 舗装構成 property.
                model.足掛金物撤去据付本数 = naiburyo.Cells["B3"].Data.ConvertToString();
                model.副管据付工_内副管1_本管径CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管据付工_内副管1_本管径ComboBoxData, naiburyo.Cells["B5"].Data.ComboBoxConvertToString());
                model.副管据付工_内副管1_副管高CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管据付工_内副管1_副管高ComboBoxData, naiburyo.Cells[_副管据付工_内副管1_副管高CODE_pos].Data.ComboBoxConvertToString());
                model.副管据付工_内副管1_箇所 = naiburyo.Cells[_副管据付工_内副管1_箇所_pos].Data.ConvertToString();
                model.副管据付工_内副管2_本管径CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管据付工_内副管2_本管径ComboBoxData, naiburyo.Cells["B6"].Data.ComboBoxConvertToString());
                model.副管据付工_内副管2_副管高CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管据付工_内副管2_副管高ComboBoxData, naiburyo.Cells[_副管据付工_内副管2_副管高CODE_pos].Data.ComboBoxConvertToString());
                model.副管据付工_内副管2_箇所 = naiburyo.Cells[_副管据付工_内副管2_箇所_pos].Data.ConvertToString();
                model.副管据付工_内副管3_本管径CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管据付工_内副管3_本管径ComboBoxData, naiburyo.Cells["B7"].Data.ComboBoxConvertToString());
                model.副管据付工_内副管3_副管高CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管据付工_内副管3_副管高ComboBoxData, naiburyo.Cells[_副管据付工_内副管3_副管高CODE_pos].Data.ComboBoxConvertToString());
                model.副管据付工_内副管3_箇所 = naiburyo.Cells[_副管据付工_内副管3_箇所_pos].Data.ConvertToString();
                model.副管撤去工_内副管1_副管高CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管撤去工_内副管1_副管高ComboBoxData, naiburyo.Cells["B9"].Data.ComboBoxConvertToString());
                model.副管撤去工_内副管1_箇所 = naiburyo.Cells[_副管撤去工_内副管1_箇所_pos].Data.ConvertToString();
                model.副管撤去工_内副管2_副管高CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管撤去工_内副管2_副管高ComboBoxData, naiburyo.Cells["B10"].Data.ComboBoxConvertToString());
                model.副管撤去工_内副管2_箇所 = naiburyo.Cells[_副管撤去工_内副管2_箇所_pos].Data.ConvertToString();
                model.副管撤去工_内副管3_副管高CODE = _人孔補修工機械入力Service.ConvertValueToKey(_副管撤去工_内副管3_副管高ComboBoxData, naiburyo.Cells["B11"].Data.ComboBoxConvertToString());
                model.副管撤去工_内副管3_箇所 = naiburyo.Cells[_副管撤去工_内副管3_箇所_pos].Data.ConvertToString();
                model.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE = _人孔補修工機械入力Service.ConvertValueToKey(_特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData, naiburyo.Cells["B13"].Data.ComboBoxConvertToString());
                model.特殊内副管取付工_内副管1_箇所 = naiburyo.Cells[_特殊内副管取付工_内副管1_箇所_pos].Data.ConvertToString();
                model.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE = _人孔補修工機械入力Service.ConvertValueToKey(_特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData, naiburyo.Cells["B14"].Data.ComboBoxConvertToString());
                model.特殊内副管取付工_内副管2_箇所 = naiburyo.Cells[_特殊内副管取付工_内副管2_箇所_pos].Data.ConvertToString();
                model.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE = _人孔補修工機械入力Service.ConvertValueToKey(_特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData, naiburyo.Cells[_特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos].Data.ComboBoxConvertToString());
                model.特殊内副管取付工_内副管3_箇所 = naiburyo.Cells[_特殊内副管取付工_内副管3_箇所_pos].Data.ConvertToString();

            }

            // Returns the shared view model after all records have been updated.
            return _data.人孔補修工機械入力;

        }

        /// <summary>
        /// VMの内容を画面にセットします。
        /// </summary>
        private void BindToView()
        {
            // Writes every model field into its tab's cells; records are visited by Index, and
            // each record writes only to its own two grids.
            foreach (人孔補修工機械入力DataModel model in _data.人孔補修工機械入力.人孔補修工機械入力DataModel.OrderBy(a => a.Index))
            {
                ReoGridControl kihonGrid = (ReoGridControl)((TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + model.人孔補修工機械ID]).Controls["rg基本情報_" + model.人孔補修工機械ID];
                ReoGridControl naiburyoGrid = (ReoGridControl)((TabPage)tb人孔補修工機械.Controls["tab人孔補修工機械_page_" + model.人孔補修工機械ID]).Controls["rg人孔内部情報_" + model.人孔補修工機械ID];
                var kihon = kihonGrid.CurrentWorksheet;
                var naiburyo = naiburyoGrid.CurrentWorksheet;

                // The model is looked up again by ID with First, which returns the loop's own
                // model as long as IDs are unique.
                string _補修名称 = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).補修名称;
                // "初期表示" in 補修名称 means no name was entered yet, so the tab title is shown instead;
                // BindToViewModel then stores that title as the name on the next read.
                if (_補修名称 == "初期表示")
                {
                    kihon.Cells[_補修名称_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).タイトル;
                }
                else
                {
                    kihon.Cells[_補修名称_pos].Data = _補修名称;
                }

                //舗装構成
                if (model.舗装構成 != null)
                {
                    // If the display name cannot be built, the pavement structure is dropped (set
                    // to null), which makes 入力チェック return false on the next calculation; B3 keeps
                    // whatever it showed before.
                    try
                    {
                        // When 舗装構成 is null this block is skipped, so B3 is not cleared.
                        kihon.Cells["B3"].Data = 精算システム_維持補修.Util.舗装Util.表示用名称の取得(model.舗装構成);
                    }
                    catch (Exception)
                    {
                        model.舗装構成 = null;
                    }
                }

                //単価区分
                kihon.Cells[_単価区分CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _単価区分ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).単価区分CODE);
                //施工区分
                kihon.Cells["B5"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _施工区分ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).施工区分CODE);
                //補修範囲
                kihon.Cells["B6"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _補修範囲ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).補修範囲CODE);
                //既設人孔蓋
                kihon.Cells["B7"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _既設人孔蓋ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).既設人孔蓋CODE);
                //新設人孔蓋
                kihon.Cells[_新設人孔蓋CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _新設人孔蓋ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).新設人孔蓋CODE);
                //工法
                kihon.Cells["B9"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _工法ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).工法CODE);
                //施工径_m
                kihon.Cells["B10"].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).施工径_m;
                //特殊施工径
                kihon.Cells["B11"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _特殊施工径ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊施工径CODE);
                //調整ブロック1
                kihon.Cells[_調整ブロック1CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _調整ブロック1ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).調整ブロック1CODE);
                //調整ブロック2
                kihon.Cells["B13"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _調整ブロック2ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).調整ブロック2CODE);
                //アンカーボルト数
                kihon.Cells["B14"].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).アンカーボルト数;
                //足掛金物撤去据付本数
                naiburyo.Cells["B3"].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).足掛金物撤去据付本数;
                //内副管1本管径
                naiburyo.Cells["B5"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管据付工_内副管1_本管径ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管1_本管径CODE);
                //内副管1_副管高
                naiburyo.Cells[_副管据付工_内副管1_副管高CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管据付工_内副管1_副管高ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管1_副管高CODE);
                //内副管1_箇所
                naiburyo.Cells[_副管据付工_内副管1_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管1_箇所;
                //内副管2本管径
                naiburyo.Cells["B6"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管据付工_内副管2_本管径ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管2_本管径CODE);
                //内副管2_副管高
                naiburyo.Cells[_副管据付工_内副管2_副管高CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管据付工_内副管2_副管高ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管2_副管高CODE);
                //内副管2_箇所
                naiburyo.Cells[_副管据付工_内副管2_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管2_箇所;
                //内副管3本管径
                naiburyo.Cells["B7"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管据付工_内副管3_本管径ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管3_本管径CODE);
                //内副管3_副管高
                naiburyo.Cells[_副管据付工_内副管3_副管高CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管据付工_内副管3_副管高ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管3_副管高CODE);
                //内副管3_箇所
                naiburyo.Cells[_副管据付工_内副管3_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管据付工_内副管3_箇所;
                //内副管1_副管高
                naiburyo.Cells["B9"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管撤去工_内副管1_副管高ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管撤去工_内副管1_副管高CODE);
                //内副管1_箇所
                naiburyo.Cells[_副管撤去工_内副管1_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管撤去工_内副管1_箇所;
                //内副管2_副管高
                naiburyo.Cells["B10"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管撤去工_内副管2_副管高ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管撤去工_内副管2_副管高CODE);
                //内副管2_箇所
                naiburyo.Cells[_副管撤去工_内副管2_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管撤去工_内副管2_箇所;
                //内副管3_副管高
                naiburyo.Cells["B11"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _副管撤去工_内副管3_副管高ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管撤去工_内副管3_副管高CODE);
                //内副管3_箇所
                naiburyo.Cells[_副管撤去工_内副管3_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).副管撤去工_内副管3_箇所;
                //内副管1_副管径人孔形状_落差
                naiburyo.Cells["B13"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE);
                //内副管1_箇所
                naiburyo.Cells[_特殊内副管取付工_内副管1_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊内副管取付工_内副管1_箇所;
                //内副管2_副管径人孔形状_落差
                naiburyo.Cells["B14"].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE);
                //内副管2_箇所
                naiburyo.Cells[_特殊内副管取付工_内副管2_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊内副管取付工_内副管2_箇所;
                //内副管3_副管径人孔形状_落差
                naiburyo.Cells[_特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos].Data = _人孔補修工機械入力Service.ConvertKeyToValue(
                    _特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData,
                    _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE);
                //内副管3_箇所
                naiburyo.Cells[_特殊内副管取付工_内副管3_箇所_pos].Data = _data.人孔補修工機械入力.人孔補修工機械入力DataModel.First(a => a.人孔補修工機械ID == model.人孔補修工機械ID).特殊内副管取付工_内副管3_箇所;
            }//foreach 
        }//BindToView

        /// <summary>
        /// 復旧タイプに応じて足し合わせ用の左側の行見出しを生成します。
        /// </summary>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        private string 左側見出し(int 復旧タイプコード)
        {
            // Maps a restoration type code to the left heading: codes 13, 14 and 15 give 現況舗装,
            // every other code including unknown ones gives 本復旧. Example: 14 gives 現況舗装, 7 gives
            // 本復旧.
            string left = string.Empty;
            switch (復旧タイプコード)
            {
                case 1:
                    left = "本復旧";
                    break;
                case 2:
                    left = "本復旧";
                    break;
                case 3:
                    left = "本復旧";
                    break;
                case 4:
                    left = "本復旧";
                    break;
                case 7:
                    left = "本復旧";
                    break;
                case 13:
                    left = "現況舗装";
                    break;
                case 14:
                    left = "現況舗装";
                    break;
                case 15:
                    left = "現況舗装";
                    break;
                default:
                    left = "本復旧";
                    break;
            }

            return left;
        }

        /// <summary>
        /// 復旧タイプに応じて足し合わせ用の右側の行見出しを生成します。
        /// </summary>
        /// <param name="復旧タイプコード"></param>
        /// <returns></returns>
        private string 右側見出し(int 復旧タイプコード)
        {
            // Maps a restoration type code to the right heading: 1, 4 and 15 give 仮復旧(路盤先行); 3 and
            // 14 give 仮復旧; 7 and 13 give 委託復旧; 2 and any unlisted code give 本復旧. Example: code 14
            // pairs left 現況舗装 with right 仮復旧.
            string top = string.Empty;
            switch (復旧タイプコード)
            {
                case 1:
                    top = "仮復旧(路盤先行)";
                    break;
                case 2:
                    top = "本復旧";
                    break;
                case 3:
                    top = "仮復旧";
                    break;
                case 4:
                    top = "仮復旧(路盤先行)";
                    break;
                case 7:
                    top = "委託復旧";
                    break;
                case 13:
                    top = "委託復旧";
                    break;
                case 14:
                    top = "仮復旧";
                    break;
                case 15:
                    top = "仮復旧(路盤先行)";
                    break;
                default:
                    top = "本復旧";
                    break;
            }

            return top;
        }

        /// <summary>
        /// 画面を閉じた時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 人孔補修工機械入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the 終了 button, the menu item and the closes triggered
            // after child forms, so each of those paths ends with a save of the current grid
            // contents.
            ReoGridUtil.ForceEditEnd(this);
            // Any cell still being edited is ended before the grids are read, so the typed text is
            // included in what is stored.
            _人孔補修工機械入力Service.データ保存(_tag, BindToViewModel());
        }

        /// <summary>
        /// 終了ボタン押下時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt終了_Click(object sender, EventArgs e)
        {
            // Saving happens in the FormClosed handler, not here.
            this.Close();
        }

        private void bt計算実行_Click(object sender, EventArgs e)
        {
            // Ends editing and stores the current grids before the calculation form opens, so that
            // form is built with the same data as the screen.
            ReoGridUtil.ForceEditEnd(this);
            人孔補修工機械入力ViewModel viewModel = BindToViewModel();
            _人孔補修工機械入力Service.データ保存(_tag, viewModel);

            // This form is hidden while the calculation form is modal, and shown again unless the
            // child asks for both to close.
            this.Visible = false;
            // The check result is passed as the second constructor argument; it is false when any
            // record has no pavement structure.
            var input = 入力チェック(viewModel);
            Form36人孔補修工機械計算実行 form = new Form36人孔補修工機械計算実行(_tag, input);
            form.ShowDialog();

            // When the child sets CloseFlag, closing here also triggers FormClosed, which saves
            // once more.
            if (form.CloseFlag)
            {
                this.Close();
            }
            else
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// Returns false as soon as one record has a null 舗装構成, otherwise true; an empty list also
        /// returns true. Example: with three records where the second lacks pavement, the loop
        /// stops at the second and returns false.
        /// </summary>
        private bool 入力チェック(人孔補修工機械入力ViewModel vm)
        {
            if (vm.人孔補修工機械入力DataModel.Any())
            {

                foreach (人孔補修工機械入力DataModel model in vm.人孔補修工機械入力DataModel)
                {
                    if (model.舗装構成 == null)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            // Same flow as 計算実行 but the calculation form always receives false and no input check
            // is run; here the form is hidden before editing is ended and the save runs.
            this.Visible = false;
            ReoGridUtil.ForceEditEnd(this);
            _人孔補修工機械入力Service.データ保存(_tag, this.BindToViewModel());
            Form36人孔補修工機械計算実行 form = new Form36人孔補修工機械計算実行(_tag, false);
            form.ShowDialog();

            // CloseFlag from the child decides whether this form closes (saving again in
            // FormClosed) or becomes visible again.
            if (form.CloseFlag)
            {
                this.Close();
            }
            else
            {
                this.Visible = true;
            }
        }

        private void bt集計_Click(object sender, EventArgs e)
        {
            // Only ends cell editing; no データ保存 call precedes opening the summary form, which
            // receives just the tag.
            ReoGridUtil.ForceEditEnd(this);
            Form37人孔補修工機械集計 form37 = new Form37人孔補修工機械集計(_tag);
            form37.ShowDialog();
        }

        private void 基本情報Grid変更イベント(object sender, CellEventArgs e)
        {
            // The sender is the basic worksheet that raised CellDataChanged; its A1 Tag holds the
            // record ID stored in Setting基本情報Grid.
            Cell cell = e.Cell;
            Worksheet ws = (Worksheet)sender;
            var tab = ws.Cells[0, 0].Tag.ToString();

            // Only changes to 補修範囲 (B6), 新設人孔蓋 (B8), 工法 (B9) and 特殊施工径 (B11) recompute 施工径;
            // writing B10 raises the event again, but B10 is not in this list, so there is no
            // loop.
            if (e.Cell.Position.Equals("B6") || e.Cell.Position.Equals(_新設人孔蓋CODE_pos) || e.Cell.Position.Equals("B9") || e.Cell.Position.Equals("B11"))
            {
                //施工径設定
                string _施工径 = this.施工径取得(ws).ToString();
                // The decimal is written as text, e.g. 1.40m becomes "1.40" and 0m becomes "0",
                // and the number format on B10 controls how it is displayed.
                ws.Cells["B10"].Data = _施工径;
            }


            return;
        }

        /// <summary>
        /// Reads the four relevant dropdown texts from the sheet, turns each back into its
        /// dictionary key, and picks 施工径 from a fixed table by 新設人孔蓋 range, 特殊施工径, 工法 and 補修範囲.
        /// </summary>
        private decimal 施工径取得(Worksheet ws)
        {
            decimal 施工径 = default;

            // A text with no matching value, such as an empty cell, gives FirstOrDefault's 0, so
            // an unselected dropdown is treated exactly like key 0; if two keys share a text, the
            // first in enumeration order wins.
            int n_補修範囲 = _補修範囲ComboBoxData
                .Where(a => a.Value == ws.Cells["B6"].Data.ComboBoxConvertToString())
                .Select(a => a.Key)
                .FirstOrDefault();

            int n_新設人孔蓋 = _新設人孔蓋ComboBoxData
                .Where(a => a.Value == ws.Cells[_新設人孔蓋CODE_pos].Data.ComboBoxConvertToString())
                .Select(a => a.Key)
                .FirstOrDefault();

            int n_工法 = _工法ComboBoxData
                .Where(a => a.Value == ws.Cells["B9"].Data.ComboBoxConvertToString())
                .Select(a => a.Key)
                .FirstOrDefault();

            int n_特殊施工径 = _特殊施工径ComboBoxData
                .Where(a => a.Value == ws.Cells["B11"].Data.ComboBoxConvertToString())
                .Select(a => a.Key)
                .FirstOrDefault();

            // Cover keys 2–8: when 特殊施工径 is key 0 the result is always 1.40 regardless of method
            // or range; otherwise 工法 0 or 1 gives 1.0 for 補修範囲 0 and 1.15 for 補修範囲 1, and 工法 2
            // gives 0.95 and 1.15.
            if (n_新設人孔蓋 >= 2 && n_新設人孔蓋 <= 8)
            {
                // Example: 新設人孔蓋 key 5 with 特殊施工径 key 0 returns 1.40 even when 工法 and 補修範囲 are
                // unselected.
                if (n_特殊施工径 == 0)
                {
                    施工径 = 1.40m;
                }
                else if (n_工法 == 0 || n_工法 == 1)
                {
                    if (n_補修範囲 == 0)
                    {
                        施工径 = 1.0m;
                    }
                    else if (n_補修範囲 == 1)
                    {
                        施工径 = 1.15m;
                    }
                    else
                    {
                        // Any other 補修範囲 key, or any 工法 key above 2, yields 0.
                        施工径 = 0m;
                    }
                }
                else if (n_工法 == 2)
                {
                    if (n_補修範囲 == 0)
                    {
                        施工径 = 0.95m;
                    }
                    else if (n_補修範囲 == 1)
                    {
                        施工径 = 1.15m;
                    }
                    else
                    {
                        施工径 = 0m;
                    }
                }
                else
                {
                    施工径 = 0m;
                }
            }
            else if (n_新設人孔蓋 >= 9 && n_新設人孔蓋 <= 14)
            {
                if (n_工法 == 0 || n_工法 == 1)
                {
                    if (n_補修範囲 == 0)
                    {
                        施工径 = 1.25m;
                    }
                    else if (n_補修範囲 == 1)
                    {
                        施工径 = 1.40m;
                    }
                    else
                    {
                        施工径 = 0m;
                    }
                }
                else if (n_工法 == 2)
                {
                    if (n_補修範囲 == 0)
                    {
                        施工径 = 1.20m;
                    }
                    else if (n_補修範囲 == 1)
                    {
                        施工径 = 1.40m;
                    }
                    else
                    {
                        施工径 = 0m;
                    }
                }
                else
                {
                    施工径 = 0m;
                }
            }
            else
            {
                施工径 = 0m;
            }

            return 施工径;
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through FormClosed, which stores the grids.
            this.Close();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // First stores the current grids through the service, so the data is kept even if the
            // user picks 保存せずに閉じる or cancels the name dialog.
            ReoGridUtil.ForceEditEnd(this);
            _人孔補修工機械入力Service.データ保存(_tag, BindToViewModel());

            // The confirmation dialog is told whether the data is new, and its chosen save type
            // drives the switch below.
            Form25保存確認 form25 = new Form25保存確認(_入力画面Service.IsNewData());
            form25.ShowDialog();

            try
            {
                switch (form25.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        //新規保存処理
                        Form11保存選択 form11 = new Form11保存選択(false);
                        form11.ShowDialog();
                        // An empty or null project name ends the method with no new save; the data
                        // stored by データ保存 above remains.
                        if (string.IsNullOrEmpty(form11.登録工事名))
                        {
                            return;
                        }

                        _入力画面Service.新規保存(form11.登録工事名);

                        // After a new save the window title is regenerated from the service.
                        this.Text = _入力画面Service.フォームタイトル生成();
                        break;
                    case Form25保存確認.保存.上書き保存:
                        //上書き更新処理
                        _入力画面Service.更新();
                        break;
                    // This choice performs no further save and does not close the form.
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the dialogs or save calls is rethrown as a new exception with a
                // fixed message, keeping the original as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }

        }
        #endregion
    }
}
