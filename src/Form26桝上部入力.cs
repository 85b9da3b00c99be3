/*
 * Edits the upper-part repair inputs for basins as one tab per data model, each tab holding a
 * basic-information ReoGrid sheet and a pavement sheet. The constructor loads the view model
 * through 桝上部入力Service, caches the dropdown dictionaries, builds the tabs and grids, and then
 * copies model values into cells with BindToView. BindToViewModel does the reverse, turning
 * dropdown texts back into codes. Cell change handlers keep the model's 掘削深 and 舗装_復旧方法CODE in
 * step and re-run 表記厚_路盤厚設定, while the 活性非活性 methods lock, colour and prefill cells according to
 * the basin type. The grids are written back to the service on close, from the save menu, and
 * before the calculation and statement forms open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.桝上部入力;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.ViewHelper;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using Control = System.Windows.Forms.Control;

namespace 精算システム_維持補修
{
    public partial class Form26桝上部入力 : Form
    {
        /// <summary>
        /// The tag passed in by the caller. It goes unchanged to the service for loading and
        /// saving, and to the calculation and summary forms, so every save and every child form
        /// refers to the same record.
        /// </summary>
        private 入力ListViewTag _tag;
        /// <summary>
        /// Loaded once in the constructor. Its 桝上部入力DataModel list decides which tabs exist. Its
        /// 桝上部入力 object is changed in place by BindToViewModel and by the cell handlers, which
        /// index the list by the selected tab's position, so tab order and list order must stay the
        /// same.
        /// </summary>
        private 入力ListViewModel _data;

        /// <summary>
        /// Supplies loading, saving, every dropdown dictionary, and the ConvertKeyToValue /
        /// ConvertValueToKey pair used by BindToView and BindToViewModel.
        /// </summary>
        private 桝上部入力Service _桝上部入力Service = new 桝上部入力Service();
        /// <summary>
        /// Used only by the save menu: it reports whether the data is new, saves under a new name
        /// or updates, and builds the window title after a new save.
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();
        /// <summary>
        /// Provides the 施工区分 dropdown cell that TagToRow_単価変更 puts back into a price row before
        /// writing its value.
        /// </summary>
        private BaseReoGridHelper _BaseReoGridHelper = new BaseReoGridHelper();
        /// <summary>
        /// 単価区分のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _単価区分ComboBoxData;
        /// <summary>
        /// 施工区分のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _施工区分ComboBoxData;
        /// <summary>
        /// 発生土処分方法のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _発生土処分方法ComboBoxData;
        /// <summary>
        /// 改良土運搬処分方法のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _改良土運搬方法ComboBoxData;
        /// <summary>
        /// 桝の種類のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _桝の種類ComboBoxData;
        /// <summary>
        /// 補修範囲のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _補修範囲ComboBoxData;
        /// <summary>
        /// 蓋枠リユースのコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _蓋枠再利用ComboBoxData;
        /// <summary>
        /// 異形塊底板リユースのコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _異形塊底板再利用ComboBoxData;
        /// <summary>
        /// 調整ブロック1のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _調整ブロック1ComboBoxData;
        /// <summary>
        /// 調整ブロック2のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _調整ブロック2ComboBoxData;
        /// <summary>
        /// モルタル型枠工のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _モルタル型枠工ComboBoxData;
        /// <summary>
        /// 鉄枠種類のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _鉄枠種類ComboBoxData;
        /// <summary>
        /// 小桝歩車区分のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _小桝歩車区分ComboBoxData;
        /// <summary>
        /// 斜め切断タイプのコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _斜め切断タイプComboBoxData;
        /// <summary>
        /// L形側溝ブロックのコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _L形側溝_ブロックComboBoxData;
        /// <summary>
        /// L形側溝L形こわしのコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _L形側溝_L形こわしComboBoxData;

        /// <summary>
        /// 復旧方法のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _舗装_復旧方法ComboBoxData;
        /// <summary>
        /// 単価区分のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _舗装_単価区分ComboBoxData;
        /// <summary>
        /// 施工区分のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _舗装_施工区分ComboBoxData;
        /// <summary>
        /// 発生土処分方法のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _舗装_発生土処分方法ComboBoxData;
        /// <summary>
        /// 改良土運搬方法のコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _舗装_改良土運搬方法ComboBoxData;
        /// <summary>
        /// 斜め切断タイプのコンボボックス用データ
        /// </summary>
        private Dictionary<int, string> _舗装_斜め切断タイプComboBoxData;

        //基本情報の位置
        #region
        /// <summary>
		/// 補修名称
		/// </summary>
		private const string _補修名称_pos = "B2";
        /// <summary>
        /// 単価区分
        /// </summary>
        private const string _単価区分_code_pos = "B3";
        /// <summary>
        /// 施工区分
        /// </summary>
        private const string _施工区分_code_pos = "B4";
        /// <summary>
        /// 発生土処分方法
        /// </summary>
        private const string _発生土処分方法_code_pos = "B5";
        /// <summary>
        /// 改良土運搬方法
        /// </summary>
        private const string _改良土運搬方法_code_pos = "B6";
        /// <summary>
        /// 桝の種類
        /// </summary>
        private const string _桝の種類_code_pos = "B7";
        /// <summary>
        /// 補修範囲
        /// </summary>
        private const string _補修範囲_code_pos = "B8";
        /// <summary>
        /// 蓋枠再利用
        /// </summary>
        private const string _蓋枠再利用_code_pos = "B9";
        /// <summary>
        /// 異形塊底板再利用
        /// </summary>
        private const string _異形塊底板再利用_code_pos = "B10";
        /// <summary>
        /// 調整ブロック(1)
        /// </summary>
        private const string _調整ブロック1_code_pos = "B11";
        /// <summary>
        /// 調整ブロック(2)
        /// </summary>
        private const string _調整ブロック2_code_pos = "B12";
        /// <summary>
        /// アンカーボルト数
        /// </summary>
        private const string _アンカーボルト数_pos = "B13";
        /// <summary>
        /// モルタル型枠高(m)
        /// </summary>
        private const string _モルタル型枠高_pos = "B14";
        /// <summary>
        /// モルタル型枠工
        /// </summary>
        private const string _モルタル型枠工_code_pos = "B15";
        /// <summary>
        /// 鉄枠種類
        /// </summary>
        private const string _鉄枠種類_code_pos = "B16";
        /// <summary>
        /// 小桝歩車区分
        /// </summary>
        private const string _小桝歩車区分_code_pos = "B17";
        /// <summary>
        /// 掘削幅(m)
        /// </summary>
        private const string _掘削幅_pos = "B19";
        /// <summary>
        /// 掘削延長(m)
        /// </summary>
        private const string _掘削延長_pos = "B20";
        /// <summary>
        /// 掘削深(m)
        /// </summary>
        private const string _掘削深_pos = "B21";
        /// <summary>
        /// 舗装面積控除m2
        /// </summary>
        private const string _舗装面積控除_pos = "B22";
        /// <summary>
        /// 舗装切断控除m
        /// </summary>
        private const string _舗装切断控除_pos = "B23";
        /// <summary>
        /// 斜め切断タイプ
        /// </summary>
        private const string _斜め切断タイプ_code_pos = "B24";
        /// <summary>
        /// 斜め切断厚(m)
        /// </summary>
        private const string _斜め切断厚_pos = "B25";
        /// <summary>
        /// 掘削埋戻控除
        /// </summary>
        private const string _掘削埋戻控除_pos = "B26";
        /// <summary>
        /// ブロック
        /// </summary>
        private const string _L形側溝_ブロック_code_pos = "B28";
        /// <summary>
        /// 幅(m)
        /// </summary>
        private const string _L形側溝_幅_pos = "B29";
        /// <summary>
        /// ブロック厚(m)
        /// </summary>
        private const string _L形側溝_ブロック厚_pos = "B30";
        /// <summary>
        /// 基礎Co厚(m)
        /// </summary>
        private const string _L形側溝_基礎Co厚_pos = "B31";
        /// <summary>
        /// 砕石厚(m)
        /// </summary>
        private const string _L形側溝_砕石厚_pos = "B32";
        /// <summary>
        /// L形こわし
        /// </summary>
        private const string _L形側溝_L形こわし_code_pos = "B33";
        #endregion
        //舗装情報の位置
        #region
        /// <summary>
        /// 舗装構成番号
        /// </summary>
        private const string _舗装構成番号_pos = "B3";
        /// <summary>
        /// 復旧方法
        /// </summary>
        private const string _舗装_復旧方法code_pos = "C4";
        /// <summary>
        /// 掘削深
        /// </summary>
        private const string _舗装情報_掘削深_pos = "C5";
        /// <summary>
        /// 左側見出し
        /// </summary>
        private const string _舗装情報_左側_見出し_pos = "A6";
        /// <summary>
        /// 表基厚(mm)
        /// </summary>
        private const string _舗装情報_左側_表基厚_pos = "B7";
        /// <summary>
        /// 路盤1
        /// </summary>
        private const string _舗装情報_左側_路盤1_pos = "B8";
        /// <summary>
        /// 路盤2
        /// </summary>
        private const string _舗装情報_左側_路盤2_pos = "B9";
        /// <summary>
        /// 路盤３
        /// </summary>
        private const string _舗装情報_左側_路盤3_pos = "B10";
        /// <summary>
        /// 路盤4
        /// </summary>
        private const string _舗装情報_左側_路盤4_pos = "B11";
        /// <summary>
        /// 右側見出し
        /// </summary>
        private const string _舗装情報_右側_見出し_pos = "C6";
        /// <summary>
        /// 表基厚(mm)
        /// </summary>
        private const string _舗装情報_右側_表基厚_pos = "D7";
        /// <summary>
        /// 路盤1
        /// </summary>
        private const string _舗装情報_右側_路盤1_pos = "D8";
        /// <summary>
        /// 路盤2
        /// </summary>
        private const string _舗装情報_右側_路盤2_pos = "D9";
        /// <summary>
        /// 路盤３
        /// </summary>
        private const string _舗装情報_右側_路盤3_pos = "D10";
        /// <summary>
        /// 路盤4
        /// </summary>
        private const string _舗装情報_右側_路盤4_pos = "D11";
        /// <summary>
        /// 単価区分
        /// </summary>
        private const string _舗装_単価区分_code_pos = "B13";
        /// <summary>
        /// 施工区分
        /// </summary>
        private const string _舗装_施工区分_code_pos = "D13";
        /// <summary>
        /// 発生土処分方法
        /// </summary>
        private const string _舗装_発生土処分方法_code_pos = "B14";
        /// <summary>
        /// 改良土運搬方法
        /// </summary>
        private const string _舗装_改良土運搬方法_code_pos = "D14";
        /// <summary>
        /// 掘削幅(m)
        /// </summary>
        private const string _舗装_掘削幅_pos = "C15";
        /// <summary>
        /// 掘削延長(m)
        /// </summary>
        private const string _舗装_掘削延長_pos = "C16";
        /// <summary>
        /// 舗装切断控除m
        /// </summary>
        private const string _舗装_舗装切断控除_pos = "C17";
        /// <summary>
        /// 舗装面積控除m2
        /// </summary>
        private const string _舗装_舗装面積控除_pos = "C18";
        /// <summary>
        /// 斜め切断タイプ
        /// </summary>
        private const string _舗装_斜め切断タイプ_code_pos = "C19";
        /// <summary>
        /// 斜め切断厚(m)
        /// </summary>
        private const string _舗装_斜め切断厚_pos = "C20";
        #endregion

        /// <summary>
        /// The order of these calls matters. The dictionaries must be filled before InitTab builds
        /// dropdown cells from them, and the tabs and grids must exist before BindToView looks them
        /// up by control name.
        /// </summary>
        public Form26桝上部入力(入力ListViewTag tag)
        {
            InitializeComponent();
            _tag = tag;
            // Loads the saved state for this tag; the tab list, the grids and every later save all
            // work on this object.
            _data = _桝上部入力Service.データ読み込み(tag);
            //コンボボックス
            InitComboBoxData();
            //初期表示TAB作成
            InitTab();
            //ビューへバインド
            BindToView();
        }

        /// <summary>
        /// Fills every dropdown dictionary once per form instance. 蓋枠再利用 and 異形塊底板再利用 come from the
        /// same service call, as do 調整ブロック(1) and (2). _鉄枠種類ComboBoxData is only a starting list:
        /// BindToView and the basin-type rules replace it with the 丸50 list or the general list.
        /// </summary>
        private void InitComboBoxData()
        {
            _単価区分ComboBoxData = _桝上部入力Service.単価区分ComboBoxData取得(true);
            _施工区分ComboBoxData = _桝上部入力Service.施工区分ComboBoxData取得(true);
            _発生土処分方法ComboBoxData = _桝上部入力Service.発生土処分方法ComboBoxData取得(true);
            _改良土運搬方法ComboBoxData = _桝上部入力Service.改良土運搬方法ComboBoxData取得(true);
            _桝の種類ComboBoxData = _桝上部入力Service.桝の種類ComboBoxData取得();
            _補修範囲ComboBoxData = _桝上部入力Service.補修範囲_桝上部ComboBoxData取得();
            // The reuse dropdowns for lid frame and odd-shaped block/base plate are both filled
            // from 植栽ブロック施工タイプComboBoxData取得, so they offer the same choices.
            _蓋枠再利用ComboBoxData = _桝上部入力Service.植栽ブロック施工タイプComboBoxData取得();
            _異形塊底板再利用ComboBoxData = _桝上部入力Service.植栽ブロック施工タイプComboBoxData取得();
            _調整ブロック1ComboBoxData = _桝上部入力Service.調整ブロック_桝上部ComboBoxData取得();
            _調整ブロック2ComboBoxData = _桝上部入力Service.調整ブロック_桝上部ComboBoxData取得();
            _モルタル型枠工ComboBoxData = _桝上部入力Service.モルタル型枠工ComboBoxData取得();
            _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類ComboBoxData取得();
            _小桝歩車区分ComboBoxData = _桝上部入力Service.小桝歩車区分ComboBoxData取得();
            _斜め切断タイプComboBoxData = _桝上部入力Service.斜め切断タイプComboBoxData取得();
            _L形側溝_ブロックComboBoxData = _桝上部入力Service.L形側溝ブロックComboBoxData取得();
            _L形側溝_L形こわしComboBoxData = _桝上部入力Service.L形こわしComboBoxData取得();
            // The pavement restoration-method list comes from 復旧タイプ_人孔上部補修工ComboBoxData取得; its
            // keys are the codes that 左側見出し and 右側見出し switch on.
            _舗装_復旧方法ComboBoxData = _桝上部入力Service.復旧タイプ_人孔上部補修工ComboBoxData取得();
            // The pavement-side lists are kept in their own fields. The pavement sheet therefore
            // converts codes through these fields in BindToView and BindToViewModel, never through
            // the basic-sheet fields.
            _舗装_単価区分ComboBoxData = _桝上部入力Service.単価区分ComboBoxData取得(true);
            _舗装_施工区分ComboBoxData = _桝上部入力Service.施工区分ComboBoxData取得(true);
            _舗装_発生土処分方法ComboBoxData = _桝上部入力Service.発生土処分方法ComboBoxData取得(true);
            _舗装_改良土運搬方法ComboBoxData = _桝上部入力Service.改良土運搬方法ComboBoxData取得(true);
            _舗装_斜め切断タイプComboBoxData = _桝上部入力Service.斜め切断タイプComboBoxData取得();
        }

        #region 初期処理
        /// <summary>
        /// For every data model, adds a tab named tab桝上部_page_{ID} whose Tag is the ID. Every later
        /// lookup of grids and every read of the selected tab's ID goes through these names and
        /// this Tag, so renaming here would break those lookups.
        /// </summary>
        private void InitTab()
        {
            //桝上部入力データに基づいて桝上部入力TABを生成
            foreach (var DataModel in _data.桝上部入力.桝上部入力DataModel)
            {
                // Tabs are appended in list order, which lets the handlers use SelectedIndex as an
                // index into 桝上部入力DataModel. The grids are added to the tab page before the
                // Setting methods run, because those methods find each grid through the tab's
                // Controls collection by name.
                tb桝上部.TabPages.Add(new TabPage(DataModel.タイトル)
                {
                    Name = $"tab桝上部_page_{DataModel.桝上部ID}",
                    Tag = DataModel.桝上部ID,
                });



                // TABページ
                TabPage tabPage = (TabPage)this.tb桝上部.Controls[$"tab桝上部_page_{DataModel.桝上部ID}"];

                //基本情報のGrid生成
                tabPage.Controls.Add(CreateReoGridControll_基本情報(DataModel.桝上部ID));
                //舗装情報のGrid生成
                tabPage.Controls.Add(CreateReoGridControll_舗装(DataModel.桝上部ID));
                //舗装構成のボタン生成
                tabPage.Controls.Add(CreateControll_舗装構成Button(DataModel.桝上部ID));
                //L型凹凸の画像のラベル生成
                tabPage.Controls.Add(CreateControll_L型凹凸Label(DataModel.桝上部ID));
                //基本情報のGrid設定
                Setting基本情報Grid(DataModel.桝上部ID);
                //舗装情報のGrid設定
                Setting舗装Grid(DataModel.桝上部ID);
            }
        }

        /// <summary>
        /// 基本情報Gridの入力制限を現在の値に合わせる
        /// </summary>
        private void 基本情報ReoGrid_活性非活性(Worksheet sheet)
        {
            // Applies the restrictions for the values just loaded, in the order basin type, repair
            // range, mortar height. The range rule also receives the basin type, because the small
            // L types keep the odd-shaped block cell editable whatever the range. The
            // non-defaulting 活性非活性_桝の種類 is used, so most editable cells keep their loaded values.
            活性非活性_桝の種類(sheet, sheet.Cells[_桝の種類_code_pos].Data.ToString());
            活性非活性_補修範囲(sheet, sheet.Cells[_補修範囲_code_pos].Data.ToString(), sheet.Cells[_桝の種類_code_pos].Data.ToString());
            活性非活性_モルタル型枠高(sheet, sheet.Cells[_モルタル型枠高_pos].Data.ToString());
        }

        /// <summary>
        /// 舗装構成番号のラベル生成
        /// </summary>
        private Label CreateControll_舗装構成Label(string id, string text = "舗装構成番号")
        {
            // Builds a fixed-border caption label named lb舗装構成番号_{id}; the caption defaults to
            // 舗装構成番号 and can be replaced through the text parameter.
            var property = new Label
            {
                BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(6, 6),
                Margin = new Padding(3),
                Name = $"lb舗装構成番号_{id}",
                Size = new System.Drawing.Size(145, 25),
                TabIndex = 27,
                Text = text,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
            return property;
        }

        private TextBox CreateControll_舗装構成TextBox(string id)
        {
            // Builds a read-only text box named tb舗装構成番号_{id}, coloured light blue like the
            // pavement sheet's 舗装構成番号 row.
            var property = new TextBox
            {
                Location = new System.Drawing.Point(157, 9),
                BackColor = Const.ReoGridSttings.薄青,
                Name = $"tb舗装構成番号_{id}",
                Size = new System.Drawing.Size(447, 19),
                TabIndex = 121,
                ReadOnly = true
            };
            return property;
        }

        /// <summary>
        /// 舗装構成のボタン生成
        /// </summary>
        private Button CreateControll_舗装構成Button(string id)
        {
            // Builds a button named bt舗装構成番号_{id}. The buttons of all tabs share the Show舗装構成
            // handler, which tells the tabs apart by the selected tab's Tag rather than by the
            // sender.
            var property1 = new Button
            {
                Location = new System.Drawing.Point(1320, 25),
                Name = $"bt舗装構成番号_{id}",
                Size = new System.Drawing.Size(88, 23),
                TabIndex = 122,
                Text = "舗装入力",
                UseVisualStyleBackColor = true
            };

            property1.Click += Show舗装構成;

            return property1;
        }

        /// <summary>
        /// L型凹凸の画像のラベル生成
        /// </summary>
        private Label CreateControll_L型凹凸Label(string id)
        {
            // A fixed note placed below the pavement grid at the same x position (492). It tells
            // the user that for L basins and small L basins the width and length are entered for
            // the paved part only, and that any offset is handled through the area deduction.
            var property = new Label
            {
                BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D,
                Location = new System.Drawing.Point(492, 446),
                Margin = new Padding(3),
                Name = $"lbL型凹凸_{id}",
                Size = new System.Drawing.Size(808, 60),
                TabIndex = 27,
                Text = "Lます及び小Lの本復旧の掘削幅と掘削延長は舗装部のみの寸法を入力します。\r\nL形ますがL型側溝に対して凹凸がある場合は本復旧の舗装面積控除で調節して下さい。",
                TextAlign = System.Drawing.ContentAlignment.TopLeft
            };
            return property;
        }

        /// <summary>
        /// 基本情報表Grid生成
        /// </summary>
        private ReoGridControl CreateReoGridControll_基本情報(string id)
        {
            // The basic-information grid at the tab's top left, 453 × 680. Its name rg基本情報_{id} is
            // how Setting基本情報Grid, BindToView and BindToViewModel find it. The sheet-tab settings
            // made here are turned off again in Setting基本情報Grid.
            var property = new ReoGridControl
            {
                BackColor = Const.ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new System.Drawing.Font("MS UI Gothic", 9.0f),
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 6),
                Name = $"rg基本情報_{id}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(453, 680),
                TabIndex = 4
            };
            return property;
        }

        /// <summary>
        /// 舗装表Grid生成
        /// </summary>
        private ReoGridControl CreateReoGridControll_舗装(string id)
        {
            // The pavement grid, placed at x 492 to the right of the basic grid. Its name
            // rg舗装_{id} is used by every lookup of the pavement sheet.
            var property = new ReoGridControl
            {
                BackColor = Const.ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                Font = new System.Drawing.Font("MS UI Gothic", 9.0f),
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(492, 6),
                Name = $"rg舗装_{id}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(808, 420),
                TabIndex = 5
            };
            return property;
        }

        /// <summary>
        /// 舗装情報Gridを変更した時のイベント
        /// </summary>
        private void 舗装情報Grid変更イベント(object sender, CellEventArgs e)
        {
            // The sender is the pavement worksheet whose cell changed.
            var ws = (Worksheet)sender;
            // Reads the tab ID that Setting舗装Grid stored in A1's Tag, so the grid lookup below
            // finds the tab that owns the sheet.
            var tabID = ws.Cells[0, 0].Tag.ToString();

            // Only the 復旧方法 dropdown (merged C4:D4, addressed as C4) triggers work. Other pavement
            // edits, including the depth copied into C5 by Cell変更イベント, leave this handler without
            // any change.
            if (e.Cell.Position.Equals(_舗装_復旧方法code_pos))
            {
                // Fetches this tab's pavement worksheet by control name, to read the depth shown
                // in C5.
                var reogridcontrol = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{tabID}"].Controls[$"rg舗装_{tabID}"];
                var ws舗装 = reogridcontrol.CurrentWorksheet;

                // Turns the dropdown value into its display text and finds the code by reverse
                // lookup. First throws when no entry of _舗装_復旧方法ComboBoxData has that text.
                var selectData = e.Cell.Data.ComboBoxConvertToString();
                var key = _舗装_復旧方法ComboBoxData.Where(a => a.Value == selectData).Select(a => a.Key).First();
                // A key below zero skips every update, so the model, the thickness cells and both
                // headings keep their old contents.
                if (key >= 0)
                {
                    // Copies the displayed depth into the model first, because 表記厚_路盤厚設定 computes
                    // from item.掘削深. A null C5 leaves the model's depth as it was.
                    if (ws舗装.Cells[_舗装情報_掘削深_pos].Data != null)
                    {
                        // The model entry is chosen by SelectedIndex, which matches the list
                        // position because InitTab adds the tabs in list order.
                        _data.桝上部入力.桝上部入力DataModel[this.tb桝上部.SelectedIndex].掘削深 = ws舗装.Cells[_舗装情報_掘削深_pos].Data.ToString();
                    }
                    // The code is stored before the recomputation, since 表記厚_路盤厚設定 reads
                    // 舗装_復旧方法CODE from this same item.
                    _data.桝上部入力.桝上部入力DataModel[this.tb桝上部.SelectedIndex].舗装_復旧方法CODE = key;
                    // Recomputes the thickness columns on the sender sheet. The call returns at
                    // once when no 舗装構成 has been chosen for this tab.
                    表記厚_路盤厚設定(ws, _data.桝上部入力.桝上部入力DataModel[this.tb桝上部.SelectedIndex]);

                    //見出しの文字を変更する
                    ws.Cells[_舗装情報_左側_見出し_pos].Data = 左側見出し(key);
                    // Example: code 13 gives 現況舗装 on the left and 委託復旧 on the right; code 2 gives
                    // 本復旧 on both sides.
                    ws.Cells[_舗装情報_右側_見出し_pos].Data = 右側見出し(key);
                }
            }
        }

        /// <summary>
        /// 計算実行Gridを変更した時のイベント
        /// </summary>
        private void 計算実行Grid変更イベント(object sender, CellEventArgs e)
        {

            // Handles edits on a calculation-result grid whose column 0 carries a 計算実行GridRowTag
            // for each item row. Rows without a tag, tags without data, and rows flagged 変更不可行フラグ
            // are left alone.
            var cell = e.Cell;
            var ws = (Worksheet)sender;
            if (ws.Cells[cell.Row, 0].Tag == null) { return; } //セルTagデータ無しは行挿入のほとんど時(項目行でTagデータを持たないもの)
            var rowTag = (Model.ViewModel.計算実行.Tag.計算実行GridRowTag)ws.Cells[cell.Row, 0].Tag;
            if (rowTag.Data == null) { return; }
            if (rowTag.Data.変更不可行フラグ) { return; }
            decimal DecimalValue;

            //数量列
            if (cell.Column.Equals(4) && decimal.TryParse(cell.Data.ConvertToString(), out DecimalValue))
            {
                // Column 4 is the quantity. Only text that parses as a decimal is taken; it is
                // passed through StrConvertTo3DP_Str_清算値 and stored in the tag's 清算値. Text that
                // does not parse changes nothing.
                rowTag.Data.清算値 = cell.Data.ConvertToString().StrConvertTo3DP_Str_清算値();

                // Events are suspended around the write-back because setting the cell would
                // otherwise raise this handler again for the same cell.
                ws.SuspendDataChangedEvents();
                ws.Cells[cell.Row, 4].Data = cell.Data.ConvertToString().StrConvertTo3DP_Str_清算値();
                ws.ResumeDataChangedEvents();
            }

            //施工区分列・単価区分列
            if (cell.Column.Equals(7) || cell.Column.Equals(6))
            {
                //単価区分・施工区分を見て、Tag・C009～・名称を変更
                var sekou = ws.Cells[cell.Row, 7].Data.ConvertToString();
                var tankaKubun = ws.Cells[cell.Row, 6].Data.ConvertToString();
                // Column 6 is 単価区分 and column 7 is 施工区分. A change to either sends both texts, with
                // the row's CIVILコード, to 単価Util.計算実行用_区分の変更, which returns the resolved classes
                // and the matching unit-price record.
                var (tanka区分2, sekou区分2, singleDataModel2) = 単価Util.計算実行用_区分の変更(rowTag.Data.CIVILコード, tankaKubun, sekou);

                // The tag is updated first because TagToRow_単価変更 rebuilds the row's cells from the
                // tag alone.
                rowTag.Data.CIVILコード = singleDataModel2.CIVILコード;
                rowTag.Data.単価 = singleDataModel2.単価コード;
                rowTag.Data.単価名称 = 単価Util.単価名称の取得(singleDataModel2.CIVILコード);
                rowTag.Data.単価区分 = tanka区分2;
                rowTag.Data.施工区分 = sekou区分2;

                // Suspended so that rewriting columns 6 and 7 does not re-enter this branch for
                // the same row.
                ws.SuspendDataChangedEvents();
                TagToRow_単価変更(rowTag, ws, cell.Row);
                ws.ResumeDataChangedEvents();
            }
        }
        /// <summary>
        /// 計算実行Gridのデータを単価変更した時のTagデータ ⇒ 行データに変換
        /// </summary>
        private void TagToRow_単価変更(Model.ViewModel.計算実行.Tag.計算実行GridRowTag tag, Worksheet ws, int row)
        {
            // Finds where the materials section starts, because the price name goes to a different
            // column above and below that point.
            var RowStart材料 = 材料開始行番号取得(ws);

            // Stores the updated tag back on column 0, where the change handler reads it on the
            // next edit.
            ws.Cells[row, 0].Tag = tag;

            // Column 5 shows the unit and column 8 the unit-price code.
            ws.Cells[row, 5].Data = tag.Data.単位;
            ws.Cells[row, 8].Data = tag.Data.単価;

            // Rows whose CIVILコード starts with CIVIL-03 carry no 単価区分 or 施工区分, so both cells are
            // cleared and locked.
            if (tag.Data.CIVILコード.StartsWith("CIVIL-03"))
            {
                //人力日々作業の行の場合
                ws.Cells[row, 6].Data = string.Empty;
                ws.Cells[row, 7].Data = string.Empty;
                ws.Ranges[row, 6, 1, 1].IsReadonly = true;
                ws.Ranges[row, 7, 1, 1].IsReadonly = true;
            }
            else
            {
                var sekou = tag.Data.施工区分;
                var tanka = tag.Data.単価区分;
                // All other rows unlock both class cells. Column 7 gets a fresh 施工区分 dropdown
                // before its value is written, so the value lands in a dropdown cell.
                ws.Ranges[row, 6, 1, 1].IsReadonly = false;
                ws.Ranges[row, 7, 1, 1].IsReadonly = false;
                ws[row, 7] = _BaseReoGridHelper.Create施工区分DropdownListCell();
                ws.Cells[row, 6].Data = tanka;
                ws.Cells[row, 7].Data = sekou;
            }
            //行の位置によって設定するセルが異なる
            if (RowStart材料 > row)
            {
                // Rows above the materials section show the name in column 9; rows from the
                // section start onward show it in column 2. Example: if 材料その他 is in row index 10,
                // RowStart材料 is 11, so row 10 uses column 9 and row 11 uses column 2.
                ws.Cells[row, 9].Data = tag.Data.単価名称;
            }
            else
            {
                ws.Cells[row, 2].Data = tag.Data.単価名称;
            }
        }

        /// <summary>
        /// Scans column 1 from the top for the first cell whose text is 材料その他 and returns the index
        /// of the row after it; later matches are ignored.
        /// </summary>
        private int 材料開始行番号取得(Worksheet currentWorksheet)
        {
            for (var i = 0; i < currentWorksheet.Rows; i++)
            {
                if (currentWorksheet.Cells[i, 1].Data.ConvertToString() == "材料その他")
                {
                    return i + 1;
                }
            }

            // When no row matches, 999 is returned, so every row with an index below 999 is
            // treated as lying above the materials section.
            return 999;
        }

        /// <summary>
        /// 基本情報タブのグリッドシート設定
        /// </summary>
        private void Setting基本情報Grid(string id)
        {

            // Finds the grid through its tab page by name; InitTab must already have added both
            // controls.
            var reogridcontrol = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{id}"].Controls[$"rg基本情報_{id}"];
            var sheet = reogridcontrol.CurrentWorksheet;
            //Reogrid初期化
            reogridcontrol.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);//シートタブを非表示
            reogridcontrol.SetSettings(WorkbookSettings.View_ShowVerScroll, false);//縦スクロールバーを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);//列ヘッダーを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false); //行ヘッダーを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);//グリッド線を非表示
            // 33 rows by 2 columns cover A1:B33, the range that every address constant of this
            // sheet falls in.
            sheet.Resize(33, 2);
            // Stores the tab ID in A1's Tag, the same way the pavement sheet does.
            sheet.Cells[0, 0].Tag = id;
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false); //アウトラインを非表示
            sheet["A1"] = string.Empty;
            sheet["A2"] = "補修名称";
            sheet["A3"] = "単価区分";
            sheet["A4"] = "施工区分";
            sheet["A5"] = "発生土処分方法";
            // This constant holds A6, which on this sheet is the label cell of the 改良土運搬方法 row;
            // its value cell is B6.
            sheet[_舗装情報_左側_見出し_pos] = "改良土運搬方法";
            sheet["A7"] = "桝の種類";
            sheet["A8"] = "補修範囲";
            sheet["A9"] = "蓋枠:再利用/新品";
            sheet["A10"] = "異形塊・底板:再利用/新品";
            sheet["A11"] = "調整ブロック(1)";
            sheet["A12"] = "調整ブロック(2)";
            sheet["A13"] = "アンカーボルト数";
            sheet["A14"] = "モルタル型枠高(m)";
            sheet["A15"] = "モルタル型枠工";
            sheet["A16"] = "鉄枠種類";
            sheet["A17"] = "小桝歩車区分";
            sheet["A19"] = "掘削幅(m)";
            sheet["A20"] = "掘削延長(m)";
            sheet["A21"] = "掘削深(m)";
            sheet["A22"] = "舗装面積控除(m2)";
            sheet["A23"] = "舗装切断控除(m)";
            sheet["A24"] = "斜め切断ﾀｲﾌﾟ";
            sheet["A25"] = "斜め切断厚(m)";
            sheet["A26"] = "掘削埋戻控除(m3)";
            sheet["A27"] = "L形側溝";
            sheet["A28"] = "ﾌﾞﾛｯｸ";
            sheet["A29"] = "幅(m)";
            sheet["A30"] = "ﾌﾞﾛｯｸ厚(m)";
            sheet["A31"] = "基礎Co厚(m)";
            sheet["A32"] = "砕石厚(m)";
            sheet["A33"] = "L形こわし";

            //基本情報Grid枠線
            sheet.Ranges["A1:B33"].Style.FontSize = Const.ReoGridSttings.FontSize;
            // Labels in column A are grey and left-aligned. Rows 18 and 27 are purple section
            // headers over the excavation block and the L-gutter block.
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = Const.ReoGridSttings.FontName;
            sheet.Ranges["A1:A33"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["A1:A33"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:A33"].Style.BackColor = Const.ReoGridSttings.グレー;
            sheet.Ranges["B1:B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["B1:B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B1:B1"].Style.BackColor = Const.ReoGridSttings.グレー;
            sheet.Ranges["A18:B18"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A18:B18"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A18:B18"].Style.BackColor = Const.ReoGridSttings.薄紫;
            sheet.Ranges["A27:B27"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A27:B27"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A27:B27"].Style.BackColor = Const.ReoGridSttings.薄紫;
          
            //小数点以下の桁数を限定する
            sheet.SetRangeDataFormat(13, 1, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            // Arguments are zero-based (row, column, row count, column count). Together with the
            // call above, these calls give the number format to B14, B19–B23, B25–B26 and B29–B33.
            sheet.SetRangeDataFormat(18, 1, 5, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(24, 1, 2, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(28, 1, 5, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            //データ中央寄せ
            sheet.Ranges[12, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // Indexes 12 and 13 are B13 (anchor bolts) and B14 (mortar height). The remaining
            // calls centre the same B ranges that received the number format.
            sheet.Ranges[13, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[18, 1, 5, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[24, 1, 2, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[28, 1, 5, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //列の幅調整
            sheet.SetColumnsWidth(0, 13, 200);
            // The second call starts at column B, so column A keeps width 200 and column B gets
            // 250.
            sheet.SetColumnsWidth(1, 13, 250);

            //入力制限
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true; //全範囲を読み取り専用に制限
            // Only column B below the first row is editable, except B18 and B27, the section
            // headers. The 活性非活性 methods later lock or unlock single cells inside this range.
            sheet.Ranges["B2:B33"].IsReadonly = false; //フォーマットによって入力可能の位置を決める
            sheet.Ranges["B18"].IsReadonly = true;
            sheet.Ranges["B27"].IsReadonly = true;
            //格子線追加
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });

            //変更履歴が消えてしまうので禁止する
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            // With all three clipboard actions cancelled, cell values change only by typing,
            // through the dropdowns, or from code.
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };


            //入力エリアへのコンボボックス作成
            DropdownListCell DropdownListCell単価区分 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
            // Each dropdown is built from its cached dictionary through ComboBoxListData作成. The
            // B16 dropdown built here is replaced per tab by BindToView according to the basin
            // code.
            DropdownListCell DropdownListCell施工区分 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
            DropdownListCell DropdownListCell発生土処分方法 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
            DropdownListCell DropdownListCell改良土運搬方法 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));
            DropdownListCell DropdownListCell桝の種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_桝の種類ComboBoxData));
            DropdownListCell DropdownListCell補修範囲 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_補修範囲ComboBoxData));
            DropdownListCell DropdownListCell蓋枠再利用 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_蓋枠再利用ComboBoxData));
            DropdownListCell DropdownListCell異形塊底板再利用 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_異形塊底板再利用ComboBoxData));
            DropdownListCell DropdownListCell調整ブロック1 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_調整ブロック1ComboBoxData));
            DropdownListCell DropdownListCell調整ブロック2 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_調整ブロック2ComboBoxData));
            DropdownListCell DropdownListCellモルタル型枠工 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_モルタル型枠工ComboBoxData));
            DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
            DropdownListCell DropdownListCell小桝歩車区分 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_小桝歩車区分ComboBoxData));
            DropdownListCell DropdownListCell斜め切断タイプ = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
            DropdownListCell DropdownListCellL形側溝_ブロック = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_L形側溝_ブロックComboBoxData));
            DropdownListCell DropdownListCellL形側溝_L形こわし = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_L形側溝_L形こわしComboBoxData));

            //入力エリアへのコンボボックス設置 
            sheet[_単価区分_code_pos] = DropdownListCell単価区分;
            // The dropdowns sit at the _code_pos addresses. BindToView later writes display texts
            // into the same cells, and BindToViewModel reads them back with
            // ComboBoxConvertToString.
            sheet[_施工区分_code_pos] = DropdownListCell施工区分;
            sheet[_発生土処分方法_code_pos] = DropdownListCell発生土処分方法;
            sheet[_改良土運搬方法_code_pos] = DropdownListCell改良土運搬方法;
            sheet[_桝の種類_code_pos] = DropdownListCell桝の種類;
            sheet[_補修範囲_code_pos] = DropdownListCell補修範囲;
            sheet[_蓋枠再利用_code_pos] = DropdownListCell蓋枠再利用;
            sheet[_異形塊底板再利用_code_pos] = DropdownListCell異形塊底板再利用;
            sheet[_調整ブロック1_code_pos] = DropdownListCell調整ブロック1;
            sheet[_調整ブロック2_code_pos] = DropdownListCell調整ブロック2;
            sheet[_モルタル型枠工_code_pos] = DropdownListCellモルタル型枠工;
            sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;
            sheet[_小桝歩車区分_code_pos] = DropdownListCell小桝歩車区分;
            sheet[_斜め切断タイプ_code_pos] = DropdownListCell斜め切断タイプ;
            sheet[_L形側溝_ブロック_code_pos] = DropdownListCellL形側溝_ブロック;
            sheet[_L形側溝_L形こわし_code_pos] = DropdownListCellL形側溝_L形こわし;

            //入力エリアへの背景色セット
            sheet.Ranges["B2:B16"].Style.BackColor = Const.ReoGridSttings.薄黄;
            // Only these ranges start light yellow; 状態変更 recolours single cells later as the basin
            // type dictates.
            sheet.Ranges["B19:B21"].Style.BackColor = Const.ReoGridSttings.薄黄;


            //セルの値が変更されたときのイベント
            sheet.CellDataChanged += Cell変更イベント;
        }



        /// <summary>
        /// 舗装情報タブのグリッドシート設定
        /// </summary>
        private void Setting舗装Grid(string id)
        {
            // Finds the pavement grid through its tab page by name, the same way as the basic
            // grid.
            var ReoGrid = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{id}"].Controls[$"rg舗装_{id}"];
            var sheet = ReoGrid.CurrentWorksheet;
            //Reogrid初期化
            ReoGrid.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);//シートタブを非表示
            ReoGrid.SetSettings(WorkbookSettings.View_ShowVerScroll, false);//縦スクロールバーを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);//列ヘッダーを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowRowHeader, false); //行ヘッダーを非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);//グリッド線を非表示
            // 20 rows by 4 columns cover A1:D20.
            sheet.Resize(20, 4);
            // Stores the tab ID in A1's Tag; 舗装情報Grid変更イベント reads it back to find this tab's
            // pavement grid.
            sheet.Cells[0, 0].Tag = id;
            sheet.SetSettings(WorksheetSettings.View_AllowShowOutlines, false); //アウトラインを非表示

            sheet["A1"] = string.Empty;
            sheet["A2"] = "舗装厚再計算・確認ﾒﾆｭｰ";
            sheet["A3"] = "舗装構成番号";
            sheet["A4"] = "復旧方法";
            sheet["A5"] = "掘削深";
            sheet[_舗装情報_左側_見出し_pos] = "本復旧";
            sheet["A7"] = "表基厚(mm)";
            sheet["A8"] = "路盤(1)厚(mm)";
            sheet["A9"] = "路盤(2)厚(mm)";
            sheet["A10"] = "路盤(3)厚(mm)";
            sheet["A11"] = "路盤(4)厚(mm)";
            // These two headings are placeholders until BindToView or 舗装情報Grid変更イベント rewrites them
            // from the restoration method through 左側見出し and 右側見出し.
            sheet[_舗装情報_右側_見出し_pos] = "仮復旧(路盤先行あり)";
            sheet["C7"] = "表基厚(mm)";
            sheet["C8"] = "路盤(1)厚(mm)";
            sheet["C9"] = "路盤(2)厚(mm)";
            sheet["C10"] = "路盤(3)厚(mm)";
            sheet["C11"] = "路盤(4)厚(mm)";
            sheet["A12"] = "本復旧";
            sheet["A13"] = "単価区分";
            sheet["C13"] = "施工区分";
            sheet["A14"] = "発生土処分方法";
            sheet["C14"] = "改良土運搬方法";
            sheet["A15"] = "掘削幅(m)";
            sheet["A16"] = "掘削延長(m)";
            sheet["A17"] = "舗装控除長(m)";
            sheet["A18"] = "舗装面積控除(m2)";
            sheet["A19"] = "斜め切断ﾀｲﾌﾟ";
            sheet["A20"] = "斜め切断厚(m)";

            //背景色セット
            sheet.Ranges["A1:D20"].Style.FontSize = Const.ReoGridSttings.FontSize;
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = Const.ReoGridSttings.FontName;
            // The whole area starts grey and centred. Headers are purple, the input cells light
            // yellow, the 舗装構成番号 row light blue and left-aligned, and C15:C20 white.
            sheet.Ranges["A1:D20"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges["A1:D20"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["A1:D20"].Style.BackColor = Const.ReoGridSttings.グレー;
            sheet.Ranges["A2:D2"].Style.BackColor = Const.ReoGridSttings.薄紫;
            sheet.Ranges["A6:D6"].Style.BackColor = Const.ReoGridSttings.薄紫;
            sheet.Ranges["A12:D12"].Style.BackColor = Const.ReoGridSttings.薄紫;
            sheet.Ranges["C4:D4"].Style.BackColor = Const.ReoGridSttings.薄黄;
            sheet.Ranges["B13:B14"].Style.BackColor = Const.ReoGridSttings.薄黄;
            sheet.Ranges["D13:D14"].Style.BackColor = Const.ReoGridSttings.薄黄;
            sheet.Ranges["B3:D3"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["B3:D3"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["B3:D3"].Style.BackColor = Const.ReoGridSttings.薄青;
            sheet.Ranges["C15:C20"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            sheet.Ranges["C15:C20"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.Ranges["C15:C20"].Style.BackColor = Const.ReoGridSttings.白;
            //セル結合
            sheet.MergeRange("A2:D2");
            // Merges put each label across A:B and its value across C:D. The position constants
            // point at the top-left cell of each merge, for example C4 for 復旧方法 and C5 for 掘削深.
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



            //小数点以下の桁数を限定する
            sheet.SetRangeDataFormat(4, 2, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            // Zero-based: together with the call above, these give the number format to C5 (掘削深),
            // C15–C18 and C20. C19, the 斜め切断タイプ dropdown, is left out.
            sheet.SetRangeDataFormat(14, 2, 4, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(19, 2, 1, 1, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, Const.ReoGridSttings.小数セル用フォーマット);
            //データ中央寄せ
            sheet.Ranges[4, 2, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[14, 2, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[19, 2, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //列の幅調整
            sheet.SetColumnsWidth(0, 13, 200);
            // Each call sets the width from its own column on, so every column ends at 200.
            sheet.SetColumnsWidth(1, 13, 200);
            sheet.SetColumnsWidth(2, 13, 200);
            sheet.SetColumnsWidth(3, 13, 200);

            //入力制限
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true; //全範囲を読み取り専用に制限
            // Editable cells are 復旧方法 (C4:D4), 単価区分 and 発生土処分方法 (B13:B14), 施工区分 and 改良土運搬方法
            // (D13:D14) and the restoration dimensions C15:C20. The depth in C5, the structure
            // name and all thickness cells stay read-only and are filled by code.
            sheet.Ranges["C4:D4"].IsReadonly = false; //フォーマットによって入力可能の位置を決める
            sheet.Ranges["B13:B14"].IsReadonly = false; //フォーマットによって入力可能の位置を決める
            sheet.Ranges["D13:D14"].IsReadonly = false; //フォーマットによって入力可能の位置を決める
            sheet.Ranges["C15:C20"].IsReadonly = false; //フォーマットによって入力可能の位置を決める
            //格子線追加
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid });

            //変更履歴が消えてしまうので禁止する
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };


            //入力エリアへのコンボボックス作成
            DropdownListCell DropdownListCell復旧方法 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_舗装_復旧方法ComboBoxData));
            // These dropdowns use the pavement-side dictionaries, matching the conversions in
            // BindToView and BindToViewModel.
            DropdownListCell DropdownListCell単価区分 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_舗装_単価区分ComboBoxData));
            DropdownListCell DropdownListCell施工区分 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_舗装_施工区分ComboBoxData));
            DropdownListCell DropdownListCell発生土処分方法 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_舗装_発生土処分方法ComboBoxData));
            DropdownListCell DropdownListCell改良土運搬方法 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_舗装_改良土運搬方法ComboBoxData));
            DropdownListCell DropdownListCell斜め切断タイプ = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_舗装_斜め切断タイプComboBoxData));

            //入力エリアへのコンボボックス設置
            sheet[_舗装_復旧方法code_pos] = DropdownListCell復旧方法;
            // The 単価区分 dropdown sits at B13, and the constant _舗装構成番号_pos is B3; both are on this
            // sheet, separate from the basic sheet's B3 and B13.
            sheet[_舗装_単価区分_code_pos] = DropdownListCell単価区分;
            sheet[_舗装_施工区分_code_pos] = DropdownListCell施工区分;
            sheet[_舗装_発生土処分方法_code_pos] = DropdownListCell発生土処分方法;
            sheet[_舗装_改良土運搬方法_code_pos] = DropdownListCell改良土運搬方法;
            sheet[_舗装_斜め切断タイプ_code_pos] = DropdownListCell斜め切断タイプ;

            //セルの値が変更された時のイベント追加
            sheet.CellDataChanged += new System.EventHandler<unvell.ReoGrid.Events.CellEventArgs>(舗装情報Grid変更イベント);
        }


        //セルの値が変更された時のイベント
        private void Cell変更イベント(object sender, CellEventArgs e)
        {
            // Takes the tab ID from the selected tab's Tag, since the edit comes from the visible
            // tab.
            var tabID = this.tb桝上部.SelectedTab.Tag.ToString();
            var ws = (Worksheet)sender;
            // The pavement grid of the same tab, needed when the depth changes.
            var ReoGrid = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{tabID}"].Controls[$"rg舗装_{tabID}"];

            //桝の種類
            if (e.Cell.Position.Equals(_桝の種類_code_pos))
            {
                // A user's change of basin type uses the _初期値 variant, which overwrites the
                // dependent cells with defaults and presets excavation width, length and depth.
                活性非活性_桝の種類_初期値(ws, e.Cell.Data.ConvertToString());
            }
            //補修範囲
            else if (e.Cell.Position.Equals(_補修範囲_code_pos))
            {
                // Passes the current basin type too, because the small L types keep the odd-shaped
                // block cell editable whatever the range.
                活性非活性_補修範囲(ws, e.Cell.Data.ConvertToString(), ws.Cells[_桝の種類_code_pos].Data.ConvertToString());
            }
            //モルタル型枠高
            else if (e.Cell.Position.Equals(_モルタル型枠高_pos))
            {
                // Re-evaluates whether the mortar formwork cell may be edited, from the new height
                // text.
                活性非活性_モルタル型枠高(ws, e.Cell.Data.ConvertToString());
            }
            //掘削深Cell変更イベント
            else if (e.Cell.Position.Equals(_掘削深_pos))
            {
                // Data that is null is ignored here, so the pavement sheet and the model keep the
                // old depth.
                if (e.Cell.Data != null)
                {
                    var value = e.Cell.Data.ToString();
                    // The pavement sheet's handler acts only on C4, so this copy does not
                    // recompute the thicknesses there; the recomputation is called explicitly
                    // below.
                    ReoGrid.CurrentWorksheet.Cells[_舗装情報_掘削深_pos].Data = value; //舗装情報表の設定
                    // Updates the model by SelectedIndex, relying on the tab order set in InitTab.
                    _data.桝上部入力.桝上部入力DataModel[this.tb桝上部.SelectedIndex].掘削深 = e.Cell.Data.ToString();

                    // Recomputes both thickness columns with the new depth; inside, nothing
                    // happens while the tab has no 舗装構成.
                    表記厚_路盤厚設定(ReoGrid.CurrentWorksheet, _data.桝上部入力.桝上部入力DataModel[this.tb桝上部.SelectedIndex]);
                }
            }
            //L形側溝ブロック
            else if (e.Cell.Position.Equals(_L形側溝_ブロック_code_pos))
            {
                // Presets the L-gutter width and thicknesses from the chosen block type.
                活性非活性_L形側溝_ブロック_初期値(ws, e.Cell.Data.ConvertToString());
            }
        }




        /// <summary>
        /// 桝の種類の入力制限
        /// ※入力データがハマった時
        /// </summary>
        private void 活性非活性_桝の種類(Worksheet sheet, string 桝の種類)
        {
            // Used when existing values are displayed. Cells given the marker × keep their value
            // and change only lock state and colour, while cells given ― are overwritten with ―
            // and locked. Each branch sets the same 14 dependent cells. A basin text that matches
            // no branch changes nothing.
            if (桝の種類 == string.Empty)
            {
                // For an empty type, the odd-shaped block cell is the only one of the 14 left
                // editable, and it keeps its value on a white background.
                状態変更(sheet, _補修範囲_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }
            // L30 and L35 unlock the repair range and the six L-gutter cells. The three thickness
            // cells stay editable but white instead of yellow.
            if (桝の種類 == "L30" || 桝の種類 == "L35")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_幅_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }
            // 丸50・Co蓋 leaves only the repair range and the odd-shaped block cell editable; 丸70・Co蓋
            // below does the same.
            if (桝の種類 == "丸50・Co蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }
            if (桝の種類 == "丸50・鉄蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _モルタル型枠高_pos, false, "×", Const.ReoGridSttings.薄黄);
                // The 丸50 iron-lid type swaps the 鉄枠種類 dropdown for the 丸50 list before unlocking
                // it, and replaces the shared field as well. The cell keeps its value through the
                // × marker.
                _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類_丸50ComboBoxData取得();
                DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
                sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;
                状態変更(sheet, _鉄枠種類_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }
            if (桝の種類 == "丸70・Co蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }
            // 丸70・鉄蓋 unlocks the adjustment blocks, the anchor bolts, the mortar height and the
            // iron frame, and restores the general iron-frame list.
            if (桝の種類 == "丸70・鉄蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _調整ブロック1_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _調整ブロック2_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _アンカーボルト数_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _モルタル型枠高_pos, false, "×", Const.ReoGridSttings.薄黄);
                _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類ComboBoxData取得();
                DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
                sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;
                状態変更(sheet, _鉄枠種類_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }
            // 小桝 leaves only 小桝歩車区分 editable among the 14 cells.
            if (桝の種類 == "小桝")
            {
                状態変更(sheet, _補修範囲_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, false, "×", Const.ReoGridSttings.薄黄);
            }
            // 小L30 and 小L35 lock the repair range and unlock the odd-shaped block cell and the
            // L-gutter cells.
            if (桝の種類 == "小L30" || 桝の種類 == "小L35")
            {
                状態変更(sheet, _補修範囲_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_幅_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, "×", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
            }

        }


        /// <summary>
        /// 桝の種類の入力制限初期値
        /// ※入力データがハマらなかった時
        /// </summary>
        private void 活性非活性_桝の種類_初期値(Worksheet sheet, string 桝の種類)
        {
            // Used when the user picks a basin type. Every call here writes a real value (no ×
            // marker), and each type also presets 掘削幅, 掘削延長 and 掘削深. Choosing a type therefore
            // discards what was typed in those cells.
            if (桝の種類 == string.Empty)
            {
                状態変更(sheet, _補修範囲_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                // The empty type clears width, length and depth. The depth write passes through
                // the 掘削深 branch of Cell変更イベント, which copies it to the pavement sheet and the
                // model.
                sheet.Cells[_掘削幅_pos].Data = string.Empty;
                sheet.Cells[_掘削延長_pos].Data = string.Empty;
                sheet.Cells[_掘削深_pos].Data = string.Empty;                
            }
            if (桝の種類 == "L30" || 桝の種類 == "L35")
            {
                // Defaults for L30 and L35: range 縁塊まで, L-gutter block and dimensions empty, and
                // L形こわし なし.
                状態変更(sheet, _補修範囲_code_pos, false, "縁塊まで", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_幅_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, false, "なし", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, string.Empty, Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, string.Empty, Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, string.Empty, Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                // Example: L30 presets a 1.300 × 1.300 m excavation with depth 0.150.
                sheet.Cells[_掘削幅_pos].Data = "1.300";
                sheet.Cells[_掘削延長_pos].Data = "1.300";
                sheet.Cells[_掘削深_pos].Data = "0.150";
            }
            if (桝の種類 == "丸50・Co蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "縁塊まで", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                // 丸50・Co蓋 is the only type here with depth 0.350.
                sheet.Cells[_掘削幅_pos].Data = "1.300";
                sheet.Cells[_掘削延長_pos].Data = "1.300";
                sheet.Cells[_掘削深_pos].Data = "0.350";
            }
            if (桝の種類 == "丸50・鉄蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "縁塊まで", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _モルタル型枠高_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類_丸50ComboBoxData取得();
                DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
                sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;
                // The default 標準蓋 is written after the 丸50 list is placed in the cell.
                状態変更(sheet, _鉄枠種類_code_pos, false, "標準蓋", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                sheet.Cells[_掘削幅_pos].Data = "1.300";
                sheet.Cells[_掘削延長_pos].Data = "1.300";
                sheet.Cells[_掘削深_pos].Data = "0.150";
            }
            if (桝の種類 == "丸70・Co蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "縁塊まで", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                // Both 丸70 types preset 1.500 × 1.500 m with depth 0.150.
                sheet.Cells[_掘削幅_pos].Data = "1.500";
                sheet.Cells[_掘削延長_pos].Data = "1.500";
                sheet.Cells[_掘削深_pos].Data = "0.150";
            }
            if (桝の種類 == "丸70・鉄蓋")
            {
                状態変更(sheet, _補修範囲_code_pos, false, "縁塊まで", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _調整ブロック2_code_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _アンカーボルト数_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _モルタル型枠高_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類ComboBoxData取得();
                DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
                sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;
                // The default T-20 is written after the general list is placed in the cell.
                状態変更(sheet, _鉄枠種類_code_pos, false, "T-20", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                sheet.Cells[_掘削幅_pos].Data = "1.500";
                sheet.Cells[_掘削延長_pos].Data = "1.500";
                sheet.Cells[_掘削深_pos].Data = "0.150";
            }
            if (桝の種類 == "小桝")
            {
                状態変更(sheet, _補修範囲_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_幅_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, false, "歩道用", Const.ReoGridSttings.薄黄);
                // 小桝 presets 0.900 × 0.700 m with depth 0.250 and defaults 小桝歩車区分 to 歩道用.
                sheet.Cells[_掘削幅_pos].Data = "0.900";
                sheet.Cells[_掘削延長_pos].Data = "0.700";
                sheet.Cells[_掘削深_pos].Data = "0.250";
            }
            if (桝の種類 == "小L30" || 桝の種類 == "小L35")
            {
                状態変更(sheet, _補修範囲_code_pos, true, "―", Const.ReoGridSttings.白);
                // The small L types default the odd-shaped block cell to 再利用 and use the same
                // 0.900 × 0.700 × 0.250 preset.
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "再利用", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _調整ブロック1_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _調整ブロック2_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _アンカーボルト数_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _モルタル型枠高_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _鉄枠種類_code_pos, true, "―", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_ブロック_code_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_幅_pos, false, string.Empty, Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_L形こわし_code_pos, false, "なし", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, string.Empty, Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, string.Empty, Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, string.Empty, Const.ReoGridSttings.白);
                状態変更(sheet, _小桝歩車区分_code_pos, true, "―", Const.ReoGridSttings.白);
                sheet.Cells[_掘削幅_pos].Data = "0.900";
                sheet.Cells[_掘削延長_pos].Data = "0.700";
                sheet.Cells[_掘削深_pos].Data = "0.250";
            }
        }

        /// <summary>
        /// 補修範囲の入力制限
        /// </summary>
        private void 活性非活性_補修範囲(Worksheet sheet, string 補修範囲, string 枡の種類)
        {
            // Unlocks the odd-shaped block cell when the range is 異形塊まで or the type is a small L;
            // otherwise the cell is set to ― and locked. Example: L30 with 縁塊まで locks it, while
            // 小L30 unlocks it with any range.
            if (補修範囲 == "異形塊まで" || 枡の種類 == "小L30" || 枡の種類 == "小L35")
            {
                状態変更(sheet, _異形塊底板再利用_code_pos, false, "×", Const.ReoGridSttings.薄黄);
            }
            else
            {
                状態変更(sheet, _異形塊底板再利用_code_pos, true, "―", Const.ReoGridSttings.白);
            }
        }

        /// <summary>
        /// モルタル型枠高の入力制限
        /// </summary>
        private void 活性非活性_モルタル型枠高(Worksheet sheet, string モルタル型枠高)
        {
            // ― or an empty height locks the formwork cell and sets it to ―.
            if (モルタル型枠高 != "―" && モルタル型枠高 != String.Empty)
            {
                // Non-numeric text entered in this cell is treated like a height of zero.
                if (decimal.TryParse(モルタル型枠高, out var 型枠高) && 型枠高 > 0)
                {
                    // Example: 0.2 unlocks the formwork cell and keeps its value; 0 or text that
                    // does not parse locks it and shows ―.
                    状態変更(sheet, _モルタル型枠工_code_pos, false, "×", Const.ReoGridSttings.薄黄);
                }
                else
                {
                    状態変更(sheet, _モルタル型枠工_code_pos, true, "―", Const.ReoGridSttings.白);
                }
            }
            else
            {
                状態変更(sheet, _モルタル型枠工_code_pos, true, "―", Const.ReoGridSttings.白);
            }
        }

        /// <summary>
        /// L形側溝_ブロックの入力制限初期値
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="L形側溝_ブロック"></param>
        private void 活性非活性_L形側溝_ブロック_初期値(Worksheet sheet, string L形側溝_ブロック)
        {
            // Presets width, block thickness, foundation thickness and crushed-stone thickness
            // from the block name. The width is yellow and the rest white, and all four stay
            // editable. Example: 300B gives 0.500, 0.090, 0.100 and 0.100. Any other text,
            // including ― or empty, writes 0 into all four.
            if (L形側溝_ブロック == "250B")
            {
                状態変更(sheet, _L形側溝_幅_pos, false, "0.450", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, "0.090", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, "0.100", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, "0.100", Const.ReoGridSttings.白);
            }
            else if (L形側溝_ブロック == "300B")
            {
                状態変更(sheet, _L形側溝_幅_pos, false, "0.500", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, "0.090", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, "0.100", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, "0.100", Const.ReoGridSttings.白);
            }
            else if (L形側溝_ブロック == "350B")
            {
                状態変更(sheet, _L形側溝_幅_pos, false, "0.550", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, "0.095", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, "0.100", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, "0.100", Const.ReoGridSttings.白);
            }
            else
            {
                状態変更(sheet, _L形側溝_幅_pos, false, "0", Const.ReoGridSttings.薄黄);
                状態変更(sheet, _L形側溝_ブロック厚_pos, false, "0", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_基礎Co厚_pos, false, "0", Const.ReoGridSttings.白);
                状態変更(sheet, _L形側溝_砕石厚_pos, false, "0", Const.ReoGridSttings.白);
            }
        }

        /// <summary>
        /// 掘削深の値を舗装情報sheetに転記
        /// </summary>
        private void 転記_掘削深(Worksheet 基本情報sheet, Worksheet 舗装情報sheet)
        {
            // Copies the raw data of B21 to the pavement sheet's C5 and leaves the model
            // untouched.
            舗装情報sheet.Cells[_舗装情報_掘削深_pos].Data = 基本情報sheet.Cells[_掘削深_pos].Data;
        }

        /// <summary>
        /// Sets the lock state and background of one cell and writes 初期値 into it, unless 初期値 is the
        /// marker ×. With ×, the current value stays, except that the odd-shaped block cell showing
        /// ― becomes 再利用, so that cell does not keep the placeholder once it is unlocked. Example:
        /// (sheet, B10, false, ×, 薄黄) on a cell holding ― leaves it editable, yellow and showing
        /// 再利用.
        /// </summary>
        private void 状態変更(Worksheet sheet, string セル位置, bool 読取専用, string 初期値, System.Drawing.Color 色)
        {
            if (初期値 == "×")
            {
                if (セル位置 == _異形塊底板再利用_code_pos)
                {
                    // The as-cast gives null for data that is not a string, so only an exact ―
                    // string is replaced.
                    if ((sheet.Cells[セル位置].Data as string) == "―")
                    {
                        sheet.Cells[セル位置].Data = "再利用";
                    }
                }

                sheet.Ranges[セル位置].IsReadonly = 読取専用;
                sheet.Ranges[セル位置].Style.BackColor = 色;
            }
            else
            {
                // Any other value is written, including an empty string, which clears the cell.
                sheet.Cells[セル位置].Data = 初期値;
                sheet.Ranges[セル位置].IsReadonly = 読取専用;
                sheet.Ranges[セル位置].Style.BackColor = 色;
            }

        }


        /// <summary>
        /// 舗装構成ボタンをクリックする
        /// </summary>
        private void Show舗装構成(object sender, EventArgs e)
        {
            // All tabs share this handler, so the tab is identified by the selected tab's Tag.
            var select桝上部ID = this.tb桝上部.SelectedTab.Tag.ToString();

            Form15舗装構成 form;

            //初回　前回値として保存されていない場合
            if (_data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(select桝上部ID)).舗装構成 == null)
            {
                // With no stored configuration the dialog opens empty; otherwise it receives the
                // configuration saved last time.
                form = new Form15舗装構成();
                form.ShowDialog();

            }
            else
            {
                // The same model entry is looked up by ID each time with First, which matches the
                // tab's Tag.
                form = new Form15舗装構成(_data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(select桝上部ID)).舗装構成);
                form.ShowDialog();

            }

            // Reads all grids into the model after the dialog closes and before BindToView
            // redraws, so edits made in the grids are not replaced by older model values. The
            // returned object is the same 桝上部入力 instance that _data already holds.
            var willBindData = BindToViewModel();
            // Stores the dialog's selection and its 今回データ flag on the model entry of the selected
            // tab.
            _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(select桝上部ID)).舗装構成 = form.選択舗装構成ViewModel;
            _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(select桝上部ID)).舗装構成.舗装構成_今回データフラグ = form.is今回データ;

            // Assigns back the instance just filled, which is already the one in _data.
            _data.桝上部入力 = willBindData;
            //再表示
            BindToView();
        }
        #endregion



        #region データ取得処理
        /// <summary>
        /// Gridから値を取得し、ViewModelにバインド
        /// </summary>
        private 桝上部入力ViewModel BindToViewModel()
        {
            // For each model, reads both grids of its tab and overwrites the model fields. Plain
            // values become text through ConvertToString, and dropdown texts become codes through
            // ConvertValueToKey with the matching dictionary. The result is _data.桝上部入力 itself, so
            // callers receive the live object.
            foreach (var DataModel in _data.桝上部入力.桝上部入力DataModel)
            {
                // Grids are found by the same control names that InitTab created.
                ReoGridControl ReoGrid基本 = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{DataModel.桝上部ID}"].Controls[$"rg基本情報_{DataModel.桝上部ID}"];
                ReoGridControl ReoGrid舗装 = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{DataModel.桝上部ID}"].Controls[$"rg舗装_{DataModel.桝上部ID}"];

                var 基本情報Sheet = ReoGrid基本.CurrentWorksheet;
                var 舗装情報sheet = ReoGrid舗装.CurrentWorksheet;
                // Cells read here hold whatever BindToView or the restriction rules last wrote,
                // including placeholders such as ―.
                DataModel.補修名称 = 基本情報Sheet.Cells[_補修名称_pos].Data.ConvertToString();  //補修名称
                DataModel.単価区分CODE = _桝上部入力Service.ConvertValueToKey(_単価区分ComboBoxData, 基本情報Sheet.Cells[_単価区分_code_pos].Data.ComboBoxConvertToString()); //単価区分
                DataModel.施工区分CODE = _桝上部入力Service.ConvertValueToKey(_施工区分ComboBoxData, 基本情報Sheet.Cells[_施工区分_code_pos].Data.ComboBoxConvertToString()); //施工区分
                DataModel.発生土処分方法CODE = _桝上部入力Service.ConvertValueToKey(_発生土処分方法ComboBoxData, 基本情報Sheet.Cells[_発生土処分方法_code_pos].Data.ComboBoxConvertToString()); //発生土処分方法
                DataModel.改良土運搬方法CODE = _桝上部入力Service.ConvertValueToKey(_改良土運搬方法ComboBoxData, 基本情報Sheet.Cells[_改良土運搬方法_code_pos].Data.ComboBoxConvertToString()); //改良土運搬方法
                // 桝の種類CODE is read before 鉄枠種類CODE, which chooses its dictionary from it.
                DataModel.桝の種類CODE = _桝上部入力Service.ConvertValueToKey(_桝の種類ComboBoxData, 基本情報Sheet.Cells[_桝の種類_code_pos].Data.ComboBoxConvertToString()); //桝の種類                  
                DataModel.補修範囲CODE = _桝上部入力Service.ConvertValueToKey(_補修範囲ComboBoxData, 基本情報Sheet.Cells[_補修範囲_code_pos].Data.ComboBoxConvertToString()); //補修範囲        
                DataModel.蓋枠再利用CODE = _桝上部入力Service.ConvertValueToKey(_蓋枠再利用ComboBoxData, 基本情報Sheet.Cells[_蓋枠再利用_code_pos].Data.ComboBoxConvertToString()); //蓋枠再利用
                DataModel.異形塊底板再利用CODE = _桝上部入力Service.ConvertValueToKey(_異形塊底板再利用ComboBoxData, 基本情報Sheet.Cells[_異形塊底板再利用_code_pos].Data.ComboBoxConvertToString()); //異形塊底板再利用
                DataModel.調整ブロック1CODE = _桝上部入力Service.ConvertValueToKey(_調整ブロック1ComboBoxData, 基本情報Sheet.Cells[_調整ブロック1_code_pos].Data.ComboBoxConvertToString()); //調整ブロック1
                DataModel.調整ブロック2CODE = _桝上部入力Service.ConvertValueToKey(_調整ブロック2ComboBoxData, 基本情報Sheet.Cells[_調整ブロック2_code_pos].Data.ComboBoxConvertToString()); //調整ブロック2
                // Numeric inputs are kept as strings; the model stores text, not parsed numbers.
                DataModel.アンカーボルト数 = 基本情報Sheet.Cells[_アンカーボルト数_pos].Data.ConvertToString();  //アンカーボルト数 
                DataModel.モルタル型枠高 = 基本情報Sheet.Cells[_モルタル型枠高_pos].Data.ConvertToString();  //モルタル型枠高
                DataModel.モルタル型枠工CODE = _桝上部入力Service.ConvertValueToKey(_モルタル型枠工ComboBoxData, 基本情報Sheet.Cells[_モルタル型枠工_code_pos].Data.ComboBoxConvertToString()); //モルタル型枠工                  
                // The iron-frame list is chosen per tab from its basin type, as in BindToView.
                DataModel.鉄枠種類CODE = _桝上部入力Service.ConvertValueToKey(DataModel.桝の種類CODE == 4 ? _桝上部入力Service.鉄枠種類_丸50ComboBoxData取得() : _桝上部入力Service.鉄枠種類ComboBoxData取得(), 基本情報Sheet.Cells[_鉄枠種類_code_pos].Data.ComboBoxConvertToString()); //鉄枠種類                
                DataModel.小桝歩車区分CODE = _桝上部入力Service.ConvertValueToKey(_小桝歩車区分ComboBoxData, 基本情報Sheet.Cells[_小桝歩車区分_code_pos].Data.ComboBoxConvertToString()); //小桝歩車区分     
                // Width, length and depth are read as text; 入力チェック later tests only 掘削深 for blank.
                DataModel.掘削幅 = 基本情報Sheet.Cells[_掘削幅_pos].Data.ConvertToString();  //掘削幅
                DataModel.掘削延長 = 基本情報Sheet.Cells[_掘削延長_pos].Data.ConvertToString();  //掘削延長                                                                       
                DataModel.掘削深 = 基本情報Sheet.Cells[_掘削深_pos].Data.ConvertToString();  //掘削深
                DataModel.舗装面積控除 = 基本情報Sheet.Cells[_舗装面積控除_pos].Data.ConvertToString();  //舗装面積控除 
                DataModel.舗装切断控除 = 基本情報Sheet.Cells[_舗装切断控除_pos].Data.ConvertToString();  //舗装切断控除
                DataModel.斜め切断タイプCODE = _桝上部入力Service.ConvertValueToKey(_斜め切断タイプComboBoxData, 基本情報Sheet.Cells[_斜め切断タイプ_code_pos].Data.ComboBoxConvertToString()); //斜め切断タイプ                   
                DataModel.斜め切断厚 = 基本情報Sheet.Cells[_斜め切断厚_pos].Data.ConvertToString();  //斜め切断厚
                DataModel.掘削埋戻控除 = 基本情報Sheet.Cells[_掘削埋戻控除_pos].Data.ConvertToString();  //掘削埋戻控除                                                  
                DataModel.L形側溝_ブロックCODE = _桝上部入力Service.ConvertValueToKey(_L形側溝_ブロックComboBoxData, 基本情報Sheet.Cells[_L形側溝_ブロック_code_pos].Data.ComboBoxConvertToString()); //L形側溝_ブロック                  
                DataModel.L形側溝_幅 = 基本情報Sheet.Cells[_L形側溝_幅_pos].Data.ConvertToString();  //L形側溝_幅
                DataModel.L形側溝_ブロック厚 = 基本情報Sheet.Cells[_L形側溝_ブロック厚_pos].Data.ConvertToString();  //L形側溝_ブロック厚
                DataModel.L形側溝_基礎Co厚 = 基本情報Sheet.Cells[_L形側溝_基礎Co厚_pos].Data.ConvertToString();  //L形側溝_基礎Co厚                                                                                                
                DataModel.L形側溝_砕石厚 = 基本情報Sheet.Cells[_L形側溝_砕石厚_pos].Data.ConvertToString();  //L形側溝_砕石厚
                DataModel.L形側溝_L形こわしCODE = _桝上部入力Service.ConvertValueToKey(_L形側溝_L形こわしComboBoxData, 基本情報Sheet.Cells[_L形側溝_L形こわし_code_pos].Data.ComboBoxConvertToString()); //L形側溝_L形こわし       
                //舗装_入力情報
                DataModel.舗装_復旧方法CODE = _桝上部入力Service.ConvertValueToKey(_舗装_復旧方法ComboBoxData, 舗装情報sheet.Cells[_舗装_復旧方法code_pos].Data.ComboBoxConvertToString());  //復旧方法
                DataModel.舗装_単価区分CODE = _桝上部入力Service.ConvertValueToKey(_舗装_単価区分ComboBoxData, 舗装情報sheet.Cells[_舗装_単価区分_code_pos].Data.ComboBoxConvertToString()); //単価区分
                DataModel.舗装_施工区分CODE = _桝上部入力Service.ConvertValueToKey(_舗装_施工区分ComboBoxData, 舗装情報sheet.Cells[_舗装_施工区分_code_pos].Data.ComboBoxConvertToString()); //施工区分
                DataModel.舗装_発生土処分方法CODE = _桝上部入力Service.ConvertValueToKey(_舗装_発生土処分方法ComboBoxData, 舗装情報sheet.Cells[_舗装_発生土処分方法_code_pos].Data.ComboBoxConvertToString()); //発生土処分方法
                DataModel.舗装_改良土運搬方法CODE = _桝上部入力Service.ConvertValueToKey(_舗装_改良土運搬方法ComboBoxData, 舗装情報sheet.Cells[_舗装_改良土運搬方法_code_pos].Data.ComboBoxConvertToString()); //改良土運搬方法                    
                DataModel.舗装_掘削幅 = 舗装情報sheet.Cells[_舗装_掘削幅_pos].Data.ConvertToString(); //掘削幅
                DataModel.舗装_掘削延長 = 舗装情報sheet.Cells[_舗装_掘削延長_pos].Data.ConvertToString(); //掘削延長
                DataModel.舗装_舗装切断控除 = 舗装情報sheet.Cells[_舗装_舗装切断控除_pos].Data.ConvertToString(); //舗装切断控除       
                DataModel.舗装_舗装面積控除 = 舗装情報sheet.Cells[_舗装_舗装面積控除_pos].Data.ConvertToString(); //舗装面積控除      
                DataModel.舗装_斜め切断タイプCODE = _桝上部入力Service.ConvertValueToKey(_舗装_斜め切断タイプComboBoxData, 舗装情報sheet.Cells[_舗装_斜め切断タイプ_code_pos].Data.ComboBoxConvertToString()); //斜め切断タイプ
                DataModel.舗装_斜め切断厚 = 舗装情報sheet.Cells[_舗装_斜め切断厚_pos].Data.ConvertToString(); //斜め切断厚
                // The thickness cells are read as shown, so the model keeps the output of
                // 表記厚_路盤厚設定, or the direct lookups of BindToView when no recomputation ran.
                DataModel.舗装_本復旧_表基厚 = 舗装情報sheet.Cells[_舗装情報_左側_表基厚_pos].Data.ConvertToString(); //書計算用/表基厚
                DataModel.舗装_本復旧_路盤1厚 = 舗装情報sheet.Cells[_舗装情報_左側_路盤1_pos].Data.ConvertToString(); //書計算用/路盤1
                DataModel.舗装_本復旧_路盤2厚 = 舗装情報sheet.Cells[_舗装情報_左側_路盤2_pos].Data.ConvertToString(); //書計算用/路盤2
                DataModel.舗装_本復旧_路盤3厚 = 舗装情報sheet.Cells[_舗装情報_左側_路盤3_pos].Data.ConvertToString(); //書計算用/路盤3
                DataModel.舗装_本復旧_路盤4厚 = 舗装情報sheet.Cells[_舗装情報_左側_路盤4_pos].Data.ConvertToString(); //書計算用/路盤4
                DataModel.舗装_仮復旧_表基厚 = 舗装情報sheet.Cells[_舗装情報_右側_表基厚_pos].Data.ConvertToString(); //書計算用/表基厚
                DataModel.舗装_仮復旧_路盤1厚 = 舗装情報sheet.Cells[_舗装情報_右側_路盤1_pos].Data.ConvertToString(); //書計算用/路盤1
                DataModel.舗装_仮復旧_路盤2厚 = 舗装情報sheet.Cells[_舗装情報_右側_路盤2_pos].Data.ConvertToString(); //書計算用/路盤2
                DataModel.舗装_仮復旧_路盤3厚 = 舗装情報sheet.Cells[_舗装情報_右側_路盤3_pos].Data.ConvertToString(); //書計算用/路盤3
                DataModel.舗装_仮復旧_路盤4厚 = 舗装情報sheet.Cells[_舗装情報_右側_路盤4_pos].Data.ConvertToString(); //書計算用/路盤4
            }

            return _data.桝上部入力;
        }
        #endregion

        #region ビューに反映
        /// <summary>
        /// 対象データをビューにバインド
        /// </summary>
        private void BindToView()
        {
            // For each model: picks the iron-frame list by basin code, writes every basic-sheet
            // cell with events suspended, resumes them and applies the restrictions, then fills
            // the pavement sheet. Values are looked up by ID with First on the list being
            // iterated, which resolves to the current item as long as IDs are unique.
            foreach (var DataModel in _data.桝上部入力.桝上部入力DataModel)
            {
                // Both grids must already exist; they are found by the names given in InitTab.
                ReoGridControl ReoGrid基本 = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{DataModel.桝上部ID}"].Controls[$"rg基本情報_{DataModel.桝上部ID}"];
                ReoGridControl ReoGrid舗装 = (ReoGridControl)this.tb桝上部.Controls[$"tab桝上部_page_{DataModel.桝上部ID}"].Controls[$"rg舗装_{DataModel.桝上部ID}"];

                Worksheet sheet = ReoGrid基本.CurrentWorksheet;
                Worksheet 舗装情報sheet = ReoGrid舗装.CurrentWorksheet;

                //データ変更イベントを停止
                sheet.SuspendDataChangedEvents();
                // Both sheets are suspended so that the bulk writes do not reach Cell変更イベント or
                // 舗装情報Grid変更イベント, which would apply type defaults over the loaded values.
                舗装情報sheet.SuspendDataChangedEvents();

                //桝の種類によってコンボボックスの内容を変更する
                if (DataModel.桝の種類CODE == 4)
                {
                    // Code 4 gets the 丸50 iron-frame list and any other code gets the general
                    // list. The field is overwritten per tab, so after the loop it holds the list
                    // of the last tab.
                    _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類_丸50ComboBoxData取得();
                    DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
                    sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;

                }
                else
                {
                    _鉄枠種類ComboBoxData = _桝上部入力Service.鉄枠種類ComboBoxData取得();
                    DropdownListCell DropdownListCell鉄枠種類 = new DropdownListCell(_桝上部入力Service.ComboBoxListData作成(_鉄枠種類ComboBoxData));
                    sheet[_鉄枠種類_code_pos] = DropdownListCell鉄枠種類;
                }

                //基本情報
                sheet.Cells[_補修名称_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).補修名称; //補修名称
                // ConvertKeyToValue turns the stored codes into the texts that the dropdowns show.
                sheet.Cells[_単価区分_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_単価区分ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).単価区分CODE); //単価区分
                sheet.Cells[_施工区分_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_施工区分ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).施工区分CODE); //施工区分
                sheet.Cells[_発生土処分方法_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_発生土処分方法ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).発生土処分方法CODE); //発生土処分方法
                sheet.Cells[_改良土運搬方法_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_改良土運搬方法ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).改良土運搬方法CODE); //改良土運搬方法
                // The basin type is written before the restriction pass below reads it back from
                // the cell.
                sheet.Cells[_桝の種類_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_桝の種類ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).桝の種類CODE); //桝の種類
                sheet.Cells[_補修範囲_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_補修範囲ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).補修範囲CODE); //補修範囲
                sheet.Cells[_蓋枠再利用_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_蓋枠再利用ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).蓋枠再利用CODE); //蓋枠再利用
                sheet.Cells[_異形塊底板再利用_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_異形塊底板再利用ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).異形塊底板再利用CODE); //異形塊底板再利用
                sheet.Cells[_調整ブロック1_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_調整ブロック1ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).調整ブロック1CODE); //調整ブロック1
                sheet.Cells[_調整ブロック2_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_調整ブロック2ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).調整ブロック2CODE); //調整ブロック2
                sheet.Cells[_アンカーボルト数_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).アンカーボルト数; //アンカーボルト数
                sheet.Cells[_モルタル型枠高_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).モルタル型枠高; //モルタル型枠高
                sheet.Cells[_モルタル型枠工_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_モルタル型枠工ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).モルタル型枠工CODE); //モルタル型枠工
                // Converted with the list chosen above for this tab.
                sheet.Cells[_鉄枠種類_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_鉄枠種類ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).鉄枠種類CODE); //鉄枠種類
                sheet.Cells[_小桝歩車区分_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_小桝歩車区分ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).小桝歩車区分CODE); //小桝歩車区分
                sheet.Cells[_掘削幅_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).掘削幅; //掘削幅
                sheet.Cells[_掘削延長_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).掘削延長; //掘削延長
                // The depth written here is the one 表記厚_路盤厚設定 later reads from the model, not from
                // this cell.
                sheet.Cells[_掘削深_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).掘削深; //掘削深
                sheet.Cells[_舗装面積控除_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装面積控除; //舗装面積控除
                sheet.Cells[_舗装切断控除_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装切断控除; //舗装切断控除
                sheet.Cells[_斜め切断タイプ_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_斜め切断タイプComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).斜め切断タイプCODE); //斜め切断タイプ
                sheet.Cells[_斜め切断厚_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).斜め切断厚; //斜め切断厚
                sheet.Cells[_掘削埋戻控除_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).掘削埋戻控除; //掘削埋戻控除
                sheet.Cells[_L形側溝_ブロック_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_L形側溝_ブロックComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).L形側溝_ブロックCODE); //L形側溝_ブロック
                sheet.Cells[_L形側溝_幅_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).L形側溝_幅; //L形側溝_幅
                sheet.Cells[_L形側溝_ブロック厚_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).L形側溝_ブロック厚; //L形側溝_ブロック厚
                sheet.Cells[_L形側溝_基礎Co厚_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).L形側溝_基礎Co厚; //L形側溝_基礎Co厚
                sheet.Cells[_L形側溝_砕石厚_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).L形側溝_砕石厚; //L形側溝_砕石厚
                sheet.Cells[_L形側溝_L形こわし_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_L形側溝_L形こわしComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).L形側溝_L形こわしCODE); //L形側溝_L形こわし

                // The basic sheet's events are resumed before the restriction pass, so the cells
                // that pass writes are not covered by the suspension. The pavement sheet stays
                // suspended until the end of this iteration.
                sheet.ResumeDataChangedEvents();
                //入力制限を反映
                基本情報ReoGrid_活性非活性(sheet);

                //舗装構成が設定されている場合
                if (DataModel.舗装構成!=null)
                {
                    // A failure anywhere in this block resets the tab's 舗装構成 to null, so the tab
                    // is treated as having no pavement structure and later fails 入力チェック.
                    try
                    {
                        // Shows the display name of the chosen structure in B3 (merged B3:D3).
                        舗装情報sheet.Cells[_舗装構成番号_pos].Data = 舗装Util.表示用名称の取得(DataModel.舗装構成); //舗装構成番号
                        // Headings and thicknesses use the stored restoration code; the left
                        // column is the 工事開始時 structure and the right the 復旧時 one.
                        舗装情報sheet.Cells[_舗装情報_左側_見出し_pos].Data = 左側見出し(_data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE); //見出し
                        // The surface thickness is written as returned here; 表記厚_路盤厚設定 below
                        // rewrites it multiplied by 1000.
                        舗装情報sheet.Cells[_舗装情報_左側_表基厚_pos].Data = 舗装Util.人孔補修工開削用_工事開始時_表基厚の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE);
                        舗装情報sheet.Cells[_舗装情報_左側_路盤1_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, false).路盤1_厚;
                        舗装情報sheet.Cells[_舗装情報_左側_路盤2_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, false).路盤2_厚;
                        舗装情報sheet.Cells[_舗装情報_左側_路盤3_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, false).路盤3_厚;
                        舗装情報sheet.Cells[_舗装情報_左側_路盤4_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, false).路盤4_厚;
                        // The right heading comes from 右側見出し, so it replaces the placeholder
                        // 仮復旧(路盤先行あり) set at sheet creation.
                        舗装情報sheet.Cells[_舗装情報_右側_見出し_pos].Data = 右側見出し(_data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE); //見出し
                        舗装情報sheet.Cells[_舗装情報_右側_表基厚_pos].Data = 舗装Util.人孔補修工開削用_復旧時_表基厚の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE);
                        舗装情報sheet.Cells[_舗装情報_右側_路盤1_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, true).路盤1_厚;
                        舗装情報sheet.Cells[_舗装情報_右側_路盤2_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, true).路盤2_厚;
                        舗装情報sheet.Cells[_舗装情報_右側_路盤3_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, true).路盤3_厚;
                        舗装情報sheet.Cells[_舗装情報_右側_路盤4_pos].Data = 舗装Util.復旧タイプ別の舗装構成詳細の取得(DataModel.舗装構成, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE, true).路盤4_厚;

                        // Overwrites the thickness cells just written with values cut to the
                        // excavation depth.
                        表記厚_路盤厚設定(舗装情報sheet, DataModel);

                    }
                    catch (Exception)
                    {
                        //ビューへのデータバインド中にエラーが発生した場合
                        DataModel.舗装構成 = null; //初期化して舗装内容を設定していないとみなす
                    }
                }


                //舗装情報

                舗装情報sheet.Cells[_舗装情報_掘削深_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).掘削深; //舗装情報

                // The pavement inputs are written after the structure block, so they are filled
                // even when that block failed and reset 舗装構成.
                舗装情報sheet.Cells[_舗装_復旧方法code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_舗装_復旧方法ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_復旧方法CODE); //復旧方法code
                舗装情報sheet.Cells[_舗装_単価区分_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_舗装_単価区分ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_単価区分CODE); //単価区分 
                舗装情報sheet.Cells[_舗装_施工区分_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_舗装_施工区分ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_施工区分CODE); //施工区分
                舗装情報sheet.Cells[_舗装_発生土処分方法_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_舗装_発生土処分方法ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_発生土処分方法CODE); //発生土処分方法code
                舗装情報sheet.Cells[_舗装_改良土運搬方法_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_舗装_改良土運搬方法ComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_改良土運搬方法CODE); //改良土運搬方法code
                舗装情報sheet.Cells[_舗装_掘削幅_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_掘削幅; //掘削幅
                舗装情報sheet.Cells[_舗装_掘削延長_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_掘削延長; //掘削延長
                舗装情報sheet.Cells[_舗装_舗装切断控除_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_舗装切断控除; //舗装切断控除     
                舗装情報sheet.Cells[_舗装_舗装面積控除_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_舗装面積控除; //舗装面積控除
                舗装情報sheet.Cells[_舗装_斜め切断タイプ_code_pos].Data = _桝上部入力Service.ConvertKeyToValue(_舗装_斜め切断タイプComboBoxData, _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_斜め切断タイプCODE); //斜め切断タイプcode
                舗装情報sheet.Cells[_舗装_斜め切断厚_pos].Data = _data.桝上部入力.桝上部入力DataModel.First(a => a.桝上部ID.Equals(DataModel.桝上部ID)).舗装_斜め切断厚; //斜め切断厚

                // Resumes the pavement sheet last, after all its cells are written.
                舗装情報sheet.ResumeDataChangedEvents();
            }
        }
        #endregion


        /// <summary>
        /// For each side, converts the depth to mm, takes the surface-base thickness (scaled by
        /// 1000) and the four base-course thicknesses, and shows each layer only as far as the
        /// excavation reaches. Layers fully above the depth are shown whole, the layer the depth
        /// ends in shows the remainder, and deeper layers are empty. The left side uses the 工事開始時
        /// structure (flag false) and the right side the 復旧時 one (flag true).
        /// </summary>
        private void 表記厚_路盤厚設定(Worksheet 舗装情報Sheet, 桝上部入力DataModel item)
        {
            //舗装構成が未選択なら、処理を抜ける
            if (item.舗装構成==null) { return; }

            //掘削深
            decimal kiso = item.掘削深.ConvertToDecimal() * 1000; //mmに変換
            //左側
            var 左側表基厚 = 舗装Util.人孔補修工開削用_工事開始時_表基厚の取得(item.舗装構成,item.舗装_復旧方法CODE) * 1000;
            // The base-course values are used as returned, without the ×1000 applied to the
            // surface thickness.
            var 左側路盤1 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, false).路盤1_厚.ConvertToDecimal();
            var 左側路盤2 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, false).路盤2_厚.ConvertToDecimal();
            var 左側路盤3 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, false).路盤3_厚.ConvertToDecimal();
            var 左側路盤4 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, false).路盤4_厚.ConvertToDecimal();

            //右側
            var 右側表基厚 =  舗装Util.人孔補修工開削用_復旧時_表基厚の取得(item.舗装構成, item.舗装_復旧方法CODE) * 1000;
            // The right side repeats the lookups with the flag true.
            var 右側路盤1 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, true).路盤1_厚.ConvertToDecimal();
            var 右側路盤2 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, true).路盤2_厚.ConvertToDecimal();
            var 右側路盤3 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, true).路盤3_厚.ConvertToDecimal();
            var 右側路盤4 = 舗装Util.復旧タイプ別の舗装構成詳細の取得(item.舗装構成, item.舗装_復旧方法CODE, true).路盤4_厚.ConvertToDecimal();

            //左側制御
            string str左側路盤1 = string.Empty; string str左側路盤2 = string.Empty; string str左側路盤3 = string.Empty; string str左側路盤4 = string.Empty;
            // Branches run from deepest to shallowest. Example: depth 0.150 gives kiso 150; with
            // surface 50 and courses 80, 100, 0, 0, the full stack is 230. The second and third
            // branches need kiso ≥ 230 and fail, so the fourth matches (130 ≤ 150 < 230): course 1
            // shows 80, course 2 shows 150 − 130 = 20, and courses 3 and 4 are empty.
            if (kiso >=  左側表基厚 +
                        左側路盤1 +
                        左側路盤2 +
                        左側路盤3 +
                        左側路盤4)
            {
                // Depth reaches the bottom of every course, so all four are shown in full.
                str左側路盤1 = 左側路盤1.ConvertToStr_ZeroをEmpty();
                str左側路盤2 = 左側路盤2.ConvertToStr_ZeroをEmpty();
                str左側路盤3 = 左側路盤3.ConvertToStr_ZeroをEmpty();
                str左側路盤4 = 左側路盤4.ConvertToStr_ZeroをEmpty();
            }
            else if (kiso <  左側表基厚 +
                        左側路盤1 +
                        左側路盤2 +
                        左側路盤3 +
                        左側路盤4
                    && kiso >=  左側表基厚 +
                                左側路盤1 +
                                左側路盤2 +
                                左側路盤3 ) 
            {
                str左側路盤1 = 左側路盤1.ConvertToStr_ZeroをEmpty();
                str左側路盤2 = 左側路盤2.ConvertToStr_ZeroをEmpty();
                str左側路盤3 = 左側路盤3.ConvertToStr_ZeroをEmpty();
                // Only course 4 is cut: it shows the depth left after the surface and the first
                // three courses.
                str左側路盤4 = (kiso - (左側表基厚 + 左側路盤1 + 左側路盤2 + 左側路盤3)).ConvertToStr_ZeroをEmpty();
            }
            else if (kiso <  左側表基厚 +
                        左側路盤1 +
                        左側路盤2 +
                        左側路盤3 
                    && kiso >=  左側表基厚 +
                                左側路盤1 +
                                左側路盤2)
            {
                str左側路盤1 = 左側路盤1.ConvertToStr_ZeroをEmpty();
                str左側路盤2 = 左側路盤2.ConvertToStr_ZeroをEmpty();
                str左側路盤3 = (kiso - (左側表基厚 + 左側路盤1 + 左側路盤2)).ConvertToStr_ZeroをEmpty();
                str左側路盤4 = string.Empty;
            }
            else if (kiso < 左側表基厚 +
                        左側路盤1 +
                        左側路盤2
                    && kiso >= 左側表基厚 +
                                左側路盤1 )
            {
                str左側路盤1 = 左側路盤1.ConvertToStr_ZeroをEmpty();
                str左側路盤2 = (kiso - (左側表基厚 + 左側路盤1)).ConvertToStr_ZeroをEmpty();
                str左側路盤3 = string.Empty;
                str左側路盤4 = string.Empty;
            }
            else if (kiso < 左側表基厚 +
                        左側路盤1
                    && kiso >= 左側表基厚)
            {
                // The depth ends inside course 1, which shows only the part below the surface.
                str左側路盤1 = (kiso - 左側表基厚).ConvertToStr_ZeroをEmpty();
                str左側路盤2 = string.Empty;
                str左側路盤3 = string.Empty;
                str左側路盤4 = string.Empty;
            }
            else if (kiso < 左側表基厚)
            {
                // When the depth is shallower than the surface layer, all four course cells are
                // empty, though the surface thickness is still shown in full.
                str左側路盤1 = string.Empty;
                str左側路盤2 = string.Empty;
                str左側路盤3 = string.Empty;
                str左側路盤4 = string.Empty;
            }

            //右側制御
            string str右側路盤1 = string.Empty; string str右側路盤2 = string.Empty; string str右側路盤3 = string.Empty; string str右側路盤4 = string.Empty;
            // Same rules as the left side, applied to the 復旧時 thicknesses.
            if (kiso >= 右側表基厚 +
                        右側路盤1 +
                        右側路盤2 +
                        右側路盤3 +
                        右側路盤4)
            {
                str右側路盤1 = 右側路盤1.ConvertToStr_ZeroをEmpty();
                str右側路盤2 = 右側路盤2.ConvertToStr_ZeroをEmpty();
                str右側路盤3 = 右側路盤3.ConvertToStr_ZeroをEmpty();
                str右側路盤4 = 右側路盤4.ConvertToStr_ZeroをEmpty();
            }
            else if (kiso < 右側表基厚 +
                        右側路盤1 +
                        右側路盤2 +
                        右側路盤3 +
                        右側路盤4
                    && kiso >= 右側表基厚 +
                                右側路盤1 +
                                右側路盤2 +
                                右側路盤3)
            {
                str右側路盤1 = 右側路盤1.ConvertToStr_ZeroをEmpty();
                str右側路盤2 = 右側路盤2.ConvertToStr_ZeroをEmpty();
                str右側路盤3 = 右側路盤3.ConvertToStr_ZeroをEmpty();
                // Course 4 on the right side shows the remainder after the surface and courses 1
                // to 3.
                str右側路盤4 = (kiso - (右側表基厚 + 右側路盤1 + 右側路盤2 + 右側路盤3)).ConvertToStr_ZeroをEmpty();
            }
            else if (kiso < 右側表基厚 +
                        右側路盤1 +
                        右側路盤2 +
                        右側路盤3
                    && kiso >= 右側表基厚 +
                                右側路盤1 +
                                右側路盤2)
            {
                str右側路盤1 = 右側路盤1.ConvertToStr_ZeroをEmpty();
                str右側路盤2 = 右側路盤2.ConvertToStr_ZeroをEmpty();
                str右側路盤3 = (kiso - (右側表基厚 + 右側路盤1 + 右側路盤2)).ConvertToStr_ZeroをEmpty();
                str右側路盤4 = string.Empty;
            }
            else if (kiso < 右側表基厚 +
                        右側路盤1 +
                        右側路盤2
                    && kiso >= 右側表基厚 +
                                右側路盤1)
            {
                str右側路盤1 = 右側路盤1.ConvertToStr_ZeroをEmpty();
                str右側路盤2 = (kiso - (右側表基厚 + 右側路盤1)).ConvertToStr_ZeroをEmpty();
                str右側路盤3 = string.Empty;
                str右側路盤4 = string.Empty;
            }
            else if (kiso < 右側表基厚 +
                        右側路盤1
                    && kiso >= 右側表基厚)
            {
                str右側路盤1 = (kiso - 右側表基厚).ConvertToStr_ZeroをEmpty();
                str右側路盤2 = string.Empty;
                str右側路盤3 = string.Empty;
                str右側路盤4 = string.Empty;
            }
            else if (kiso < 右側表基厚)
            {
                str右側路盤1 = string.Empty;
                str右側路盤2 = string.Empty;
                str右側路盤3 = string.Empty;
                str右側路盤4 = string.Empty;
            }

            //左側設定
            舗装情報Sheet.Cells[_舗装情報_左側_表基厚_pos].Data = 左側表基厚;
            // The surface thickness is written as a decimal in mm; the course cells receive the
            // strings built above.
            舗装情報Sheet.Cells[_舗装情報_左側_路盤1_pos].Data = str左側路盤1;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤2_pos].Data = str左側路盤2;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤3_pos].Data = str左側路盤3;
            舗装情報Sheet.Cells[_舗装情報_左側_路盤4_pos].Data = str左側路盤4;

            //右側設定
            舗装情報Sheet.Cells[_舗装情報_右側_表基厚_pos].Data = 右側表基厚;
            // The right column is filled the same way from the right-side results.
            舗装情報Sheet.Cells[_舗装情報_右側_路盤1_pos].Data = str右側路盤1;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤2_pos].Data = str右側路盤2;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤3_pos].Data = str右側路盤3;
            舗装情報Sheet.Cells[_舗装情報_右側_路盤4_pos].Data = str右側路盤4;


        }

        /// <summary>
        /// 左側見出しの設定
        /// </summary>
        /// <param name="復旧タイプコード"></param>
        private string 左側見出し(int 復旧タイプコード)
        {
            // Codes 13, 14 and 15 give 現況舗装; every other code, listed or not, gives 本復旧.
            string 左側 = string.Empty;
            switch (復旧タイプコード)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 7:
                    左側 = "本復旧";
                    break;
                case 13:
                case 14:
                    左側 = "現況舗装";
                    break;
                case 15:
                    左側 = "現況舗装";
                    break;
                default:
                    左側 = "本復旧";
                    break;
            }
            return 左側;
        }

        /// <summary>
        /// 右側見出しの設定
        /// </summary>
        /// <param name="復旧タイプコード"></param>
        private string 右側見出し(int 復旧タイプコード)
        {
            // Code 2 and unlisted codes give 本復旧; 1, 4 and 15 give 仮復旧(路盤先行); 3 and 14 give 仮復旧; 7
            // and 13 give 委託復旧.
            string 右側 = string.Empty;
            switch (復旧タイプコード)
            {
                case 2:
                    右側 = "本復旧";
                    break;
                case 1:
                case 4:
                case 15:
                    右側 = "仮復旧(路盤先行)";
                    break;
                case 3:
                case 14:
                    右側 = "仮復旧";
                    break;
                case 7:
                case 13:
                    右側 = "委託復旧";
                    break;
                default:
                    右側 = "本復旧";
                    break;
            }
            return 右側;
        }

        /// <summary>
        /// タブが変更された時に起動する操作
        /// </summary>
        private void tbSelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides every panel named pl路面情報_{ID} and then shows the one whose ID is the selected
            // tab's Tag. The panels are looked up directly in the form's Controls by name.
            ClearPanels();

            string tabText = this.tb桝上部.SelectedTab.Tag.ToString();

            //選択タブのパネルを表示状態にする
            Panel panel11 = (Panel)this.Controls[$"pl路面情報_{tabText}"];
            // Only the selected tab's panel is left visible.
            panel11.Visible = true;
        }

        /// <summary>
        /// 各パネルを非表示にする
        /// </summary>
        private void ClearPanels()
        {
            // Walks every model ID, so each tab's panel is hidden.
            foreach (var DataModel in _data.桝上部入力.桝上部入力DataModel)
            {
                Panel panel = (Panel)this.Controls[$"pl路面情報_{DataModel.桝上部ID}"];
                panel.Visible = false;
            }
        }

        /// <summary>
        /// フォーム閉じる時
        /// </summary>
        private void 桝上部入力_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every close path (the button, the menu, or Form32 setting CloseFlag) ends here and
            // writes the current grid contents to the service.
            _桝上部入力Service.データ保存(_tag, BindToViewModel());
        }

        #region ボタン押下時
        /// <summary>
        /// 終了
        /// </summary>
        private void bt終了_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which performs the save.
            this.Close();
        }

        /// <summary>
        /// 計算実行　処理
        /// </summary>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            // Ends any open cell edit first, so the value being typed is included in
            // BindToViewModel.
            ReoGridUtil.ForceEditEnd(this);
            var ViewModel = BindToViewModel();
            // The data is saved before the input check, so Form32 sees the current values even
            // when the check fails.
            _桝上部入力Service.データ保存(_tag, ViewModel);

            // The form is hidden while Form32 is open modally and is shown again unless Form32
            // asks to close; closing saves once more through FormClosed.
            this.Visible = false;
            // The check result is passed to Form32 instead of stopping here.
            bool 入力チェック結果 = 入力チェック(ViewModel);

            // Form32 receives the same tag and the check result.
            Form32桝上部計算実行 form32桝上部計算実行 = new Form32桝上部計算実行(_tag, 入力チェック結果);
            form32桝上部計算実行.ShowDialog();
            if (form32桝上部計算実行.CloseFlag)
            {
                this.Close();
            }
            else
            {
                this.Visible = true;
            }
        }
        /// <summary>
        /// 入力内容の必須チェック
        /// </summary>
        /// <returns>入力不足がある場合はfalse</returns>
        private bool 入力チェック(桝上部入力ViewModel vm)
        {
            // Returns false at the first tab with a blank 掘削深, a 桝の種類CODE of -1, or no 舗装構成. An
            // empty list passes. Example: two tabs where only the second lacks a pavement
            // structure gives false.
            if (vm.桝上部入力DataModel.Any())
            {
                foreach (var DataModel in vm.桝上部入力DataModel)
                {
                    if (string.IsNullOrWhiteSpace(DataModel.掘削深)) { return false; }
                    if (DataModel.桝の種類CODE == -1) { return false; }
                    if (DataModel.舗装構成 == null) { return false; }
                }
            }

            return true;
        }


        /// <summary>
        /// 計算書編集　処理
        /// </summary>
        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            // Same save-then-open flow as 計算実行, except that no input check runs and Form32 always
            // receives false.
            this.Visible = false;
            ReoGridUtil.ForceEditEnd(this);
            _桝上部入力Service.データ保存(_tag, BindToViewModel());
            // The second argument is fixed at false here, where 計算実行 passes the check result.
            Form32桝上部計算実行 form32桝上部計算実行 = new Form32桝上部計算実行(_tag, false);
            form32桝上部計算実行.ShowDialog();
            if (form32桝上部計算実行.CloseFlag)
            {
                this.Close();
            }
            else
            {
                this.Visible = true;
            }
        }



        /// <summary>
        /// 集計　処理
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // Ends any open edit and opens the summary form for the same tag. This handler does
            // not write the grid values to the service before opening the form.
            ReoGridUtil.ForceEditEnd(this);
            Form33桝上部集計 form33桝上部集計 = new Form33桝上部集計(_tag);
            form33桝上部集計.ShowDialog();

        }
        #endregion

        #region メニューコントロールイベント
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing saves through FormClosed, like the 終了 button.
            this.Close();
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the current grid values to the service before asking how to save.
            ReoGridUtil.ForceEditEnd(this);
            _桝上部入力Service.データ保存(_tag, BindToViewModel());
            // IsNewData is passed to the confirmation dialog, which reports the chosen save type.
            var form25保存確認 = new Form25保存確認(_入力画面Service.IsNewData());
            form25保存確認.ShowDialog();
            try
            {
                switch (form25保存確認.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        // A new save asks for a name; an empty or null name returns without saving
                        // and without changing the title.
                        var form11 = new Form11保存選択(false);
                        form11.ShowDialog();
                        if (string.IsNullOrEmpty(form11.登録工事名))
                        {
                            return;
                        }

                        _入力画面Service.新規保存(form11.登録工事名);
                        // The title is rebuilt after a new save.
                        this.Text = _入力画面Service.フォームタイトル生成();
                        break;

                    case Form25保存確認.保存.上書き保存:
                        // Overwrites the existing record.
                        _入力画面Service.更新();
                        break;

                    // Nothing further is done; the data was already handed to the service above.
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the save branches is rethrown wrapped, with this message as
                // the outer exception and the original as the inner one.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }
        }
        #endregion

    }
}
