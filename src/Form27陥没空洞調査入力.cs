/*
 * Builds an input screen for cave-in and cavity surveys: each survey record gets a top tab with a
 * basic-info grid and a section grid, plus a panel on the form whose nested tabs hold one detail
 * page per section. The constructor loads data, fills the option dictionaries, builds the controls
 * and then writes data into cells, in that order, because later steps find controls by names built
 * from survey and section IDs. Cell events keep the grids in step. BindToViewModel reads every
 * grid back into the shared _data model, which the closing, saving and calculation handlers pass
 * to the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.陥没調査入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using static 精算システム_維持補修.Const.ReoGridSttings;
using static 精算システム_維持補修.Util.ReoGridUtil;
using static 精算システム_維持補修.Util.舗装Util;

namespace 精算システム_維持補修
{
    public partial class Form27陥没空洞調査入力 : Form
    {
        /// <summary>
        /// Both services are created once per form instance. 陥没調査入力Service supplies the loaded
        /// data, every option list and the code/text conversions used throughout, and its データ保存
        /// writes the model back. 入力画面Service is used only by the save menu.
        /// </summary>
        private readonly 陥没調査入力Service _陥没調査入力Service = new 陥没調査入力Service();
        private readonly 入力画面Service _入力画面Service = new 入力画面Service();

        /// <summary>
        /// _tag identifies the record being edited and is passed unchanged to loading, saving and
        /// the child forms. _data is the loaded model; BindToViewModel updates it in place and
        /// returns its 陥没調査入力 part, so it is the single copy of the screen's state between
        /// bindings.
        /// </summary>
        private 入力ListViewTag _tag;
        private 入力ListViewModel _data;
        /// <summary>
        /// Each option dictionary maps an integer code to the text shown in a dropdown cell.
        /// Dropdown cells hold the text, so loading turns a code into text (ConvertKeyToValue) and
        /// saving turns text back into a code (ConvertValueToKey). Lookups written here with
        /// Where/FirstOrDefault return key 0 when no value matches, because a default
        /// KeyValuePair&lt;int,string&gt; has Key 0.
        /// </summary>
        private Dictionary<int, string> _路面状況ComboBoxData;
        private Dictionary<int, string> _単価区分ComboBoxData;
        private Dictionary<int, string> _施工区分ComboBoxData;
        private Dictionary<int, string> _発生土処分方法ComboBoxData;
        private Dictionary<int, string> _改良土運搬方法ComboBoxData;
        private Dictionary<int, string> _復旧タイプComboBoxData;
        private Dictionary<int, string> _山留タイプComboBoxData;
        private Dictionary<int, string> _斜め切断タイプComboBoxData;
        private Dictionary<int, string> _境界ブロックサイズComboBoxData;
        private Dictionary<int, string> _境界ブロック施工タイプComboBoxData;
        private Dictionary<int, string> _L形側溝ブロックComboBoxData;
        private Dictionary<int, string> _L形側溝ブロック施工タイプComboBoxData;
        private Dictionary<int, string> _L形こわしComboBoxData;
        private Dictionary<int, string> _街渠ブロックComboBoxData;
        private Dictionary<int, string> _街渠ブロック施工タイプComboBoxData;
        private Dictionary<int, string> _街渠特殊堀ComboBoxData;
        private Dictionary<int, string> _植栽ブロックComboBoxData;
        private Dictionary<int, string> _植栽ブロック施工タイプComboBoxData;
        private Dictionary<int, string> _歩道止石ブロックComboBoxData;
        private Dictionary<int, string> _歩道止石ブロック施工タイプComboBoxData;

        /// <summary>
        /// Cell addresses in the basic-info grid: B2 to B7 are dropdowns and B9 is the excavation
        /// width. The detail grids reuse the same constants simply as addresses, so in a block grid
        /// _単価区分_pos is the block dropdown (B2) and _施工区分_pos to _改良土運搬方法_pos are the three
        /// thickness cells (B3 to B5). Changing a value here therefore moves cells in those grids
        /// too.
        /// </summary>
        private const string _単価区分_pos = "B2";
        private const string _施工区分_pos = "B3";
        private const string _発生土処分方法_pos = "B4";
        private const string _改良土運搬方法_pos = "B5";
        private const string _復旧タイプ_pos = "B6";
        private const string _山留タイプ_pos = "B7";
        private const string _掘削幅_pos = "B9";

        #region 断面_行番号
        /// <summary>
        /// Zero-based row indexes of the section grid, matching the labels A1 to A15 written in
        /// Setting断面Grid. Column 0 holds the labels and the n-th section sits in column n, so a
        /// cell is addressed as [(int)row, n]. ヘッダー and ヘッダー2 are the two header rows that
        /// Setting断面GridCells locks.
        /// </summary>
        private enum 断面_RowNo : int
        {
            ヘッダー = 0,
            路面状況 = 1,
            掘削延長 = 2,
            掘削幅 = 3,
            掘削深_上流 = 4,
            掘削深_下流 = 5,
            段差 = 6,
            斜め切断タイプ = 7,
            斜め切断厚 = 8,
            ヘッダー2 = 9,
            復旧タイプ = 10,
            単価区分 = 11,
            施工区分 = 12,
            発生土処分方法 = 13,
            改良土運搬方法 = 14
        }
        #endregion

        /// <summary>
        /// Order matters: InitComboBoxData must run before InitTab because every grid builder
        /// creates dropdown cells from the dictionaries, and InitTab must run before BindToView
        /// because BindToView finds each grid through its generated name and would get null
        /// otherwise.
        /// </summary>
        public Form27陥没空洞調査入力(入力ListViewTag tag)
        {
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            _tag = tag;
            // The loaded model stays in _data for the form's lifetime; the same object is later
            // refreshed by BindToViewModel, edited by Show舗装構成 and handed to データ保存.
            _data = _陥没調査入力Service.データ読み込み(tag);
            InitComboBoxData();
            InitTab();
            BindToView();
        }

        #region Gridイベント

        /// <summary>
        /// 各ComboBoxDataの初期化
        /// </summary>
        private void InitComboBoxData()
        {
            // Every dictionary is filled once per form. All dropdowns built later read these same
            // dictionaries, including the detail grids recreated by 路面状況変更_Tab更新 when a section's
            // surface type changes.
            _路面状況ComboBoxData = _陥没調査入力Service.取付管_路面状況ComboBoxData取得();
            _単価区分ComboBoxData = _陥没調査入力Service.単価区分ComboBoxData取得(true);
            _施工区分ComboBoxData = _陥没調査入力Service.施工区分ComboBoxData取得(true);
            _発生土処分方法ComboBoxData = _陥没調査入力Service.発生土処分方法ComboBoxData取得(true);
            _改良土運搬方法ComboBoxData = _陥没調査入力Service.改良土運搬方法ComboBoxData取得(true);
            _復旧タイプComboBoxData = _陥没調査入力Service.復旧タイプComboBoxData取得();
            _山留タイプComboBoxData = _陥没調査入力Service.山留タイプ取付管ComboBoxData取得();
            _斜め切断タイプComboBoxData = _陥没調査入力Service.斜め切断タイプComboBoxData取得();
            _境界ブロックサイズComboBoxData = _陥没調査入力Service.境界ブロックサイズComboBoxData取得();
            _境界ブロック施工タイプComboBoxData = _陥没調査入力Service.境界ブロック施工タイプComboBoxData取得();
            _L形側溝ブロックComboBoxData = _陥没調査入力Service.L形側溝ブロックComboBoxData取得();
            _L形側溝ブロック施工タイプComboBoxData = _陥没調査入力Service.L形側溝ブロック施工タイプComboBoxData取得();
            _L形こわしComboBoxData = _陥没調査入力Service.L形こわしComboBoxData取得();
            _街渠ブロックComboBoxData = _陥没調査入力Service.街渠ブロックComboBoxData取得();
            _街渠ブロック施工タイプComboBoxData = _陥没調査入力Service.街渠ブロック施工タイプComboBoxData取得();
            _街渠特殊堀ComboBoxData = _陥没調査入力Service.街渠特殊堀ComboBoxData取得();
            _植栽ブロックComboBoxData = _陥没調査入力Service.植栽ブロックComboBoxData取得();
            _植栽ブロック施工タイプComboBoxData = _陥没調査入力Service.植栽ブロック施工タイプComboBoxData取得();
            _歩道止石ブロックComboBoxData = _陥没調査入力Service.歩道止石ブロックComboBoxData取得();
            _歩道止石ブロック施工タイプComboBoxData = _陥没調査入力Service.歩道止石ブロック施工タイプComboBoxData取得();


        }

        /// <summary>
        /// タブコントロールの初期化
        /// </summary>
        private void InitTab()
        {
            // One top tab per survey record. Each tab page gets a basic-info grid and a section
            // grid, while each record also gets a panel added to the form itself, not to the tab
            // page, holding a nested TabControl with one page per section. Every control name
            // embeds the survey or section ID and other methods rebuild those names to find
            // controls, so the IDs must be unique within the form.
            foreach (陥没調査入力DataModel item in _data.陥没調査入力.陥没調査入力DataModel)
            {
                // TabPage作成
                tb陥没調査.TabPages.Add(new TabPage(item.タイトル) { Name = "tab陥没調査_page_" + item.陥没調査ID, Tag = item.陥没調査ID });
                // The page is fetched back by its Name from tb陥没調査.Controls, which holds the
                // TabPages. Setting基本情報Grid finds its grid the same way, so the grid has to be
                // added to the page before that call.
                TabPage tp = (TabPage)tb陥没調査.Controls["tab陥没調査_page_" + item.陥没調査ID];
                // 基本情報Grid
                tp.Controls.Add(CreateReoGridControll_基本情報(item.陥没調査ID));
                // 基本情報Grid設定
                Setting基本情報Grid(item.陥没調査ID);
                // 断面Grid
                var rg = CreateReoGridControll_断面(item.陥没調査ID);
                // Added before Setting断面Grid and Setting断面GridCells, which both find this grid
                // through the page's Controls by name.
                tp.Controls.Add(rg);
                // 断面Grid設定
                Setting断面Grid(item.陥没調査ID, item.断面List.Count);
                // Setting断面Grid sizes the sheet to count + 1 columns first; Setting断面GridCells
                // then writes the per-section cells into columns 1 to count, which would not exist
                // before the resize.
                Setting断面GridCells(item.陥没調査ID, item.断面List);
                // 断面数によるReoGridLeft位置調整
                Ajust断面ReogridWidth(rg, item.断面List.Count);
                // 路面状況入力パネル
                Controls.Add(new Panel() { Name = "pl路面情報_" + item.陥没調査ID, Location = new System.Drawing.Point(16, 526), Size = new System.Drawing.Size(1290, 273), Tag = item.陥没調査ID });
                // Every record's panel is placed at the same spot on the form; only its Visible
                // flag, switched in tb陥没調査_SelectedIndexChanged, decides which record's section
                // details show. The nested TabControl is then reached by name through the panel.
                this.Controls["pl路面情報_" + item.陥没調査ID].Controls.Add(new TabControl() { Name = "tab路面情報_" + item.陥没調査ID, Tag = item.陥没調査ID, Location = new System.Drawing.Point(4, 3), Size = new System.Drawing.Size(1282, 310) });
                // One detail page per section. Its tab text starts as the surface-status name, and
                // its Tag holds the section ID, which Show舗装構成 reads to know which section a 舗装入力
                // button belongs to.
                foreach (陥没調査断面ViewModel 断面item in item.断面List)
                {
                    // 路面状況入力Tab
                    TabPage 路面状況入力ページ = new TabPage() { Name = "tab路面情報_page_" + 断面item.陥没調査断面ID, Text = 名称Util.取付管路面状況名称の取得(断面item.路面状況CODE), Tag = 断面item.陥没調査断面ID };
                    // The page is added to the nested TabControl found by name; the switch below
                    // fills it with the surface-specific grid.
                    this.Controls["pl路面情報_" + item.陥没調査ID].Controls["tab路面情報_" + item.陥没調査ID].Controls.Add(路面状況入力ページ);
                    // The stored 路面状況CODE chooses the detail grid. 歩道舗装, 車道舗装 and 街渠 also get the
                    // label, read-only text box and button trio for the pavement configuration; 街渠
                    // labels it 仮復旧舗装構成番号, the other two use the default text. An unmatched code
                    // adds no detail grid, but the 掘削埋戻 grid below is added for every section.
                    switch (断面item.路面状況CODE)
                    {
                        // L形側溝
                        case (int)CommonConst.路面状況.L形側溝:
                            路面状況入力ページ.Controls.Add(CreateControll_L形側溝_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 境界呼
                        case (int)CommonConst.路面状況.境界ブロック:
                            路面状況入力ページ.Controls.Add(CreateControll_境界ブロック_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 土砂掘
                        case (int)CommonConst.路面状況.土砂堀:
                            路面状況入力ページ.Controls.Add(CreateControll_土砂堀_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 特殊堀
                        case (int)CommonConst.路面状況.特殊堀:
                            路面状況入力ページ.Controls.Add(CreateControll_特殊堀_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // U字溝
                        case (int)CommonConst.路面状況.U字溝:
                            路面状況入力ページ.Controls.Add(CreateControll_U字溝_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 植栽ブロック
                        case (int)CommonConst.路面状況.植栽ブロック:
                            路面状況入力ページ.Controls.Add(CreateControll_植栽ブロック_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 植樹帯
                        case (int)CommonConst.路面状況.植樹帯:
                            路面状況入力ページ.Controls.Add(CreateControll_植樹帯_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 歩道止石
                        case (int)CommonConst.路面状況.歩道止石:
                            路面状況入力ページ.Controls.Add(CreateControll_歩道止石_ReoGrid(断面item.陥没調査断面ID));
                            break;
                        // 舗装(歩)
                        case (int)CommonConst.路面状況.歩道舗装:
                            路面状況入力ページ.Controls.Add(CreateControll_舗装歩_ReoGrid(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成Label(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成TextBox(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成Button(断面item.陥没調査断面ID));
                            break;
                        // 舗装車
                        case (int)CommonConst.路面状況.車道舗装:
                            路面状況入力ページ.Controls.Add(CreateControll_舗装車_ReoGrid(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成Label(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成TextBox(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成Button(断面item.陥没調査断面ID));
                            break;
                        // 街渠
                        case (int)CommonConst.路面状況.街渠:
                            路面状況入力ページ.Controls.Add(CreateControll_街渠_ReoGrid(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成Label(断面item.陥没調査断面ID,"仮復旧舗装構成番号"));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成TextBox(断面item.陥没調査断面ID));
                            路面状況入力ページ.Controls.Add(CreateControll_舗装構成Button(断面item.陥没調査断面ID));
                            // When the loaded 復旧タイプCODE is 2, the trio is hidden and the section's
                            // 舗装構成 is cleared before BindToView runs, so the text box stays empty;
                            // these are the same four steps 復旧タイプ変更 performs when the user picks
                            // 即日復旧.
                            if (断面item.復旧タイプCODE == 2)
                            {
                                // The three controls were just added under names built from the
                                // section ID, so these lookups by key find them.
                                Button 舗装ボタン = ((Button)路面状況入力ページ.Controls["bt舗装構成番号_" + 断面item.陥没調査断面ID]);
                                TextBox 舗装テキストボックス = ((TextBox)路面状況入力ページ.Controls["tb舗装構成番号_" + 断面item.陥没調査断面ID]);
                                Label 舗装ラベル = ((Label)路面状況入力ページ.Controls["lb舗装構成番号_" + 断面item.陥没調査断面ID]);
                                断面item.舗装構成 = null;
                                舗装ボタン.Visible = false;
                                舗装テキストボックス.Visible = false;
                                舗装ラベル.Visible = false;
                                舗装テキストボックス.Text = string.Empty;
                            }

                            break;
                        default:
                            break;
                    }
                    // 掘削埋戻控除入力Tab
                    路面状況入力ページ.Controls.Add(CreateControll_掘削埋戻_ReoGrid(断面item.陥没調査断面ID));
                }
            }
        }

        /// <summary>
        /// Narrows the section grid when there are few sections: 200 px for the label column plus
        /// 250 px per section, e.g. 0 → 200, 1 → 450, 2 → 700. With three or more sections the 950
        /// px width from CreateReoGridControll_断面 is kept unchanged.
        /// </summary>
        private void Ajust断面ReogridWidth(ReoGridControl rg, int count)
        {
            if (count < 3)
            {
                rg.Size = new System.Drawing.Size(200 + (250 * count), rg.Height);
            }
            else
            {
                return;
            }
        }

        #region 境界ブロックGRID
        /// <summary>
        /// Builds the boundary-block detail grid: six rows by two columns with labels in column A
        /// and values in B. B2 is a dropdown of block sizes, B3 to B5 are thicknesses, B6 is a
        /// dropdown of construction types. It is named rg境界ブロック_ plus the section ID, which is how
        /// BindToView, BindToViewModel and 路面状況変更_Tab更新 find it.
        /// </summary>
        private ReoGridControl CreateControll_境界ブロック_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg境界ブロック_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            // Scrollbars, row and column headers and row/column resizing are all turned off, so
            // the grid shows as a fixed form.
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            // Sheet-wide read-only is switched off; which cells accept input is decided per range
            // further down through IsReadonly.
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            // Resize(6, 2) fixes the sheet to A1:B6; the row indexes used by BindToViewModel
            // (Cells[1..5, 1]) depend on this layout.
            sheet.Resize(6, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ
            // 境界ブロック
            sheet["A1"] = "境界ブロック";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // SetRangeDataFormat(2, 1, 3, 1, …) takes start row 2, column 1, three rows by one
            // column, i.e. B3:B5, the three thickness cells, formatted as decimals.
            sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 6, (ushort)200);
            sheet.SetColumnsWidth(1, 6, (ushort)150);
            // The whole sheet is made read-only first, then B2:B6 is reopened, so only the value
            // column below the header is editable; the second call must come after the first to
            // take effect on that range.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            // Paste, copy and cut are cancelled, as on every grid of this form, so values can only
            // be typed or chosen from dropdowns.
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            // 選択済路面状況 holds the block-size list and is placed in B2; 選択済復旧タイプ holds the
            // construction-type list and is placed in B6 (_復旧タイプ_pos used as an address).
            DropdownListCell 選択済路面状況 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_境界ブロックサイズComboBoxData));
            DropdownListCell 選択済復旧タイプ = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_境界ブロック施工タイプComboBoxData));
            sheet[_単価区分_pos] = 選択済路面状況;
            sheet[_復旧タイプ_pos] = 選択済復旧タイプ;

            // When B2 changes, block thicknesses are filled from the cached 境界ブロックList: the
            // selected text becomes a code through ConvertValueToKey, and the first catalog row
            // with that ID supplies block, foundation-concrete and crushed-stone thickness for B3,
            // B4 and B5. Clearing the selection writes "0.000" to all three. BindToView suspends
            // data-changed events while loading, so stored values are not put through this lookup.
            sheet.CellDataChanged += (s, e) =>
            {
                if (new RangePosition(_単価区分_pos).Contains(e.Cell.Position))
                {
                    String 選択値 = e.Cell.Data.ConvertToString();
                    if (string.IsNullOrWhiteSpace(選択値) == false)
                    {
                        // First() throws if no catalog row carries the converted code. Example: a
                        // selection whose text maps to code 3 picks the row with ID 3; its three
                        // thicknesses are then written below.
                        var value = CacheDataStore.境界ブロックList.Where(a => a.ID.Equals(_陥没調査入力Service.ConvertValueToKey(_境界ブロックサイズComboBoxData, 選択値))).First();
                        sheet.Cells[_施工区分_pos].Data = value.ブロック厚m;
                        sheet.Cells[_発生土処分方法_pos].Data = value.基礎Co厚m;
                        sheet.Cells[_改良土運搬方法_pos].Data = value.砕石厚m;
                    }
                    else
                    {
                        sheet.Cells[_施工区分_pos].Data = "0.000";
                        sheet.Cells[_発生土処分方法_pos].Data = "0.000";
                        sheet.Cells[_改良土運搬方法_pos].Data = "0.000";
                    }
                }
            };


            return res;
        }
        #endregion


        #region 土砂堀GRID
        /// <summary>
        /// One-row grid holding only the title and the 値 header. It has no editable cell, and both
        /// BindToView and BindToViewModel skip this surface type, so nothing is stored from it.
        /// </summary>
        private ReoGridControl CreateControll_土砂堀_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg土砂堀_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            // A single row: the grid only labels the detail page for this surface type.
            sheet.Resize(1, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ

            //土砂堀
            sheet["A1"] = "土砂堀";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.SetColumnsWidth(0, 1, (ushort)200);
            sheet.SetColumnsWidth(1, 1, (ushort)150);
            // The whole range stays read-only with nothing reopened, so the grid is display only.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            return res;
        }
        #endregion

        #region 特殊堀GRID
        /// <summary>
        /// Four-row grid for a special excavation: B2 width and B3 height as decimals, B4 a
        /// free-text note. BindToViewModel reads them from Cells[1, 1] to Cells[3, 1]; there is no
        /// dropdown and no change handler.
        /// </summary>
        private ReoGridControl CreateControll_特殊堀_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg特殊堀_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(4, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ

            //特殊堀
            sheet["A1"] = "特殊堀";
            sheet["A2"] = "幅(m)";
            sheet["A3"] = "高(m)";
            sheet["A4"] = "備考";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B4"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A4"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A4"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A4"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // The decimal format covers only B2:B3, so the note in B4 keeps whatever text is
            // typed.
            sheet.SetRangeDataFormat("B2:B3", CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges["B2:B3"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetColumnsWidth(0, 4, (ushort)200);
            sheet.SetColumnsWidth(1, 4, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // B2 to B4 are reopened after the sheet-wide lock, covering both numbers and the note.
            sheet.Ranges["B2:B4"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            return res;
        }
        #endregion

        #region 掘削埋戻GRID
        /// <summary>
        /// Deduction grid added to every section's detail page, placed at x = 375 so it sits beside
        /// the surface-specific grid at x = 15. B2 to B5 hold cut-length, pavement-area, excavation
        /// and backfill deductions; BindToViewModel reads them from Cells[1..4, 1] into the 共通_掘削埋戻
        /// fields regardless of surface type.
        /// </summary>
        private ReoGridControl CreateControll_掘削埋戻_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(375, 39),
                Name = "rg掘削埋戻_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(5, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ

            // 掘削・埋戻
            sheet["A1"] = "掘削・埋戻";
            sheet["A2"] = "切断・控除長(m)";
            sheet["A3"] = "舗装・控除面積(m2)";
            sheet["A4"] = "掘削・路面控除量(m3)";
            sheet["A5"] = "埋戻・控除量(m3)";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B5"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["A2:A5"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A2:A5"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A5"].Style.BackColor = ReoGridSttings.グレー;

            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // (1, 1, 4, 1) means start row 1, column 1, four rows by one column: B2:B5, all four
            // deduction values formatted as decimals.
            sheet.SetRangeDataFormat(1, 1, 4, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[1, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetColumnsWidth(0, 5, (ushort)200);
            sheet.SetColumnsWidth(1, 5, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // Only the four value cells are editable; the title and labels stay locked.
            sheet.Ranges["B2:B5"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            return res;
        }
        #endregion


        #region L形側溝GRID
        /// <summary>
        /// Same layout and behavior as the boundary-block grid, except the dropdowns list L形 gutter
        /// blocks and their construction types, and the B2 handler reads thicknesses from
        /// CacheDataStore.L形側溝List.
        /// </summary>
        private ReoGridControl CreateControll_L形側溝_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rgL形側溝_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(6, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ
            // L形側溝
            sheet["A1"] = "L形側溝";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // B3:B5 (start row 2, three rows) get the decimal format; B2 and B6 hold dropdowns
            // instead.
            sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 10, (ushort)200);
            sheet.SetColumnsWidth(1, 10, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            // The block list goes to B2 and the construction-type list to B6, read back by
            // BindToViewModel from Cells[1, 1] and Cells[5, 1].
            DropdownListCell 選択済路面状況 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_L形側溝ブロックComboBoxData));
            DropdownListCell 選択済復旧タイプ = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_L形側溝ブロック施工タイプComboBoxData));
            sheet[_単価区分_pos] = 選択済路面状況;
            sheet[_復旧タイプ_pos] = 選択済復旧タイプ;

            // Picking a block fills B3 to B5 from the catalog row whose ID equals the converted
            // code; clearing it resets the three cells to "0.000". The cells stay editable, so a
            // value typed afterwards is kept until B2 changes again.
            sheet.CellDataChanged += (s, e) =>
            {
                if (new RangePosition(_単価区分_pos).Contains(e.Cell.Position))
                {
                    String 選択値 = e.Cell.Data.ConvertToString();
                    if (string.IsNullOrWhiteSpace(選択値) == false)
                    {
                        var value = CacheDataStore.L形側溝List.Where(a => a.ID.Equals(_陥没調査入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData, 選択値))).First();
                        sheet.Cells[_施工区分_pos].Data = value.ブロック厚m;
                        sheet.Cells[_発生土処分方法_pos].Data = value.基礎Co厚m;
                        sheet.Cells[_改良土運搬方法_pos].Data = value.砕石厚m;
                    }
                    else
                    {
                        sheet.Cells[_施工区分_pos].Data = "0.000";
                        sheet.Cells[_発生土処分方法_pos].Data = "0.000";
                        sheet.Cells[_改良土運搬方法_pos].Data = "0.000";
                    }
                }
            };
            return res;
        }
        #endregion

        #region 舗装(歩)GRID
        /// <summary>
        /// Display-only one-row grid for sidewalk pavement; the input for this surface type is the
        /// pavement-configuration trio that InitTab and 路面状況変更_Tab更新 add on the same page above the
        /// grid.
        /// </summary>
        private ReoGridControl CreateControll_舗装歩_ReoGrid(string id) {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg舗装_歩_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            // One row only: no value is read from this grid by BindToViewModel.
            sheet.Resize(1, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ
            // 舗装(歩)
            sheet["A1"] = "舗装(歩)";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.SetColumnsWidth(0, 1, (ushort)200);
            sheet.SetColumnsWidth(1, 1, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };

            return res;
        }
        #endregion

        #region 舗装(車)GRID
        /// <summary>
        /// Display-only one-row grid for roadway pavement, mirroring the sidewalk one; the actual
        /// input is again the pavement-configuration trio on the same page.
        /// </summary>
        private ReoGridControl CreateControll_舗装車_ReoGrid(string id) {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg舗装_車_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(1, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ
            // 舗装(車)
            sheet["A1"] = "舗装(車)";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.SetColumnsWidth(0, 1, (ushort)200);
            sheet.SetColumnsWidth(1, 1, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };

            return res;
        }
        #endregion

        #region 街渠GRID
        /// <summary>
        /// Ten-row grid. B2 is the block dropdown, B3 to B6 rear thickness, front thickness,
        /// adjustment concrete and crushed stone, B7 the construction-type dropdown, B8 the
        /// special-excavation dropdown, B9 and B10 its width and height. Position constants are
        /// reused as addresses here: _山留タイプ_pos is B7 and _復旧タイプ_pos is B6.
        /// </summary>
        private ReoGridControl CreateControll_街渠_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg街渠_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(10, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ
            // 街渠
            sheet["A1"] = "街渠";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "後厚(m)";
            sheet["A4"] = "前厚(m)";
            sheet["A5"] = "調整Co厚(m)";
            sheet["A6"] = "砕石厚(m)";
            sheet["A7"] = "ブロック施工タイプ";
            sheet["A8"] = "特殊堀タイプ";
            sheet["A9"] = "特殊堀幅(m)";
            sheet["A10"] = "特殊堀高(m)";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A10"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["B2:B7"].Style.BackColor = ReoGridSttings.薄黄;
            // (2, 1, 4, 1) covers B3:B6; the call after it with (8, 1, 2, 1) covers B9:B10. B2, B7
            // and B8 are dropdowns and keep no number format.
            sheet.SetRangeDataFormat(2, 1, 4, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[2, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetRangeDataFormat(8, 1, 2, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[8, 1, 2, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetColumnsWidth(0, 10, (ushort)200);
            sheet.SetColumnsWidth(1, 10, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // B2 to B10 are all editable, including the four thickness cells the B2 handler fills.
            sheet.Ranges["B2:B10"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            // Three dropdowns: blocks in B2, construction types in B7 and special-excavation types
            // in B8; BindToViewModel reads them from Cells[1, 1], Cells[6, 1] and Cells[7, 1].
            DropdownListCell 選択済街渠 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_街渠ブロックComboBoxData));
            DropdownListCell 選択済街渠施工 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_街渠ブロック施工タイプComboBoxData));
            DropdownListCell 選択済街渠掘 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_街渠特殊堀ComboBoxData));
            sheet[_単価区分_pos] = 選択済街渠;
            sheet[_山留タイプ_pos] = 選択済街渠施工;
            sheet["B8"] = 選択済街渠掘;

            // Choosing a block in B2 looks up CacheDataStore.街きょList by code and fills B3 to B6
            // with 後厚m, 前厚m, 基礎Co厚m and 砕石厚m; clearing B2 writes "0.000" to those four cells.
            // Changes in any other cell are ignored by this handler.
            sheet.CellDataChanged += (s, e) =>
            {
                if (new RangePosition(_単価区分_pos).Contains(e.Cell.Position))
                {
                    String 選択値 = e.Cell.Data.ConvertToString();
                    if (string.IsNullOrWhiteSpace(選択値) == false)
                    {
                        var value = CacheDataStore.街きょList.Where(a => a.ID.Equals(_陥没調査入力Service.ConvertValueToKey(_街渠ブロックComboBoxData, 選択値))).First();
                        sheet.Cells[_施工区分_pos].Data = value.後厚m;
                        sheet.Cells[_発生土処分方法_pos].Data = value.前厚m;
                        sheet.Cells[_改良土運搬方法_pos].Data = value.基礎Co厚m;
                        sheet.Cells[_復旧タイプ_pos].Data = value.砕石厚m;
                    }
                    else
                    {
                        sheet.Cells[_施工区分_pos].Data = "0.000";
                        sheet.Cells[_発生土処分方法_pos].Data = "0.000";
                        sheet.Cells[_改良土運搬方法_pos].Data = "0.000";
                        sheet.Cells[_復旧タイプ_pos].Data = "0.000";
                    }
                }
            };
            return res;
        }
        #endregion

        #region 歩道止石GRID
        /// <summary>
        /// Same layout and behavior as the boundary-block grid, with 歩道止石 block and
        /// construction-type lists and thicknesses taken from CacheDataStore.歩道止石List.
        /// </summary>
        private ReoGridControl CreateControll_歩道止石_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg歩道止石_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(6, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ
            // 歩道止石
            sheet["A1"] = "歩道止石";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // B3:B5, the three thickness cells, get the decimal format.
            sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 6, (ushort)200);
            sheet.SetColumnsWidth(1, 6, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            // Block list in B2, construction-type list in B6, matching the rows BindToViewModel
            // reads as Cells[1, 1] and Cells[5, 1].
            DropdownListCell 選択済道路面状況 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_歩道止石ブロックComboBoxData));
            DropdownListCell 選択済道復旧タイプ = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_歩道止石ブロック施工タイプComboBoxData));
            sheet[_単価区分_pos] = 選択済道路面状況;
            sheet[_復旧タイプ_pos] = 選択済道復旧タイプ;

            // A block choice copies the catalog row's three thicknesses into B3 to B5; an empty
            // choice writes "0.000" to each. First() throws if no row has the converted ID.
            sheet.CellDataChanged += (s, e) =>
            {
                if (new RangePosition(_単価区分_pos).Contains(e.Cell.Position))
                {
                    String 選択値 = e.Cell.Data.ConvertToString();
                    if (string.IsNullOrWhiteSpace(選択値) == false)
                    {
                        var value = CacheDataStore.歩道止石List.Where(a => a.ID.Equals(_陥没調査入力Service.ConvertValueToKey(_歩道止石ブロックComboBoxData, 選択値))).First();
                        sheet.Cells[_施工区分_pos].Data = value.ブロック厚m;
                        sheet.Cells[_発生土処分方法_pos].Data = value.基礎Co厚m;
                        sheet.Cells[_改良土運搬方法_pos].Data = value.砕石厚m;
                    }
                    else
                    {
                        sheet.Cells[_施工区分_pos].Data = "0.000";
                        sheet.Cells[_発生土処分方法_pos].Data = "0.000";
                        sheet.Cells[_改良土運搬方法_pos].Data = "0.000";
                    }
                }
            };
            return res;
        }
        #endregion

        #region 植栽ブロックGRID
        /// <summary>
        /// Same layout and behavior as the boundary-block grid, with planting-block and
        /// construction-type lists and thicknesses taken from CacheDataStore.植栽ブロックList.
        /// </summary>
        private ReoGridControl CreateControll_植栽ブロック_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg植栽ブロック_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(6, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ

            //植栽ブロック
            sheet["A1"] = "植栽ブロック";
            sheet["A2"] = "ブロック";
            sheet["A3"] = "ブロック厚(m)";
            sheet["A4"] = "基礎Co厚(m)";
            sheet["A5"] = "砕石厚(m)";
            sheet["A6"] = "ブロック施工タイプ";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[2, 1, 3, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 6, (ushort)200);
            sheet.SetColumnsWidth(1, 6, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            // Block list in B2 and construction-type list in B6; the other value cells are plain
            // decimals.
            DropdownListCell 選択済植栽ブロック = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_植栽ブロックComboBoxData));
            DropdownListCell 選択済植栽ブロック施工 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_植栽ブロック施工タイプComboBoxData));
            sheet[_単価区分_pos] = 選択済植栽ブロック;
            sheet[_復旧タイプ_pos] = 選択済植栽ブロック施工;

            // Selecting a planting block writes its block, foundation-concrete and crushed-stone
            // thickness to B3, B4 and B5; clearing B2 writes "0.000" to all three.
            sheet.CellDataChanged += (s, e) =>
            {
                if (new RangePosition(_単価区分_pos).Contains(e.Cell.Position))
                {
                    String 選択値 = e.Cell.Data.ConvertToString();
                    if (string.IsNullOrWhiteSpace(選択値) == false)
                    {
                        var value = CacheDataStore.植栽ブロックList.Where(a => a.ID.Equals(_陥没調査入力Service.ConvertValueToKey(_植栽ブロックComboBoxData, 選択値))).First();
                        sheet.Cells[_施工区分_pos].Data = value.ブロック厚m;
                        sheet.Cells[_発生土処分方法_pos].Data = value.基礎Co厚m;
                        sheet.Cells[_改良土運搬方法_pos].Data = value.砕石厚m;
                    }
                    else
                    {
                        sheet.Cells[_施工区分_pos].Data = "0.000";
                        sheet.Cells[_発生土処分方法_pos].Data = "0.000";
                        sheet.Cells[_改良土運搬方法_pos].Data = "0.000";
                    }
                }
            };
            return res;
        }
        #endregion

        #region U字溝GRID
        /// <summary>
        /// Six-row grid of five plain decimals: B2 U-ditch thickness, B3 inner width, B4 inner
        /// height, B5 foundation concrete, B6 crushed stone. It has no dropdown and no change
        /// handler, so BindToView fills it without suspending events.
        /// </summary>
        private ReoGridControl CreateControll_U字溝_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rgU字溝_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(6, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ

            //U字溝
            sheet["A1"] = "U字溝";
            sheet["A2"] = "U字溝厚(m)";
            sheet["A3"] = "内空幅(m)";
            sheet["A4"] = "内空高(m)";
            sheet["A5"] = "基礎Co厚(m)";
            sheet["A6"] = "砕石厚(m)";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // (1, 1, 5, 1) spans B2:B6, every value cell.
            sheet.SetRangeDataFormat(1, 1, 5, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[1, 1, 5, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 6, (ushort)200);
            sheet.SetColumnsWidth(1, 6, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B6"].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            return res;
        }
        #endregion

        #region 植樹帯GRID
        /// <summary>
        /// Two-row grid with a single editable decimal, B2 soil thickness, read back as Cells[1,
        /// 1].
        /// </summary>
        private ReoGridControl CreateControll_植樹帯_ReoGrid(string id)
        {
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = "rg植樹帯_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,// タブ新規ボタン非表示 
                SheetTabVisible = false,// シートタブを非表示
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            Worksheet sheet = res.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            sheet.Resize(2, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // データ

            // 植樹帯
            sheet["A1"] = "植樹帯";
            sheet["A2"] = "客土厚(m)";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B2"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A2"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A2"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A2:A2"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;// 薄紫
            sheet.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            // (1, 1, 1, 1) is B2 alone.
            sheet.SetRangeDataFormat(1, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[1, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetColumnsWidth(0, 2, (ushort)200);
            sheet.SetColumnsWidth(1, 2, (ushort)150);
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            // _単価区分_pos is used here only as the address B2, the one editable cell.
            sheet.Ranges[_単価区分_pos].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
            return res;
        }
        #endregion

        /// <summary>
        /// 舗装構成番号入力画面出力
        /// </summary>
        private Label CreateControll_舗装構成Label(String id,string text= "舗装構成番号")
        {
            // Named lb舗装構成番号_ plus the section ID, which is how InitTab and 復旧タイプ変更 find it to
            // hide it. Its text defaults to 舗装構成番号; 街渠 in InitTab passes 仮復旧舗装構成番号 and
            // 路面状況変更_Tab更新 passes an empty string.
            return new Label
            {
                BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(6, 6),
                Margin = new Padding(3),
                Name = "lb舗装構成番号_" + id,
                Size = new System.Drawing.Size(145, 25),
                TabIndex = 27,
                Text = text,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
        }
        private TextBox CreateControll_舗装構成TextBox(String id)
        {
            // Read-only; only BindToView sets its text, from 舗装Util.表示用名称の取得, and its Tag, holding
            // the 舗装構成ViewModel. BindToViewModel copies that Tag back into the section whenever
            // the text box exists, so the Tag is the value that gets saved.
            return new TextBox
            {
                Location = new System.Drawing.Point(157, 9),
                BackColor = ReoGridSttings.薄青,
                Name = "tb舗装構成番号_" + id,
                Size = new System.Drawing.Size(447, 19),
                TabIndex = 121,
                ReadOnly = true
            };
        }

        private Button CreateControll_舗装構成Button(String id)
        {
            // Every section's button shares the Show舗装構成 handler. The handler ignores sender and
            // finds the section from the selected top tab and the selected detail tab, which are
            // the ones on screen when the button is clicked.
            Button bt舗装構成番号 = new Button
            {
                Location = new System.Drawing.Point(610, 7),
                Name = "bt舗装構成番号_" + id,
                Size = new System.Drawing.Size(88, 23),
                TabIndex = 122,
                Text = "舗装入力",
                UseVisualStyleBackColor = true
            };
            bt舗装構成番号.Click += new EventHandler(Show舗装構成);

            return bt舗装構成番号;
        }

        /// <summary>
        /// 基本情報Grid
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private ReoGridControl CreateReoGridControll_基本情報(String id)
        {
            // Creates only the control; sheet size, labels, dropdowns and the change handler are
            // applied by Setting基本情報Grid once the control is on its tab page.
            var res = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new System.Drawing.Font("MS UI Gothic", 9f),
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
                Size = new System.Drawing.Size(470, 304),
                TabIndex = 4,

            };
            return res;
        }
        /// <summary>
        /// 断面Grid
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private ReoGridControl CreateReoGridControll_断面(String id)
        {
            // Starts 950 px wide and anchored top-left; Ajust断面ReogridWidth narrows it for fewer
            // than three sections. The sheet is set up afterwards by Setting断面Grid and
            // Setting断面GridCells.
            var res = new ReoGridControl
            {
                Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left),
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(486, 6),
                Name = "rg断面_" + id,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(950, 319),
                TabIndex = 5,
            };

            return res;
        }

        /// <summary>
        /// 基本情報 各セルのデータ入力
        /// </summary>
        private void Setting基本情報Grid(String id)
        {
            // The grid is found by name through its tab page, so this runs only after InitTab has
            // added it; otherwise the cast yields null and the next line throws.
            var res = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + id].Controls["rg基本情報_" + id];
            Worksheet sheet = res.CurrentWorksheet;
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            // Nine rows: the header in row 1, dropdowns in B2 to B7, a read-only heading row in
            // B8, and the excavation width in B9.
            sheet.Resize(9, 2);
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);
            // A1 is left blank as the corner of the header row.
            sheet["A1"] = "";
            sheet["A2"] = "単価区分";
            sheet["A3"] = "施工区分";
            sheet["A4"] = "発生土処分方法";
            sheet["A5"] = "改良土運搬方法";
            sheet["A6"] = "復旧タイプ";
            sheet["A7"] = "山留タイプ";
            sheet["A8"] = "陥没・空洞調査";
            sheet["A9"] = "掘削幅";
            sheet["B1"] = "値";
            // 入力欄
            sheet.Ranges["A1:B9"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A9"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A9"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A1:A9"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["B1:B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1:B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1:B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A8:B8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A8:B8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A8:B8"].Style.BackColor = ReoGridSttings.薄紫;
            // (8, 1, 1, 1) is B9, the width cell, formatted as a decimal and centred.
            sheet.SetRangeDataFormat(8, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[8, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.SetColumnsWidth(0, 13, (ushort)200);
            sheet.SetColumnsWidth(1, 13, (ushort)250);
            // Whole sheet read-only, then B2:B9 reopened, then B8 locked again, leaving B2 to B7
            // and B9 editable; the order of these three calls produces that result.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B9"].IsReadonly = false;
            sheet.Ranges["B8"].IsReadonly = true;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };

            // 選択肢
            DropdownListCell 選択済み単価区分 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
            DropdownListCell 選択済み施工区分 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            DropdownListCell 選択済み発生土処分 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
            DropdownListCell 選択済み改良土運搬 = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));
            DropdownListCell 選択済み復旧タイプ = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
            DropdownListCell 選択済み山留タイプ = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_山留タイプComboBoxData));
            
            // Each dropdown sits at its position constant. BindToView and BindToViewModel read and
            // write the same constants, so they must stay aligned with the labels in A2 to A9.
            sheet[_単価区分_pos] = 選択済み単価区分;
            sheet[_施工区分_pos] = 選択済み施工区分;
            sheet[_発生土処分方法_pos] = 選択済み発生土処分;
            sheet[_改良土運搬方法_pos] = 選択済み改良土運搬;
            sheet[_復旧タイプ_pos] = 選択済み復旧タイプ;
            sheet[_山留タイプ_pos] = 選択済み山留タイプ;
            sheet.Ranges["B2:B7"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[_掘削幅_pos].Style.BackColor = ReoGridSttings.薄黄;
            // Only the basic-info grids raise 基本情報変更イベント, which copies B2 to B6 changes into the
            // section grid of the currently selected tab.
            sheet.CellDataChanged += 基本情報変更イベント;
        }

        /// <summary>
        /// 断面Gridの各セルの初期化及びボディ部のイベントハンドラ実装
        /// </summary>
        /// <param name="id"></param>
        private void Setting断面Grid(String id, int count)
        {
            // Found by name like the basic-info grid, so the control must already be on its tab
            // page.
            var res = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + id].Controls["rg断面_" + id];
            Worksheet sheet = res.CurrentWorksheet;
            res.SetSettings(WorkbookSettings.View_ShowHorScroll, false);
            res.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false);

            // One column per section plus the label column, e.g. 3 sections → 4 columns. With no
            // sections the sheet still gets one value column, so it never shrinks to labels only.
            if (count > 0)
            {
                sheet.Resize(15, count + 1);
            }
            else
            {
                sheet.Resize(15, 2);
            }
            sheet.SetSettings(WorksheetSettings.Edit_AllowAdjustRowHeight | WorksheetSettings.Edit_AllowAdjustColumnWidth, false);

            // Row labels follow 断面_RowNo exactly: A2 is row 1 (路面状況), A15 is row 14 (改良土運搬方法). A1
            // and A10 stay blank as the two header rows.
            sheet["A1"] = "";
            sheet["A2"] = "路面状況";
            sheet["A3"] = "掘削延長(m)";
            sheet["A4"] = "掘削幅(m)";
            sheet["A5"] = "掘削深:上流(m)";
            sheet["A6"] = "掘削深:下流(m)";
            sheet["A7"] = "段差(m)";
            sheet["A8"] = "斜め切断タイプ";
            sheet["A9"] = "斜め切断厚(m)";
            sheet["A10"] = "";
            sheet["A11"] = "復旧タイプ";
            sheet["A12"] = "単価区分";
            sheet["A13"] = "施工区分";
            sheet["A14"] = "発生土処分方法";
            sheet["A15"] = "改良土運搬方法";
            sheet["B1"] = "断面";

            // Ranges[0, 0, 15, count + 1] spans all 15 rows and every column.
            sheet.Ranges[0, 0, 15, (count + 1)].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A15"].Style.HorizontalAlign = ReoGridHorAlign.Left;// 文字位置：左揃え
            sheet.Ranges["A1:A15"].Style.VerticalAlign = ReoGridVerAlign.Middle;// 文字位置：中央揃え
            sheet.Ranges["A1:A15"].Style.BackColor = ReoGridSttings.グレー;// グレー
            sheet.Ranges["A10"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A10"].Style.BackColor = ReoGridSttings.薄紫;
            // Ranges[1, 1, 2, count] colours 路面状況 and 掘削延長 in every section column, Ranges[4, 1,
            // 1, 1] the first section's upstream depth, and Ranges[5, count, 1, 1] the last
            // section's downstream depth. These are the cells 入力チェック requires: every 掘削延長, the
            // first 掘削深_上流 and the last 掘削深_下流.
            sheet.Ranges[1, 1, 2, count].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[4, 1, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges[5, count, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
            sheet.SetColumnsWidth(0, 13, (ushort)200);
            sheet.SetColumnsWidth(1, 13, (ushort)250);
            // Everything read-only first, then the section columns reopened from row 1 down;
            // Setting断面GridCells afterwards locks the two header rows in each column again.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges[1, 1, 15, count].IsReadonly = false;
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.InsideOutside, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
        }

        /// <summary>
        /// Writes each section's column: the 断面n header, the locked blank second header, decimal
        /// formats and dropdown cells. The surface and 復旧タイプ dropdowns get handlers tied to that
        /// column and section; the rest are plain.
        /// </summary>
        private void Setting断面GridCells(String 陥没調査ID, List<陥没調査断面ViewModel> dataList)
        {
            var res = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + 陥没調査ID].Controls["rg断面_" + 陥没調査ID];
            Worksheet sheet = res.CurrentWorksheet;

            // Select((value, index)) pairs each section with its zero-based position, and the
            // column is index + 1 because column 0 holds labels. The order of 断面List therefore
            // fixes which column a section occupies, and BindToView and BindToViewModel use the
            // same order.
            foreach (var (item, index) in dataList.Select((value, index) => (value, index)))
            {
                int countNum = index + 1;
                // Header text counts from 1, e.g. the third section gets 断面3 in column 3.
                sheet[(int)断面_RowNo.ヘッダー, countNum] = "断面" + countNum.ToString();
                sheet.Ranges[(int)断面_RowNo.ヘッダー, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[(int)断面_RowNo.ヘッダー, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[(int)断面_RowNo.ヘッダー, countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[(int)断面_RowNo.ヘッダー, countNum, 1, 1].IsReadonly = true;

                // Row 9 (ヘッダー2) is a blank purple read-only cell separating the dimension rows
                // above from the restoration and pricing rows below.
                sheet[(int)断面_RowNo.ヘッダー2, countNum] = "";
                sheet.Ranges[(int)断面_RowNo.ヘッダー2, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[(int)断面_RowNo.ヘッダー2, countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[(int)断面_RowNo.ヘッダー2, countNum, 1, 1].Style.BackColor = ReoGridSttings.薄紫;
                sheet.Ranges[(int)断面_RowNo.ヘッダー2, countNum, 1, 1].IsReadonly = true;

                //数値の無条件の中央寄せ
                sheet.SetRangeDataFormat((int)断面_RowNo.掘削延長, countNum, 5, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.SetRangeDataFormat((int)断面_RowNo.斜め切断厚, countNum, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
                sheet.Ranges[(int)断面_RowNo.掘削延長, countNum, 6, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[(int)断面_RowNo.斜め切断厚, countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

                // countNum, index and item are declared inside the loop body, so each lambda
                // captures its own section's column and ID. When the surface dropdown changes, the
                // handler reads the new text from row 1 of that column, converts it to a code (0
                // when not found), rebuilds the section's detail page and then recolours or resets
                // that column.
                var sampleCell = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_路面状況ComboBoxData));
                sampleCell.SelectedItemChanged += (s, e) =>
                {
                    // sheet[1, countNum] is the 路面状況 row of this column; ToString of its data
                    // gives the selected text, matched against the dictionary values.
                    int 選択路面状況 = _路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    路面状況変更_Tab更新(陥没調査ID, item.陥没調査断面ID, index, sheet[1, countNum].ToString());
                    路面状況変更_断面更新(countNum, 選択路面状況, sheet);
                };
                // Changing 復旧タイプ re-reads the column's current surface, so 復旧タイプ変更 can decide
                // whether to show the pavement-configuration controls or to force 即日復旧.
                DropdownListCell 選択済み復旧タイプ = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
                選択済み復旧タイプ.SelectedItemChanged += (s, e) =>
                {
                    int 選択路面状況 = _路面状況ComboBoxData.Where(a => a.Value.Equals(sheet[1, countNum].ToString())).Select(a => a.Key).FirstOrDefault();
                    復旧タイプ変更(陥没調査ID, item.陥没調査断面ID, countNum, 選択路面状況, sheet);
                };

                sheet[(int)断面_RowNo.路面状況, countNum] = sampleCell;
                // Each column gets new dropdown cells of its own; these four plain dropdowns have
                // no handlers and can also be filled from the basic-info grid by 基本情報変更イベント.
                sheet[(int)断面_RowNo.斜め切断タイプ, countNum] = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
                sheet[(int)断面_RowNo.復旧タイプ, countNum] = 選択済み復旧タイプ;
                sheet[(int)断面_RowNo.単価区分, countNum] = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
                sheet[(int)断面_RowNo.施工区分, countNum] = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
                sheet[(int)断面_RowNo.発生土処分方法, countNum] = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
                sheet[(int)断面_RowNo.改良土運搬方法, countNum] = new DropdownListCell(_陥没調査入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

                // At load, a 街渠 section gets its upstream depth, downstream depth and step rows
                // (three rows from 掘削深_上流) highlighted; 路面状況変更_断面更新 recolours the same three rows
                // when the surface changes.
                if(item.路面状況CODE.Equals((int)CommonConst.路面状況.街渠))
                {
                    sheet.Ranges[(int)断面_RowNo.掘削深_上流, countNum, 3, 1].Style.BackColor = ReoGridSttings.薄黄;
                }
            }
        }

        #endregion Gridイベント

        #region ReGridのイベントハンドラ

        /// <summary>
        /// 路面状況パネルTab更新
        /// </summary>
        /// <param name="陥没調査ID"></param>
        /// <param name="index"></param>
        /// <param name="選択路面状況"></param>
        private void 路面状況変更_Tab更新(String 陥没調査ID, String 断面ID, int index, String 選択路面状況)
        {
            // The page is reached through the record's panel and nested TabControl by their
            // generated names.
            TabPage 路面状況入力ページ = (TabPage)this.Controls["pl路面情報_" + 陥没調査ID].Controls["tab路面情報_" + 陥没調査ID].Controls["tab路面情報_page_" + 断面ID];

            // The tab text becomes the section number and the new surface name, e.g. the second
            // section shows 2) followed by the name; at creation InitTab set the name alone.
            路面状況入力ページ.Text = (index + 1).ToString() + ")" + 選択路面状況;

            // Every type-specific control for this section is removed by key before the new one is
            // added. RemoveByKey does nothing for a key that is absent, so removing all eleven
            // grid names and the three trio names works whatever the previous type was. The 掘削埋戻
            // grid is not in the list, so its values survive a type change.
            路面状況入力ページ.Controls.RemoveByKey("rgL形側溝_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg境界ブロック_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg土砂堀_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg特殊堀_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rgU字溝_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg植栽ブロック_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg植樹帯_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg歩道止石_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg舗装_歩_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg舗装_車_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("rg街渠_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("lb舗装構成番号_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("bt舗装構成番号_" + 断面ID);
            路面状況入力ページ.Controls.RemoveByKey("tb舗装構成番号_" + 断面ID);

            // The text is converted back to a code; 0 when the text is not a dictionary value,
            // which falls to the default branch and adds no grid.
            int 選択路面状況Key = _路面状況ComboBoxData.Where(a => a.Value.Equals(選択路面状況)).Select(a => a.Key).FirstOrDefault();

            // The section's 舗装構成 is cleared in _data, so a configuration chosen under the old
            // surface is dropped. The new text box has no Tag, so BindToViewModel also writes null
            // back for pavement-type sections until a new configuration is chosen.
            _data.陥没調査入力.陥没調査入力DataModel.Find(a => a.陥没調査ID == 陥没調査ID).断面List.Find(a => a.陥没調査断面ID == 断面ID).舗装構成 = null;

            // Same mapping as InitTab, except the trio's label gets empty text here and 街渠 gets no
            // 復旧タイプ check; 復旧タイプ変更 decides the trio's visibility when that dropdown changes.
            switch (選択路面状況Key)
            {
                case (int)CommonConst.路面状況.L形側溝:
                    路面状況入力ページ.Controls.Add(CreateControll_L形側溝_ReoGrid(断面ID));
                    break;
                // 境界呼
                case (int)CommonConst.路面状況.境界ブロック:
                    路面状況入力ページ.Controls.Add(CreateControll_境界ブロック_ReoGrid(断面ID));
                    break;
                // 土砂掘
                case (int)CommonConst.路面状況.土砂堀:
                    路面状況入力ページ.Controls.Add(CreateControll_土砂堀_ReoGrid(断面ID));
                    break;
                // 特殊堀
                case (int)CommonConst.路面状況.特殊堀:
                    路面状況入力ページ.Controls.Add(CreateControll_特殊堀_ReoGrid(断面ID));
                    break;
                // U字溝
                case (int)CommonConst.路面状況.U字溝:
                    路面状況入力ページ.Controls.Add(CreateControll_U字溝_ReoGrid(断面ID));
                    break;
                // 植栽ブロック
                case (int)CommonConst.路面状況.植栽ブロック:
                    路面状況入力ページ.Controls.Add(CreateControll_植栽ブロック_ReoGrid(断面ID));
                    break;
                // 植樹帯
                case (int)CommonConst.路面状況.植樹帯:
                    路面状況入力ページ.Controls.Add(CreateControll_植樹帯_ReoGrid(断面ID));
                    break;
                // 歩道止石
                case (int)CommonConst.路面状況.歩道止石:
                    路面状況入力ページ.Controls.Add(CreateControll_歩道止石_ReoGrid(断面ID));
                    break;
                // 舗装(歩)
                case (int)CommonConst.路面状況.歩道舗装:
                    路面状況入力ページ.Controls.Add(CreateControll_舗装歩_ReoGrid(断面ID));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成Label(断面ID,""));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成TextBox(断面ID));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成Button(断面ID));
                    break;
                // 舗装車
                case (int)CommonConst.路面状況.車道舗装:
                    路面状況入力ページ.Controls.Add(CreateControll_舗装車_ReoGrid(断面ID));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成Label(断面ID,""));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成TextBox(断面ID));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成Button(断面ID));
                    break;
                // 街渠
                case (int)CommonConst.路面状況.街渠:
                    // The 街渠 trio is added visible here even if the column already reads 即日復旧; it
                    // is hidden only when 復旧タイプ変更 next runs for this section.
                    路面状況入力ページ.Controls.Add(CreateControll_街渠_ReoGrid(断面ID));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成Label(断面ID,""));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成TextBox(断面ID));
                    路面状況入力ページ.Controls.Add(CreateControll_舗装構成Button(断面ID));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 路面状況に合わせて断面Gridを更新
        /// </summary>
        /// <param name="index"></param>
        /// <param name="key"></param>
        /// <param name="sheet"></param>
        private void 路面状況変更_断面更新(int index, int key, Worksheet sheet)
        {
            // index here is the grid column (countNum), not the list position. The three rows from
            // 掘削深_上流 are reset to white, which also clears the yellow Setting断面Grid put on the
            // first or last section's depth cell. Key 2 paints them yellow again; keys 3 to 10 set
            // the column's 復旧タイプ to 即日復旧; other keys leave it. Example: switching from key 2 to
            // key 5 removes the highlight and writes 即日復旧.
            sheet.Ranges[(int)断面_RowNo.掘削深_上流, index, 3, 1].Style.BackColor = ReoGridSttings.白;
            switch (key)
            {
                // 歩道切り下げ
                case 2:
                    sheet.Ranges[(int)断面_RowNo.掘削深_上流, index, 3, 1].Style.BackColor = ReoGridSttings.薄黄;
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    // The text written must match an entry of _復旧タイプComboBoxData, since
                    // BindToViewModel converts it back to a code by value.
                    sheet.Ranges[(int)断面_RowNo.復旧タイプ, index, 1, 1].Data = "即日復旧";
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 復旧タイプの変更に伴う舗装構成入力欄制御
        /// </summary>
        /// <param name="陥没調査ID"></param>
        /// <param name="断面ID"></param>
        /// <param name="index"></param>
        /// <param name="路面状況Key"></param>
        /// <param name="sheet"></param>
        private void 復旧タイプ変更(String 陥没調査ID, String 断面ID, int index, int 路面状況Key, Worksheet sheet)
        {
            // Acts only on the section whose 復旧タイプ dropdown changed. For 街渠 the trio is shown, or
            // hidden and emptied with 舗装構成 cleared when the cell reads 即日復旧. For the block, ditch,
            // planting, soil and special-excavation types the cell is forced back to 即日復旧 whatever
            // was picked. Pavement types and unmatched keys keep the choice.
            TabPage 路面状況入力ページ = (TabPage)this.Controls["pl路面情報_" + 陥没調査ID].Controls["tab路面情報_" + 陥没調査ID].Controls["tab路面情報_page_" + 断面ID];
            switch (路面状況Key)
            {
                // 歩道切り下げ
                case (int)CommonConst.路面状況.街渠:
                    Button 舗装ボタン = ((Button)路面状況入力ページ.Controls["bt舗装構成番号_" + 断面ID]);
                    TextBox 舗装テキストボックス = ((TextBox)路面状況入力ページ.Controls["tb舗装構成番号_" + 断面ID]);
                    Label 舗装ラベル = ((Label)路面状況入力ページ.Controls["lb舗装構成番号_" + 断面ID]);
                    // ComboBoxConvertToString gives the displayed text, compared with the literal
                    // 即日復旧 that the other methods also write.
                    if (sheet.Cells[(int)断面_RowNo.復旧タイプ, index].Data.ComboBoxConvertToString() == "即日復旧")
                    {
                        // Clearing the model value alone is not enough: BindToViewModel copies the
                        // text box Tag back, so the text is emptied too and the section's stored
                        // configuration is the null from this line until BindToView sets a Tag
                        // again.
                        _data.陥没調査入力.陥没調査入力DataModel.Find(a => a.陥没調査ID == 陥没調査ID).断面List.Find(a => a.陥没調査断面ID == 断面ID).舗装構成 = null;
                        舗装ボタン.Visible = false;
                        舗装テキストボックス.Visible = false;
                        舗装ラベル.Visible = false;
                        舗装テキストボックス.Text = string.Empty;
                    }
                    else
                    {
                        舗装ボタン.Visible = true;
                        舗装テキストボックス.Visible = true;
                        舗装ラベル.Visible = true;
                    }

                    break;
                case (int)CommonConst.路面状況.L形側溝:
                case (int)CommonConst.路面状況.境界ブロック:
                case (int)CommonConst.路面状況.歩道止石:
                case (int)CommonConst.路面状況.植栽ブロック:
                case (int)CommonConst.路面状況.U字溝:
                case (int)CommonConst.路面状況.植樹帯:
                case (int)CommonConst.路面状況.土砂堀:
                case (int)CommonConst.路面状況.特殊堀:
                    // Writing the cell here means the user's choice for these surface types is
                    // replaced immediately after it is made.
                    sheet.Ranges[(int)断面_RowNo.復旧タイプ, index, 1, 1].Data = "即日復旧";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 基本情報変更時、選択中の断面Gridへ値を反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 基本情報変更イベント(object sender, CellEventArgs e)
        {
            // The section grid updated is the one on the currently selected top tab, found through
            // that tab's Tag (its 陥没調査ID). Edits come from the visible basic-info sheet, so the
            // selected tab is the one being edited.
            String select陥没調査ID = tb陥没調査.SelectedTab.Tag.ToString();
            Worksheet sheet断面 = ((ReoGridControl)tb陥没調査.SelectedTab.Controls["rg断面_" + select陥没調査ID]).CurrentWorksheet;
            CellPosition pos = e.Cell.Position;
            // Only B2 to B6 propagate; 山留タイプ (B7) and 掘削幅 (B9) stay in the basic-info grid only.
            if (!(pos.Equals(_単価区分_pos) || pos.Equals(_施工区分_pos) || pos.Equals(_発生土処分方法_pos)
                || pos.Equals(_改良土運搬方法_pos) || pos.Equals(_復旧タイプ_pos)))
            {
                return;
            }

            // ColumnCount includes the label column, so fewer than 2 means no section column.
            // Otherwise each loop writes columns 1 to ColumnCount - 1, e.g. 3 sections → columns
            // 1, 2 and 3.
            int columnCount = sheet断面.ColumnCount;
            if (columnCount < 2)
            {
                return;
            }

            if (pos.Equals(_単価区分_pos))
            {
                for (int col = 1; col < columnCount; col++)
                {
                    // The basic cell's data, the displayed choice text, is copied as is into the
                    // same row of every section column.
                    sheet断面.Cells[(int)断面_RowNo.単価区分, col].Data = e.Cell.Data;
                }
            }
            else if (pos.Equals(_施工区分_pos))
            {
                for (int col = 1; col < columnCount; col++)
                {
                    sheet断面.Cells[(int)断面_RowNo.施工区分, col].Data = e.Cell.Data;
                }
            }
            else if (pos.Equals(_発生土処分方法_pos))
            {
                for (int col = 1; col < columnCount; col++)
                {
                    sheet断面.Cells[(int)断面_RowNo.発生土処分方法, col].Data = e.Cell.Data;
                }
            }
            else if (pos.Equals(_改良土運搬方法_pos))
            {
                for (int col = 1; col < columnCount; col++)
                {
                    sheet断面.Cells[(int)断面_RowNo.改良土運搬方法, col].Data = e.Cell.Data;
                }
            }
            else if (pos.Equals(_復旧タイプ_pos))
            {
                // 復旧タイプを選択できる路面状況(舗装(歩)・舗装(車)・街渠)
                List<int> 復旧タイプ選択可能路面状況 = new List<int>() { 0, 1, 2 };
                for (int col = 1; col < columnCount; col++)
                {
                    string 路面状況 = sheet断面.Cells[(int)断面_RowNo.路面状況, col].Data.ComboBoxConvertToString();
                    int 路面状況Key = _路面状況ComboBoxData.Where(a => a.Value.Equals(路面状況)).Select(a => a.Key).FirstOrDefault();
                    if (復旧タイプ選択可能路面状況.Contains(路面状況Key))
                    {
                        sheet断面.Cells[(int)断面_RowNo.復旧タイプ, col].Data = e.Cell.Data;
                    }
                    else
                    {
                        sheet断面.Cells[(int)断面_RowNo.復旧タイプ, col].Data = "即日復旧";
                    }
                }
            }
        }

        #endregion

        #region データバインド
        /// <summary>
        /// フォーム変数を元に、ViewModelの作成
        /// </summary>
        /// <returns></returns>
        private 陥没調査入力ViewModel BindToViewModel()
        {
            // Reads every grid back into the objects already in _data and returns _data.陥没調査入力
            // itself, not a copy. Controls are located by the same generated names used when
            // building, and section n is read from column n in list order.
            foreach (var item in _data.陥没調査入力.陥没調査入力DataModel)
            {
                // TabPage取得
                var res = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + item.陥没調査ID].Controls["rg基本情報_" + item.陥没調査ID];
                var rg = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + item.陥没調査ID].Controls["rg断面_" + item.陥没調査ID];
                Worksheet sheet = res.CurrentWorksheet;
                Worksheet sheet断面 = rg.CurrentWorksheet;

                // Dropdown text becomes a code through ConvertValueToKey; numeric cells are kept
                // as strings via ConvertToString.
                item.陥没調査_単価区分CODE = _陥没調査入力Service.ConvertValueToKey(_単価区分ComboBoxData, sheet.Cells[_単価区分_pos].Data.ComboBoxConvertToString());
                item.陥没調査_施工区分CODE = _陥没調査入力Service.ConvertValueToKey(_施工区分ComboBoxData, sheet.Cells[_施工区分_pos].Data.ComboBoxConvertToString());
                item.陥没調査_発生土処分方法CODE = _陥没調査入力Service.ConvertValueToKey(_発生土処分方法ComboBoxData, sheet.Cells[_発生土処分方法_pos].Data.ComboBoxConvertToString());
                item.陥没調査_改良土運搬方法CODE = _陥没調査入力Service.ConvertValueToKey(_改良土運搬方法ComboBoxData, sheet.Cells[_改良土運搬方法_pos].Data.ComboBoxConvertToString());
                item.陥没調査_復旧タイプCODE = _陥没調査入力Service.ConvertValueToKey(_復旧タイプComboBoxData, sheet.Cells[_復旧タイプ_pos].Data.ComboBoxConvertToString());
                item.陥没調査_山留タイプCODE = _陥没調査入力Service.ConvertValueToKey(_山留タイプComboBoxData, sheet.Cells[_山留タイプ_pos].Data.ComboBoxConvertToString());
                // The excavation width is stored as text, like all numeric cells on this screen.
                item.陥没調査_掘削幅 = sheet.Cells[_掘削幅_pos].Data.ConvertToString();

                // The record's nested section TabControl, reached through its panel, supplies each
                // section's detail page below.
                TabControl 断面入力タブ = (TabControl)this.Controls["pl路面情報_" + item.陥没調査ID].Controls["tab路面情報_" + item.陥没調査ID];
                foreach (var (断面item, index) in item.断面List.Select((value, index) => (value, index)))
                {
                    int count = index + 1;
                    // 路面状況CODE is refreshed first because the switch below chooses which detail
                    // grid to read from this fresh code; the detail page was rebuilt to match when
                    // the dropdown changed.
                    断面item.路面状況CODE = _陥没調査入力Service.ConvertValueToKey(_路面状況ComboBoxData, sheet断面.Cells[(int)断面_RowNo.路面状況, count].Data.ComboBoxConvertToString());
                    断面item.掘削延長 = sheet断面.Cells[(int)断面_RowNo.掘削延長, count].Data.ConvertToString();
                    断面item.掘削幅 = sheet断面.Cells[(int)断面_RowNo.掘削幅, count].Data.ConvertToString();
                    断面item.掘削深_上流 = sheet断面.Cells[(int)断面_RowNo.掘削深_上流, count].Data.ConvertToString();
                    断面item.掘削深_下流 = sheet断面.Cells[(int)断面_RowNo.掘削深_下流, count].Data.ConvertToString();
                    断面item.段差 = sheet断面.Cells[(int)断面_RowNo.段差, count].Data.ConvertToString();
                    断面item.斜め切断タイプCODE = _陥没調査入力Service.ConvertValueToKey(_斜め切断タイプComboBoxData, sheet断面.Cells[(int)断面_RowNo.斜め切断タイプ, count].Data.ComboBoxConvertToString());
                    断面item.斜め切断厚 = sheet断面.Cells[(int)断面_RowNo.斜め切断厚, count].Data.ConvertToString();
                    断面item.復旧タイプCODE = _陥没調査入力Service.ConvertValueToKey(_復旧タイプComboBoxData, sheet断面.Cells[(int)断面_RowNo.復旧タイプ, count].Data.ComboBoxConvertToString());
                    断面item.単価区分CODE = _陥没調査入力Service.ConvertValueToKey(_単価区分ComboBoxData, sheet断面.Cells[(int)断面_RowNo.単価区分, count].Data.ComboBoxConvertToString());
                    断面item.施工区分CODE = _陥没調査入力Service.ConvertValueToKey(_施工区分ComboBoxData, sheet断面.Cells[(int)断面_RowNo.施工区分, count].Data.ComboBoxConvertToString());
                    断面item.発生土処分方法CODE = _陥没調査入力Service.ConvertValueToKey(_発生土処分方法ComboBoxData, sheet断面.Cells[(int)断面_RowNo.発生土処分方法, count].Data.ComboBoxConvertToString());
                    断面item.改良土運搬方法CODE = _陥没調査入力Service.ConvertValueToKey(_改良土運搬方法ComboBoxData, sheet断面.Cells[(int)断面_RowNo.改良土運搬方法, count].Data.ComboBoxConvertToString());

                    TabPage 断面入力=((TabPage)断面入力タブ.Controls["tab路面情報_page_" + 断面item.陥没調査断面ID]);

                    // Detail-grid cells are read with zero-based Cells[row, 1], where row 1 is B2;
                    // e.g. the L形側溝 block code comes from B2, the thicknesses from B3 to B5 and
                    // the construction type from B6. 土砂堀, 歩道舗装 and 車道舗装 have nothing to read here.
                    switch (断面item.路面状況CODE)
                    {
                        // L形側溝
                        case (int)CommonConst.路面状況.L形側溝:
                            ReoGridControl rgL形側溝 = (ReoGridControl)断面入力.Controls["rgL形側溝_" + 断面item.陥没調査断面ID];
                            断面item.L形側溝_ブロックCODE = _陥没調査入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData, rgL形側溝.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());
                            断面item.L形側溝_ブロック厚 = rgL形側溝.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.L形側溝_基礎Co厚 = rgL形側溝.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            断面item.L形側溝_砕石厚 = rgL形側溝.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();
                            断面item.L形側溝_ブロック施工タイプCODE = _陥没調査入力Service.ConvertValueToKey(_L形側溝ブロック施工タイプComboBoxData, rgL形側溝.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                            break;
                        // 境界呼
                        case (int)CommonConst.路面状況.境界ブロック:
                            ReoGridControl rg境界ブロック = (ReoGridControl)断面入力.Controls["rg境界ブロック_" + 断面item.陥没調査断面ID];
                            断面item.境界ブロック_ブロックCODE = _陥没調査入力Service.ConvertValueToKey(_境界ブロックサイズComboBoxData, rg境界ブロック.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());
                            断面item.境界ブロック_ブロック厚 = rg境界ブロック.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.境界ブロック_基礎Co厚 = rg境界ブロック.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            断面item.境界ブロック_砕石厚 = rg境界ブロック.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();
                            断面item.境界ブロック_ブロック施工タイプCODE = _陥没調査入力Service.ConvertValueToKey(_境界ブロック施工タイプComboBoxData, rg境界ブロック.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                            break;
                        // 土砂掘は値なし
                        // 特殊堀
                        case (int)CommonConst.路面状況.特殊堀:
                            ReoGridControl rg特 = (ReoGridControl)断面入力.Controls["rg特殊堀_" + 断面item.陥没調査断面ID];
                            断面item.特殊堀_幅 = rg特.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
                            断面item.特殊堀_高 = rg特.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.特殊堀_備考 = rg特.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            break;
                        // U字溝
                        case (int)CommonConst.路面状況.U字溝:
                            ReoGridControl rgU = (ReoGridControl)断面入力.Controls["rgU字溝_" + 断面item.陥没調査断面ID];
                            断面item.U字溝_U字構厚 = rgU.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
                            断面item.U字溝_内空幅 = rgU.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.U字溝_内空高 = rgU.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            断面item.U字溝_基礎Co厚 = rgU.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();
                            断面item.U字溝_砕石厚 = rgU.CurrentWorksheet.Cells[5, 1].Data.ConvertToString();
                            break;
                        // 植栽ブロック
                        case (int)CommonConst.路面状況.植栽ブロック:
                            ReoGridControl rg植栽 = (ReoGridControl)断面入力.Controls["rg植栽ブロック_" + 断面item.陥没調査断面ID];
                            断面item.植栽ブロック_ブロックCODE = _陥没調査入力Service.ConvertValueToKey(_植栽ブロックComboBoxData, rg植栽.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());
                            断面item.植栽ブロック_ブロック厚 = rg植栽.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.植栽ブロック_基礎Co厚 = rg植栽.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            断面item.植栽ブロック_砕石厚 = rg植栽.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();
                            断面item.植栽ブロック_ブロック施工タイプCODE = _陥没調査入力Service.ConvertValueToKey(_植栽ブロック施工タイプComboBoxData, rg植栽.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                            break;
                        // 植樹帯
                        case (int)CommonConst.路面状況.植樹帯:
                            ReoGridControl rg植樹帯 = (ReoGridControl)断面入力.Controls["rg植樹帯_" + 断面item.陥没調査断面ID];
                            断面item.植樹帯_客土厚 = rg植樹帯.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
                            break;
                        // 歩道止石
                        case (int)CommonConst.路面状況.歩道止石:
                            ReoGridControl rg歩道止石 = (ReoGridControl)断面入力.Controls["rg歩道止石_" + 断面item.陥没調査断面ID];
                            断面item.歩道止石_ブロックCODE = _陥没調査入力Service.ConvertValueToKey(_歩道止石ブロックComboBoxData, rg歩道止石.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());
                            断面item.歩道止石_ブロック厚 = rg歩道止石.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.歩道止石_基礎Co厚 = rg歩道止石.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            断面item.歩道止石_砕石厚 = rg歩道止石.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();
                            断面item.歩道止石_ブロック施工タイプCODE = _陥没調査入力Service.ConvertValueToKey(_歩道止石ブロック施工タイプComboBoxData, rg歩道止石.CurrentWorksheet.Cells[5, 1].Data.ComboBoxConvertToString());
                            break;
                        // 街渠
                        case (int)CommonConst.路面状況.街渠:
                            ReoGridControl rg街渠 = (ReoGridControl)断面入力.Controls["rg街渠_" + 断面item.陥没調査断面ID];
                            // 街渠 reads all nine value cells, B2 to B10, in the order the grid was
                            // laid out: block, four thicknesses, construction type,
                            // special-excavation type, width, height.
                            断面item.街渠_ブロックCODE = _陥没調査入力Service.ConvertValueToKey(_街渠ブロックComboBoxData, rg街渠.CurrentWorksheet.Cells[1, 1].Data.ComboBoxConvertToString());
                            断面item.街渠_後厚 = rg街渠.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                            断面item.街渠_前厚 = rg街渠.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                            断面item.街渠_調整Co厚 = rg街渠.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();
                            断面item.街渠_砕石厚 = rg街渠.CurrentWorksheet.Cells[5, 1].Data.ConvertToString();
                            断面item.街渠_ブロック施工タイプCODE = _陥没調査入力Service.ConvertValueToKey(_街渠ブロック施工タイプComboBoxData, rg街渠.CurrentWorksheet.Cells[6, 1].Data.ComboBoxConvertToString());
                            断面item.街渠_特殊堀タイプCODE = _陥没調査入力Service.ConvertValueToKey(_街渠特殊堀ComboBoxData, rg街渠.CurrentWorksheet.Cells[7, 1].Data.ComboBoxConvertToString());
                            断面item.街渠_特殊堀幅 = rg街渠.CurrentWorksheet.Cells[8, 1].Data.ConvertToString();
                            断面item.街渠_特殊堀高 = rg街渠.CurrentWorksheet.Cells[9, 1].Data.ConvertToString();
                            break;
                        // 舗装(歩)は値なし
                        // 舗装(車)は値なし
                        default:
                            break;
                    }
                    // The deduction grid exists for every section, so it is read unconditionally.
                    ReoGridControl rg掘削埋戻 = (ReoGridControl)断面入力.Controls["rg掘削埋戻_" + 断面item.陥没調査断面ID];
                    断面item.共通_掘削埋戻_切断控除長 = rg掘削埋戻.CurrentWorksheet.Cells[1, 1].Data.ConvertToString();
                    断面item.共通_掘削埋戻_舗装控除面積 = rg掘削埋戻.CurrentWorksheet.Cells[2, 1].Data.ConvertToString();
                    断面item.共通_掘削埋戻_掘削路床控除量 = rg掘削埋戻.CurrentWorksheet.Cells[3, 1].Data.ConvertToString();
                    断面item.共通_掘削埋戻_埋戻控除量 = rg掘削埋戻.CurrentWorksheet.Cells[4, 1].Data.ConvertToString();

                    // Only pavement and 街渠 pages have this text box. When present, its Tag (null
                    // if nothing was set) replaces the section's 舗装構成, including when the trio is
                    // hidden.
                    if ((TextBox)断面入力.Controls["tb舗装構成番号_" + 断面item.陥没調査断面ID] != null)
                    {
                        TextBox tb舗装 = (TextBox)断面入力.Controls["tb舗装構成番号_" + 断面item.陥没調査断面ID];
                        断面item.舗装構成 = (舗装構成ViewModel)tb舗装.Tag;
                    }
                }
            }
            // The caller gets the live model, so any later change to the returned object also
            // changes _data.
            return _data.陥没調査入力;
        }
        /// <summary>
        /// フォーム変数を元に、Viewへ画面情報の作成
        /// </summary>
        private void BindToView()
        {
            // Writes _data into every grid. It only sets cell values and text box contents and
            // never rebuilds controls, so Show舗装構成 can call it again on the existing screen.
            foreach (var item in _data.陥没調査入力.陥没調査入力DataModel)
            {
                // TabPage取得
                var res = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + item.陥没調査ID].Controls["rg基本情報_" + item.陥没調査ID];
                var rg = (ReoGridControl)tb陥没調査.Controls["tab陥没調査_page_" + item.陥没調査ID].Controls["rg断面_" + item.陥没調査ID];
                Worksheet sheet = res.CurrentWorksheet;
                Worksheet sheet断面 = rg.CurrentWorksheet;
                // Data-changed events are suspended on both sheets while the basic-info cells are
                // filled, so 基本情報変更イベント does not copy the loaded basic values over every section
                // column. They resume before the section cells are written.
                sheet.SuspendDataChangedEvents();
                sheet断面.SuspendDataChangedEvents();
                // The First lookup by 陥没調査ID finds item itself when IDs are unique; it throws if
                // none matches.
                sheet.Cells[_単価区分_pos].Data = _陥没調査入力Service.ConvertKeyToValue(_単価区分ComboBoxData, _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_単価区分CODE);
                sheet.Cells[_施工区分_pos].Data = _陥没調査入力Service.ConvertKeyToValue(_施工区分ComboBoxData, _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_施工区分CODE);
                sheet.Cells[_発生土処分方法_pos].Data = _陥没調査入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_発生土処分方法CODE);
                sheet.Cells[_改良土運搬方法_pos].Data = _陥没調査入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_改良土運搬方法CODE);
                sheet.Cells[_復旧タイプ_pos].Data = _陥没調査入力Service.ConvertKeyToValue(_復旧タイプComboBoxData, _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_復旧タイプCODE);
                sheet.Cells[_山留タイプ_pos].Data = _陥没調査入力Service.ConvertKeyToValue(_山留タイプComboBoxData, _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_山留タイプCODE);
                sheet.Cells[_掘削幅_pos].Data = _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == item.陥没調査ID).陥没調査_掘削幅;
                sheet.ResumeDataChangedEvents();
                sheet断面.ResumeDataChangedEvents();
                foreach (var (断面item, index) in item.断面List.Select((value, index) => (value, index)))
                {
                    int count = index + 1;
                    // Section column = list index + 1, the same mapping BindToViewModel reads
                    // with.
                    sheet断面.Cells[(int)断面_RowNo.路面状況, count].Data = _陥没調査入力Service.ConvertKeyToValue(_路面状況ComboBoxData, 断面item.路面状況CODE);
                    sheet断面.Cells[(int)断面_RowNo.掘削延長, count].Data = 断面item.掘削延長;
                    sheet断面.Cells[(int)断面_RowNo.掘削幅, count].Data = 断面item.掘削幅;
                    sheet断面.Cells[(int)断面_RowNo.掘削深_上流, count].Data = 断面item.掘削深_上流;
                    sheet断面.Cells[(int)断面_RowNo.掘削深_下流, count].Data = 断面item.掘削深_下流;
                    sheet断面.Cells[(int)断面_RowNo.段差, count].Data = 断面item.段差;
                    sheet断面.Cells[(int)断面_RowNo.斜め切断タイプ, count].Data = _陥没調査入力Service.ConvertKeyToValue(_斜め切断タイプComboBoxData, 断面item.斜め切断タイプCODE);
                    sheet断面.Cells[(int)断面_RowNo.斜め切断厚, count].Data = 断面item.斜め切断厚;
                    sheet断面.Cells[(int)断面_RowNo.復旧タイプ, count].Data = _陥没調査入力Service.ConvertKeyToValue(_復旧タイプComboBoxData, 断面item.復旧タイプCODE);
                    sheet断面.Cells[(int)断面_RowNo.単価区分, count].Data = _陥没調査入力Service.ConvertKeyToValue(_単価区分ComboBoxData, 断面item.単価区分CODE);
                    sheet断面.Cells[(int)断面_RowNo.施工区分, count].Data = _陥没調査入力Service.ConvertKeyToValue(_施工区分ComboBoxData, 断面item.施工区分CODE);
                    sheet断面.Cells[(int)断面_RowNo.発生土処分方法, count].Data = _陥没調査入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, 断面item.発生土処分方法CODE);
                    sheet断面.Cells[(int)断面_RowNo.改良土運搬方法, count].Data = _陥没調査入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, 断面item.改良土運搬方法CODE);

                    // The detail page is found by the section ID, so it must be the page InitTab
                    // created for this section.
                    TabControl 断面入力タブ = (TabControl)this.Controls["pl路面情報_" + item.陥没調査ID].Controls["tab路面情報_" + item.陥没調査ID];
                    TabPage 断面入力 = ((TabPage)断面入力タブ.Controls["tab路面情報_page_" + 断面item.陥没調査断面ID]);

                    switch (断面item.路面状況CODE)
                    {
                        // L形側溝
                        case (int)CommonConst.路面状況.L形側溝:
                            var rgL形側溝 = (ReoGridControl)断面入力.Controls["rgL形側溝_" + 断面item.陥没調査断面ID];
                            // Suspending events on the detail sheet keeps the B2 handler from
                            // running its catalog lookup when the stored block text is written;
                            // the stored thicknesses are then written directly from the model.
                            rgL形側溝.CurrentWorksheet.SuspendDataChangedEvents();
                            rgL形側溝.CurrentWorksheet.Cells[1, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_L形側溝ブロックComboBoxData, 断面item.L形側溝_ブロックCODE);
                            rgL形側溝.CurrentWorksheet.Cells[2, 1].Data = 断面item.L形側溝_ブロック厚;
                            rgL形側溝.CurrentWorksheet.Cells[3, 1].Data = 断面item.L形側溝_基礎Co厚;
                            rgL形側溝.CurrentWorksheet.Cells[4, 1].Data = 断面item.L形側溝_砕石厚;
                            rgL形側溝.CurrentWorksheet.Cells[5, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_L形側溝ブロック施工タイプComboBoxData, 断面item.L形側溝_ブロック施工タイプCODE);
                            rgL形側溝.CurrentWorksheet.ResumeDataChangedEvents();
                            break;
                        // 境界呼
                        case (int)CommonConst.路面状況.境界ブロック:
                            var rg境界ブロック = (ReoGridControl)断面入力.Controls["rg境界ブロック_" + 断面item.陥没調査断面ID];
                            rg境界ブロック.CurrentWorksheet.SuspendDataChangedEvents();
                            rg境界ブロック.CurrentWorksheet.Cells[1, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_境界ブロックサイズComboBoxData, 断面item.境界ブロック_ブロックCODE);
                            rg境界ブロック.CurrentWorksheet.Cells[2, 1].Data = 断面item.境界ブロック_ブロック厚;
                            rg境界ブロック.CurrentWorksheet.Cells[3, 1].Data = 断面item.境界ブロック_基礎Co厚;
                            rg境界ブロック.CurrentWorksheet.Cells[4, 1].Data = 断面item.境界ブロック_砕石厚;
                            rg境界ブロック.CurrentWorksheet.Cells[5, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_境界ブロック施工タイプComboBoxData, 断面item.境界ブロック_ブロック施工タイプCODE);
                            rg境界ブロック.CurrentWorksheet.ResumeDataChangedEvents();
                            break;
                        // 土砂掘は値なし
                        // 特殊堀
                        case (int)CommonConst.路面状況.特殊堀:
                            // The special-excavation and U-ditch grids have no change handler, so
                            // their cells are written without suspending events.
                            var rg特 = (ReoGridControl)断面入力.Controls["rg特殊堀_" + 断面item.陥没調査断面ID];
                            rg特.CurrentWorksheet.Cells[1, 1].Data = 断面item.特殊堀_幅;
                            rg特.CurrentWorksheet.Cells[2, 1].Data = 断面item.特殊堀_高;
                            rg特.CurrentWorksheet.Cells[3, 1].Data = 断面item.特殊堀_備考;
                            break;
                        // U字溝
                        case (int)CommonConst.路面状況.U字溝:
                            var rgU = (ReoGridControl)断面入力.Controls["rgU字溝_" + 断面item.陥没調査断面ID];
                            rgU.CurrentWorksheet.Cells[1, 1].Data = 断面item.U字溝_U字構厚;
                            rgU.CurrentWorksheet.Cells[2, 1].Data = 断面item.U字溝_内空幅;
                            rgU.CurrentWorksheet.Cells[3, 1].Data = 断面item.U字溝_内空高;
                            rgU.CurrentWorksheet.Cells[4, 1].Data = 断面item.U字溝_基礎Co厚;
                            rgU.CurrentWorksheet.Cells[5, 1].Data = 断面item.U字溝_砕石厚;
                            break;
                        // 植栽ブロック
                        case (int)CommonConst.路面状況.植栽ブロック:
                            var rg植栽 = (ReoGridControl)断面入力.Controls["rg植栽ブロック_" + 断面item.陥没調査断面ID];
                            rg植栽.CurrentWorksheet.SuspendDataChangedEvents();
                            rg植栽.CurrentWorksheet.Cells[1, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_植栽ブロックComboBoxData, 断面item.植栽ブロック_ブロックCODE);
                            rg植栽.CurrentWorksheet.Cells[2, 1].Data = 断面item.植栽ブロック_ブロック厚;
                            rg植栽.CurrentWorksheet.Cells[3, 1].Data = 断面item.植栽ブロック_基礎Co厚;
                            rg植栽.CurrentWorksheet.Cells[4, 1].Data = 断面item.植栽ブロック_砕石厚;
                            rg植栽.CurrentWorksheet.Cells[5, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_植栽ブロック施工タイプComboBoxData, 断面item.植栽ブロック_ブロック施工タイプCODE);
                            rg植栽.CurrentWorksheet.ResumeDataChangedEvents();
                            break;
                        // 植樹帯
                        case (int)CommonConst.路面状況.植樹帯:
                            var rg植樹帯 = (ReoGridControl)断面入力.Controls["rg植樹帯_" + 断面item.陥没調査断面ID];
                            rg植樹帯.CurrentWorksheet.SuspendDataChangedEvents();
                            rg植樹帯.CurrentWorksheet.Cells[1, 1].Data = 断面item.植樹帯_客土厚;
                            rg植樹帯.CurrentWorksheet.ResumeDataChangedEvents();
                            break;
                        // 歩道止石
                        case (int)CommonConst.路面状況.歩道止石:
                            var rg歩道止石 = (ReoGridControl)断面入力.Controls["rg歩道止石_" + 断面item.陥没調査断面ID];
                            rg歩道止石.CurrentWorksheet.SuspendDataChangedEvents();
                            rg歩道止石.CurrentWorksheet.Cells[1, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_歩道止石ブロックComboBoxData, 断面item.歩道止石_ブロックCODE);
                            rg歩道止石.CurrentWorksheet.Cells[2, 1].Data = 断面item.歩道止石_ブロック厚;
                            rg歩道止石.CurrentWorksheet.Cells[3, 1].Data = 断面item.歩道止石_基礎Co厚;
                            rg歩道止石.CurrentWorksheet.Cells[4, 1].Data = 断面item.歩道止石_砕石厚;
                            rg歩道止石.CurrentWorksheet.Cells[5, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_歩道止石ブロック施工タイプComboBoxData, 断面item.歩道止石_ブロック施工タイプCODE);
                            rg歩道止石.CurrentWorksheet.ResumeDataChangedEvents();
                            break;
                        // 街渠
                        case (int)CommonConst.路面状況.街渠:
                            var rg街渠 = (ReoGridControl)断面入力.Controls["rg街渠_" + 断面item.陥没調査断面ID];
                            rg街渠.CurrentWorksheet.SuspendDataChangedEvents();
                            rg街渠.CurrentWorksheet.Cells[1, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_街渠ブロックComboBoxData, 断面item.街渠_ブロックCODE);
                            rg街渠.CurrentWorksheet.Cells[2, 1].Data = 断面item.街渠_後厚;
                            rg街渠.CurrentWorksheet.Cells[3, 1].Data = 断面item.街渠_前厚;
                            rg街渠.CurrentWorksheet.Cells[4, 1].Data = 断面item.街渠_調整Co厚;
                            rg街渠.CurrentWorksheet.Cells[5, 1].Data = 断面item.街渠_砕石厚;
                            rg街渠.CurrentWorksheet.Cells[6, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_街渠ブロック施工タイプComboBoxData, 断面item.街渠_ブロック施工タイプCODE);
                            rg街渠.CurrentWorksheet.Cells[7, 1].Data = _陥没調査入力Service.ConvertKeyToValue(_街渠特殊堀ComboBoxData, 断面item.街渠_特殊堀タイプCODE);
                            rg街渠.CurrentWorksheet.Cells[8, 1].Data = 断面item.街渠_特殊堀幅;
                            rg街渠.CurrentWorksheet.Cells[9, 1].Data = 断面item.街渠_特殊堀高;
                            rg街渠.CurrentWorksheet.ResumeDataChangedEvents();
                            break;
                        // 舗装(歩)は値なし
                        // 舗装(車)は値なし
                        default:
                            break;
                    }
                    // Every section has the deduction grid, so its four values are restored for
                    // all surface types.
                    var rg掘削埋戻 = (ReoGridControl)断面入力.Controls["rg掘削埋戻_" + 断面item.陥没調査断面ID];
                    rg掘削埋戻.CurrentWorksheet.Cells[1, 1].Data = 断面item.共通_掘削埋戻_切断控除長;
                    rg掘削埋戻.CurrentWorksheet.Cells[2, 1].Data = 断面item.共通_掘削埋戻_舗装控除面積;
                    rg掘削埋戻.CurrentWorksheet.Cells[3, 1].Data = 断面item.共通_掘削埋戻_掘削路床控除量;
                    rg掘削埋戻.CurrentWorksheet.Cells[4, 1].Data = 断面item.共通_掘削埋戻_埋戻控除量;

                    // The text box is filled only when a configuration exists. If the lookup or
                    // the display-name call throws, for instance a null text box on a page of
                    // another surface type, the section's 舗装構成 is set to null instead.
                    if (断面item.舗装構成 != null)
                    {
                        try
                        {
                            TextBox tb舗装 = (TextBox)断面入力.Controls["tb舗装構成番号_" + 断面item.陥没調査断面ID];
                            tb舗装.Text = 舗装Util.表示用名称の取得(断面item.舗装構成);
                            tb舗装.Tag = 断面item.舗装構成;
                        }
                        catch (System.Exception)
                        {
                            //取得エラーだった場合空にしてフラグも消す
                            断面item.舗装構成 = null;
                        }
                    }

                }//断面
            }// basic info
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// タブ切替時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb陥没調査_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides every record's panel, then shows the one whose name carries the selected tab's
            // Tag, its 陥没調査ID.
            ClearPanels();
            String a = tb陥没調査.SelectedTab.Tag.ToString();
            ((Panel)this.Controls["pl路面情報_" + a]).Visible = true;
        }

        /// <summary>
        /// パネルクリア
        /// </summary>
        private void ClearPanels()
        {
            // The panel is found on the form by name for each record held in _data.
            foreach (陥没調査入力DataModel item in _data.陥没調査入力.陥没調査入力DataModel)
            {
                ((Panel)this.Controls["pl路面情報_" + item.陥没調査ID]).Visible = false;
            }
        }

        /// <summary>
        /// フォーム終了時保存処理及び終了処理
        /// </summary>
        private void 陥没空洞調査入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every way of closing ends here, so data is saved on close even from the title bar.
            // ForceEditEnd runs before BindToViewModel reads the grids.
            ForceEditEnd(this);
            _陥没調査入力Service.データ保存(_tag, BindToViewModel());
        }

        /// <summary>
        /// 終了ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt終了_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which performs the save.
            ForceEditEnd(this);
            this.Close();
        }

        /// <summary>
        /// 計算実行ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            // Saves current input, hides this form while the calculation form is shown modally,
            // and passes 入力チェック's result as its second argument; the form becomes visible again
            // when the dialog closes.
            ForceEditEnd(this);
            陥没調査入力ViewModel vm = BindToViewModel();
            _陥没調査入力Service.データ保存(_tag, vm);
            Visible = false;
            bool is出力前ブザー = 入力チェック(vm);
            Form30陥没調査計算実行 計算画面 = new Form30陥没調査計算実行(_tag, is出力前ブザー);
            計算画面.ShowDialog();
            Visible = true;
        }

        /// <summary>
        /// Returns false when, in any record, a section lacks 掘削延長, the first section lacks 掘削深_上流
        /// or the last lacks 掘削深_下流; true when every record passes or there are none. A record with
        /// an empty 断面List makes First() throw, which the catch turns into false. Example: two
        /// sections where section 2 has an empty 掘削深_下流 → false.
        /// </summary>
        private bool 入力チェック(陥没調査入力ViewModel vm)
        {
            try
            {
                if (vm.陥没調査入力DataModel.Any())
                {

                    foreach (陥没調査入力DataModel item in vm.陥没調査入力DataModel)
                    {
                        foreach (陥没調査断面ViewModel item_断面 in item.断面List)
                        {
                            if (string.IsNullOrWhiteSpace(item_断面.掘削延長))
                            {
                                return false;
                            }
                        }
                        if (string.IsNullOrWhiteSpace(item.断面List.First().掘削深_上流))
                        {
                            return false;
                        }
                        if (string.IsNullOrWhiteSpace(item.断面List.Last().掘削深_下流))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;

            }
        }

        /// <summary>
        /// 計算書編集ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            // Unlike 計算実行, this always passes false to the calculation form and hides the form
            // before reading the grids.
            Visible = false;
            ForceEditEnd(this);
            _陥没調査入力Service.データ保存(_tag, BindToViewModel());
            Form30陥没調査計算実行 計算画面 = new Form30陥没調査計算実行(_tag, false);
            計算画面.ShowDialog();
            // If the calculation form sets CloseFlag, this form closes too, saving once more
            // through FormClosed, and is not shown again.
            if (計算画面.CloseFlag)
            {
                this.Close();
                return;
            }
            Visible = true;
        }

        /// <summary>
        /// 集計ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, no BindToViewModel or save runs before the summary form
            // opens; it receives only _tag.
            ForceEditEnd(this);
            Form31陥没調査集計 陥没調査集計 = new Form31陥没調査集計(_tag);
            陥没調査集計.ShowDialog();
        }

        /// <summary>
        /// 舗装構成ボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Show舗装構成(object sender, EventArgs e)
        {
            // The section is identified by the selected top tab's Tag and the selected detail
            // tab's Tag, the pair the clicked button sits under.
            String select陥没調査ID=tb陥没調査.SelectedTab.Tag.ToString();
            //路面状況入力パネル
            TabControl 路面状況入力タブ = (TabControl)this.Controls["pl路面情報_" + select陥没調査ID].Controls["tab路面情報_" + select陥没調査ID];
            String select陥没調査断面ID = 路面状況入力タブ.SelectedTab.Tag.ToString();

            Form15舗装構成 舗装構成画面;
            // An existing configuration is handed to the dialog; otherwise the dialog opens with
            // none.
            if (_data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == select陥没調査ID).断面List.First(a => a.陥没調査断面ID == select陥没調査断面ID).舗装構成 == null)
            {
                舗装構成画面 = new Form15舗装構成();
                舗装構成画面.ShowDialog();
            }
            else
            {
                舗装構成画面 = new Form15舗装構成(_data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == select陥没調査ID).断面List.First(a => a.陥没調査断面ID == select陥没調査断面ID).舗装構成);
                舗装構成画面.ShowDialog();
            }

            //ダイアログの値を一旦保存(他断面へのViewModel判定影響防止のため)
            陥没調査入力ViewModel vm = BindToViewModel();
            // BindToViewModel runs first so every other section's 舗装構成 is refreshed from its text
            // box Tag; then the selected section's value is overwritten with the dialog result and
            // its flag. Because vm is _data.陥没調査入力 itself, the assignment keeps the same object,
            // and BindToView pushes the new value into the text box's text and Tag.
            _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == select陥没調査ID).断面List.First(a => a.陥没調査断面ID == select陥没調査断面ID).舗装構成 = 舗装構成画面.選択舗装構成ViewModel;
            _data.陥没調査入力.陥没調査入力DataModel.First(a => a.陥没調査ID == select陥没調査ID).断面List.First(a => a.陥没調査断面ID == select陥没調査断面ID).舗装構成.舗装構成_今回データフラグ = 舗装構成画面.is今回データ;

            _data.陥没調査入力 = vm;
            BindToView();
        }
        #endregion イベントハンドラ

        #region メニュー
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves here, then Close raises FormClosed, which saves once more.
            ForceEditEnd(this);

            _陥没調査入力Service.データ保存(_tag, BindToViewModel());
            this.Close();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Form data is written through データ保存 before the dialog. The chosen type then decides:
            // a new save asks for a work name and stops if it is empty, otherwise saves under that
            // name and refreshes the title; an overwrite calls 更新; the remaining choices do
            // nothing further.
            ForceEditEnd(this);

            _陥没調査入力Service.データ保存(_tag, BindToViewModel());
            Form25保存確認 保存確認 = new Form25保存確認(_入力画面Service.IsNewData());
            保存確認.ShowDialog();
            try
            {
                switch (保存確認.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        Form11保存選択 保存選択 = new Form11保存選択(false);
                        保存選択.ShowDialog();
                        // An empty name ends the handler without 新規保存; the data was still passed
                        // to データ保存 above.
                        if (String.IsNullOrEmpty(保存選択.登録工事名))
                        {
                            return;
                        }
                        _入力画面Service.新規保存(保存選択.登録工事名);
                        this.Text = _入力画面Service.フォームタイトル生成();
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
                // Any exception from these steps is rethrown with a message, keeping the original
                // as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }
        #endregion

    }
}
