/*
 * Builds an input form for repair work on 桝, 取付管 and 本管, and loads its content once through
 * 桝取本入力Service from the list-view tag passed in. The constructor fills dictionary-backed choice
 * lists and binds the shared combo boxes. For each of the three section lists in the loaded data,
 * it builds the left, right and lower grids and shows that section's panel only when the list has
 * entries. InitTab then drops the tab pages for empty lists and shows the panel and tab that match
 * the tag's 桝取本_中項目. The grids are ReoGrid worksheets with labels in column A and entries in
 * column B, some of them dropdown cells.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Service;
using 精算システム_維持補修.Service.桝取本入力;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;

namespace 精算システム_維持補修 {

    public partial class Form06桝取本補修工入力 : Form {

        /// <summary>
        /// The tag is kept after construction because InitTab reads its 桝取本_中項目 to decide which
        /// panel and tab to open.
        /// </summary>
        private 入力ListViewTag _tag;
        
        /// <summary>
        /// Each form creates its own service instance, which supplies both the loaded data and
        /// every choice list used by the combo boxes and dropdown cells.
        /// </summary>
        private 桝取本入力Service _桝取本入力Service = new 桝取本入力Service();
        private 入力画面Service _入力画面Service = new 入力画面Service();    

        #region コントロール

        private IContainer components = null;
        private TabPage tab_page_桝;
        private ReoGridControl rg桝;
        private TabPage tab_page_取付管;
        private TabPage tabPage2;
        private TabPage tabPage1;
        private Panel pl取付管;
        private Panel pl本管;
        private TabControl tb本管断面;
        private TabPage tabPage3;
        private Button bt舗装_歩_舗装入力;
        private TextBox tx舗装_歩_舗装構成番号;
        private Label label11;
        private TabPage tabPage4;
        private Button bt街渠_舗装入力;
        private TextBox tx街渠_仮復旧舗装構成番号;
        private Label label12;
        private DataGridView dataGridView11;
        private DataGridView dataGridView12;
        private DataGridView dataGridView13;
        private TabPage tabPage5;
        private Button bt舗装_車_舗装入力;
        private TextBox tx舗装_車_舗装構成番号;
        private Label label13;
        private DataGridView dataGridView14;
        private DataGridView dataGridView15;
        private DataGridView dataGridView16;
        private Panel pl桝;
        private TabControl tb桝_取_本;
        private ToolStripMenuItem tsm終了;
        private Button bt終了;
        private Button bt集計;
        private Button bt計算書編集;
        private TextBox tx占用延長;
        private Label label3;
        private ComboBox cb取付管_新設;
        private Label label2;
        private ComboBox cb取付管_既設;
        private Label label1;
        private Button bt計算実行;
        private ComboBox cb施工単価使用;
        private Label label4;
        private MenuStrip menuStrip1;
        private TabPage tab_page_本管;
        private ReoGridControl rg本管断面;
        private ReoGridControl rg本管;
        private ToolStripMenuItem 保存ToolStripMenuItem;

        #endregion

        #region ComboBox用

        /// <summary>
        /// Each choice list maps an integer code to its display text. Combo boxes bind to it
        /// through ToList with Key as value member and Value as display member, and the grids turn
        /// it into dropdown items through ComboBoxListData作成.
        /// </summary>
        private Dictionary<int, string> _施工単価使用ComboBoxData;
        private Dictionary<int, string> _桝路面状況ComboBoxData;
        private Dictionary<int, string> _取付管路面状況ComboBoxData;
        private Dictionary<int, string> _本管路面状況ComboBoxData;
        
        /// <summary>
        /// These two lists are alternatives: InitCommonComboBox gives one of them to the 新設 box
        /// depending on the loaded 施工単価使用CODE, while the 既設 box always gets the 使用しない list.
        /// </summary>
        private Dictionary<int, string> _取付管新設_施工単価使用するComboBoxData;
        private Dictionary<int, string> _取付管新設_施工単価使用しないComboBoxData;

        /// <summary>
        /// Both 本管 lists are filled from the same service call, Select本管ComboBoxData.
        /// </summary>
        private Dictionary<int, string> _本管_既設ComboBoxData;
        private Dictionary<int, string> _本管_新設ComboBoxData;
        private Dictionary<int, string> _同時補修取付管ComboBoxData;

        private Dictionary<int, string> _本管基礎掘削ComboBoxData;
        private Dictionary<int, string> _本管基礎タイプComboBoxData;

        private Dictionary<int, string> _山留タイプ_桝ComboBoxData;
        private Dictionary<int, string> _桝ComboBoxData;
        private Dictionary<int, string> _桝蓋ComboBoxData;
        private Dictionary<int, string> _斜め切断タイプComboBoxData;
        private Dictionary<int, string> _L形側溝ブロック施工タイプComboBoxData;

        #endregion

        #region 定数
        /// <summary>
        /// _Name桝 is written into A8 of the 桝 grid as the caption of its type row.
        /// </summary>
        const string _Name桝 = "桝";
        const string _Name本管 = "本管";

        /// <summary>
        /// Each constant is the column-B cell address in the 桝 worksheet where the value for the
        /// field named in column A of the same row is entered. Row 8 is the caption row and has no
        /// constant.
        /// </summary>
        const string _桝_単価区分_pos = "B2";
        const string _桝_施工区分_pos = "B3";
        const string _桝_発生土処分方法_pos = "B4";
        const string _桝_改良土運搬方法_pos = "B5";
        const string _桝_復旧タイプ_pos = "B6";
        const string _桝_山留タイプ_pos = "B7";
        const string _桝_掘削幅_pos = "B9";
        const string _桝_既設桝_pos = "B10";
        const string _桝_既設桝蓋_pos = "B11";
        const string _桝_新設桝_pos = "B12";
        const string _桝_新設桝蓋_pos = "B13";
        const string _桝_桝深_pos = "B14";
        const string _桝_新設基礎延長_pos = "B15";
        const string _桝_新設基礎幅_pos = "B16";

        /// <summary>
        /// The 取付管 and 本管 addresses repeat B2 to B9 because each section has its own worksheet, so
        /// the shared fields sit in the same rows of every grid.
        /// </summary>
        const string _取付管_単価区分_pos = "B2";
        const string _取付管_施工区分_pos = "B3";
        const string _取付管_発生土処分方法_pos = "B4";
        const string _取付管_改良土運搬方法_pos = "B5";
        const string _取付管_復旧タイプ_pos = "B6";
        const string _取付管_山留タイプ_pos = "B7";
        const string _取付管_掘削幅_pos = "B9";


        const string _本管_単価区分_pos = "B2";
        const string _本管_施工区分_pos = "B3";
        const string _本管_発生土処分方法_pos = "B4";
        const string _本管_改良土運搬方法_pos = "B5";
        const string _本管_復旧タイプ_pos = "B6";
        const string _本管_山留タイプ_pos = "B7";
        const string _本管_掘削幅_pos = "B9";
        /// <summary>
        /// From B10 on, the 本管 rows hold fields of their own, so these addresses do not match the 桝
        /// fields at the same cells.
        /// </summary>
        const string _本管_既設本管_pos = "B10";
        const string _本管_新設本管_pos = "B11";
        const string _本管_本管基礎掘削_pos = "B12";
        const string _本管_本管補修延長_pos = "B13";
        const string _本管_本管基礎工_pos = "B14";
        #endregion

        /// <summary>
        /// The order of calls matters. _data must be loaded before InitCommonComboBox reads
        /// 施工単価使用CODE and before the list checks. InitComboBoxData must run before any Create
        /// method, because the dropdown cells are built from the dictionaries it fills. InitTab
        /// comes last because it removes tab pages and overrides the panel visibility set here.
        /// </summary>
        public Form06桝取本補修工入力(入力ListViewTag tag) {

            InitializeComponent();
            FormUtil.AdjustFormSize(this);//UI倍率対応

            _tag = tag;
            _data = _桝取本入力Service.データ読み込み(tag);
            
            InitComboBoxData();

            InitCommonComboBox();

            // A non-empty list builds its section's three grids and shows its panel, while an
            // empty list builds nothing and hides it. Several panels can be visible after this
            // step, and InitTab narrows them to one when the tag names a section that has entries.
            if (_data.桝取本入力.桝断面List.Any()) {
                Create画面左上_桝Grid();
                Create画面右上_桝_断面Grid();
                Create画面左下_桝_断面Tab();
                // The right-hand section grid is widened to fit the number of sections in the
                // list.
                Ajust断面ReogridWidth(rg桝断面, _data.桝取本入力.桝断面List.Count);
                pl桝.Visible = true;
            } else {
                pl桝.Visible = false;
            }

            if (_data.桝取本入力.取付管断面List.Any()) {
                Create画面左上_取付管Grid();
                Create画面右上_取付管_断面Grid();
                Create画面左下_取付管_断面Tab();
                Ajust断面ReogridWidth(rg取付管断面, _data.桝取本入力.取付管断面List.Count);
                pl取付管.Visible = true;
            } else {
                pl取付管.Visible = false;
            }


            if (_data.桝取本入力.本管断面List.Any()) {
                Create画面左上_本管Grid();
                Create画面右上_本管_断面Grid();
                Create画面左下_本管_断面Tab();
                Ajust断面ReogridWidth(rg本管断面, _data.桝取本入力.本管断面List.Count);
                pl本管.Visible = true;
            } else {
                pl本管.Visible = false;
            }

            InitTab();
        }
        /// <summary>
        /// The width is a 200 base plus 250 per section, so 1 section gives 450 and 2 give 700.
        /// From 3 sections on, the width stays at 950, which the formula also gives for exactly 3.
        /// The height is kept. Callers pass only counts of non-empty lists, so count is at least 1
        /// here.
        /// </summary>
        private void Ajust断面ReogridWidth(ReoGridControl rg, int count) {
            if (count < 3) {
                rg.Size = new Size(200 + 250 * count, rg.Height);
            } else if (count >= 3) {
                rg.Size = new Size(950, rg.Height);
            }
        }
    
        /// <summary>
        /// Every list comes from 桝取本入力Service, and the boolean argument of the getters that take
        /// one is always true here.
        /// </summary>
        private void InitComboBoxData() {
            _単価区分ComboBoxData = _桝取本入力Service.単価区分ComboBoxData取得(true);
            _施工単価使用ComboBoxData = _桝取本入力Service.施工単価使用ComboBoxData取得();
            _取付管新設_施工単価使用するComboBoxData = _桝取本入力Service.Select取付管新設_施工単価使用するComboBoxData();
            _取付管新設_施工単価使用しないComboBoxData = _桝取本入力Service.Select取付管新設_施工単価使用しないComboBoxData();
            _本管基礎掘削ComboBoxData = _桝取本入力Service.Select本管基礎掘削ComboBoxData取得();
            _本管基礎タイプComboBoxData = _桝取本入力Service.Select本管基礎タイプComboBoxData取得();
            _同時補修取付管ComboBoxData = _桝取本入力Service.Select同時補修取付管ComboBoxData取得();
            _桝路面状況ComboBoxData = _桝取本入力Service.桝_路面状況ComboBoxData取得();
            _取付管路面状況ComboBoxData = _桝取本入力Service.取付管_路面状況ComboBoxData取得();
            _本管路面状況ComboBoxData = _桝取本入力Service.本管_路面状況ComboBoxData取得();

            _本管_既設ComboBoxData = _桝取本入力Service.Select本管ComboBoxData();
            _本管_新設ComboBoxData = _桝取本入力Service.Select本管ComboBoxData();

            _施工区分ComboBoxData = _桝取本入力Service.施工区分ComboBoxData取得(true);
            _発生土処分方法ComboBoxData = _桝取本入力Service.発生土処分方法ComboBoxData取得(true);
            _改良土運搬方法ComboBoxData = _桝取本入力Service.改良土運搬方法ComboBoxData取得(true);
            _復旧タイプComboBoxData = _桝取本入力Service.復旧タイプComboBoxData取得();
            _山留タイプ_桝ComboBoxData = _桝取本入力Service.山留タイプ_桝ComboBoxData取得();
            _山留タイプ_取付管ComboBoxData = _桝取本入力Service.山留タイプ取付管ComboBoxData取得();
            _桝ComboBoxData = _桝取本入力Service.新設桝ComboBoxData取得();
            _桝蓋ComboBoxData = _桝取本入力Service.桝蓋ComboBoxData取得();
            _斜め切断タイプComboBoxData = _桝取本入力Service.斜め切断タイプComboBoxData取得();
            _境界ブロックサイズComboBoxData = _桝取本入力Service.境界ブロックサイズComboBoxData取得();
            _境界ブロック施工タイプComboBoxData = _桝取本入力Service.境界ブロック施工タイプComboBoxData取得();
            _L形側溝ブロックComboBoxData = _桝取本入力Service.L形側溝ブロックComboBoxData取得();
            _L形側溝ブロック施工タイプComboBoxData = _桝取本入力Service.L形側溝ブロック施工タイプComboBoxData取得();
            _L形こわしComboBoxData = _桝取本入力Service.L形こわしComboBoxData取得();
            _街渠ブロックComboBoxData = _桝取本入力Service.街渠ブロックComboBoxData取得();
            _街渠ブロック施工タイプComboBoxData = _桝取本入力Service.街渠ブロック施工タイプComboBoxData取得();
            _街渠特殊堀ComboBoxData = _桝取本入力Service.街渠特殊堀ComboBoxData取得();
            _植栽ブロックComboBoxData = _桝取本入力Service.植栽ブロックComboBoxData取得();
            _植栽ブロック施工タイプComboBoxData = _桝取本入力Service.植栽ブロック施工タイプComboBoxData取得();
            _歩道止石ブロックComboBoxData = _桝取本入力Service.歩道止石ブロックComboBoxData取得();
            _歩道止石ブロック施工タイプComboBoxData = _桝取本入力Service.歩道止石ブロック施工タイプComboBoxData取得();

        }

        private void InitTab() {
            // A page is removed for each empty list, so only sections with data remain as tabs.
            // Pages are looked up by name, so these strings must match the TabPage names.
            if (!_data.桝取本入力.桝断面List.Any()) {
                tb桝_取_本.TabPages.Remove(tb桝_取_本.TabPages["tab_page_桝"]);
            }

            if (!_data.桝取本入力.取付管断面List.Any()) {
                tb桝_取_本.TabPages.Remove(tb桝_取_本.TabPages["tab_page_取付管"]);
            }

            if (!_data.桝取本入力.本管断面List.Any()) {
                tb桝_取_本.TabPages.Remove(tb桝_取_本.TabPages["tab_page_本管"]);
            }

            #region TreeView選択状態からタブ切り替え

            // When the tag names a section with entries, only that section's panel is shown. If
            // that section's list is empty, the visibility set in the constructor is left as it
            // is.
            switch (_tag.桝取本_中項目) {
                case 入力ListViewTag.桝取本_中項目Enum.桝:
                    if (_data.桝取本入力.桝断面List.Any()) {
                        pl桝.Visible = true;
                        pl取付管.Visible = false;
                        pl本管.Visible = false;
                    }
                    break;
                case 入力ListViewTag.桝取本_中項目Enum.取付管:
                    if (_data.桝取本入力.取付管断面List.Any()) {
                        pl桝.Visible = false;
                        pl取付管.Visible = true;
                        pl本管.Visible = false;
                    }
                    break;
                case 入力ListViewTag.桝取本_中項目Enum.本管:
                    if (_data.桝取本入力.本管断面List.Any()) {
                        pl桝.Visible = false;
                        pl取付管.Visible = false;
                        pl本管.Visible = true;
                    }
                    break;
            }

            // The tab selection follows the same 中項目 value as the panel switch above.
            switch (_tag.桝取本_中項目) {
                case 入力ListViewTag.桝取本_中項目Enum.桝:
                    if (_data.桝取本入力.桝断面List.Any()) {
                        tb桝_取_本.SelectedTab = tb桝_取_本.TabPages["tab_page_桝"];
                    } else {
                        // When the 桝 list is empty, its tab was already removed above. The first
                        // remaining tab is then used instead. If all three lists are empty and no
                        // tab page is left, nothing is selected.
                        if (tb桝_取_本.TabPages.Count > 0) {
                            tb桝_取_本.TabPages[0].Select();
                        }
                    }
                    break;
                case 入力ListViewTag.桝取本_中項目Enum.取付管:
                    tb桝_取_本.SelectedTab = tb桝_取_本.TabPages["tab_page_取付管"];
                    break;
                case 入力ListViewTag.桝取本_中項目Enum.本管:
                    tb桝_取_本.SelectedTab = tb桝_取_本.TabPages["tab_page_本管"];
                    break;
                default:
                    break;
            }

            #endregion
        }
  
        private void InitCommonComboBox() {

            // ValueMember and DisplayMember name the Key and Value properties of the KeyValuePair
            // items produced by ToList, so SelectedValue holds the integer code while the box
            // shows the text.
            cb施工単価使用.ValueMember = "Key";
            cb施工単価使用.DisplayMember = "Value";
            cb施工単価使用.DataSource = _施工単価使用ComboBoxData.ToList();

            cb取付管_新設.ValueMember = "Key";
            cb取付管_新設.DisplayMember = "Value";
            // A 施工単価使用CODE of 0 gives the 使用しない list with code 1 preselected. Any other code gives
            // the 使用する list with -1 preselected.
            if (_data.桝取本入力.施工単価使用CODE.Equals(0)) {
                cb取付管_新設.DataSource = _取付管新設_施工単価使用しないComboBoxData.ToList();
                cb取付管_新設.SelectedValue = 1;
            } else {
                cb取付管_新設.DataSource = _取付管新設_施工単価使用するComboBoxData.ToList();
                cb取付管_新設.SelectedValue = -1;
            }

            cb取付管_既設.ValueMember = "Key";
            cb取付管_既設.DisplayMember = "Value";
            // The 既設 box always shows the 使用しない list, whatever 施工単価使用CODE holds, and no value is
            // preselected for it here.
            cb取付管_既設.DataSource = _取付管新設_施工単価使用しないComboBoxData.ToList();

        }

        /// <summary>
        /// Builds the 桝 grid at the top left: a sheet with field names in column A and entries in
        /// column B. Row 1 is the header and row 8 the type caption.
        /// </summary>
        private void Create画面左上_桝Grid() {
            rg桝.SetSettings(WorkbookSettings.Edit_AlwaysShowCursor, false); //選択時に常に黒枠表示を行う
            rg桝.SetSettings(WorkbookSettings.View_ShowScrollEndSpacing, false); //スクロールの右下の余計な余白
            Worksheet worksheet = rg桝.CurrentWorksheet;

            worksheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            worksheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);//行、列の見出し
            worksheet.SetSettings(WorksheetSettings.View_ShowGridLine, false); //グリッド線


            // Sixteen rows match the labels A1 to A16 written below, and the two columns hold
            // label and value.
            worksheet.Resize(16, 2); //行列リサイズ

            worksheet.SetSettings(WorksheetSettings.Edit_DragSelectionToMoveCells | WorksheetSettings.Edit_DragSelectionToFillSerial, false); //ドラッグ操作

            //項目名-----------------------------------------------------------

            worksheet["A1"] = string.Empty;
            worksheet["A2"] = "単価区分";
            worksheet["A3"] = "施工区分";
            worksheet["A4"] = "発生土処分方法";
            worksheet["A5"] = "改良土運搬方法";
            worksheet["A6"] = "復旧タイプ";
            worksheet["A7"] = "山留タイプ";

            worksheet["A8"] = _Name桝; //種別

            worksheet["A9"] = "掘削幅(m)";
            worksheet["A10"] = "既設 桝";
            worksheet["A11"] = "既設 桝蓋";
            worksheet["A12"] = "新設 桝";
            worksheet["A13"] = "新設 桝蓋";
            worksheet["A14"] = "桝深(m)";
            worksheet["A15"] = "新設基礎延長(m)";
            worksheet["A16"] = "新設基礎幅(m)";
            worksheet["B1"] = "値";

            //体裁　フォント体裁 大き目の項目名 灰色
            worksheet.Ranges[0, 0, worksheet.RowCount, worksheet.ColumnCount].Style.FontSize = ReoGridSttings.FontSize;
            worksheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            worksheet.Ranges["A1:A16"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            worksheet.Ranges["A1:A16"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["A1:A16"].Style.BackColor = ReoGridSttings.グレー;
            worksheet.Ranges["B1:B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["B1:B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["B1:B1"].Style.BackColor = ReoGridSttings.グレー;
            // Row 8 is styled as a caption across both columns in 薄紫. It separates the general
            // settings in rows 2 to 7 from the 桝 rows 9 to 16.
            worksheet.Ranges["A8:B8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges["A8:B8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            worksheet.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;

            //小数点用セルフォーマット
            worksheet.SetRangeDataFormat(8, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // The row and column arguments are zero-based, so (8,1) is B9, the 掘削幅 cell. (13,1)
            // spanning 3 rows covers B14 to B16, the 桝深, 新設基礎延長 and 新設基礎幅 cells. The same cells
            // are centered below.
            worksheet.SetRangeDataFormat(13, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);//13,14,15

            worksheet.Ranges[8, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            worksheet.Ranges[13, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;//13,14,15

            // The second call starts at column 1, so column A ends 200 wide and column B 250 wide.
            worksheet.SetColumnsWidth(0, 13, 200);
            worksheet.SetColumnsWidth(1, 13, 250);

            worksheet.Ranges[RangePosition.EntireRange].IsReadonly = true;//全部を読み取りonlyにしてから戻していく
            //入力があるところ---------------------------------------------
            worksheet.Ranges["B2:B16"].IsReadonly = false;//項目
            // The order matters: the sheet is locked first, B2:B16 is reopened, then B8 is locked
            // again. Swapping any two of these steps would leave the wrong cells editable.
            worksheet.Ranges["B8"].IsReadonly = true; //種別表示は常時読み取り専用

            // グリッド出力
            worksheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            //コピペ禁止処理
            worksheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            // Copy and cut are cancelled along with paste, so no clipboard transfer in either
            // direction takes place on this sheet.
            worksheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            worksheet.BeforeCut += (s, e) => { e.IsCancelled = true; };

            #region セルでドロップダウン

            // Each dropdown cell gets its items from ComboBoxListData作成 applied to the matching
            // dictionary. The 既設 and 新設 桝 dropdowns are both built from _桝ComboBoxData.
            DropdownListCell _桝取本_単価区分_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
            DropdownListCell _桝取本_施工区分_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            DropdownListCell _桝取本_発生土処分方法_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
            DropdownListCell _桝取本_改良土運搬方法_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));
            DropdownListCell _桝取本_復旧タイプ_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
            DropdownListCell _桝取本_山留タイプ_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_山留タイプ_桝ComboBoxData));
            DropdownListCell _桝取本_桝_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_桝ComboBoxData));
            DropdownListCell _桝取本_既設桝_Cell = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_桝ComboBoxData));

            // Assigning a cell type to an address turns that cell into a dropdown. Only the six
            // addresses B2 to B7 plus B10 and B12 get one, and the other editable B cells take
            // plain input.
            worksheet[_桝_単価区分_pos] = _桝取本_単価区分_Cell;
            worksheet[_桝_施工区分_pos] = _桝取本_施工区分_Cell;
            worksheet[_桝_発生土処分方法_pos] = _桝取本_発生土処分方法_Cell;
            worksheet[_桝_改良土運搬方法_pos] = _桝取本_改良土運搬方法_Cell;
            worksheet[_桝_復旧タイプ_pos] = _桝取本_復旧タイプ_Cell;
            worksheet[_桝_山留タイプ_pos] = _桝取本_山留タイプ_Cell;
            worksheet[_桝_新設桝_pos] = _桝取本_桝_Cell;
            worksheet[_桝_既設桝_pos] = _桝取本_既設桝_Cell;

            // The 薄黄 background marks B2 to B7, B9 to B12 and B14. B13, B15 and B16 stay editable
            // without it.
            worksheet.Ranges["B2:B7"].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B9:B12"].Style.BackColor = ReoGridSttings.薄黄;
            worksheet.Ranges["B14"].Style.BackColor = ReoGridSttings.薄黄;

            #endregion
        }
    }
}
