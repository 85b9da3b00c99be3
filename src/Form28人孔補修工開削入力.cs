/*
 * Lets the user enter open-cut manhole repair records on a Windows Forms screen with one tab per
 * record loaded from 人孔補修工開削入力Service. Each tab holds three ReoGrid sheets (basic data, manhole
 * interior, pavement) and a button that opens the pavement-composition picker. The constructor
 * loads the data, builds the code-to-text dictionaries, creates the tabs and grids, then fills the
 * cells. Dropdown cells show dictionary text while the models store integer keys, and BindToView
 * and BindToViewModel convert in each direction. Change handlers on the basic and pavement sheets
 * enable or clear dependent dropdowns, derive excavation depth and size from master lists in
 * CacheDataStore, and redraw the layer thicknesses. Every path that leaves the screen or opens the
 * calculation form first copies the grids back into the models and saves them under the same tag.
 */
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
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.陥没調査入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    /// <summary>
    /// The form keeps _data as the only model store and uses the grids as the editing surface. Code
    /// that reads models after the user has typed must call BindToViewModel first. Code that
    /// changes models must call BindToView before the change shows on screen.
    /// </summary>
    public class Form28人孔補修工開削入力 : Form
    {
        /// <summary>
        /// _tag identifies the record being edited. The same tag goes to the service for loading
        /// and saving, and to the calculation and summary forms.
        /// </summary>
        private 入力ListViewTag _tag;
        /// <summary>
        /// _data holds the models for all tabs. BindToViewModel changes the models inside
        /// _data.人孔補修工開削入力 in place and returns that same object.
        /// </summary>
        private 入力ListViewModel _data;
        /// <summary>
        /// Each dictionary maps a code (key) to the text its dropdown shows (value), and the model
        /// stores the key. If two keys share a text, the value-to-key lookups in this form return
        /// the first of them.
        /// </summary>
        private Dictionary<int, string> _単価区分ComboBoxData;
        private Dictionary<int, string> _施工区分ComboBoxData;
        private Dictionary<int, string> _発生土処分方法ComboBoxData;
        private Dictionary<int, string> _改良土運搬方法ComboBoxData;
        private Dictionary<int, string> _補修範囲ComboBoxData;
        /// <summary>
        /// The existing and new cover, side-block, adjusting-block and pipe-row dictionaries are
        /// filled by the same service calls. Each is still kept in its own field, one field per
        /// dropdown cell.
        /// </summary>
        private Dictionary<int, string> _既設人孔蓋ComboBoxData;
        private Dictionary<int, string> _蓋枠_再利用_新品ComboBoxData;
        private Dictionary<int, string> _新設人孔蓋ComboBoxData;
        private Dictionary<int, string> _モルタル型枠工ComboBoxData;
        private Dictionary<int, string> _調整ブロック1ComboBoxData;
        private Dictionary<int, string> _調整ブロック2ComboBoxData;
        private Dictionary<int, string> _既設側塊ComboBoxData;
        private Dictionary<int, string> _側塊_再利用_新品ComboBoxData;
        private Dictionary<int, string> _新設側塊ComboBoxData;
        private Dictionary<int, string> _床版_再利用_新品ComboBoxData;
        private Dictionary<int, string> _床版ComboBoxData;
        private Dictionary<int, string> _斜め切断タイプComboBoxData;
        private Dictionary<int, string> _副管据付工_内副管1_本管径ComboBoxData;
        private Dictionary<int, string> _副管据付工_内副管1_副管高ComboBoxData;
        private Dictionary<int, string> _副管据付工_内副管2_本管径ComboBoxData;
        private Dictionary<int, string> _副管据付工_内副管2_副管高ComboBoxData;
        private Dictionary<int, string> _副管据付工_内副管3_本管径ComboBoxData;
        private Dictionary<int, string> _副管据付工_内副管3_副管高ComboBoxData;
        private Dictionary<int, string> _副管撤去工_内副管1_副管高ComboBoxData;
        private Dictionary<int, string> _副管撤去工_内副管2_副管高ComboBoxData;
        private Dictionary<int, string> _副管撤去工_内副管3_副管高ComboBoxData;
        private Dictionary<int, string> _特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData;
        private Dictionary<int, string> _特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData;
        private Dictionary<int, string> _特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData;
        /// <summary>
        /// _復旧方法ComboBoxData keys are the restoration-type codes that 左側見出し and 右側見出し switch on and
        /// that 表記厚_路盤厚設定 passes to 舗装Util.
        /// </summary>
        private Dictionary<int, string> _復旧方法ComboBoxData;
        /// <summary>
        /// The 本復旧 dictionaries come from the same calls as their basic-sheet counterparts but are
        /// bound to separate cells on the pavement sheet.
        /// </summary>
        private Dictionary<int, string> _本復旧_単価区分ComboBoxData;
        private Dictionary<int, string> _本復旧_施工区分ComboBoxData;
        private Dictionary<int, string> _本復旧_発生土処分方法ComboBoxData;
        private Dictionary<int, string> _本復旧_改良土運搬方法ComboBoxData;
        private Dictionary<int, string> _本復旧_斜め切断タイプComboBoxData;

        // 基本情報
        private const string _補修名称_pos = "B2";
        /// <summary>
        /// These addresses are on the basic sheet (A1:B30): column A holds labels and column B
        /// holds values. Rows 16, 20 and 23 are read-only separator rows with no constant.
        /// </summary>
        private const string _単価区分CODE_pos = "B3";
        private const string _施工区分CODE_pos = "B4";
        private const string _発生土処分方法CODE_pos = "B5";
        private const string _改良土運搬方法CODE_pos = "B6";
        private const string _補修範囲CODE_pos = "B7";
        private const string _既設人孔蓋CODE_pos = "B8";
        private const string _蓋枠_再利用_新品CODE_pos = "B9";
        private const string _新設人孔蓋CODE_pos = "B10";
        private const string _モルタル型枠高_m_pos = "B11";
        private const string _モルタル型枠工CODE_pos = "B12";
        private const string _調整ブロック1CODE_pos = "B13";
        private const string _調整ブロック2CODE_pos = "B14";
        private const string _アンカーボルト数_pos = "B15";
        private const string _既設側塊CODE_pos = "B17";
        private const string _側塊_再利用_新品CODE_pos = "B18";
        private const string _新設側塊CODE_pos = "B19";
        private const string _床版_再利用_新品CODE_pos = "B21";
        private const string _床版CODE_pos = "B22";
        private const string _掘削縦_m_pos = "B24";
        private const string _掘削横_m_pos = "B25";
        private const string _掘削深_m_pos = "B26";
        private const string _舗装面積控除_m2_pos = "B27";
        private const string _舗装切断控除_m_pos = "B28";
        private const string _斜め切断タイプCODE_pos = "B29";
        private const string _斜め切断厚_m_pos = "B30";

        // 人孔内部情報
        private const string _足掛金物撤去据付本数_pos = "B3";
        /// <summary>
        /// Each 副管据付工 row keeps its two dropdowns in B and C (C merged with D) and its count in E.
        /// The 副管撤去工 and 特殊内副管取付工 rows use B merged through D for a single dropdown.
        /// </summary>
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

        // 舗装情報
        private const string _舗装構成番号_pos = "B3";
        /// <summary>
        /// These addresses are on the pavement sheet. C4 and C5 sit in merged C:D cells, and B7:B11
        /// and D7:D11 are computed thickness cells that stay read-only.
        /// </summary>
        private const string _復旧方法CODE_pos = "C4";
        private const string _舗装情報_掘削深_pos = "C5";
        /// <summary>
        /// The two heading cells A6 and C6 are rewritten from 左側見出し and 右側見出し when a composition is
        /// shown or the restoration type changes.
        /// </summary>
        private const string _舗装情報_左側_見出し_pos = "A6";
        private const string _舗装情報_左側_表基厚_pos = "B7";
        private const string _舗装情報_左側_路盤1_pos = "B8";
        private const string _舗装情報_左側_路盤2_pos = "B9";
        private const string _舗装情報_左側_路盤3_pos = "B10";
        private const string _舗装情報_左側_路盤4_pos = "B11";
        private const string _舗装情報_右側_見出し_pos = "C6";
        private const string _舗装情報_右側_表基厚_pos = "D7";
        private const string _舗装情報_右側_路盤1_pos = "D8";
        private const string _舗装情報_右側_路盤2_pos = "D9";
        private const string _舗装情報_右側_路盤3_pos = "D10";
        private const string _舗装情報_右側_路盤4_pos = "D11";
        private const string _本復旧_単価区分CODE_pos = "B13";
        private const string _本復旧_施工区分CODE_pos = "D13";
        private const string _本復旧_発生土処分方法CODE_pos = "B14";
        private const string _本復旧_改良土運搬方法CODE_pos = "D14";
        private const string _本復旧_掘削縦_m_pos = "C15";
        private const string _本復旧_掘削横_m_pos = "C16";
        private const string _本復旧_舗装切断控除_m_pos = "C17";
        private const string _本復旧_舗装面積控除_m2_pos = "C18";
        private const string _本復旧_斜め切断タイプCODE_pos = "C19";
        private const string _本復旧_斜め切断厚_m_pos = "C20";

        private IContainer components;
        /// <summary>
        /// Holds one TabPage per model. Its SelectedIndex is used by the change handlers as the
        /// index into the model list, which lines up because InitTab adds pages in list order.
        /// </summary>
        private TabControl tb人孔補修工開削;
        private Button bt終了;
        private Button bt集計;
        private Button bt計算書編集;
        private Button bt計算実行;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private ToolStripMenuItem 保存ToolStripMenuItem;

        /// <summary>
        /// _人孔補修工開削入力Service loads, converts and saves this screen's data and supplies the
        /// dictionaries. _入力画面Service handles the project-level save from the menu.
        /// </summary>
        private 人孔補修工開削入力Service _人孔補修工開削入力Service = new 人孔補修工開削入力Service();
        private 入力画面Service _入力画面Service = new 入力画面Service();

        /// <summary>
        /// The call order is required. The data must be loaded before InitTab creates one tab per
        /// model, and the dictionaries must exist before the grid setup builds dropdown cells from
        /// them. The grids must exist before BindToView looks them up by name and fills them.
        /// </summary>
        public Form28人孔補修工開削入力(入力ListViewTag tag)
        {
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            _tag = tag;
            _data = _人孔補修工開削入力Service.データ読み込み(tag);
            InitComboBoxData();
            InitTab();
            BindToView();
        }

        /// <summary>
        /// Runs once from the constructor. Several fields are filled by the same service method,
        /// with one call per field.
        /// </summary>
        private void InitComboBoxData()
        {
            _単価区分ComboBoxData = _人孔補修工開削入力Service.単価区分ComboBoxData取得(true);
            _施工区分ComboBoxData = _人孔補修工開削入力Service.施工区分ComboBoxData取得(true);
            _発生土処分方法ComboBoxData = _人孔補修工開削入力Service.発生土処分方法ComboBoxData取得(true);
            _改良土運搬方法ComboBoxData = _人孔補修工開削入力Service.改良土運搬方法ComboBoxData取得(true);
            _補修範囲ComboBoxData = _人孔補修工開削入力Service.補修範囲_人孔補修開削ComboBoxData取得();
            _既設人孔蓋ComboBoxData = _人孔補修工開削入力Service.人孔蓋ComboBoxData取得();
            _蓋枠_再利用_新品ComboBoxData = _人孔補修工開削入力Service.人孔補修工_再利用タイプComboBoxData取得();
            _新設人孔蓋ComboBoxData = _人孔補修工開削入力Service.人孔蓋ComboBoxData取得();
            _モルタル型枠工ComboBoxData = _人孔補修工開削入力Service.モルタル型枠工ComboBoxData取得();
            _調整ブロック1ComboBoxData = _人孔補修工開削入力Service.調整ブロック_人孔補修開削ComboBoxData取得();
            _調整ブロック2ComboBoxData = _人孔補修工開削入力Service.調整ブロック_人孔補修開削ComboBoxData取得();
            _既設側塊ComboBoxData = _人孔補修工開削入力Service.側塊ComboBoxData取得();
            _側塊_再利用_新品ComboBoxData = _人孔補修工開削入力Service.人孔補修工_再利用タイプComboBoxData取得();
            _新設側塊ComboBoxData = _人孔補修工開削入力Service.側塊ComboBoxData取得();
            _床版_再利用_新品ComboBoxData = _人孔補修工開削入力Service.人孔補修工_再利用タイプComboBoxData取得();
            _床版ComboBoxData = _人孔補修工開削入力Service.床版ComboBoxData取得();
            _斜め切断タイプComboBoxData = _人孔補修工開削入力Service.斜め切断タイプComboBoxData取得();
            _副管据付工_内副管1_本管径ComboBoxData = _人孔補修工開削入力Service.副管取付工_本管径ComboBoxData取得();
            _副管据付工_内副管1_副管高ComboBoxData = _人孔補修工開削入力Service.副管高ComboBoxData取得();
            _副管据付工_内副管2_本管径ComboBoxData = _人孔補修工開削入力Service.副管取付工_本管径ComboBoxData取得();
            _副管据付工_内副管2_副管高ComboBoxData = _人孔補修工開削入力Service.副管高ComboBoxData取得();
            _副管据付工_内副管3_本管径ComboBoxData = _人孔補修工開削入力Service.副管取付工_本管径ComboBoxData取得();
            _副管据付工_内副管3_副管高ComboBoxData = _人孔補修工開削入力Service.副管高ComboBoxData取得();
            _副管撤去工_内副管1_副管高ComboBoxData = _人孔補修工開削入力Service.副管高ComboBoxData取得();
            _副管撤去工_内副管2_副管高ComboBoxData = _人孔補修工開削入力Service.副管高ComboBoxData取得();
            _副管撤去工_内副管3_副管高ComboBoxData = _人孔補修工開削入力Service.副管高ComboBoxData取得();
            _特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData = _人孔補修工開削入力Service.副管径_人孔形状_落差ComboBoxData取得();
            _特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData = _人孔補修工開削入力Service.副管径_人孔形状_落差ComboBoxData取得();
            _特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData = _人孔補修工開削入力Service.副管径_人孔形状_落差ComboBoxData取得();
            _復旧方法ComboBoxData = _人孔補修工開削入力Service.復旧タイプ_人孔上部補修工ComboBoxData取得();
            _本復旧_単価区分ComboBoxData = _人孔補修工開削入力Service.単価区分ComboBoxData取得(true);
            _本復旧_施工区分ComboBoxData = _人孔補修工開削入力Service.施工区分ComboBoxData取得(true);
            _本復旧_発生土処分方法ComboBoxData = _人孔補修工開削入力Service.発生土処分方法ComboBoxData取得(true);
            _本復旧_改良土運搬方法ComboBoxData = _人孔補修工開削入力Service.改良土運搬方法ComboBoxData取得(true);
            _本復旧_斜め切断タイプComboBoxData = _人孔補修工開削入力Service.斜め切断タイプComboBoxData取得();
        }

        /// <summary>
        /// Creates one tab per model in list order, naming each page "tab人孔補修工開削_page_" plus the
        /// model's ID and storing the ID in the page Tag. GetGrid and Show舗装構成 both depend on that
        /// name and Tag.
        /// </summary>
        private void InitTab()
        {
            foreach (人孔補修工開削入力DataModel model in _data.人孔補修工開削入力.人孔補修工開削入力DataModel)
            {
                tb人孔補修工開削.TabPages.Add(new TabPage(model.タイトル)
                {
                    Name = "tab人孔補修工開削_page_" + model.人孔補修工開削ID,
                    Tag = model.人孔補修工開削ID
                });
                // The new page is fetched back by the name just assigned. The three grids and the
                // button are added before the Setting methods run, because those methods find
                // their grid on this page through GetGrid.
                TabPage page = (TabPage)tb人孔補修工開削.Controls["tab人孔補修工開削_page_" + model.人孔補修工開削ID];
                // Grid names are a prefix plus the ID; for example, ID "5" gives "rg基本情報_5", which
                // is the key GetGrid looks for.
                page.Controls.Add(CreateReoGridControll_基本情報(model.人孔補修工開削ID));
                page.Controls.Add(CreateReoGridControll_人孔内部情報(model.人孔補修工開削ID));
                page.Controls.Add(CreateReoGridControll_舗装情報(model.人孔補修工開削ID));
                page.Controls.Add(CreateControll_舗装構成Button(model.人孔補修工開削ID));
                Setting基本情報Grid(model.人孔補修工開削ID);
                Setting人孔内部情報Grid(model.人孔補修工開削ID);
                Setting舗装情報Grid(model.人孔補修工開削ID);
            }
        }

        /// <summary>
        /// Finds a grid by page name and then by control name, both built from the same ID. The
        /// Controls string indexer returns null for an unknown key, so a wrong ID or prefix first
        /// shows up as a NullReferenceException in the caller.
        /// </summary>
        private ReoGridControl GetGrid(string id, string gridNamePrefix)
        {
            return (ReoGridControl)tb人孔補修工開削.Controls["tab人孔補修工開削_page_" + id].Controls[gridNamePrefix + id];
        }

        /// <summary>
        /// Every tab gets its own button with an ID-suffixed name. All the buttons share one
        /// handler, which works out the record from the selected tab rather than from the sender.
        /// </summary>
        private Button CreateControll_舗装構成Button(string id)
        {
            Button button = new Button
            {
                Location = new Point(1070, 350),
                Name = "bt舗装構成番号_" + id,
                Size = new Size(88, 23),
                TabIndex = 122,
                Text = "舗装入力",
                UseVisualStyleBackColor = true
            };
            button.Click += Show舗装構成;
            return button;
        }

        /// <summary>
        /// Shared factory for the three grids, differing only in name, location, size and tab
        /// index. The sheet-tab settings here are overridden afterwards, because 共通Grid設定 hides the
        /// sheet tab control.
        /// </summary>
        private ReoGridControl CreateReoGridControl(string name, Point location, Size size, int tabIndex)
        {
            return new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new Font("MS UI Gothic", 9f),
                LeadHeaderContextMenuStrip = null,
                Location = location,
                Name = name,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = size,
                TabIndex = tabIndex
            };
        }

        private ReoGridControl CreateReoGridControll_基本情報(string id)
        {
            return CreateReoGridControl("rg基本情報_" + id, new Point(6, 6), new Size(453, 625), 4);
        }

        private ReoGridControl CreateReoGridControll_人孔内部情報(string id)
        {
            return CreateReoGridControl("rg人孔内部情報_" + id, new Point(460, 6), new Size(604, 325), 5);
        }

        private ReoGridControl CreateReoGridControll_舗装情報(string id)
        {
            // The pavement grid sits at y 332, directly below the interior grid (6 + 325 = 331).
            // The 舗装入力 button at x 1070 lies just right of both right-hand grids (460 + 604 =
            // 1064).
            return CreateReoGridControl("rg舗装情報_" + id, new Point(460, 332), new Size(604, 420), 6);
        }

        /// <summary>
        /// Hides the sheet tab control, then switches off one more workbook setting and three
        /// worksheet settings, all given as raw numeric flag values. Each of the three Setting
        /// methods calls this first.
        /// </summary>
        private static void 共通Grid設定(ReoGridControl grid, Worksheet sheet)
        {
            grid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            grid.SetSettings((WorkbookSettings)262144L, false);
            sheet.SetSettings((WorksheetSettings)128L, false);
            sheet.SetSettings((WorksheetSettings)2048L, false);
            sheet.SetSettings((WorksheetSettings)256L, false);
        }

        /// <summary>
        /// Draws light-grey solid borders over the whole sheet and cancels every paste, copy and
        /// cut. As a result, values reach the cells only by typing or by choosing from a dropdown.
        /// </summary>
        private static void 罫線とクリップボード設定(Worksheet sheet)
        {
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = Color.LightGray,
                Style = BorderLineStyle.Solid
            });
            sheet.BeforePaste += (s, e) => e.IsCancelled = true;
            sheet.BeforeCopy += (s, e) => e.IsCancelled = true;
            sheet.BeforeCut += (s, e) => e.IsCancelled = true;
        }

        /// <summary>
        /// Builds a new dropdown cell body for one cell from a dictionary through the service. The
        /// cell then holds display text, which BindToViewModel maps back to a key.
        /// </summary>
        private DropdownListCell CreateDropdownCell(Dictionary<int, string> comboBoxData)
        {
            return new DropdownListCell(_人孔補修工開削入力Service.ComboBoxListData作成(comboBoxData));
        }

        /// <summary>
        /// Lays out the 30-row by 2-column basic sheet, formats it, locks everything except the
        /// value cells and installs the dropdowns. The change handler is subscribed last, so the
        /// setup writes above never reach 基本情報Grid変更イベント.
        /// </summary>
        private void Setting基本情報Grid(string id)
        {
            ReoGridControl grid = GetGrid(id, "rg基本情報_");
            Worksheet sheet = grid.CurrentWorksheet;
            共通Grid設定(grid, sheet);
            sheet.Resize(30, 2);
            // The record ID is stored in A1's Tag. The change handler receives only the worksheet,
            // and uses this tag to find the matching pavement grid.
            sheet.Cells[0, 0].Tag = id;
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            sheet["A1"] = string.Empty;
            sheet["A2"] = "補修名称";
            sheet["A3"] = "単価区分";
            sheet["A4"] = "施工区分";
            sheet["A5"] = "発生土処分方法";
            sheet["A6"] = "改良土運搬方法";
            sheet["A7"] = "補修範囲";
            sheet["A8"] = "既設人孔蓋";
            sheet["A9"] = "蓋枠:再利用/新品";
            sheet["A10"] = "新設人孔蓋";
            sheet["A11"] = "ﾓﾙﾀﾙ型枠高(m)";
            sheet["A12"] = "ﾓﾙﾀﾙ型枠工";
            sheet["A13"] = "調整ﾌﾞﾛｯｸ(1)";
            sheet["A14"] = "調整ﾌﾞﾛｯｸ(2)";
            sheet["A15"] = "ｱﾝｶｰﾎﾞﾙﾄ数";
            sheet["A16"] = string.Empty;
            sheet["A17"] = "既設側塊";
            sheet["A18"] = "側塊:再利用/新品";
            sheet["A19"] = "新設側塊";
            sheet["A20"] = string.Empty;
            sheet["A21"] = "床版:再利用/新品";
            sheet["A22"] = "床版";
            sheet["A23"] = string.Empty;
            sheet["A24"] = "掘削縦(m)";
            sheet["A25"] = "掘削横(m)";
            sheet["A26"] = "掘削深(m)";
            sheet["A27"] = "舗装面積控除(m2)";
            sheet["A28"] = "舗装切断控除(m)";
            sheet["A29"] = "斜め切断ﾀｲﾌﾟ";
            sheet["A30"] = "斜め切断厚(m)";

            // The A1:A30 labels are grey, B1 is a grey header cell, and rows 16, 20 and 23 are
            // purple section rows spanning both columns.
            sheet.Ranges["A1:B30"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:A30"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A30"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A30"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["B1:B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1:B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1:B1"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A16:B16"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A16:B16"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A16:B16"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A20:B20"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A20:B20"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A20:B20"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A23:B23"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A23:B23"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A23:B23"].Style.BackColor = ReoGridSttings.薄紫;

            // SetRangeDataFormat takes a zero-based row, column, row count and column count. So
            // (10,1,1,1) is B11, (23,1,5,1) is B24:B28 and (29,1,1,1) is B30: the decimal inputs.
            sheet.SetRangeDataFormat(10, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(23, 1, 5, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(29, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[10, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // (14,1,1,1) is B15, the anchor bolt count, which is centred but keeps the default
            // format.
            sheet.Ranges[14, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[23, 1, 5, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[29, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.SetColumnsWidth(0, 13, 200);
            sheet.SetColumnsWidth(1, 13, 250);

            // Read-only is applied broadest first: the whole sheet, then B2:B30 unlocked, then the
            // three separator rows locked again. Swapping these steps would leave separators
            // editable or values locked.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B2:B30"].IsReadonly = false;
            sheet.Ranges["B16"].IsReadonly = true;
            sheet.Ranges["B20"].IsReadonly = true;
            sheet.Ranges["B23"].IsReadonly = true;

            罫線とクリップボード設定(sheet);

            // Each assignment replaces the cell body at that address with a dropdown. B2, B11,
            // B15, B24:B28 and B30 stay plain text cells.
            sheet[_単価区分CODE_pos] = CreateDropdownCell(_単価区分ComboBoxData);
            sheet[_施工区分CODE_pos] = CreateDropdownCell(_施工区分ComboBoxData);
            sheet[_発生土処分方法CODE_pos] = CreateDropdownCell(_発生土処分方法ComboBoxData);
            sheet[_改良土運搬方法CODE_pos] = CreateDropdownCell(_改良土運搬方法ComboBoxData);
            sheet[_補修範囲CODE_pos] = CreateDropdownCell(_補修範囲ComboBoxData);
            sheet[_既設人孔蓋CODE_pos] = CreateDropdownCell(_既設人孔蓋ComboBoxData);
            sheet[_蓋枠_再利用_新品CODE_pos] = CreateDropdownCell(_蓋枠_再利用_新品ComboBoxData);
            sheet[_新設人孔蓋CODE_pos] = CreateDropdownCell(_新設人孔蓋ComboBoxData);
            sheet[_モルタル型枠工CODE_pos] = CreateDropdownCell(_モルタル型枠工ComboBoxData);
            sheet[_調整ブロック1CODE_pos] = CreateDropdownCell(_調整ブロック1ComboBoxData);
            sheet[_調整ブロック2CODE_pos] = CreateDropdownCell(_調整ブロック2ComboBoxData);
            sheet[_既設側塊CODE_pos] = CreateDropdownCell(_既設側塊ComboBoxData);
            sheet[_側塊_再利用_新品CODE_pos] = CreateDropdownCell(_側塊_再利用_新品ComboBoxData);
            sheet[_新設側塊CODE_pos] = CreateDropdownCell(_新設側塊ComboBoxData);
            sheet[_床版_再利用_新品CODE_pos] = CreateDropdownCell(_床版_再利用_新品ComboBoxData);
            sheet[_床版CODE_pos] = CreateDropdownCell(_床版ComboBoxData);
            sheet[_斜め切断タイプCODE_pos] = CreateDropdownCell(_斜め切断タイプComboBoxData);

            // Yellow marks the fields the user normally fills. B14 and B24:B30 stay white, and
            // B24, B25 and B26 are also written by the change handler from master data.
            sheet.Ranges["B2:B13"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B15"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B17:B19"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B21:B22"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B14"].Style.BackColor = ReoGridSttings.白;
            sheet.Ranges["B24:B30"].Style.BackColor = ReoGridSttings.白;

            grid.CurrentWorksheet.CellDataChanged += 基本情報Grid変更イベント;
        }

        /// <summary>
        /// Lays out the 15-row by 5-column interior sheet. Unlike the other two sheets it gets no
        /// ID tag and no change handler, so its cells are only read back by BindToViewModel.
        /// </summary>
        private void Setting人孔内部情報Grid(string id)
        {
            ReoGridControl grid = GetGrid(id, "rg人孔内部情報_");
            Worksheet sheet = grid.CurrentWorksheet;
            共通Grid設定(grid, sheet);
            sheet.Resize(15, 5);
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            sheet["A1"] = string.Empty;
            sheet["A2"] = "人孔内部補修メニュー";
            sheet["A3"] = "足掛金物撤去本数";
            sheet["A4"] = "副管取付工";
            sheet["B4"] = "本管\u3000径";
            sheet["C4"] = "副管\u3000高";
            sheet["E4"] = "箇所";
            sheet["A5"] = "内副管①";
            sheet["A6"] = "内副管②";
            sheet["A7"] = "内副管③";
            sheet["A8"] = "副管撤去工";
            sheet["B8"] = "副管\u3000高";
            sheet["E8"] = "箇所";
            sheet["A9"] = "内副管①";
            sheet["A10"] = "内副管②";
            sheet["A11"] = "内副管③";
            sheet["A12"] = "特殊内副管取付工";
            sheet["B12"] = "副管径/人孔形状/落差";
            sheet["E12"] = "箇所";
            sheet["A13"] = "内副管①";
            sheet["A14"] = "内副管②";
            sheet["A15"] = "内副管③";

            // The merges join the 副管高 dropdown in C with D for the first block, and make a single
            // B:D dropdown for the other two blocks. Column E stays separate for the count.
            sheet.MergeRange("A2:E2");
            sheet.MergeRange("C4:D4");
            sheet.MergeRange("C5:D5");
            sheet.MergeRange("C6:D6");
            sheet.MergeRange("C7:D7");
            sheet.MergeRange("B8:D8");
            sheet.MergeRange("B9:D9");
            sheet.MergeRange("B10:D10");
            sheet.MergeRange("B11:D11");
            sheet.MergeRange("B12:D12");
            sheet.MergeRange("B13:D13");
            sheet.MergeRange("B14:D14");
            sheet.MergeRange("B15:D15");

            sheet.Ranges["A1:E15"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:E15"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:E15"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:E15"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A2:E2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A2:E2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A2:E2"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A4:E4"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A4:E4"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A4:E4"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A8:E8"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A8:E8"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A8:E8"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A12:E12"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A12:E12"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A12:E12"].Style.BackColor = ReoGridSttings.薄紫;

            sheet.SetRangeDataFormat(8, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[8, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.SetColumnsWidth(0, 13, 150);
            sheet.SetColumnsWidth(1, 13, 150);
            sheet.SetColumnsWidth(2, 13, 100);
            sheet.SetColumnsWidth(3, 13, 100);
            sheet.SetColumnsWidth(4, 13, 100);

            // B3:E15 is unlocked first, then C3:E3 and the three header rows are locked again.
            // This leaves B3 and the blocks B5:E7, B9:E11 and B13:E15 editable.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["B3:E15"].IsReadonly = false;
            sheet.Ranges["C3:E3"].IsReadonly = true;
            sheet.Ranges["B4:E4"].IsReadonly = true;
            sheet.Ranges["B8:E8"].IsReadonly = true;
            sheet.Ranges["B12:E12"].IsReadonly = true;

            罫線とクリップボード設定(sheet);

            sheet[_副管据付工_内副管1_本管径CODE_pos] = CreateDropdownCell(_副管据付工_内副管1_本管径ComboBoxData);
            sheet[_副管据付工_内副管1_副管高CODE_pos] = CreateDropdownCell(_副管据付工_内副管1_副管高ComboBoxData);
            sheet[_副管据付工_内副管2_本管径CODE_pos] = CreateDropdownCell(_副管据付工_内副管2_本管径ComboBoxData);
            sheet[_副管据付工_内副管2_副管高CODE_pos] = CreateDropdownCell(_副管据付工_内副管2_副管高ComboBoxData);
            sheet[_副管据付工_内副管3_本管径CODE_pos] = CreateDropdownCell(_副管据付工_内副管3_本管径ComboBoxData);
            sheet[_副管据付工_内副管3_副管高CODE_pos] = CreateDropdownCell(_副管据付工_内副管3_副管高ComboBoxData);
            sheet[_副管撤去工_内副管1_副管高CODE_pos] = CreateDropdownCell(_副管撤去工_内副管1_副管高ComboBoxData);
            sheet[_副管撤去工_内副管2_副管高CODE_pos] = CreateDropdownCell(_副管撤去工_内副管2_副管高ComboBoxData);
            sheet[_副管撤去工_内副管3_副管高CODE_pos] = CreateDropdownCell(_副管撤去工_内副管3_副管高ComboBoxData);
            sheet[_特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE_pos] = CreateDropdownCell(_特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData);
            sheet[_特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE_pos] = CreateDropdownCell(_特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData);
            sheet[_特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos] = CreateDropdownCell(_特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData);

            sheet.Ranges["B3"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B5:E7"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B9:E11"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B13:E15"].Style.BackColor = ReoGridSttings.薄黄;
        }

        /// <summary>
        /// Lays out the 20-row by 4-column pavement sheet. Only the restoration type in C4, the
        /// four dropdowns in B13, D13, B14 and D14, and C15:C20 are editable. B3, C5, B7:B11 and
        /// D7:D11 are outputs written by code.
        /// </summary>
        private void Setting舗装情報Grid(string id)
        {
            ReoGridControl grid = GetGrid(id, "rg舗装情報_");
            Worksheet sheet = grid.CurrentWorksheet;
            共通Grid設定(grid, sheet);
            sheet.Resize(20, 4);
            // Uses the same ID tag as the basic sheet; 舗装情報Grid変更イベント reads it to find the
            // matching basic grid.
            sheet.Cells[0, 0].Tag = id;
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            sheet["A1"] = string.Empty;
            sheet["A2"] = "舗装厚再計算・確認メニュー";
            sheet["A3"] = "舗装構成番号";
            sheet["A4"] = "復旧方法";
            sheet["A5"] = "掘削深(m)";
            // These starting headings are replaced by BindToView when a composition is set, and by
            // the change handler when C4 changes.
            sheet[_舗装情報_左側_見出し_pos] = "本復旧";
            sheet[_舗装情報_右側_見出し_pos] = "仮復旧(路盤先行)";
            sheet["A7"] = "表基厚(mm)";
            sheet["C7"] = "表基厚(mm)";
            sheet["A8"] = "路盤(1)厚(mm)";
            sheet["C8"] = "路盤(1)厚(mm)";
            sheet["A9"] = "路盤(2)厚(mm)";
            sheet["C9"] = "路盤(2)厚(mm)";
            sheet["A10"] = "路盤(3)厚(mm)";
            sheet["C10"] = "路盤(3)厚(mm)";
            sheet["A11"] = "路盤(4)厚(mm)";
            sheet["C11"] = "路盤(4)厚(mm)";
            sheet["A12"] = "本復旧";
            sheet["A13"] = "単価区分";
            sheet["C13"] = "施工区分";
            sheet["A14"] = "発生土処分方法";
            sheet["C14"] = "改良土運搬方法";
            sheet["A15"] = "掘削縦(m)";
            sheet["A16"] = "掘削横(m)";
            sheet["A17"] = "切断控除長(m)";
            sheet["A18"] = "舗装面積控除(m2)";
            sheet["A19"] = "斜め切断タイプ";
            sheet["A20"] = "斜め切断厚(m)";

            sheet.MergeRange("A2:D2");
            sheet.MergeRange("B3:D3");
            sheet.MergeRange("A4:B4");
            sheet.MergeRange("C4:D4");
            sheet.MergeRange("A5:B5");
            sheet.MergeRange("C5:D5");
            sheet.MergeRange("A6:B6");
            sheet.MergeRange("C6:D6");
            sheet.MergeRange("A12:D12");
            sheet.MergeRange("A15:B15");
            sheet.MergeRange("A16:B16");
            sheet.MergeRange("A17:B17");
            sheet.MergeRange("A18:B18");
            sheet.MergeRange("A19:B19");
            sheet.MergeRange("A20:B20");

            sheet.Ranges["A1:D20"].Style.FontSize = ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            sheet.Ranges["A1:D20"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:D20"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:D20"].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges["A2:D2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A2:D2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A2:D2"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A6:D6"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A6:D6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A6:D6"].Style.BackColor = ReoGridSttings.薄紫;
            sheet.Ranges["A12:D12"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A12:D12"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A12:D12"].Style.BackColor = ReoGridSttings.薄紫;

            // (4,2,1,1) is C5, (14,2,4,1) is C15:C18 and (19,2,1,1) is C20; all three are
            // formatted as decimals.
            sheet.SetRangeDataFormat(4, 2, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(14, 2, 4, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(19, 2, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.Ranges[4, 2, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[14, 2, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[19, 2, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.SetColumnsWidth(0, 13, 150);
            sheet.SetColumnsWidth(1, 13, 150);
            sheet.SetColumnsWidth(2, 13, 150);
            sheet.SetColumnsWidth(3, 13, 150);

            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.Ranges["C4:C4"].IsReadonly = false;
            sheet.Ranges["B13:B13"].IsReadonly = false;
            sheet.Ranges["D13:D13"].IsReadonly = false;
            sheet.Ranges["B14:B14"].IsReadonly = false;
            sheet.Ranges["D14:D14"].IsReadonly = false;
            sheet.Ranges["C15:C20"].IsReadonly = false;

            罫線とクリップボード設定(sheet);

            sheet[_復旧方法CODE_pos] = CreateDropdownCell(_復旧方法ComboBoxData);
            sheet[_本復旧_単価区分CODE_pos] = CreateDropdownCell(_本復旧_単価区分ComboBoxData);
            sheet[_本復旧_施工区分CODE_pos] = CreateDropdownCell(_本復旧_施工区分ComboBoxData);
            sheet[_本復旧_発生土処分方法CODE_pos] = CreateDropdownCell(_本復旧_発生土処分方法ComboBoxData);
            sheet[_本復旧_改良土運搬方法CODE_pos] = CreateDropdownCell(_本復旧_改良土運搬方法ComboBoxData);
            sheet[_本復旧_斜め切断タイプCODE_pos] = CreateDropdownCell(_本復旧_斜め切断タイプComboBoxData);

            // B3 is blue rather than yellow because it is set only through the 舗装入力 button and its
            // picker, never typed.
            sheet.Ranges[_舗装構成番号_pos].Style.BackColor = ReoGridSttings.薄青;
            sheet.Ranges[_復旧方法CODE_pos].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["B13:B14"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["D13:D14"].Style.BackColor = ReoGridSttings.薄黄;
            sheet.Ranges["C15:C20"].Style.BackColor = ReoGridSttings.白;

            grid.CurrentWorksheet.CellDataChanged += 舗装情報Grid変更イベント;
        }

        /// <summary>
        /// Returns the first model with the given ID. First throws InvalidOperationException when
        /// nothing matches, so callers must pass IDs taken from existing tabs.
        /// </summary>
        private 人孔補修工開削入力DataModel FindDataModel(string id)
        {
            return _data.人孔補修工開削入力.人孔補修工開削入力DataModel.First(a => a.人孔補修工開削ID == id);
        }

        /// <summary>
        /// Opens the pavement picker for the selected tab, pre-filled with that tab's current
        /// composition if it has one. It then stores the choice on the model and redisplays every
        /// tab.
        /// </summary>
        private void Show舗装構成(object sender, EventArgs e)
        {
            // The record is taken from the selected tab's Tag, set in InitTab, not from the button
            // that was clicked.
            string select人孔補修工開削ID = tb人孔補修工開削.SelectedTab.Tag.ToString();
            Form15舗装構成 form;
            if (FindDataModel(select人孔補修工開削ID).舗装構成 == null)
            {
                form = new Form15舗装構成();
                form.ShowDialog();
            }
            else
            {
                form = new Form15舗装構成(FindDataModel(select人孔補修工開削ID).舗装構成);
                form.ShowDialog();
            }

            // Grid contents are copied into the models before BindToView below rewrites the cells
            // from the models. Without this step, anything typed since the last read would be
            // replaced by older model values.
            人孔補修工開削入力ViewModel vm = BindToViewModel();
            // The composition and its 今回 flag are set after BindToViewModel, which never reads
            // 舗装構成 from the grids, so the choice survives the copy.
            FindDataModel(select人孔補修工開削ID).舗装構成 = form.選択舗装構成ViewModel;
            FindDataModel(select人孔補修工開削ID).舗装構成.舗装構成_今回データフラグ = form.is今回データ;
            // vm is the object _data.人孔補修工開削入力 already refers to, because BindToViewModel returns
            // it.
            _data.人孔補修工開削入力 = vm;

            // Events on the selected tab's basic sheet are suspended around BindToView, which
            // itself also suspends and resumes them for each tab.
            GetGrid(select人孔補修工開削ID, "rg基本情報_").CurrentWorksheet.SuspendDataChangedEvents();
            BindToView();
            GetGrid(select人孔補修工開削ID, "rg基本情報_").CurrentWorksheet.ResumeDataChangedEvents();
        }

        /// <summary>
        /// Copies every tab's three sheets into its model. Free-text cells go through
        /// StringExtension.ConvertToString, and dropdown cells have their shown text turned into
        /// the dictionary key by ConvertValueToKey. 舗装構成, the headings and the pavement sheet's C5
        /// are not read; depth comes from the basic sheet's B26.
        /// </summary>
        private 人孔補修工開削入力ViewModel BindToViewModel()
        {
            foreach (人孔補修工開削入力DataModel model in _data.人孔補修工開削入力.人孔補修工開削入力DataModel)
            {
                Worksheet 基本情報 = GetGrid(model.人孔補修工開削ID, "rg基本情報_").CurrentWorksheet;
                Worksheet 人孔内部情報 = GetGrid(model.人孔補修工開削ID, "rg人孔内部情報_").CurrentWorksheet;
                Worksheet 舗装情報 = GetGrid(model.人孔補修工開削ID, "rg舗装情報_").CurrentWorksheet;

                // 補修名称 is stored as shown. If BindToView displayed the タイトル in place of "初期表示",
                // the title is what gets saved.
                model.補修名称 = StringExtension.ConvertToString(基本情報.Cells[_補修名称_pos].Data);
                model.単価区分CODE = _人孔補修工開削入力Service.ConvertValueToKey(_単価区分ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_単価区分CODE_pos].Data));
                model.施工区分CODE = _人孔補修工開削入力Service.ConvertValueToKey(_施工区分ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_施工区分CODE_pos].Data));
                model.発生土処分方法CODE = _人孔補修工開削入力Service.ConvertValueToKey(_発生土処分方法ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_発生土処分方法CODE_pos].Data));
                model.改良土運搬方法CODE = _人孔補修工開削入力Service.ConvertValueToKey(_改良土運搬方法ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_改良土運搬方法CODE_pos].Data));
                model.補修範囲CODE = _人孔補修工開削入力Service.ConvertValueToKey(_補修範囲ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_補修範囲CODE_pos].Data));
                model.既設人孔蓋CODE = _人孔補修工開削入力Service.ConvertValueToKey(_既設人孔蓋ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_既設人孔蓋CODE_pos].Data));
                model.蓋枠_再利用_新品CODE = _人孔補修工開削入力Service.ConvertValueToKey(_蓋枠_再利用_新品ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_蓋枠_再利用_新品CODE_pos].Data));
                model.新設人孔蓋CODE = _人孔補修工開削入力Service.ConvertValueToKey(_新設人孔蓋ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_新設人孔蓋CODE_pos].Data));
                model.モルタル型枠高_m = StringExtension.ConvertToString(基本情報.Cells[_モルタル型枠高_m_pos].Data);
                model.モルタル型枠工CODE = _人孔補修工開削入力Service.ConvertValueToKey(_モルタル型枠工ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_モルタル型枠工CODE_pos].Data));
                model.調整ブロック1CODE = _人孔補修工開削入力Service.ConvertValueToKey(_調整ブロック1ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_調整ブロック1CODE_pos].Data));
                model.調整ブロック2CODE = _人孔補修工開削入力Service.ConvertValueToKey(_調整ブロック2ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_調整ブロック2CODE_pos].Data));
                model.アンカーボルト数 = StringExtension.ConvertToString(基本情報.Cells[_アンカーボルト数_pos].Data);
                model.既設側塊CODE = _人孔補修工開削入力Service.ConvertValueToKey(_既設側塊ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_既設側塊CODE_pos].Data));
                model.側塊_再利用_新品CODE = _人孔補修工開削入力Service.ConvertValueToKey(_側塊_再利用_新品ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_側塊_再利用_新品CODE_pos].Data));
                model.新設側塊CODE = _人孔補修工開削入力Service.ConvertValueToKey(_新設側塊ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_新設側塊CODE_pos].Data));
                model.床版_再利用_新品CODE = _人孔補修工開削入力Service.ConvertValueToKey(_床版_再利用_新品ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_床版_再利用_新品CODE_pos].Data));
                model.床版CODE = _人孔補修工開削入力Service.ConvertValueToKey(_床版ComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_床版CODE_pos].Data));
                model.掘削縦_m = StringExtension.ConvertToString(基本情報.Cells[_掘削縦_m_pos].Data);
                model.掘削横_m = StringExtension.ConvertToString(基本情報.Cells[_掘削横_m_pos].Data);
                model.掘削深_m = StringExtension.ConvertToString(基本情報.Cells[_掘削深_m_pos].Data);
                model.舗装面積控除_m2 = StringExtension.ConvertToString(基本情報.Cells[_舗装面積控除_m2_pos].Data);
                model.舗装切断控除_m = StringExtension.ConvertToString(基本情報.Cells[_舗装切断控除_m_pos].Data);
                model.斜め切断タイプCODE = _人孔補修工開削入力Service.ConvertValueToKey(_斜め切断タイプComboBoxData, StringExtension.ComboBoxConvertToString(基本情報.Cells[_斜め切断タイプCODE_pos].Data));
                model.斜め切断厚_m = StringExtension.ConvertToString(基本情報.Cells[_斜め切断厚_m_pos].Data);

                // Interior sheet fields: each pipe row yields up to two codes plus a count string.
                model.足掛金物撤去据付本数 = StringExtension.ConvertToString(人孔内部情報.Cells[_足掛金物撤去据付本数_pos].Data);
                model.副管据付工_内副管1_本管径CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管据付工_内副管1_本管径ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管据付工_内副管1_本管径CODE_pos].Data));
                model.副管据付工_内副管1_副管高CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管据付工_内副管1_副管高ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管据付工_内副管1_副管高CODE_pos].Data));
                model.副管据付工_内副管1_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_副管据付工_内副管1_箇所_pos].Data);
                model.副管据付工_内副管2_本管径CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管据付工_内副管2_本管径ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管据付工_内副管2_本管径CODE_pos].Data));
                model.副管据付工_内副管2_副管高CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管据付工_内副管2_副管高ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管据付工_内副管2_副管高CODE_pos].Data));
                model.副管据付工_内副管2_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_副管据付工_内副管2_箇所_pos].Data);
                model.副管据付工_内副管3_本管径CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管据付工_内副管3_本管径ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管据付工_内副管3_本管径CODE_pos].Data));
                model.副管据付工_内副管3_副管高CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管据付工_内副管3_副管高ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管据付工_内副管3_副管高CODE_pos].Data));
                model.副管据付工_内副管3_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_副管据付工_内副管3_箇所_pos].Data);
                model.副管撤去工_内副管1_副管高CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管撤去工_内副管1_副管高ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管撤去工_内副管1_副管高CODE_pos].Data));
                model.副管撤去工_内副管1_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_副管撤去工_内副管1_箇所_pos].Data);
                model.副管撤去工_内副管2_副管高CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管撤去工_内副管2_副管高ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管撤去工_内副管2_副管高CODE_pos].Data));
                model.副管撤去工_内副管2_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_副管撤去工_内副管2_箇所_pos].Data);
                model.副管撤去工_内副管3_副管高CODE = _人孔補修工開削入力Service.ConvertValueToKey(_副管撤去工_内副管3_副管高ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_副管撤去工_内副管3_副管高CODE_pos].Data));
                model.副管撤去工_内副管3_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_副管撤去工_内副管3_箇所_pos].Data);
                model.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE = _人孔補修工開削入力Service.ConvertValueToKey(_特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE_pos].Data));
                model.特殊内副管取付工_内副管1_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_特殊内副管取付工_内副管1_箇所_pos].Data);
                model.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE = _人孔補修工開削入力Service.ConvertValueToKey(_特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE_pos].Data));
                model.特殊内副管取付工_内副管2_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_特殊内副管取付工_内副管2_箇所_pos].Data);
                model.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE = _人孔補修工開削入力Service.ConvertValueToKey(_特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData, StringExtension.ComboBoxConvertToString(人孔内部情報.Cells[_特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos].Data));
                model.特殊内副管取付工_内副管3_箇所 = StringExtension.ConvertToString(人孔内部情報.Cells[_特殊内副管取付工_内副管3_箇所_pos].Data);

                // Pavement sheet fields. B7:B11 and D7:D11 are read back as whatever 表記厚_路盤厚設定
                // last wrote into them.
                model.復旧方法CODE = _人孔補修工開削入力Service.ConvertValueToKey(_復旧方法ComboBoxData, StringExtension.ComboBoxConvertToString(舗装情報.Cells[_復旧方法CODE_pos].Data));
                model.舗装_左側_表基_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_左側_表基厚_pos].Data);
                model.舗装_左側_路盤1_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_左側_路盤1_pos].Data);
                model.舗装_左側_路盤2_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_左側_路盤2_pos].Data);
                model.舗装_左側_路盤3_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_左側_路盤3_pos].Data);
                model.舗装_左側_路盤4_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_左側_路盤4_pos].Data);
                model.舗装_右側_表基_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_右側_表基厚_pos].Data);
                model.舗装_右側_路盤1_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_右側_路盤1_pos].Data);
                model.舗装_右側_路盤2_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_右側_路盤2_pos].Data);
                model.舗装_右側_路盤3_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_右側_路盤3_pos].Data);
                model.舗装_右側_路盤4_厚_mm = StringExtension.ConvertToString(舗装情報.Cells[_舗装情報_右側_路盤4_pos].Data);
                model.本復旧_単価区分CODE = _人孔補修工開削入力Service.ConvertValueToKey(_本復旧_単価区分ComboBoxData, StringExtension.ComboBoxConvertToString(舗装情報.Cells[_本復旧_単価区分CODE_pos].Data));
                model.本復旧_施工区分CODE = _人孔補修工開削入力Service.ConvertValueToKey(_本復旧_施工区分ComboBoxData, StringExtension.ComboBoxConvertToString(舗装情報.Cells[_本復旧_施工区分CODE_pos].Data));
                model.本復旧_発生土処分方法CODE = _人孔補修工開削入力Service.ConvertValueToKey(_本復旧_発生土処分方法ComboBoxData, StringExtension.ComboBoxConvertToString(舗装情報.Cells[_本復旧_発生土処分方法CODE_pos].Data));
                model.本復旧_改良土運搬方法CODE = _人孔補修工開削入力Service.ConvertValueToKey(_本復旧_改良土運搬方法ComboBoxData, StringExtension.ComboBoxConvertToString(舗装情報.Cells[_本復旧_改良土運搬方法CODE_pos].Data));
                model.本復旧_掘削縦_m = StringExtension.ConvertToString(舗装情報.Cells[_本復旧_掘削縦_m_pos].Data);
                model.本復旧_掘削横_m = StringExtension.ConvertToString(舗装情報.Cells[_本復旧_掘削横_m_pos].Data);
                model.本復旧_舗装切断控除_m = StringExtension.ConvertToString(舗装情報.Cells[_本復旧_舗装切断控除_m_pos].Data);
                model.本復旧_舗装面積控除_m2 = StringExtension.ConvertToString(舗装情報.Cells[_本復旧_舗装面積控除_m2_pos].Data);
                model.本復旧_斜め切断タイプCODE = _人孔補修工開削入力Service.ConvertValueToKey(_本復旧_斜め切断タイプComboBoxData, StringExtension.ComboBoxConvertToString(舗装情報.Cells[_本復旧_斜め切断タイプCODE_pos].Data));
                model.本復旧_斜め切断厚_m = StringExtension.ConvertToString(舗装情報.Cells[_本復旧_斜め切断厚_m_pos].Data);
            }

            return _data.人孔補修工開削入力;
        }

        /// <summary>
        /// Writes every model into its tab's sheets in Index order, turning stored keys into
        /// dropdown text with ConvertKeyToValue. Events on the basic and pavement sheets are
        /// suspended for the whole tab. Otherwise filling the range, reuse and restoration cells
        /// would run the handlers, which clear dependent dropdowns and overwrite B24:B26 from
        /// master data.
        /// </summary>
        private void BindToView()
        {
            foreach (人孔補修工開削入力DataModel item in _data.人孔補修工開削入力.人孔補修工開削入力DataModel.OrderBy(a => a.Index))
            {
                Worksheet 基本情報 = GetGrid(item.人孔補修工開削ID, "rg基本情報_").CurrentWorksheet;
                Worksheet 人孔内部情報 = GetGrid(item.人孔補修工開削ID, "rg人孔内部情報_").CurrentWorksheet;
                Worksheet 舗装情報 = GetGrid(item.人孔補修工開削ID, "rg舗装情報_").CurrentWorksheet;
                基本情報.SuspendDataChangedEvents();
                舗装情報.SuspendDataChangedEvents();

                // data is looked up again by ID; when IDs are unique it is the same object as
                // item.
                人孔補修工開削入力DataModel data = FindDataModel(item.人孔補修工開削ID);

                string 補修名称 = data.補修名称;
                // A 補修名称 of "初期表示" means no name has been entered, so the tab title is shown
                // instead.
                if (補修名称 == "初期表示")
                {
                    基本情報.Cells[_補修名称_pos].Data = data.タイトル;
                }
                else
                {
                    基本情報.Cells[_補修名称_pos].Data = 補修名称;
                }

                // ConvertKeyToValue is the inverse of the ConvertValueToKey used when reading
                // back, so a key round-trips through its display text.
                基本情報.Cells[_単価区分CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_単価区分ComboBoxData, data.単価区分CODE);
                基本情報.Cells[_施工区分CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_施工区分ComboBoxData, data.施工区分CODE);
                基本情報.Cells[_発生土処分方法CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, data.発生土処分方法CODE);
                基本情報.Cells[_改良土運搬方法CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, data.改良土運搬方法CODE);
                基本情報.Cells[_補修範囲CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_補修範囲ComboBoxData, data.補修範囲CODE);
                基本情報.Cells[_既設人孔蓋CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_既設人孔蓋ComboBoxData, data.既設人孔蓋CODE);
                基本情報.Cells[_蓋枠_再利用_新品CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_蓋枠_再利用_新品ComboBoxData, data.蓋枠_再利用_新品CODE);
                基本情報.Cells[_新設人孔蓋CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_新設人孔蓋ComboBoxData, data.新設人孔蓋CODE);
                基本情報.Cells[_モルタル型枠高_m_pos].Data = data.モルタル型枠高_m;
                基本情報.Cells[_モルタル型枠工CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_モルタル型枠工ComboBoxData, data.モルタル型枠工CODE);
                基本情報.Cells[_調整ブロック1CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_調整ブロック1ComboBoxData, data.調整ブロック1CODE);
                基本情報.Cells[_調整ブロック2CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_調整ブロック2ComboBoxData, data.調整ブロック2CODE);
                基本情報.Cells[_アンカーボルト数_pos].Data = data.アンカーボルト数;
                基本情報.Cells[_既設側塊CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_既設側塊ComboBoxData, data.既設側塊CODE);
                基本情報.Cells[_側塊_再利用_新品CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_側塊_再利用_新品ComboBoxData, data.側塊_再利用_新品CODE);
                基本情報.Cells[_新設側塊CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_新設側塊ComboBoxData, data.新設側塊CODE);
                基本情報.Cells[_床版_再利用_新品CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_床版_再利用_新品ComboBoxData, data.床版_再利用_新品CODE);
                基本情報.Cells[_床版CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_床版ComboBoxData, data.床版CODE);
                基本情報.Cells[_掘削縦_m_pos].Data = data.掘削縦_m;
                基本情報.Cells[_掘削横_m_pos].Data = data.掘削横_m;
                基本情報.Cells[_掘削深_m_pos].Data = data.掘削深_m;
                基本情報.Cells[_舗装面積控除_m2_pos].Data = data.舗装面積控除_m2;
                基本情報.Cells[_舗装切断控除_m_pos].Data = data.舗装切断控除_m;
                基本情報.Cells[_斜め切断タイプCODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_斜め切断タイプComboBoxData, data.斜め切断タイプCODE);
                基本情報.Cells[_斜め切断厚_m_pos].Data = data.斜め切断厚_m;

                // The interior sheet is filled without suspending events because no handler is
                // attached to it.
                人孔内部情報.Cells[_足掛金物撤去据付本数_pos].Data = data.足掛金物撤去据付本数;
                人孔内部情報.Cells[_副管据付工_内副管1_本管径CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管据付工_内副管1_本管径ComboBoxData, data.副管据付工_内副管1_本管径CODE);
                人孔内部情報.Cells[_副管据付工_内副管1_副管高CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管据付工_内副管1_副管高ComboBoxData, data.副管据付工_内副管1_副管高CODE);
                人孔内部情報.Cells[_副管据付工_内副管1_箇所_pos].Data = data.副管据付工_内副管1_箇所;
                人孔内部情報.Cells[_副管据付工_内副管2_本管径CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管据付工_内副管2_本管径ComboBoxData, data.副管据付工_内副管2_本管径CODE);
                人孔内部情報.Cells[_副管据付工_内副管2_副管高CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管据付工_内副管2_副管高ComboBoxData, data.副管据付工_内副管2_副管高CODE);
                人孔内部情報.Cells[_副管据付工_内副管2_箇所_pos].Data = data.副管据付工_内副管2_箇所;
                人孔内部情報.Cells[_副管据付工_内副管3_本管径CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管据付工_内副管3_本管径ComboBoxData, data.副管据付工_内副管3_本管径CODE);
                人孔内部情報.Cells[_副管据付工_内副管3_副管高CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管据付工_内副管3_副管高ComboBoxData, data.副管据付工_内副管3_副管高CODE);
                人孔内部情報.Cells[_副管据付工_内副管3_箇所_pos].Data = data.副管据付工_内副管3_箇所;
                人孔内部情報.Cells[_副管撤去工_内副管1_副管高CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管撤去工_内副管1_副管高ComboBoxData, data.副管撤去工_内副管1_副管高CODE);
                人孔内部情報.Cells[_副管撤去工_内副管1_箇所_pos].Data = data.副管撤去工_内副管1_箇所;
                人孔内部情報.Cells[_副管撤去工_内副管2_副管高CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管撤去工_内副管2_副管高ComboBoxData, data.副管撤去工_内副管2_副管高CODE);
                人孔内部情報.Cells[_副管撤去工_内副管2_箇所_pos].Data = data.副管撤去工_内副管2_箇所;
                人孔内部情報.Cells[_副管撤去工_内副管3_副管高CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_副管撤去工_内副管3_副管高ComboBoxData, data.副管撤去工_内副管3_副管高CODE);
                人孔内部情報.Cells[_副管撤去工_内副管3_箇所_pos].Data = data.副管撤去工_内副管3_箇所;
                人孔内部情報.Cells[_特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_特殊内副管取付工_内副管1_副管径_人孔形状_落差ComboBoxData, data.特殊内副管取付工_内副管1_副管径_人孔形状_落差CODE);
                人孔内部情報.Cells[_特殊内副管取付工_内副管1_箇所_pos].Data = data.特殊内副管取付工_内副管1_箇所;
                人孔内部情報.Cells[_特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_特殊内副管取付工_内副管2_副管径_人孔形状_落差ComboBoxData, data.特殊内副管取付工_内副管2_副管径_人孔形状_落差CODE);
                人孔内部情報.Cells[_特殊内副管取付工_内副管2_箇所_pos].Data = data.特殊内副管取付工_内副管2_箇所;
                人孔内部情報.Cells[_特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_特殊内副管取付工_内副管3_副管径_人孔形状_落差ComboBoxData, data.特殊内副管取付工_内副管3_副管径_人孔形状_落差CODE);
                人孔内部情報.Cells[_特殊内副管取付工_内副管3_箇所_pos].Data = data.特殊内副管取付工_内副管3_箇所;

                // The pavement display runs only when a composition is set. It uses the model's
                // 復旧方法CODE directly, and C4 is written afterwards with events suspended, so no
                // recalculation is triggered.
                if (item.舗装構成 != null)
                {
                    try
                    {
                        舗装情報.Cells[_舗装構成番号_pos].Data = 舗装Util.表示用名称の取得(item.舗装構成);
                        舗装情報.Cells[_舗装情報_左側_見出し_pos].Data = 左側見出し(item.復旧方法CODE);
                        舗装情報.Cells[_舗装情報_右側_見出し_pos].Data = 右側見出し(item.復旧方法CODE);
                        表記厚_路盤厚設定(舗装情報, item);
                    }
                    catch (Exception)
                    {
                        // If building the name, headings or thicknesses throws, the composition is
                        // dropped from the model. 入力チェック then treats the record as incomplete
                        // until a composition is picked again.
                        item.舗装構成 = null;
                    }
                }

                舗装情報.Cells[_復旧方法CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_復旧方法ComboBoxData, data.復旧方法CODE);
                // C5 mirrors the depth from basic sheet B26; it is display-only and is not read
                // back.
                舗装情報.Cells[_舗装情報_掘削深_pos].Data = data.掘削深_m;
                舗装情報.Cells[_本復旧_単価区分CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_本復旧_単価区分ComboBoxData, data.本復旧_単価区分CODE);
                舗装情報.Cells[_本復旧_施工区分CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_本復旧_施工区分ComboBoxData, data.本復旧_施工区分CODE);
                舗装情報.Cells[_本復旧_発生土処分方法CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_本復旧_発生土処分方法ComboBoxData, data.本復旧_発生土処分方法CODE);
                舗装情報.Cells[_本復旧_改良土運搬方法CODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_本復旧_改良土運搬方法ComboBoxData, data.本復旧_改良土運搬方法CODE);
                舗装情報.Cells[_本復旧_掘削縦_m_pos].Data = data.本復旧_掘削縦_m;
                舗装情報.Cells[_本復旧_掘削横_m_pos].Data = data.本復旧_掘削横_m;
                舗装情報.Cells[_本復旧_舗装切断控除_m_pos].Data = data.本復旧_舗装切断控除_m;
                舗装情報.Cells[_本復旧_舗装面積控除_m2_pos].Data = data.本復旧_舗装面積控除_m2;
                舗装情報.Cells[_本復旧_斜め切断タイプCODE_pos].Data = _人孔補修工開削入力Service.ConvertKeyToValue(_本復旧_斜め切断タイプComboBoxData, data.本復旧_斜め切断タイプCODE);
                舗装情報.Cells[_本復旧_斜め切断厚_m_pos].Data = data.本復旧_斜め切断厚_m;

                // Events resume only after all three sheets for this tab have been filled.
                基本情報.ResumeDataChangedEvents();
                舗装情報.ResumeDataChangedEvents();
            }
        }

        /// <summary>
        /// Heading for the left column, which shows the work-start thicknesses. Codes 13, 14 and 15
        /// give 現況舗装, while 1, 2, 3, 4, 7 and any other code give 本復旧.
        /// </summary>
        private string 左側見出し(int 復旧タイプコード)
        {
            string 見出し = string.Empty;
            switch (復旧タイプコード)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 7:
                    見出し = "本復旧";
                    break;
                case 13:
                case 14:
                case 15:
                    見出し = "現況舗装";
                    break;
                default:
                    見出し = "本復旧";
                    break;
            }

            return 見出し;
        }

        /// <summary>
        /// Heading for the right column, which shows the restoration thicknesses. Code 2 and
        /// unknown codes give 本復旧, 1, 4 and 15 give 仮復旧(路盤先行), 3 and 14 give 仮復旧, and 7 and 13 give
        /// 委託復旧. For example, code 15 shows 現況舗装 on the left and 仮復旧(路盤先行) on the right.
        /// </summary>
        private string 右側見出し(int 復旧タイプコード)
        {
            string 見出し = string.Empty;
            switch (復旧タイプコード)
            {
                case 2:
                    見出し = "本復旧";
                    break;
                case 1:
                case 4:
                case 15:
                    見出し = "仮復旧(路盤先行)";
                    break;
                case 3:
                case 14:
                    見出し = "仮復旧";
                    break;
                case 7:
                case 13:
                    見出し = "委託復旧";
                    break;
                default:
                    見出し = "本復旧";
                    break;
            }

            return 見出し;
        }

        /// <summary>
        /// Fills the pavement sheet's thickness cells for one record: the left column from the
        /// work-start layers and the right from the restoration layers that 舗装Util returns for the
        /// record's restoration code. Each column shows the surface thickness in full, then base
        /// layers down to the excavation depth, with the layer the depth ends in cut to the
        /// remainder. Writes nothing when no composition is set.
        /// </summary>
        private void 表記厚_路盤厚設定(Worksheet 舗装情報Sheet, 人孔補修工開削入力DataModel item)
        {
            if (item.舗装構成 == null)
            {
                return;
            }

            // 掘削深_m is read in metres and multiplied by 1000. The surface thickness from 舗装Util is
            // scaled the same way, while the 路盤 thicknesses are used as returned, so all
            // comparisons share the unit of the (mm) rows.
            decimal 掘削深 = StringExtension.ConvertToDecimal(item.掘削深_m) * 1000m;

            decimal 開始時表基厚 = 舗装Util.人孔補修工開削用_工事開始時_表基厚の取得(item.舗装構成, item.復旧方法CODE) * 1000m;
            // The detail lookup is repeated once per layer, passing false for the work-start
            // structure; the four restoration lookups below pass true.
            decimal 開始時路盤1 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, false).路盤1_厚);
            decimal 開始時路盤2 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, false).路盤2_厚);
            decimal 開始時路盤3 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, false).路盤3_厚);
            decimal 開始時路盤4 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, false).路盤4_厚);

            decimal 復旧時表基厚 = 舗装Util.人孔補修工開削用_復旧時_表基厚の取得(item.舗装構成, item.復旧方法CODE) * 1000m;
            decimal 復旧時路盤1 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, true).路盤1_厚);
            decimal 復旧時路盤2 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, true).路盤2_厚);
            decimal 復旧時路盤3 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, true).路盤3_厚);
            decimal 復旧時路盤4 = StringExtension.ConvertToDecimal(舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.復旧方法CODE, true).路盤4_厚);

            string 左路盤1 = "";
            string 左路盤2 = "";
            string 左路盤3 = "";
            string 左路盤4 = "";
            string 右路盤1 = "";
            string 右路盤2 = "";
            string 右路盤3 = "";
            string 右路盤4 = "";

            // The branches test the cumulative boundaries from deepest to shallowest. Example:
            // surface 100, layers 150, 200, 100 and 100, depth 400. 400 is below 650, 550 and 450
            // but at least 250, so layer 1 shows 150, layer 2 shows 400 − 250 = 150, and layers 3
            // and 4 stay blank.
            if (掘削深 >= 開始時表基厚 + 開始時路盤1 + 開始時路盤2 + 開始時路盤3 + 開始時路盤4)
            {
                左路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤1);
                左路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤2);
                左路盤3 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤3);
                左路盤4 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤4);
            }
            else if (掘削深 < 開始時表基厚 + 開始時路盤1 + 開始時路盤2 + 開始時路盤3 + 開始時路盤4 && 掘削深 >= 開始時表基厚 + 開始時路盤1 + 開始時路盤2 + 開始時路盤3)
            {
                // The depth ends inside layer 4, so layers 1 to 3 are shown in full. When a layer
                // is 0 thick, two boundaries coincide and the earlier, deeper branch wins, because
                // the tests run in this order.
                左路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤1);
                左路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤2);
                左路盤3 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤3);
                左路盤4 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - (開始時表基厚 + 開始時路盤1 + 開始時路盤2 + 開始時路盤3));
            }
            else if (掘削深 < 開始時表基厚 + 開始時路盤1 + 開始時路盤2 + 開始時路盤3 && 掘削深 >= 開始時表基厚 + 開始時路盤1 + 開始時路盤2)
            {
                左路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤1);
                左路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤2);
                左路盤3 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - (開始時表基厚 + 開始時路盤1 + 開始時路盤2));
                左路盤4 = string.Empty;
            }
            else if (掘削深 < 開始時表基厚 + 開始時路盤1 + 開始時路盤2 && 掘削深 >= 開始時表基厚 + 開始時路盤1)
            {
                左路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(開始時路盤1);
                左路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - (開始時表基厚 + 開始時路盤1));
                左路盤3 = string.Empty;
                左路盤4 = string.Empty;
            }
            else if (掘削深 < 開始時表基厚 + 開始時路盤1 && 掘削深 >= 開始時表基厚)
            {
                // The depth ends inside layer 1, so only the part below the surface is shown; for
                // example, surface 100 and depth 180 give 80.
                左路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - 開始時表基厚);
                左路盤2 = string.Empty;
                左路盤3 = string.Empty;
                左路盤4 = string.Empty;
            }
            else if (掘削深 < 開始時表基厚)
            {
                // A depth shallower than the surface layer leaves all four layers blank, while the
                // surface thickness itself is still written in full below.
                左路盤1 = string.Empty;
                左路盤2 = string.Empty;
                左路盤3 = string.Empty;
                左路盤4 = string.Empty;
            }

            // The right column repeats the same steps against the restoration layers, using the
            // same excavation depth.
            if (掘削深 >= 復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2 + 復旧時路盤3 + 復旧時路盤4)
            {
                右路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤1);
                右路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤2);
                右路盤3 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤3);
                右路盤4 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤4);
            }
            else if (掘削深 < 復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2 + 復旧時路盤3 + 復旧時路盤4 && 掘削深 >= 復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2 + 復旧時路盤3)
            {
                右路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤1);
                右路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤2);
                右路盤3 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤3);
                右路盤4 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - (復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2 + 復旧時路盤3));
            }
            else if (掘削深 < 復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2 + 復旧時路盤3 && 掘削深 >= 復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2)
            {
                右路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤1);
                右路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤2);
                右路盤3 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - (復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2));
                右路盤4 = string.Empty;
            }
            else if (掘削深 < 復旧時表基厚 + 復旧時路盤1 + 復旧時路盤2 && 掘削深 >= 復旧時表基厚 + 復旧時路盤1)
            {
                右路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(復旧時路盤1);
                右路盤2 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - (復旧時表基厚 + 復旧時路盤1));
                右路盤3 = string.Empty;
                右路盤4 = string.Empty;
            }
            else if (掘削深 < 復旧時表基厚 + 復旧時路盤1 && 掘削深 >= 復旧時表基厚)
            {
                右路盤1 = DecimalExtension.ConvertToStr_ZeroをEmpty(掘削深 - 復旧時表基厚);
                右路盤2 = string.Empty;
                右路盤3 = string.Empty;
                右路盤4 = string.Empty;
            }
            else if (掘削深 < 復旧時表基厚)
            {
                右路盤1 = string.Empty;
                右路盤2 = string.Empty;
                右路盤3 = string.Empty;
                右路盤4 = string.Empty;
            }

            // The surface thickness is written as a decimal and the layers as strings. Both
            // columns are rewritten on every call, so values from an earlier restoration type
            // never remain.
            舗装情報Sheet.Cells[_舗装情報_左側_表基厚_pos].Data = 開始時表基厚;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤1_pos].Data = 左路盤1;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤2_pos].Data = 左路盤2;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤3_pos].Data = 左路盤3;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤4_pos].Data = 左路盤4;
            舗装情報Sheet.Cells[_舗装情報_右側_表基厚_pos].Data = 復旧時表基厚;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤1_pos].Data = 右路盤1;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤2_pos].Data = 右路盤2;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤3_pos].Data = 右路盤3;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤4_pos].Data = 右路盤4;
        }

        /// <summary>
        /// Runs on every close, whether from the button, the menu, the window frame or a Close
        /// after the calculation form. It saves the grids through the service, so leaving the
        /// screen always stores the current input.
        /// </summary>
        private void 人孔補修工開削入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ReoGridUtil.ForceEditEnd is called before the grids are read in each save path of
            // this form.
            ReoGridUtil.ForceEditEnd(this);
            _人孔補修工開削入力Service.データ保存(_tag, BindToViewModel());
        }

        private void bt終了_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves, hides this form and opens the calculation form with the result of 入力チェック. If that
        /// form sets CloseFlag, this form closes too and FormClosed saves again; otherwise it
        /// becomes visible again.
        /// </summary>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            ReoGridUtil.ForceEditEnd(this);
            人孔補修工開削入力ViewModel vm = BindToViewModel();
            _人孔補修工開削入力Service.データ保存(_tag, vm);
            this.Visible = false;
            // Validation runs after the save, so incomplete input is still stored; the result only
            // goes to the calculation form.
            bool isValid = 入力チェック(vm);
            Form29人孔補修工開削計算実行 form = new Form29人孔補修工開削計算実行(_tag, isValid);
            form.ShowDialog();
            if (form.CloseFlag)
            {
                Close();
                return;
            }

            this.Visible = true;
        }

        /// <summary>
        /// Returns false as soon as any record has a blank 掘削深_m or no 舗装構成, and an empty list
        /// returns true. For example, with two records where the second lacks a composition, the
        /// loop returns false on the second.
        /// </summary>
        private bool 入力チェック(人孔補修工開削入力ViewModel vm)
        {
            if (vm.人孔補修工開削入力DataModel.Any())
            {
                foreach (人孔補修工開削入力DataModel model in vm.人孔補修工開削入力DataModel)
                {
                    if (string.IsNullOrWhiteSpace(model.掘削深_m))
                    {
                        return false;
                    }

                    if (model.舗装構成 == null)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Follows the same save-and-open sequence as 計算実行, but always passes false and skips
        /// 入力チェック; here the form is hidden before the grids are read and saved.
        /// </summary>
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            ReoGridUtil.ForceEditEnd(this);
            _人孔補修工開削入力Service.データ保存(_tag, BindToViewModel());
            Form29人孔補修工開削計算実行 form = new Form29人孔補修工開削計算実行(_tag, false);
            form.ShowDialog();
            if (form.CloseFlag)
            {
                Close();
                return;
            }

            this.Visible = true;
        }

        /// <summary>
        /// Opens the summary form with only the tag. No grid data is copied to the models at this
        /// point.
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            ReoGridUtil.ForceEditEnd(this);
            Form34人孔補修工開削集計 form = new Form34人孔補修工開削集計(_tag);
            form.ShowDialog();
        }

        /// <summary>
        /// Maps shown text back to its key with First, so text that matches no dictionary value
        /// throws InvalidOperationException. The change handlers use it on the cell that has just
        /// changed.
        /// </summary>
        private static int SelectedKey(Dictionary<int, string> comboBoxData, string selectData)
        {
            return comboBoxData.Where(a => a.Value == selectData).Select(a => a.Key).First();
        }

        /// <summary>
        /// Does the same lookup for a cell read by address, but FirstOrDefault returns 0 when no
        /// value matches, such as for cleared text. The height and size helpers treat 0 or below as
        /// no selection.
        /// </summary>
        private static int SelectedKeyOrDefault(Dictionary<int, string> comboBoxData, Worksheet ws, string pos)
        {
            return comboBoxData.Where(a => a.Value == StringExtension.ComboBoxConvertToString(ws.Cells[pos].Data)).Select(a => a.Key).FirstOrDefault();
        }

        /// <summary>
        /// Reacts to edits on one tab's basic sheet: it toggles dependent dropdowns, copies a new
        /// depth to the pavement sheet and the model, and recomputes depth and excavation size from
        /// master data. Its own cell writes raise this event again, so one change can cascade. For
        /// example, a new range can clear B17, whose event recomputes B26, whose event then updates
        /// the pavement thicknesses.
        /// </summary>
        private void 基本情報Grid変更イベント(object sender, CellEventArgs e)
        {
            Worksheet sheet = (Worksheet)sender;
            // The ID comes from the Tag set on A1 in Setting基本情報Grid.
            string id = sheet.Cells[0, 0].Tag.ToString();
            ReoGridControl 舗装情報Grid = GetGrid(id, "rg舗装情報_");

            // The first chain compares the changed cell's address with the position constants, so
            // at most one of its branches runs for a given cell.
            if (e.Cell.Position.Equals(_側塊_再利用_新品CODE_pos))
            {
                string selectData = StringExtension.ComboBoxConvertToString(e.Cell.Data);
                // Key 1 of the reuse-type list enables the new side-block dropdown and any other
                // key locks it. Both paths also clear the text in B19.
                if (SelectedKey(_側塊_再利用_新品ComboBoxData, selectData) == 1)
                {
                    ComboBoxオン(sheet, _新設側塊CODE_pos, _新設側塊ComboBoxData);
                }
                else
                {
                    ComboBoxオフ(sheet, _新設側塊CODE_pos);
                }
            }
            else if (e.Cell.Position.Equals(_蓋枠_再利用_新品CODE_pos))
            {
                string selectData = StringExtension.ComboBoxConvertToString(e.Cell.Data);
                if (SelectedKey(_蓋枠_再利用_新品ComboBoxData, selectData) == 1)
                {
                    ComboBoxオン(sheet, _新設人孔蓋CODE_pos, _新設人孔蓋ComboBoxData);
                }
                else
                {
                    ComboBoxオフ(sheet, _新設人孔蓋CODE_pos);
                }
            }
            else if (e.Cell.Position.Equals(_補修範囲CODE_pos))
            {
                string selectData = StringExtension.ComboBoxConvertToString(e.Cell.Data);
                // Key 0 locks all side-block and slab cells, 1 enables only the side blocks, and 2
                // enables all five; any other key leaves them unchanged. Every toggled cell is
                // cleared, so earlier choices there are lost.
                int 補修範囲 = SelectedKey(_補修範囲ComboBoxData, selectData);
                if (補修範囲 == 0)
                {
                    ComboBoxオフ(sheet, _既設側塊CODE_pos);
                    ComboBoxオフ(sheet, _側塊_再利用_新品CODE_pos);
                    ComboBoxオフ(sheet, _新設側塊CODE_pos);
                    ComboBoxオフ(sheet, _床版_再利用_新品CODE_pos);
                    ComboBoxオフ(sheet, _床版CODE_pos);
                }
                else if (補修範囲 == 1)
                {
                    ComboBoxオン(sheet, _既設側塊CODE_pos, _既設側塊ComboBoxData);
                    ComboBoxオン(sheet, _側塊_再利用_新品CODE_pos, _側塊_再利用_新品ComboBoxData);
                    ComboBoxオン(sheet, _新設側塊CODE_pos, _新設側塊ComboBoxData);
                    ComboBoxオフ(sheet, _床版_再利用_新品CODE_pos);
                    ComboBoxオフ(sheet, _床版CODE_pos);
                }
                else if (補修範囲 == 2)
                {
                    ComboBoxオン(sheet, _既設側塊CODE_pos, _既設側塊ComboBoxData);
                    ComboBoxオン(sheet, _側塊_再利用_新品CODE_pos, _側塊_再利用_新品ComboBoxData);
                    ComboBoxオン(sheet, _新設側塊CODE_pos, _新設側塊ComboBoxData);
                    ComboBoxオン(sheet, _床版_再利用_新品CODE_pos, _床版_再利用_新品ComboBoxData);
                    ComboBoxオン(sheet, _床版CODE_pos, _床版ComboBoxData);
                }
            }
            else if (e.Cell.Position.Equals(_掘削深_m_pos) && e.Cell.Data != null)
            {
                // A null cell skips this sync. The tab is addressed by SelectedIndex, which
                // matches because user edits happen on the visible tab and InitTab adds tabs in
                // model order. The write to pavement C5 raises that sheet's event, which ignores
                // every cell except C4.
                string 掘削深 = e.Cell.Data.ToString();
                舗装情報Grid.CurrentWorksheet.Cells[_舗装情報_掘削深_pos].Data = 掘削深;
                // The model's depth is set directly because 表記厚_路盤厚設定 reads it from the model
                // rather than from the sheet.
                _data.人孔補修工開削入力.人孔補修工開削入力DataModel[tb人孔補修工開削.SelectedIndex].掘削深_m = e.Cell.Data.ToString();
                表記厚_路盤厚設定(舗装情報Grid.CurrentWorksheet, _data.人孔補修工開削入力.人孔補修工開削入力DataModel[tb人孔補修工開削.SelectedIndex]);
            }

            // Any change to a part that makes up the height recomputes B26 as the sum from 掘削深取得.
            // For example, cover 0.20, blocks 0.05 + 0.10, side block 0.45 and no slab give 0.80.
            if (e.Cell.Position.Equals(_補修範囲CODE_pos)
                || e.Cell.Position.Equals(_既設人孔蓋CODE_pos)
                || e.Cell.Position.Equals(_新設人孔蓋CODE_pos)
                || e.Cell.Position.Equals(_調整ブロック1CODE_pos)
                || e.Cell.Position.Equals(_調整ブロック2CODE_pos)
                || e.Cell.Position.Equals(_既設側塊CODE_pos)
                || e.Cell.Position.Equals(_新設側塊CODE_pos)
                || e.Cell.Position.Equals(_床版CODE_pos))
            {
                sheet.Cells[_掘削深_m_pos].Data = 掘削深取得(sheet).ToString();
            }

            // The range, both covers and the slab decide the excavation plan size. The larger of
            // the cover and slab lengths is written to both B24 and B25, so length and width are
            // always equal.
            if (e.Cell.Position.Equals(_補修範囲CODE_pos)
                || e.Cell.Position.Equals(_既設人孔蓋CODE_pos)
                || e.Cell.Position.Equals(_新設人孔蓋CODE_pos)
                || e.Cell.Position.Equals(_床版CODE_pos))
            {
                string 掘削縦横 = 掘削縦横取得(sheet).ToString();
                sheet.Cells[_掘削縦_m_pos].Data = 掘削縦横;
                sheet.Cells[_掘削横_m_pos].Data = 掘削縦横;
            }
        }

        /// <summary>
        /// Handles only the restoration type in C4: it refreshes the tab's depth from basic sheet
        /// B26, stores the new code, recomputes the thicknesses and replaces both headings. Other
        /// edits on this sheet fall through.
        /// </summary>
        private void 舗装情報Grid変更イベント(object sender, CellEventArgs e)
        {
            Worksheet sheet = (Worksheet)sender;
            string id = sheet.Cells[0, 0].Tag.ToString();
            if (e.Cell.Position.Equals(_復旧方法CODE_pos))
            {
                ReoGridControl 基本情報Grid = GetGrid(id, "rg基本情報_");
                string selectData = StringExtension.ComboBoxConvertToString(e.Cell.Data);
                int 復旧方法 = SelectedKey(_復旧方法ComboBoxData, selectData);
                // SelectedKey throws on unmatched text, so this test is reached only with a
                // matched key. The depth is copied first because 表記厚_路盤厚設定 reads 掘削深_m from the
                // model.
                if (復旧方法 >= 0)
                {
                    if (基本情報Grid.CurrentWorksheet.Cells[_掘削深_m_pos].Data != null)
                    {
                        _data.人孔補修工開削入力.人孔補修工開削入力DataModel[tb人孔補修工開削.SelectedIndex].掘削深_m = 基本情報Grid.CurrentWorksheet.Cells[_掘削深_m_pos].Data.ToString();
                    }

                    _data.人孔補修工開削入力.人孔補修工開削入力DataModel[tb人孔補修工開削.SelectedIndex].復旧方法CODE = 復旧方法;
                    表記厚_路盤厚設定(sheet, _data.人孔補修工開削入力.人孔補修工開削入力DataModel[tb人孔補修工開削.SelectedIndex]);
                    sheet.Cells[_舗装情報_左側_見出し_pos].Data = 左側見出し(復旧方法);
                    sheet.Cells[_舗装情報_右側_見出し_pos].Data = 右側見出し(復旧方法);
                }
            }
        }

        /// <summary>
        /// Clears a dropdown cell, unlocks it, left-aligns it and marks it yellow. The dropdown
        /// body installed during setup stays in the cell.
        /// </summary>
        private void ComboBoxオン(Worksheet ws, string pos, Dictionary<int, string> ComboBoxData)
        {
            ws.Cells[pos].Data = "";
            ws.Ranges[pos].IsReadonly = false;
            ws.Ranges[pos].Style.HorizontalAlign = ReoGridHorAlign.Left;
            ws.Ranges[pos].Style.BackColor = ReoGridSttings.薄黄;
        }

        /// <summary>
        /// Clears, locks, centres and whitens a cell. The empty text then gives key 0 in
        /// SelectedKeyOrDefault unless a dictionary has an empty value.
        /// </summary>
        private void ComboBoxオフ(Worksheet ws, string pos)
        {
            ws.Cells[pos].Data = "";
            ws.Ranges[pos].IsReadonly = true;
            ws.Ranges[pos].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges[pos].Style.BackColor = ReoGridSttings.白;
        }

        /// <summary>
        /// Computes the excavation plan size as the larger of the cover-based and slab-based
        /// lengths; for example, cover 1.2 and slab 1.5 give 1.5.
        /// </summary>
        private decimal 掘削縦横取得(Worksheet ws)
        {
            decimal 蓋枠縦横 = 蓋枠縦横取得(ws);
            decimal 床版縦横 = 床版縦横取得(ws);
            return 蓋枠縦横 >= 床版縦横 ? 蓋枠縦横 : 床版縦横;
        }

        /// <summary>
        /// Looks up 掘削縦m in the cover master for both the existing and the new cover and returns
        /// the larger. A code of 0 or below counts as zero without a lookup, and a positive code
        /// missing from CacheDataStore.人孔蓋List makes First throw.
        /// </summary>
        private decimal 蓋枠縦横取得(Worksheet ws)
        {
            int 既設人孔蓋CODE = SelectedKeyOrDefault(_既設人孔蓋ComboBoxData, ws, _既設人孔蓋CODE_pos);
            int 新設人孔蓋CODE = SelectedKeyOrDefault(_新設人孔蓋ComboBoxData, ws, _新設人孔蓋CODE_pos);

            decimal 既設 = 既設人孔蓋CODE <= 0
                ? decimal.Zero
                : StringExtension.ConvertToDecimal(CacheDataStore.人孔蓋List.First(a => a.ID.Equals(既設人孔蓋CODE)).掘削縦m);
            decimal 新設 = 新設人孔蓋CODE <= 0
                ? decimal.Zero
                : StringExtension.ConvertToDecimal(CacheDataStore.人孔蓋List.First(a => a.ID.Equals(新設人孔蓋CODE)).掘削縦m);

            return 既設 > 新設 ? 既設 : 新設;
        }

        /// <summary>
        /// Returns the slab plan size from 人孔床版List's 掘削縦m, or zero when no slab is selected.
        /// </summary>
        private decimal 床版縦横取得(Worksheet ws)
        {
            int 床版CODE = SelectedKeyOrDefault(_床版ComboBoxData, ws, _床版CODE_pos);
            if (床版CODE > 0)
            {
                return StringExtension.ConvertToDecimal(CacheDataStore.人孔床版List.First(a => a.ID.Equals(床版CODE)).掘削縦m);
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Computes the depth as the sum of four heights, each read from master data for the codes
        /// chosen on the sheet; a part with nothing chosen adds zero.
        /// </summary>
        private decimal 掘削深取得(Worksheet ws)
        {
            decimal 蓋枠高さ = 蓋枠高さ取得(ws);
            decimal 調整ブロック高さ = 調整ブロック高さ取得(ws);
            decimal 側塊高さ = 側塊高さ取得(ws);
            decimal 床版高さ = 床版高さ取得(ws);
            return 蓋枠高さ + 調整ブロック高さ + 側塊高さ + 床版高さ;
        }

        /// <summary>
        /// Range 0 uses the cover master's 掘削深m, ranges 1 and 2 use 蓋枠高m, and any other key gives
        /// zero. The larger of existing and new wins; for example, 0.15 and 0.20 give 0.20. A blank
        /// or unmatched range cell also yields key 0 and takes the range-0 path.
        /// </summary>
        private decimal 蓋枠高さ取得(Worksheet ws)
        {
            int 補修範囲CODE = SelectedKeyOrDefault(_補修範囲ComboBoxData, ws, _補修範囲CODE_pos);
            int 既設人孔蓋CODE = SelectedKeyOrDefault(_既設人孔蓋ComboBoxData, ws, _既設人孔蓋CODE_pos);
            int 新設人孔蓋CODE = SelectedKeyOrDefault(_新設人孔蓋ComboBoxData, ws, _新設人孔蓋CODE_pos);

            decimal 高さ;
            decimal 既設;
            decimal 新設;
            if (補修範囲CODE.Equals(0))
            {
                既設 = 既設人孔蓋CODE <= 0
                    ? decimal.Zero
                    : StringExtension.ConvertToDecimal(CacheDataStore.人孔蓋List.First(a => a.ID.Equals(既設人孔蓋CODE)).掘削深m);
                新設 = 新設人孔蓋CODE <= 0
                    ? decimal.Zero
                    : StringExtension.ConvertToDecimal(CacheDataStore.人孔蓋List.First(a => a.ID.Equals(新設人孔蓋CODE)).掘削深m);
                高さ = 既設 > 新設 ? 既設 : 新設;
            }
            else if (補修範囲CODE.Equals(1) || 補修範囲CODE.Equals(2))
            {
                既設 = 既設人孔蓋CODE <= 0
                    ? decimal.Zero
                    : StringExtension.ConvertToDecimal(CacheDataStore.人孔蓋List.First(a => a.ID.Equals(既設人孔蓋CODE)).蓋枠高m);
                新設 = 新設人孔蓋CODE <= 0
                    ? decimal.Zero
                    : StringExtension.ConvertToDecimal(CacheDataStore.人孔蓋List.First(a => a.ID.Equals(新設人孔蓋CODE)).蓋枠高m);
                高さ = 既設 > 新設 ? 既設 : 新設;
            }
            else
            {
                高さ = default(decimal);
            }

            return 高さ;
        }

        /// <summary>
        /// Adds both adjusting blocks' 鉄枠又は口環高m, because unlike covers and side blocks they stack;
        /// for example, 0.05 and 0.10 give 0.15.
        /// </summary>
        private decimal 調整ブロック高さ取得(Worksheet ws)
        {
            int 調整ブロック1CODE = SelectedKeyOrDefault(_調整ブロック1ComboBoxData, ws, _調整ブロック1CODE_pos);
            int 調整ブロック2CODE = SelectedKeyOrDefault(_調整ブロック2ComboBoxData, ws, _調整ブロック2CODE_pos);

            decimal 高さ1 = 調整ブロック1CODE <= 0
                ? decimal.Zero
                : StringExtension.ConvertToDecimal(CacheDataStore.人孔調整ブロックList.First(a => a.ID.Equals(調整ブロック1CODE)).鉄枠又は口環高m);
            decimal 高さ2 = 調整ブロック2CODE <= 0
                ? decimal.Zero
                : StringExtension.ConvertToDecimal(CacheDataStore.人孔調整ブロックList.First(a => a.ID.Equals(調整ブロック2CODE)).鉄枠又は口環高m);

            return 高さ1 + 高さ2;
        }

        /// <summary>
        /// Takes the larger 側壁高m of the existing and new side block, not their sum.
        /// </summary>
        private decimal 側塊高さ取得(Worksheet ws)
        {
            int 既設側塊CODE = SelectedKeyOrDefault(_既設側塊ComboBoxData, ws, _既設側塊CODE_pos);
            int 新設側塊CODE = SelectedKeyOrDefault(_新設側塊ComboBoxData, ws, _新設側塊CODE_pos);

            decimal 既設 = 既設側塊CODE <= 0
                ? decimal.Zero
                : StringExtension.ConvertToDecimal(CacheDataStore.人孔側塊List.First(a => a.ID.Equals(既設側塊CODE)).側壁高m);
            decimal 新設 = 新設側塊CODE <= 0
                ? decimal.Zero
                : StringExtension.ConvertToDecimal(CacheDataStore.人孔側塊List.First(a => a.ID.Equals(新設側塊CODE)).側壁高m);

            return 既設 > 新設 ? 既設 : 新設;
        }

        /// <summary>
        /// Returns the slab thickness 床版厚m, or zero without a slab. With range 0 or 1 the slab cell
        /// has been cleared and locked, so it adds nothing.
        /// </summary>
        private decimal 床版高さ取得(Worksheet ws)
        {
            int 床版CODE = SelectedKeyOrDefault(_床版ComboBoxData, ws, _床版CODE_pos);
            if (床版CODE > 0)
            {
                return StringExtension.ConvertToDecimal(CacheDataStore.人孔床版List.First(a => a.ID.Equals(床版CODE)).床版厚m);
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Closes the form; the FormClosed handler does the saving.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the input through the service first, then asks how to save the project. A new save
        /// needs a name from Form11保存選択 and returns without saving when none is given. Overwrite
        /// calls 更新, and the third choice does nothing more.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReoGridUtil.ForceEditEnd(this);
            _人孔補修工開削入力Service.データ保存(_tag, BindToViewModel());
            Form25保存確認 form = new Form25保存確認(_入力画面Service.IsNewData());
            form.ShowDialog();
            try
            {
                switch (form.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        {
                            Form11保存選択 saveForm = new Form11保存選択(false);
                            saveForm.ShowDialog();
                            if (string.IsNullOrEmpty(saveForm.登録工事名))
                            {
                                return;
                            }

                            _入力画面Service.新規保存(saveForm.登録工事名);
                            // After a new save, the window title is regenerated by the service.
                            this.Text = _入力画面Service.フォームタイトル生成();
                            break;
                        }
                    case Form25保存確認.保存.上書き保存:
                        _入力画面Service.更新();
                        break;
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the save steps is rethrown with a fixed message, with the
                // original exception kept as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// Disposes the designer container, when present, before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the tab control, four buttons and the menu, and hooks up their
        /// Click handlers and the FormClosed save. The per-record tabs are added later by InitTab.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form28人孔補修工開削入力));
            this.tb人孔補修工開削 = new TabControl();
            this.bt終了 = new Button();
            this.bt集計 = new Button();
            this.bt計算書編集 = new Button();
            this.bt計算実行 = new Button();
            this.menuStrip1 = new MenuStrip();
            this.終了ToolStripMenuItem = new ToolStripMenuItem();
            this.保存ToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // tb人孔補修工開削
            //
            this.tb人孔補修工開削.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tb人孔補修工開削.Location = new Point(12, 63);
            this.tb人孔補修工開削.Name = "tb人孔補修工開削";
            this.tb人孔補修工開削.SelectedIndex = 0;
            this.tb人孔補修工開削.Size = new Size(1436, 820);
            this.tb人孔補修工開削.TabIndex = 159;
            //
            // bt終了
            //
            this.bt終了.Location = new Point(1362, 32);
            this.bt終了.Name = "bt終了";
            this.bt終了.Size = new Size(88, 23);
            this.bt終了.TabIndex = 163;
            this.bt終了.Text = "終了";
            this.bt終了.UseVisualStyleBackColor = true;
            this.bt終了.Click += new EventHandler(this.bt終了_Click);
            //
            // bt集計
            //
            this.bt集計.Location = new Point(1268, 32);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new Size(88, 23);
            this.bt集計.TabIndex = 162;
            this.bt集計.Text = "集計";
            this.bt集計.UseVisualStyleBackColor = true;
            this.bt集計.Click += new EventHandler(this.bt集計_Click);
            //
            // bt計算書編集
            //
            this.bt計算書編集.Location = new Point(1174, 32);
            this.bt計算書編集.Name = "bt計算書編集";
            this.bt計算書編集.Size = new Size(88, 23);
            this.bt計算書編集.TabIndex = 161;
            this.bt計算書編集.Text = "計算書編集";
            this.bt計算書編集.UseVisualStyleBackColor = true;
            this.bt計算書編集.Click += new EventHandler(this.bt計算書編集_Click);
            //
            // bt計算実行
            //
            this.bt計算実行.Location = new Point(1080, 32);
            this.bt計算実行.Name = "bt計算実行";
            this.bt計算実行.Size = new Size(88, 23);
            this.bt計算実行.TabIndex = 160;
            this.bt計算実行.Text = "計算実行";
            this.bt計算実行.UseVisualStyleBackColor = true;
            this.bt計算実行.Click += new EventHandler(this.bt計算実行_Click);
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.終了ToolStripMenuItem, this.保存ToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1469, 24);
            this.menuStrip1.TabIndex = 164;
            this.menuStrip1.Text = "menuStrip1";
            //
            // 終了ToolStripMenuItem
            //
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new Size(43, 20);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new EventHandler(this.終了ToolStripMenuItem_Click);
            //
            // 保存ToolStripMenuItem
            //
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new Size(43, 20);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new EventHandler(this.保存ToolStripMenuItem_Click);
            //
            // Form28人孔補修工開削入力
            //
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1469, 890);
            this.Controls.Add(this.bt終了);
            this.Controls.Add(this.bt集計);
            this.Controls.Add(this.bt計算書編集);
            this.Controls.Add(this.bt計算実行);
            this.Controls.Add(this.tb人孔補修工開削);
            this.Controls.Add(this.menuStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form28人孔補修工開削入力";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "人孔補修工開削入力";
            this.FormClosed += new FormClosedEventHandler(this.人孔補修工開削入力_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
