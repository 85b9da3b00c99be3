/*
 * Runs a paving-tally input screen with one tab per entry of a stored view model. Each tab has
 * five combo boxes, a paving-structure picker and six ReoGrid sheets. The constructor loads the
 * model from DataStore under the tag key, builds the tabs, fills the combos and then binds the
 * stored values, in that order, because later steps find controls by names the earlier steps
 * create. The custom formulas CalcArea and CalcSelfPayRate compute areas and self-pay amounts. A
 * tab's self-pay rate comes from its temporary-restoration sheet and is kept in a per-tab
 * dictionary that the formulas read. Saving reads every tab back into a freshly loaded model and
 * writes it to DataStore, and the mode chooses which store methods are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using static 精算システム_維持補修.Const.ApplicationSettings;
using static 精算システム_維持補修.Const.CommonConst;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.単価の選択;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Service.入力画面;
using 精算システム_維持補修.Service.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Formula;

namespace 精算システム_維持補修
{
    public partial class Form07舗装集計入力 : Form
    {
        /// <summary>
        /// Identifies the record being edited. Its Key goes to every DataStore load and save made
        /// here, and the tag itself is passed on to the calculation and tally dialogs opened from
        /// the buttons.
        /// </summary>
        private 入力ListViewTag _tag;
        /// <summary>
        /// The model the tabs were built from. Show舗装構成 indexes its list by the selected tab and
        /// replaces it with a rebuilt model once a paving structure is chosen. Both calculation
        /// buttons rebind the 追加工種 grids from it after their dialog closes.
        /// </summary>
        private 舗装集計入力ViewModel _data;
        /// <summary>
        /// Chooses between the 舗装集計 and 本復旧単独 store methods and sets the initial 単価区分 selection.
        /// Any value other than 舗装集計 takes the 本復旧単独 store path.
        /// </summary>
        private 舗装集計入力画面Mode _mode;

        /// <summary>
        /// Supplies the combo and dropdown option lists and the master lookups for 桝蓋控除 and block
        /// types. It also converts the two-dimensional grid ranges into row models when saving and
        /// when computing the self-pay rate.
        /// </summary>
        private 舗装集計入力Service _舗装集計入力Service = new 舗装集計入力Service();

        /// <summary>
        /// Key/value lists for the per-tab combo boxes. InitComboBox fetches each list once, and
        /// every combo receives its own copy of the list rather than the dictionary itself.
        /// </summary>
        private Dictionary<int, string> _単価区分ComboBoxData;
        private Dictionary<int, string> _施工区分ComboBoxData;
        private Dictionary<int, string> _発生土処分方法ComboBoxData;
        private Dictionary<int, string> _改良土運搬方法ComboBoxData;
        private Dictionary<int, string> _復旧タイプComboBoxData;
        /// <summary>
        /// Used only by the save menu, for the new-data check, new or overwrite saving and the
        /// regenerated window title.
        /// </summary>
        private 入力画面Service _入力画面Service = new 入力画面Service();

        /// <summary>
        /// Self-pay rate per tab index. Only 自己負担率の更新 writes it, and CalcSelfPayRate reads it
        /// through the tab number written into each formula. A tab has no entry until its rate is
        /// first computed, and CalcSelfPayRate treats that case separately.
        /// </summary>
        private Dictionary<int, decimal> _自己負担率 = new Dictionary<int, decimal>();

        public Form07舗装集計入力(入力ListViewTag tag, 舗装集計入力画面Mode mode = 舗装集計入力画面Mode.舗装集計)
        {
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            this._tag = tag;
            this._mode = mode;

            // Order matters here. The tabs and their named controls must exist before InitComboBox
            // looks them up as "cb..._i", and each combo needs a DataSource before BindToView sets
            // SelectedValue to a stored code. InitComboBox takes its count from the same list
            // CreateTabPages walks, so both loops cover the same tab indices.
            this._data = this.保存データ呼出();
            this.CreateTabPages(this._data);
            InitComboBox(this._data.舗装集計入力DataModelList.Count);
            this.BindToView(this._data);
        }


        /// <summary>
        /// Loads the stored model for _tag.Key. The 舗装集計 mode reads the tally store and every other
        /// mode reads the 本復旧単独 store. BindToViewModel calls this too, so each save starts from the
        /// stored model rather than from _data.
        /// </summary>
        private 舗装集計入力ViewModel 保存データ呼出()
        {
            if (this._mode.Equals(舗装集計入力画面Mode.舗装集計))
            {
                return DataStore.舗装集計入力_保存データ呼出(this._tag.Key);
            }
            else
            {
                return DataStore.本復旧単独入力_保存データ呼出(this._tag.Key);
            }
        }

        private void データの保存()
        {
            // Commits a cell that is still being edited before the grids are read. Without this, a
            // value still being typed when the user clicks exit or save would be left out of the
            // model.
            ReoGridUtil.ForceEditEnd(this);

            舗装集計入力ViewModel _data = this.BindToViewModel();
            // The check only shows a message naming tabs that have no paving structure. It does
            // not stop the store write that follows, so the data is saved either way.
            this.入力チェック(_data);
            // Writes to the same store that 保存データ呼出 reads for the current mode, so the next load
            // in this mode returns what was saved here.
            if (this._mode.Equals(舗装集計入力画面Mode.舗装集計))
            {
                DataStore.舗装集計入力_保存(this._tag.Key, _data);
            }
            else
            {
                DataStore.本復旧単独入力_保存(this._tag.Key, _data);
            }
        }

        private void 入力チェック(舗装集計入力ViewModel vm)
        {
            var sb = new StringBuilder();
            // Collects the title of each entry whose 舗装構成 is null, each followed by a newline.
            // With two such tabs titled A and B, the message lists A, then B, then the closing
            // sentence.
            foreach (var item in vm.舗装集計入力DataModelList)
            {
                if (item.舗装構成 == null)
                {
                    sb.Append(item.タイトル).Append(Environment.NewLine);
                }
            }

            // An empty builder means every entry has a paving structure, and no dialog appears.
            if (sb.Length > 0)
            {
                sb.Append("舗装が選択されていません。");
                MessageBox.Show(sb.ToString(), "", MessageBoxButtons.OK);
            }
        }

        private void InitComboBox(int tabCount)
        {
            // The five lists are fetched once and shared by all tabs. Each combo below then gets
            // its own ToList copy of the relevant list.
            this._単価区分ComboBoxData = this._舗装集計入力Service.単価区分ComboBoxData取得(false);
            this._施工区分ComboBoxData = this._舗装集計入力Service.施工区分ComboBoxData取得(false);
            this._発生土処分方法ComboBoxData = this._舗装集計入力Service.発生土処分方法ComboBoxData取得(false);
            this._改良土運搬方法ComboBoxData = this._舗装集計入力Service.改良土運搬方法ComboBoxData取得(false);
            this._復旧タイプComboBoxData = this._舗装集計入力Service.復旧タイプComboBoxData取得(false);

            // tabCount must not exceed the number of built pages, because TabPages[i] and the name
            // lookup expect tab i to have been filled by CreateTabItems with controls suffixed
            // "_i". A missing name would make the cast return null and the next member access
            // throw.
            for (var i = 0; i < tabCount; i++)
            {
                var cb単価区分 = (ComboBox)this.tabControl1.TabPages[i].Controls["cb単価区分_" + i.ToString()];
                cb単価区分.ValueMember = "Key";
                cb単価区分.DisplayMember = "Value";
                // ToList gives each combo a separate list object. WinForms keeps one selection
                // position per data source within a binding context, so a shared list would tie
                // the 単価区分 combos of all tabs together. Separate lists let each tab keep its own
                // choice.
                cb単価区分.DataSource = this._単価区分ComboBoxData.ToList();
                // Sets a mode-dependent initial key: 0 for 舗装集計, 1 for 本復旧単独 and 0 for anything
                // else. In the constructor, BindToView runs right after this and assigns the
                // stored 単価区分CODE over it.
                switch (this._mode)
                {
                    case 舗装集計入力画面Mode.舗装集計:
                        cb単価区分.SelectedValue = 0;
                        break;
                    case 舗装集計入力画面Mode.本復旧単独:
                        cb単価区分.SelectedValue = 1;
                        break;
                    default:
                        cb単価区分.SelectedValue = 0;
                        break;
                }
                cb単価区分.Enabled = true;


                // The remaining four combos are bound the same way, through Key and Value, but get
                // no default here. Their selection comes only from BindToView.
                var cb施工区分 = (ComboBox)this.tabControl1.TabPages[i].Controls["cb施工区分_" + i.ToString()];
                cb施工区分.ValueMember = "Key";
                cb施工区分.DisplayMember = "Value";
                cb施工区分.DataSource = this._施工区分ComboBoxData.ToList();

                var cb発生土処分方法 = (ComboBox)this.tabControl1.TabPages[i].Controls["cb発生土処分方法_" + i.ToString()];
                cb発生土処分方法.ValueMember = "Key";
                cb発生土処分方法.DisplayMember = "Value";
                cb発生土処分方法.DataSource = this._発生土処分方法ComboBoxData.ToList();

                var cb改良土運搬方法 = (ComboBox)this.tabControl1.TabPages[i].Controls["cb改良土運搬方法_" + i.ToString()];
                cb改良土運搬方法.ValueMember = "Key";
                cb改良土運搬方法.DisplayMember = "Value";
                cb改良土運搬方法.DataSource = this._改良土運搬方法ComboBoxData.ToList();

                var cb復旧タイプ = (ComboBox)this.tabControl1.TabPages[i].Controls["cb復旧タイプ_" + i.ToString()];
                cb復旧タイプ.ValueMember = "Key";
                cb復旧タイプ.DisplayMember = "Value";
                cb復旧タイプ.DataSource = this._復旧タイプComboBoxData.ToList();
            }
        }

        // 舗装集計入力
        private void CreateTabPages(舗装集計入力ViewModel vm)
        {
            // Also removes the page created by the designer. After this, the tab count equals the
            // number of entries and page index i matches list index i, which every name lookup in
            // the form relies on.
            this.tabControl1.TabPages.Clear();
            foreach ((舗装集計入力DataModel value, int index) in vm.舗装集計入力DataModelList.Select((舗装集計入力DataModel value, int index) => (value, index)))
            {
                // A blank or whitespace title falls back to the short display name of the entry's
                // paving structure. An entry with a title keeps it as the tab caption.
                var tabTitle = string.IsNullOrWhiteSpace(value.タイトル) ? 舗装Util.表示用短縮名称の取得(value.舗装構成) : value.タイトル;
                this.tabControl1.TabPages.Add(new TabPage(tabTitle));
                // The page has to be added first, because CreateTabItems reaches it through
                // TabPages[index].
                this.CreateTabItems(index);
            }
        }

        private void CreateTabItems(int tabNo)
        {

            //lb単価区分
            var lb単価区分 = new Label
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new Point(6, 6),
                Margin = new Padding(3),
                Name = "lb単価区分_" + tabNo.ToString(),
                Size = new Size(93, 25),
                TabIndex = 27,
                Text = "単価区分",
                TextAlign = ContentAlignment.MiddleCenter
            };
            // Each control name ends in "_" plus tabNo. InitComboBox, BindToView, BindToViewModel
            // and the rate methods find controls only by these names, so renaming one here breaks
            // those lookups.
            this.tabControl1.TabPages[tabNo].Controls.Add(lb単価区分);

            //cb単価区分
            var cb単価区分 = new ComboBox
            {
                FormattingEnabled = true,
                Location = new Point(105, 9),
                Name = "cb単価区分_" + tabNo.ToString(),
                Size = new Size(105, 20),
                TabIndex = 106,
                BackColor = ApplicationSettings.薄黄
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(cb単価区分);

            //lb施工区分
            var lb施工区分 = new Label
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new Point(216, 6),
                Margin = new Padding(3),
                Name = "lb施工区分_" + tabNo.ToString(),
                Size = new Size(93, 25),
                TabIndex = 107,
                Text = "施工区分",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(lb施工区分);

            //cb施工区分
            var cb施工区分 = new ComboBox
            {
                FormattingEnabled = true,
                Location = new Point(315, 9),
                Name = "cb施工区分_" + tabNo.ToString(),
                Size = new Size(76, 20),
                TabIndex = 108,
                BackColor = ApplicationSettings.薄黄
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(cb施工区分);

            // 舗装番号
            //lb舗装番号
            var lb舗装番号 = new Label
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new Point(397, 6),
                Margin = new Padding(3),
                Name = "lb舗装番号_" + tabNo.ToString(),
                Size = new Size(93, 25),
                TabIndex = 109,
                Text = "舗装番号",
                TextAlign = ContentAlignment.MiddleCenter
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(lb舗装番号);

            //tx舗装番号
            var tx舗装番号 = new TextBox
            {
                Location = new Point(496, 9),
                Name = "tx舗装番号_" + tabNo.ToString(),
                Size = new Size(431, 19),
                TabIndex = 114,
                BackColor = ApplicationSettings.薄青,
                ReadOnly = true
            };
            // Read-only. BindToView fills it from the chosen paving structure, and only the button
            // next to it changes that structure.
            this.tabControl1.TabPages[tabNo].Controls.Add(tx舗装番号);

            //bt舗装番号
            var bt舗装番号 = new Button
            {
                Location = new Point(933, 7),
                Name = "bt舗装入力_" + tabNo.ToString(),
                Size = new Size(88, 23),
                TabIndex = 131,
                Text = "舗装入力",
                UseVisualStyleBackColor = true,
                BackColor = ApplicationSettings.薄黄
            };
            // The handler works from tabControl1.SelectedIndex rather than tabNo. The button sits
            // on the visible page, so the two agree whenever it is clicked.
            bt舗装番号.Click += this.Show舗装構成;
            this.tabControl1.TabPages[tabNo].Controls.Add(bt舗装番号);

            //lb復旧タイプ
            var lb復旧タイプ = new Label
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new Point(216, 37),
                Margin = new Padding(3),
                Name = "lb復旧タイプ_" + tabNo.ToString(),
                Size = new Size(93, 25),
                TabIndex = 133,
                Text = "復旧タイプ",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(lb復旧タイプ);

            //cb復旧タイプ
            var cb復旧タイプ = new ComboBox
            {
                FormattingEnabled = true,
                Location = new Point(315, 40),
                Name = "cb復旧タイプ_" + tabNo.ToString(),
                Size = new Size(129, 20),
                TabIndex = 134,
                BackColor = ApplicationSettings.薄黄
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(cb復旧タイプ);

            //tx自己負担比率
            var tx自己負担比率 = new TextBox
            {
                Location = new Point(450, 40),
                Name = "tx自己負担比率_" + tabNo.ToString(),
                Size = new Size(186, 19),
                TabIndex = 135,
                Text = "自己負担率=",
                ReadOnly = true
            };
            // Starts with placeholder text. BindToView replaces it with the stored rate, and
            // 自己負担率の更新 replaces it with the computed percentage.
            this.tabControl1.TabPages[tabNo].Controls.Add(tx自己負担比率);

            //lb発生土処分方法
            var lb発生土処分方法 = new Label
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new Point(642, 37),
                Margin = new Padding(3),
                Name = "lb発生土処分方法_" + tabNo.ToString(),
                Size = new Size(103, 25),
                TabIndex = 136,
                Text = "発生土処分方法",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(lb発生土処分方法);

            //cb発生土処分方法
            var cb発生土処分方法 = new ComboBox
            {
                FormattingEnabled = true,
                Location = new Point(751, 40),
                Name = "cb発生土処分方法_" + tabNo.ToString(),
                Size = new Size(105, 20),
                TabIndex = 137,
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(cb発生土処分方法);

            //lb改良土運搬方法
            var lb改良土運搬方法 = new Label
            {
                BorderStyle = BorderStyle.Fixed3D,
                Location = new Point(862, 37),
                Margin = new Padding(3),
                Name = "lb改良土運搬方法_" + tabNo.ToString(),
                Size = new Size(103, 25),
                TabIndex = 138,
                Text = "改良土運搬方法",
                TextAlign = ContentAlignment.MiddleCenter,
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(lb改良土運搬方法);

            //cb改良土運搬方法
            var cb改良土運搬方法 = new ComboBox
            {
                FormattingEnabled = true,
                Location = new Point(971, 40),
                Name = "cb改良土運搬方法_" + tabNo.ToString(),
                Size = new Size(105, 20),
                TabIndex = 139,
            };
            this.tabControl1.TabPages[tabNo].Controls.Add(cb改良土運搬方法);

            // 仮復旧面積ReoGrid
            this.tabControl1.TabPages[tabNo].Controls.Add(this.Create仮復旧面積ReoGrid(tabNo));
            // 路盤復旧
            this.tabControl1.TabPages[tabNo].Controls.Add(this.Create路盤復旧ReoGrid(tabNo));
            // 舗装復旧
            this.tabControl1.TabPages[tabNo].Controls.Add(this.Create舗装復旧ReoGrid(tabNo));
            // 街きょ面積
            this.tabControl1.TabPages[tabNo].Controls.Add(this.Create街きょ面積ReoGrid(tabNo));
            // 関連補修工事
            this.tabControl1.TabPages[tabNo].Controls.Add(this.Create関連補修工事ReoGrid(tabNo));
            // 追加工種
            this.tabControl1.TabPages[tabNo].Controls.Add(this.Create追加工種ReoGrid(tabNo));

            ((ReoGridControl)this.tabControl1.TabPages[tabNo].Controls["rg仮復旧面積_" + tabNo.ToString()]).CurrentWorksheet.CellDataChanged += this.仮復旧面積Grid変更イベント;

        }

        private void Form07舗装集計入力_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 仮復旧面積のReoGrid生成
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create仮復旧面積ReoGrid(int tabNo, int rowCount = 103)
        {
            // Layout for the default rowCount of 103: rows 0 and 1 are headers, rows 2 to 101 hold
            // 100 entries and row 102 is the total row. The hard-coded row 102, the "103" ranges
            // and the SUM ranges all assume that default.
            var rg仮復旧面積 = new ReoGridControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = ReoGridSttings.白
                ,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(6, 68),
                Name = "rg仮復旧面積_" + tabNo.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(1511, 179),
                TabIndex = 146,
                Text = "reoGridControl1"
            };
            // The 18 columns match A to R below: A number, B site, C other-company check, D width,
            // E length, F box type, G box-lid deduction, H to Q five name/area deduction pairs,
            // and R the computed area.
            rg仮復旧面積.DefaultSettings(rowCount, 18);
            var ws = rg仮復旧面積.CurrentWorksheet;
            // The sheet name carries the tab index, and 仮復旧面積Grid変更イベント parses it back to know
            // which tab's rate to update. The other five sheets keep their default names, because
            // their formulas receive the tab number as a literal instead.
            ws.Name = tabNo.ToString();
            //文字タブ
            ws[0, 0] = "仮復旧面積";
            ws[0, 1] = string.Empty;
            ws[0, 2] = "他企業";
            ws[0, 3] = "幅";
            ws[0, 4] = "延長";
            ws[0, 5] = string.Empty;
            ws[0, 6] = "桝蓋";
            ws[0, 7] = "桝蓋控除(1)";
            ws[0, 8] = string.Empty;
            ws[0, 9] = "桝蓋控除(2)";
            ws[0, 10] = string.Empty;
            ws[0, 11] = "桝蓋控除(3)";
            ws[0, 12] = string.Empty;
            ws[0, 13] = "桝蓋控除(4)";
            ws[0, 14] = string.Empty;
            ws[0, 15] = "桝蓋控除(5)";
            ws[0, 16] = string.Empty;
            ws[0, 17] = "仮復旧";
            ws[1, 0] = string.Empty;
            ws[1, 1] = "施工箇所";
            ws[1, 2] = "チェック";
            ws[1, 3] = "(m)";
            ws[1, 4] = "(m)";
            ws[1, 5] = "桝タイプ";
            ws[1, 6] = "控除(m2)";
            ws[1, 7] = "名称";
            ws[1, 8] = "面積(m2)";
            ws[1, 9] = "名称";
            ws[1, 10] = "面積(m2)";
            ws[1, 11] = "名称";
            ws[1, 12] = "面積(m2)";
            ws[1, 13] = "名称";
            ws[1, 14] = "面積(m2)";
            ws[1, 15] = "名称";
            ws[1, 16] = "面積(m2)";
            ws[1, 17] = "面積(m2)";
            //合計行
            ws[102, 0] = string.Empty;
            ws[102, 1] = "計";
            ws[102, 2] = string.Empty;
            ws[102, 3] = string.Empty;
            ws[102, 4] = string.Empty;
            ws[102, 5] = string.Empty;
            // Each total sums sheet rows 3 to 102, which are the 100 data rows. Name columns and
            // the input columns B to F have no total and stay empty.
            ws[102, 6] = "=SUM(G3:G102)";
            ws[102, 7] = string.Empty;
            ws[102, 8] = "=SUM(I3:I102)";
            ws[102, 9] = string.Empty;
            ws[102, 10] = "=SUM(K3:K102)";
            ws[102, 11] = string.Empty;
            ws[102, 12] = "=SUM(M3:M102)";
            ws[102, 13] = string.Empty;
            ws[102, 14] = "=SUM(O3:O102)";
            ws[102, 15] = string.Empty;
            ws[102, 16] = "=SUM(Q3:Q102)";
            ws[102, 17] = "=SUM(R3:R102)";
            //Styleの設定
            ws.Ranges["A1:Q2"].Style.BackColor = ReoGridSttings.薄青;
            // Uses the Ranges(row, column, rows, columns) form, so this greys column A, the
            // numbering column, over all rows.
            ws.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["G1:G2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["R1:R2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["A103:R103"].Style.BackColor = ReoGridSttings.グレー;
            // The whole total row is grey; the label cell and each cell holding a total are then
            // turned back to white.
            ws.Ranges["B103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["G103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["I103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["K103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["M103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["O103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["Q103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["R103"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["A1:R2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges["A1:R2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            ws.Ranges["B103"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;


            //セル結合
            //1行目
            ws.Ranges["A1:A2"].Merge();
            // Merges each deduction heading over its name and area columns, for example H1:I1 over
            // 名称 and 面積(m2).
            ws.Ranges["H1:I1"].Merge();
            ws.Ranges["J1:K1"].Merge();
            ws.Ranges["L1:M1"].Merge();
            ws.Ranges["N1:O1"].Merge();
            ws.Ranges["P1:Q1"].Merge();



            //書式設定
            ReoGridUtil.NumFormatSetting(ws, "R3:R103");
            ReoGridUtil.NumFormatSetting(ws, "D3:E103");
            ReoGridUtil.NumFormatSetting(ws, "G3:G103");
            ReoGridUtil.NumFormatSetting(ws, "I3:I103");
            ReoGridUtil.NumFormatSetting(ws, "K3:K103");
            ReoGridUtil.NumFormatSetting(ws, "M3:M103");
            ReoGridUtil.NumFormatSetting(ws, "O3:O103");
            ReoGridUtil.NumFormatSetting(ws, "Q3:Q103");

            //NO列
            for (int i = 2; i < rowCount - 1; i++)
            {
                ws[i, 0] = i - 1;
            }
            //データ行
            for (int i = 2; i < rowCount - 1; i++)
            {
                // Each data row gets its own dropdown cell with an option array built fresh for
                // that row. C holds the flag that splits areas in 自己負担率の計算, and F holds the box
                // type that the change handler looks up.
                ws[i, 2] = this.CreateDropdownListCell(this._舗装集計入力Service.企業チェックComboBoxListData作成());
                ws[i, 5] = this.CreateDropdownListCell(this._舗装集計入力Service.桝タイプComboBoxListData作成());
            }
            // CustomFunctions is reached through the type, so this registration is shared rather
            // than per sheet. It must be in place before the formula text is assigned so the name
            // resolves. The sheets of every tab register the same name again.
            FormulaExtension.CustomFunctions["CalcArea"] = CalcArea;
            // R3 equals CalcArea(width, length, box-lid deduction, five deduction areas). For
            // example, if 面積計算 gives 20 for D3 and E3, with G3 = 0.5 and I3 = 1.2, R3 shows 20 -
            // 0.5 - 1.2 = 18.3.
            ws[2, 17] = "=CalcArea(D3,E3,G3,I3,K3,M3,O3,Q3)";
            //R列をオートフィルシリアル　1,2,3, N=ROW()
            ws.AutoFillSerial("R3", "R4:R102");

            //幅調整
            ws.SetColumnsWidth(5, 1, 120);

            //全装飾
            ws.Ranges[RangePosition.EntireRange].IsReadonly = false;

            //ヘッダー固定
            ws.Ranges["A1:P2"].IsReadonly = true;
            //計行
            ws.Ranges["A103:R103"].IsReadonly = true;
            //数式列
            ws.Ranges["G1:G103"].IsReadonly = true;
            // G is filled by the box-type lookup and R holds the formula, so both columns are
            // locked, as are the header rows and the total row.
            ws.Ranges["R1:R103"].IsReadonly = true;

            //列固定
            ws.FreezeToCell("B3");

            return rg仮復旧面積;
        }

        private void 仮復旧面積Grid変更イベント(object sender, CellEventArgs e)
        {
            var ws = (Worksheet)sender;
            // Only this sheet has its tab index as its name, so ConvertToInt turns "2" back into
            // tab 2.
            var tabNo = ws.Name.ConvertToInt();

            // A change to a computed area in R, or to an other-company flag in C, within the data
            // rows changes the own/other split. The tab's rate is recomputed and the handler stops
            // there.
            var rangeE = new RangePosition("R3:R102");
            if (rangeE.Contains(e.Cell.Position))
            {
                this.自己負担率の計算(tabNo);
                return;
            }

            var rangeC = new RangePosition("C3:C102");
            if (rangeC.Contains(e.Cell.Position))
            {
                this.自己負担率の計算(tabNo);
                return;
            }

            // A box-type choice in F writes its deduction area into G, the next column. G lies in
            // none of the watched ranges, so that write does not come back into this branch.
            var range = new RangePosition("F3:F102");
            if (range.Contains(e.Cell.Position))
            {
                // 桝蓋控除の選択肢は「(歩)」「(車)」が含まれ構成されているので取り除いて検索する
                var data = e.Cell.Data.ConvertToString();
                if (!string.IsNullOrWhiteSpace(data))
                {
                    var entity = this._舗装集計入力Service.桝蓋控除の取得(data.Replace("(歩)", "").Replace("(車)", ""));
                    // When no master row matches, G gets an empty string instead of an area, so R
                    // subtracts nothing for it.
                    ws.Cells[e.Cell.Row, e.Cell.Column + 1].Data = entity == null ? string.Empty : entity.桝蓋控除面積;
                }
                else
                {
                    // Clearing F also clears G, so R no longer subtracts the old deduction.
                    ws.Cells[e.Cell.Row, e.Cell.Column + 1].Data = string.Empty;
                }

            }
        }

        /// <summary>
        /// 路盤復旧のReoGrid生成
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create路盤復旧ReoGrid(int tabNo, int rowCount = 28)
        {
            // Layout for the default 28 rows: headers in rows 0 and 1, 25 entries in rows 2 to 26,
            // and totals in row 27. This sheet has no other-company column, so from C onward each
            // column sits one place left of its counterpart on the temporary-restoration sheet.
            var rg路盤復旧 = new ReoGridControl
            {
                BackColor = ReoGridSttings.白
                ,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(6, 253),
                Name = "rg路盤復旧_" + tabNo.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(1511, 179),
                TabIndex = 147,
                Text = "reoGridControl2"
            };
            // 18 columns, A to R. Q is the computed area and R is its self-pay share.
            rg路盤復旧.DefaultSettings(rowCount, 18);
            var ws = rg路盤復旧.CurrentWorksheet;

            //文字タブ
            ws[0, 0] = "路盤復旧";
            ws[0, 1] = string.Empty;
            ws[0, 2] = "幅";
            ws[0, 3] = "延長";
            ws[0, 4] = string.Empty;
            ws[0, 5] = "桝蓋";
            ws[0, 6] = "路盤控除(1)";
            ws[0, 7] = string.Empty;
            ws[0, 8] = "路盤控除(2)";
            ws[0, 9] = string.Empty;
            ws[0, 10] = "路盤控除(3)";
            ws[0, 11] = string.Empty;
            ws[0, 12] = "路盤控除(4)";
            ws[0, 13] = string.Empty;
            ws[0, 14] = "路盤控除(5)";
            ws[0, 15] = string.Empty;
            ws[0, 16] = "仮復旧";
            ws[0, 17] = "自己負担";
            ws[1, 0] = string.Empty;
            ws[1, 1] = "施工箇所";
            ws[1, 2] = "(m)";
            ws[1, 3] = "(m)";
            ws[1, 4] = "桝タイプ";
            ws[1, 5] = "控除(m2)";
            ws[1, 6] = "名称";
            ws[1, 7] = "面積(m2)";
            ws[1, 8] = "名称";
            ws[1, 9] = "面積(m2)";
            ws[1, 10] = "名称";
            ws[1, 11] = "面積(m2)";
            ws[1, 12] = "名称";
            ws[1, 13] = "面積(m2)";
            ws[1, 14] = "名称";
            ws[1, 15] = "面積(m2)";
            ws[1, 16] = "面積(m2)";
            ws[1, 17] = "面積(m2)";
            //合計行
            ws[27, 0] = string.Empty;
            ws[27, 1] = "計";
            ws[27, 2] = string.Empty;
            ws[27, 3] = string.Empty;
            ws[27, 4] = string.Empty;
            // The SUM ranges such as F3:F27 cover sheet rows 3 to 27, which are the 25 data rows.
            // The totals themselves sit in sheet row 28.
            ws[27, 5] = "=SUM(F3:F27)";
            ws[27, 6] = string.Empty;
            ws[27, 7] = "=SUM(H3:H27)";
            ws[27, 8] = string.Empty;
            ws[27, 9] = "=SUM(J3:J27)";
            ws[27, 10] = string.Empty;
            ws[27, 11] = "=SUM(L3:L27)";
            ws[27, 12] = string.Empty;
            ws[27, 13] = "=SUM(N3:N27)";
            ws[27, 14] = string.Empty;
            ws[27, 15] = "=SUM(P3:P27)";
            ws[27, 16] = "=SUM(Q3:Q27)";
            ws[27, 17] = "=SUM(R3:R27)";

            //Styleの設定
            ws.Ranges["A1:R2"].Style.BackColor = ReoGridSttings.薄青;
            ws.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["F1:F2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["Q1:R2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["A28:R28"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["B28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["F28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["H28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["J28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["L28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["N28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["P28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["Q28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["R28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["A1:R2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges["A1:R2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            ws.Ranges["B28"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //セル結合
            //1行目
            ws.Ranges["A1:A2"].Merge();
            ws.Ranges["G1:H1"].Merge();
            ws.Ranges["I1:J1"].Merge();
            ws.Ranges["K1:L1"].Merge();
            ws.Ranges["M1:N1"].Merge();
            ws.Ranges["O1:P1"].Merge();

            //書式設定
            ReoGridUtil.NumFormatSetting(ws, "C3:C28");
            ReoGridUtil.NumFormatSetting(ws, "D3:D28");
            ReoGridUtil.NumFormatSetting(ws, "F3:F28");
            ReoGridUtil.NumFormatSetting(ws, "H3:H28");
            ReoGridUtil.NumFormatSetting(ws, "J3:J28");
            ReoGridUtil.NumFormatSetting(ws, "L3:L28");
            ReoGridUtil.NumFormatSetting(ws, "N3:N28");
            ReoGridUtil.NumFormatSetting(ws, "P3:P28");
            ReoGridUtil.NumFormatSetting(ws, "Q3:Q28");
            ReoGridUtil.NumFormatSetting(ws, "R3:R28");
            ws.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            //データ行
            for (int i = 2; i < rowCount - 1; i++)
            {
                ws[i, 4] = this.CreateDropdownListCell(this._舗装集計入力Service.桝タイプComboBoxListData作成());
            }
            FormulaExtension.CustomFunctions["CalcArea"] = CalcArea;
            ws[2, 16] = "=CalcArea(C3,D3,F3,H3,J3,L3,N3,P3)";
            //Q列をオートフィルシリアル　1,2,3, N=ROW()
            ws.AutoFillSerial("Q3", "Q4:Q27");

            //自己負担計算
            FormulaExtension.CustomFunctions["CalcSelfPayRate"] = CalcSelfPayRate;
            // The tab index is written into the formula as a literal second argument; for tab 1
            // the text is "=CalcSelfPayRate(Q3,1)". Filling R4:R27 moves Q3 down row by row but
            // keeps the literal, so every row looks up the same tab's rate.
            ws[2, 17] = "=CalcSelfPayRate(Q3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("R3", "R4:R27");

            // The same box-type lookup as on the temporary-restoration sheet, but it watches E and
            // writes the deduction area into F.
            ws.CellDataChanged += (s, e) =>
            {
                var range = new RangePosition("E3:E27");
                if (range.Contains(e.Cell.Position))
                {
                    // 桝蓋控除の選択肢は「(歩)」「(車)」が含まれ構成されているので取り除いて検索する
                    var data = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        // When no master row matches, F is set to an empty string, so Q subtracts
                        // nothing for it.
                        var entity = this._舗装集計入力Service.桝蓋控除の取得(data.Replace("(歩)", "").Replace("(車)", ""));
                        ((Worksheet)s).Cells[e.Cell.Row, e.Cell.Column + 1].Data = entity == null ? string.Empty : entity.桝蓋控除面積;
                    }
                    else
                    {
                        ((Worksheet)s).Cells[e.Cell.Row, e.Cell.Column + 1].Data = string.Empty;
                    }

                }
            };

            //NOデータ行
            for (int i = 2; i < rowCount; i++)
            {
                ws[i, 0] = i - 1;
            }
            //幅調整
            ws.SetColumnsWidth(4, 1, 120);
            //全角文字タブ
            ws.Ranges["A1:R2"].IsReadonly = true;
            ws.Ranges["A28:R28"].IsReadonly = true;
            ws.Ranges["F1:F27"].IsReadonly = true;
            ws.Ranges["Q1:Q27"].IsReadonly = true;
            // Locks the headers, the total row, the looked-up F column and the formula columns Q
            // and R.
            ws.Ranges["R1:R27"].IsReadonly = true;

            //列固定
            ws.FreezeToCell("B3");

            return rg路盤復旧;
        }

        /// <summary>
        /// 舗装復旧のReoGrid生成
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create舗装復旧ReoGrid(int tabNo, int rowCount = 28)
        {
            // Same row layout as the base-course sheet (data in rows 2 to 26, totals in row 27)
            // but with 24 columns, A to X. After area Q and its share R come cut length S,
            // diagonal-cut type T, length U and thickness V, then the self-pay shares of S and U
            // in W and X.
            var rg舗装復旧 = new ReoGridControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = ReoGridSttings.白
                ,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(6, 438),
                Name = "rg舗装復旧_" + tabNo.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(1511, 179),
                TabIndex = 148,
                Text = "reoGridControl3"
            };
            rg舗装復旧.DefaultSettings(rowCount, 24);
            var ws = rg舗装復旧.CurrentWorksheet;

            //文字タブ
            ws[0, 0] = "舗装復旧";
            ws[0, 1] = string.Empty;
            ws[0, 2] = "幅";
            ws[0, 3] = "延長";
            ws[0, 4] = string.Empty;
            ws[0, 5] = "桝蓋";
            ws[0, 6] = "舗装控除(1)";
            ws[0, 7] = string.Empty;
            ws[0, 8] = "舗装控除(2)";
            ws[0, 9] = string.Empty;
            ws[0, 10] = "舗装控除(3)";
            ws[0, 11] = string.Empty;
            ws[0, 12] = "舗装控除(4)";
            ws[0, 13] = string.Empty;
            ws[0, 14] = "舗装控除(5)";
            ws[0, 15] = string.Empty;
            ws[0, 16] = "舗装復旧";
            ws[0, 17] = "自己負担";
            ws[0, 18] = "切断延長";
            ws[0, 19] = "斜め切断";
            ws[0, 20] = "斜め切断";
            ws[0, 21] = "斜め切断";
            ws[0, 22] = "自己負担";
            ws[0, 23] = "自己負担";
            ws[1, 0] = string.Empty;
            ws[1, 1] = "施工箇所";
            ws[1, 2] = "(m)";
            ws[1, 3] = "(m)";
            ws[1, 4] = "桝タイプ";
            ws[1, 5] = "控除(m2)";
            ws[1, 6] = "名称";
            ws[1, 7] = "面積(m2)";
            ws[1, 8] = "名称";
            ws[1, 9] = "面積(m2)";
            ws[1, 10] = "名称";
            ws[1, 11] = "面積(m2)";
            ws[1, 12] = "名称";
            ws[1, 13] = "面積(m2)";
            ws[1, 14] = "名称";
            ws[1, 15] = "面積(m2)";
            ws[1, 16] = "面積(m2)";
            ws[1, 17] = "面積(m2)";
            ws[1, 18] = "(m)";
            ws[1, 19] = "タイプ";
            ws[1, 20] = "延長(m)";
            ws[1, 21] = "厚(m)";
            ws[1, 22] = "切断延長(m)";
            ws[1, 23] = "斜め切断延長(m)";
            //合計行
            ws[27, 0] = string.Empty;
            ws[27, 1] = "計";
            ws[27, 2] = string.Empty;
            ws[27, 3] = string.Empty;
            ws[27, 4] = string.Empty;
            ws[27, 5] = "=SUM(F3:F27)";
            ws[27, 6] = string.Empty;
            ws[27, 7] = "=SUM(H3:H27)";
            ws[27, 8] = string.Empty;
            ws[27, 9] = "=SUM(J3:J27)";
            ws[27, 10] = string.Empty;
            ws[27, 11] = "=SUM(L3:L27)";
            ws[27, 12] = string.Empty;
            ws[27, 13] = "=SUM(N3:N27)";
            ws[27, 14] = string.Empty;
            ws[27, 15] = "=SUM(P3:P27)";
            ws[27, 16] = "=SUM(Q3:Q27)";
            ws[27, 17] = "=SUM(R3:R27)";
            ws[27, 18] = "=SUM(S3:S27)";
            ws[27, 19] = string.Empty;
            ws[27, 20] = "=SUM(U3:U27)";
            ws[27, 21] = string.Empty;
            ws[27, 22] = "=SUM(W3:W27)";
            ws[27, 23] = "=SUM(X3:X27)";

            //Styleの設定
            ws.Ranges["A1:X2"].Style.BackColor = ReoGridSttings.薄青;
            ws.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["F1:F2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["Q1:R2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["W1:X2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["A28:X28"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["B28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["F28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["H28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["J28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["L28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["N28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["P28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["Q28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["R28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["S28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["U28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["W28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["X28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["A1:X2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges["A1:X2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            ws.Ranges["B28"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //セル結合
            //1行目
            ws.Ranges["A1:A2"].Merge();
            ws.Ranges["G1:H1"].Merge();
            ws.Ranges["I1:J1"].Merge();
            ws.Ranges["K1:L1"].Merge();
            ws.Ranges["M1:N1"].Merge();
            ws.Ranges["O1:P1"].Merge();

            //書式設定
            ReoGridUtil.NumFormatSetting(ws, "C3:C28");
            ReoGridUtil.NumFormatSetting(ws, "D3:D28");
            ReoGridUtil.NumFormatSetting(ws, "F3:F28");
            ReoGridUtil.NumFormatSetting(ws, "H3:H28");
            ReoGridUtil.NumFormatSetting(ws, "J3:J28");
            ReoGridUtil.NumFormatSetting(ws, "L3:L28");
            ReoGridUtil.NumFormatSetting(ws, "N3:N28");
            ReoGridUtil.NumFormatSetting(ws, "P3:P28");
            ReoGridUtil.NumFormatSetting(ws, "S3:S28");
            ReoGridUtil.NumFormatSetting(ws, "U3:U28");
            ReoGridUtil.NumFormatSetting(ws, "V3:V28");
            ReoGridUtil.NumFormatSetting(ws, "Q3:Q28");
            ReoGridUtil.NumFormatSetting(ws, "R3:R28");
            ReoGridUtil.NumFormatSetting(ws, "W3:W28");
            ReoGridUtil.NumFormatSetting(ws, "X3:X28");
            ws.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            //データ行
            for (int i = 2; i < rowCount - 1; i++)
            {
                ws[i, 4] = this.CreateDropdownListCell(this._舗装集計入力Service.桝タイプComboBoxListData作成());
                ws[i, 19] = this.CreateDropdownListCell(this._舗装集計入力Service.斜め切断タイプComboBoxListData作成());
                // Each diagonal-cut dropdown starts at "なし". BindTo舗装復旧 overwrites it for rows
                // that have stored data.
                ws.Cells[i, 19].Data = "なし";
            }
            FormulaExtension.CustomFunctions["CalcArea"] = CalcArea;
            ws[2, 16] = "=CalcArea(C3,D3,F3,H3,J3,L3,N3,P3)";
            //Q列をオートフィルシリアル　1,2,3, N=ROW()
            ws.AutoFillSerial("Q3", "Q4:Q27");

            //自己負担計算
            FormulaExtension.CustomFunctions["CalcSelfPayRate"] = CalcSelfPayRate;
            // R, W and X each scale their source column by the tab's rate. For example, with a
            // rate of 0.6, S3 = 5 gives W3 = 3, rounded to three decimals by the conversion
            // helper.
            ws[2, 17] = "=CalcSelfPayRate(Q3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("R3", "R4:R27");
            //斜め切断自己負担
            ws[2, 22] = "=CalcSelfPayRate(S3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("W3", "W4:W27");
            ws[2, 23] = "=CalcSelfPayRate(U3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("X3", "X4:X27");

            // The same box-type lookup on E, writing the deduction into F, as on the base-course
            // sheet.
            ws.CellDataChanged += (s, e) =>
            {
                var range = new RangePosition("E3:E27");
                if (range.Contains(e.Cell.Position))
                {
                    // 桝蓋控除の選択肢は「(歩)」「(車)」が含まれ構成されているので取り除いて検索する
                    var data = e.Cell.Data.ConvertToString();
                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        var entity = this._舗装集計入力Service.桝蓋控除の取得(data.Replace("(歩)", "").Replace("(車)", ""));
                        ((Worksheet)s).Cells[e.Cell.Row, e.Cell.Column + 1].Data = entity == null ? string.Empty : entity.桝蓋控除面積;
                    }
                    else
                    {
                        ((Worksheet)s).Cells[e.Cell.Row, e.Cell.Column + 1].Data = string.Empty;
                    }

                }
            };

            //NOデータ行
            for (int i = 2; i < rowCount; i++)
            {
                ws[i, 0] = i - 1;
            }
            //幅調整
            ws.SetColumnsWidth(4, 1, 120);
            // Widens the diagonal-cut type column T (index 19) to 100.
            ws.SetColumnsWidth(19, 1, 100);
            //全角文字タブ
            ws.Ranges["A1:X2"].IsReadonly = true;
            // Locks the headers, the total row, the looked-up F column and the formula columns Q,
            // R, W and X.
            ws.Ranges["A28:X28"].IsReadonly = true;
            ws.Ranges["Q3:Q27"].IsReadonly = true;
            ws.Ranges["F1:F27"].IsReadonly = true;
            ws.Ranges["Q1:Q27"].IsReadonly = true;
            ws.Ranges["R1:R27"].IsReadonly = true;
            ws.Ranges["W1:W27"].IsReadonly = true;
            ws.Ranges["X1:X27"].IsReadonly = true;

            //列固定
            ws.FreezeToCell("B3");

            return rg舗装復旧;
        }

        /// <summary>
        /// 街きょ面積のReoGrid生成
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create街きょ面積ReoGrid(int tabNo, int rowCount = 28)
        {
            // Default 28 rows: headers in rows 0 and 1, data in rows 2 to 26, totals in row 27. Of
            // the 16 columns A to P, only area O and its self-pay share P are totalled.
            var rg街きょ面積 = new ReoGridControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = ReoGridSttings.白
                ,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(6, 623),
                Name = "rg街きょ面積_" + tabNo.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(1511, 179),
                TabIndex = 149,
                Text = "reoGridControl4"
            };
            rg街きょ面積.DefaultSettings(rowCount, 16);
            var ws = rg街きょ面積.CurrentWorksheet;

            //文字タブ
            ws[0, 0] = "街きょ面積";
            ws[0, 1] = string.Empty;
            ws[0, 2] = "計算";
            ws[0, 3] = "施工延長";
            ws[0, 4] = "施工幅";
            ws[0, 5] = "ブロック";
            ws[0, 6] = "前厚";
            ws[0, 7] = "後厚";
            ws[0, 8] = "調整Co厚";
            ws[0, 9] = "砕石厚";
            ws[0, 10] = "ブロック";
            ws[0, 11] = "切断延長";
            ws[0, 12] = "舗装控除";
            ws[0, 13] = string.Empty;
            ws[0, 14] = "街きょ";
            ws[0, 15] = "自己負担";
            ws[1, 0] = string.Empty;
            ws[1, 1] = "施工箇所";
            ws[1, 2] = "タイプ";
            ws[1, 3] = "(m)";
            ws[1, 4] = "(m)";
            ws[1, 5] = "タイプ";
            ws[1, 6] = "(m)";
            ws[1, 7] = "(m)";
            ws[1, 8] = "(m)";
            ws[1, 9] = "(m)";
            ws[1, 10] = "施工タイプ";
            ws[1, 11] = "(m)";
            ws[1, 12] = "名称";
            ws[1, 13] = "面積(m2)";
            ws[1, 14] = "面積(m2)";
            ws[1, 15] = "面積(m2)";
            //合計行
            ws[27, 0] = string.Empty;
            ws[27, 1] = "計";
            ws[27, 2] = string.Empty;
            ws[27, 3] = string.Empty;
            ws[27, 4] = string.Empty;
            ws[27, 5] = string.Empty;
            ws[27, 6] = string.Empty;
            ws[27, 7] = string.Empty;
            ws[27, 8] = string.Empty;
            ws[27, 9] = string.Empty;
            ws[27, 10] = string.Empty;
            ws[27, 11] = string.Empty;
            ws[27, 12] = string.Empty;
            ws[27, 13] = string.Empty;
            ws[27, 14] = "=SUM(O3:O27)";
            ws[27, 15] = "=SUM(P3:P27)";

            //Styleの設定
            ws.Ranges["A1:P2"].Style.BackColor = ReoGridSttings.薄青;
            ws.Ranges["O1:P2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["A28:X28"].Style.BackColor = ReoGridSttings.グレー;

            ws.Ranges["B28"].Style.BackColor = ReoGridSttings.白;
            ws.Ranges["O28:P28"].Style.BackColor = ReoGridSttings.白;
            //結合
            //1行目
            ws.Ranges["A1:A2"].Merge();

            //データ行
            for (int i = 2; i < rowCount - 1; i++)
            {
                // C takes a calculation type, F a block type (whose change handler fills G to J)
                // and K a block construction type. Each row builds its own option list from the
                // service.
                ws[i, 2] = this.CreateDropdownListCell(this._舗装集計入力Service.計算タイプComboBoxListData作成());
                ws[i, 5] = this.CreateDropdownListCell(this._舗装集計入力Service.街渠ブロックタイプComboBoxListData作成());
                ws[i, 10] = this.CreateDropdownListCell(this._舗装集計入力Service.街渠ブロック施工タイプComboBoxListData作成());
            }
            //中央寄せ
            ws.Ranges["A1:P2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges["A1:P2"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            //書式設定
            ReoGridUtil.NumFormatSetting(ws, "D3:D28");
            ReoGridUtil.NumFormatSetting(ws, "E3:E28");
            ReoGridUtil.NumFormatSetting(ws, "G3:J28", 3);
            ReoGridUtil.NumFormatSetting(ws, "L3:L28");
            ReoGridUtil.NumFormatSetting(ws, "N3:N28");
            ReoGridUtil.NumFormatSetting(ws, "O3:O28");
            ReoGridUtil.NumFormatSetting(ws, "P3:P28");

            ws.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            //NOデータ行
            for (int i = 2; i < rowCount - 1; i++)
            {
                ws[i, 0] = i - 1;
            }
            FormulaExtension.CustomFunctions["CalcArea"] = CalcArea;
            // Only length D3 and width E3 are passed, so no deduction is subtracted and O3 is
            // simply 面積計算(D3, E3). In a row where both are null, the cell stays empty.
            ws[2, 14] = "=CalcArea(D3,E3)";
            ws.AutoFillSerial("O3", "O4:O27");

            //自己負担計算
            FormulaExtension.CustomFunctions["CalcSelfPayRate"] = CalcSelfPayRate;
            // P is O scaled by the tab's rate, through the tab number written into the formula.
            ws[2, 15] = "=CalcSelfPayRate(O3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("P3", "P4:P27");

            ws.CellDataChanged += (s, e) =>
            {
                var range = new RangePosition("F3:F27");
                if (range.Contains(e.Cell.Position))
                {
                    var data = e.Cell.Data.ConvertToString();
                    // Choosing a block type copies four thicknesses into the next four columns.
                    // Each thickness goes to the column headed with its own name. The
                    // entity is dereferenced without a null check, so an unknown type throws
                    // inside the event. Clearing the cell leaves the thicknesses as they were.
                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        var entity = this._舗装集計入力Service.街きょブロックタイプの取得(data);
                        var workSheet = (Worksheet)s;
                        workSheet.Cells[e.Cell.Row, e.Cell.Column + 1].Data = entity.前厚m;
                        workSheet.Cells[e.Cell.Row, e.Cell.Column + 2].Data = entity.後厚m;
                        workSheet.Cells[e.Cell.Row, e.Cell.Column + 3].Data = entity.基礎Co厚m;
                        workSheet.Cells[e.Cell.Row, e.Cell.Column + 4].Data = entity.砕石厚m;
                    }
                }
            };

            //幅調整
            ws.SetColumnsWidth(2, 1, 120);
            ws.SetColumnsWidth(5, 1, 150);


            //全角文字タブ
            ws.Ranges["A1:P2"].IsReadonly = true;
            ws.Ranges["A28:P28"].IsReadonly = true;
            // O and P hold formulas and are locked, together with the headers and the total row.
            ws.Ranges["O1:O27"].IsReadonly = true;
            ws.Ranges["P1:P27"].IsReadonly = true;

            //列固定
            ws.FreezeToCell("B3");
            return rg街きょ面積;
        }

        /// <summary>
        /// 関連補修工事のReoGrid生成
        /// </summary>
        /// <param name="rowCount"></param>
        /// <returns></returns>
        private ReoGridControl Create関連補修工事ReoGrid(int tabNo, int rowCount = 52)
        {
            // Four columns: A number, B repair-type dropdown, C length, and D the self-pay share
            // of C. The default 52 rows give headers in rows 0 and 1 and 50 data rows, 2 to 51,
            // with no total row.
            var rg関連補修工事 = new ReoGridControl
            {
                BackColor = ReoGridSttings.白
                ,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(6, 808),
                Name = "rg関連補修工事_" + tabNo.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(484, 179),
                TabIndex = 150,
                Text = "reoGridControl5"
            };
            rg関連補修工事.DefaultSettings(rowCount, 4);
            var ws = rg関連補修工事.CurrentWorksheet;
            //文字タブ
            ws[0, 0] = "関連補修" + Environment.NewLine + "工事";
            ws[0, 1] = string.Empty;
            ws[0, 2] = "延長";
            ws[0, 3] = "自己負担";
            ws[1, 0] = string.Empty;
            ws[1, 1] = "タイプ";
            ws[1, 2] = "(m)";
            ws[1, 3] = "面積(m2)";

            //Styleの設定
            ws.Ranges["A1:C2"].Style.BackColor = ReoGridSttings.薄青;
            ws.Ranges["D1:D2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            //結合
            //1行目
            ws.Ranges["A1:A2"].Merge();
            //中央寄せ
            ws.Ranges["A1:D2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges["A1:D2"].Style.VerticalAlign = ReoGridVerAlign.Middle;

            ws.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            ReoGridUtil.NumFormatSetting(ws, "D3:D52");

            //データ行
            for (int i = 2; i < rowCount; i++)
            {
                ws[i, 1] = this.CreateDropdownListCell(this._舗装集計入力Service.補修工事関連タイプComboBoxListData作成());
            }

            //NOデータ行
            for (int i = 2; i < rowCount; i++)
            {
                ws[i, 0] = i - 1;
            }

            //自己負担計算
            FormulaExtension.CustomFunctions["CalcSelfPayRate"] = CalcSelfPayRate;
            // D3 is C3 times the tab's rate, and the fill copies it down through D52 with the row
            // reference shifted.
            ws[2, 3] = "=CalcSelfPayRate(C3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("D3", "D4:D52");

            //幅調整
            ws.SetColumnsWidth(1, 1, 200);
            ws.SetColumnsWidth(2, 1, 50);
            ws.SetColumnsWidth(3, 1, 100);

            //全角文字タブ
            ws.Ranges["A1:D2"].IsReadonly = true;
            ws.Ranges["D1:D52"].IsReadonly = true;

            //列固定
            ws.FreezeToCell("B3");
            return rg関連補修工事;
        }

        /// <summary>
        /// 追加工種 ReoGrid作成
        /// </summary>
        private ReoGridControl Create追加工種ReoGrid(int tabNo, int rowCount = 52)
        {
            // Five columns: A number (its Tag holds the row model), B the item chosen in a dialog,
            // C unit, D quantity and E self-pay quantity. The default 52 rows give headers in rows
            // 0 and 1 and data rows 2 to 51, with no total row.
            var rg追加工種 = new ReoGridControl
            {
                BackColor = ReoGridSttings.白
                ,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new Point(496, 808),
                Name = "rg追加工種_" + tabNo.ToString(),
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new Size(950, 179),
                TabIndex = 151,
                Text = "reoGridControl6"
            };
            rg追加工種.DefaultSettings(rowCount, 5);
            var ws = rg追加工種.CurrentWorksheet;
            //文字タブ
            ws[0, 0] = string.Empty;
            ws[0, 1] = "追加工種";
            ws[0, 2] = string.Empty;
            ws[0, 3] = string.Empty;
            ws[0, 4] = "自己負担";
            ws[1, 0] = string.Empty;
            ws[1, 1] = "(ダブルクリックで入力)";
            ws[1, 2] = "単位";
            ws[1, 3] = "数量";
            ws[1, 4] = "数量";

            //Styleの設定
            ws.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["A1:D2"].Style.BackColor = ReoGridSttings.薄青;
            ws.Ranges["A1:A2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["C1:C2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["E1:E2"].Style.BackColor = ReoGridSttings.グレー;
            ws.Ranges["A1:E2"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            ws.Ranges["A1:E2"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            ws.Cells["A1"].Style.FontSize = ReoGridSttings.舗装集計入力TitleFontSize;

            //結合
            //1行目
            ws.Ranges["A1:A2"].Merge();


            ReoGridUtil.NumFormatSetting(ws, "E3:E52");

            //NOデータ行
            for (int i = 2; i < rowCount; i++)
            {
                ws[i, 0] = i - 1;
            }
            //幅調整
            ws.SetColumnsWidth(0, 1, 40);
            ws.SetColumnsWidth(1, 1, 350);
            ws.SetColumnsWidth(2, 1, 50);
            ws.SetColumnsWidth(3, 1, 70);
            ws.SetColumnsWidth(4, 1, 100);
            //列固定
            ws.FreezeToCell("B3");

            //自己負担計算
            FormulaExtension.CustomFunctions["CalcSelfPayRate"] = CalcSelfPayRate;
            // E is D scaled by the tab's rate, with the formula copied down through E52.
            ws[2, 4] = "=CalcSelfPayRate(D3," + tabNo.ToString() + ")";
            ws.AutoFillSerial("E3", "E4:E52");

            // Starting an edit opens the unit-price dialog for column B, and value changes are
            // checked by the quantity handler, which updates the row model in column A's Tag.
            ws.BeforeCellEdit += this.Show単価の選択;
            ws.CellDataChanged += this.追加工種_数量変更イベント;

            //全角文字タブ
            ws.Ranges["A1:D2"].IsReadonly = true;
            // C is filled from the chosen unit price and E holds the formula, so both are locked
            // along with the headers.
            ws.Ranges["C1:C52"].IsReadonly = true;
            ws.Ranges["E1:E52"].IsReadonly = true;

            return rg追加工種;

        }

        private object CalcSelfPayRate(Cell cell, params Object[] args)
        {
            // args[0] is the referenced cell's value and args[1] is the tab number taken literally
            // from the formula text.
            var value = args[0].ConvertToString().ConvertToDecimal();
            // Without a stored rate for that tab, the value is returned unchanged, so the whole
            // amount counts as self-pay. With a rate, the product is rounded to three decimals;
            // for example, 12.4 × 0.75 gives 9.3.
            if (this._自己負担率.ContainsKey(Convert.ToInt32(args[1])))
            {
                return (value * this._自己負担率[Convert.ToInt32(args[1])]).ConvertTo3DP_Str_計算用();
            }
            return value;
        }

        /// <summary>
        /// 面積を計算
        /// </summary>
        /// <returns></returns>
        private object CalcArea(Cell cell, params object[] args)
        {
            // When every referenced cell is null, the result is an empty string, so unused rows
            // show nothing rather than zero.
            if (!args.Any(a => a != null)) return string.Empty;

            var value1 = args[0].ConvertToString().ConvertToDecimal();
            var value2 = args[1].ConvertToString().ConvertToDecimal();
            // The first two arguments are width and length (length and width on the 街きょ sheet),
            // combined by 面積計算. Each later argument is a deduction subtracted from that area, in
            // the order given.
            var result = 計算Util.面積計算(value1, value2);
            for (int i = 2; i < args.Length; i++)
            {
                result -= args[i].ConvertToString().ConvertToDecimal();
            }
            return result;
        }

        /// <summary>
        /// ビューモデルの編集
        /// </summary>
        /// <returns></returns>
        private 舗装集計入力ViewModel BindToViewModel()
        {
            // Starts from the stored model rather than _data. Fields the screen does not edit,
            // such as the paving structure, keep their stored values, and the entry list has the
            // same length and order as when the tabs were built.
            舗装集計入力ViewModel _data = this.保存データ呼出();
            // For each tab, the grid ranges read start at column B, skipping the numbering column,
            // and end before any total row: B3:R102, B3:R27, B3:X27, B3:P27 and B3:D52. 追加工種 rows
            // come from the cell Tags instead.
            foreach (var (value, index) in _data.舗装集計入力DataModelList.Select((舗装集計入力DataModel value, int index) => (value, index)))
            {
                value.タイトル = string.IsNullOrWhiteSpace(value.タイトル) ? this.tabControl1.TabPages[index].Text : this.tabControl1.TabPages[index].Text;
                var cb単価区分 = (ComboBox)this.tabControl1.TabPages[index].Controls["cb単価区分_" + index.ToString()];
                // Each combo's SelectedValue is unboxed to int, so every combo needs a selection
                // when this runs.
                value.単価区分CODE = (int)cb単価区分.SelectedValue;
                var cb施工区分 = (ComboBox)this.tabControl1.TabPages[index].Controls["cb施工区分_" + index.ToString()];
                value.施工区分CODE = (int)cb施工区分.SelectedValue;
                var cb復旧タイプ = (ComboBox)this.tabControl1.TabPages[index].Controls["cb復旧タイプ_" + index.ToString()];
                value.復旧タイプCODE = (int)cb復旧タイプ.SelectedValue;
                var tx自己負担比率 = (TextBox)this.tabControl1.TabPages[index].Controls["tx自己負担比率_" + index.ToString()];
                value.自己負担率 = tx自己負担比率.Text.Replace("自己負担比率＝ ", "");

                var cb発生土処分方法 = (ComboBox)this.tabControl1.TabPages[index].Controls["cb発生土処分方法_" + index.ToString()];
                value.発生土処分方法CODE = (int)cb発生土処分方法.SelectedValue;
                var cb改良土運搬方法 = (ComboBox)this.tabControl1.TabPages[index].Controls["cb改良土運搬方法_" + index.ToString()];
                value.改良土運搬方法CODE = (int)cb改良土運搬方法.SelectedValue;

                //仮復旧面積
                value.舗装集計_仮復旧面積DataModelList = _舗装集計入力Service.ConvertTo仮復旧面積DataList(this.ConvertToDataList(index, "rg仮復旧面積_" + index.ToString(), "B3:R102"));
                //路盤復旧
                value.舗装集計_路盤復旧DataModelList = _舗装集計入力Service.ConvertTo路盤復旧DataList(this.ConvertToDataList(index, "rg路盤復旧_" + index.ToString(), "B3:R27"));
                //舗装復旧
                value.舗装集計_舗装復旧DataModelList = _舗装集計入力Service.ConvertTo舗装復旧DataList(this.ConvertToDataList(index, "rg舗装復旧_" + index.ToString(), "B3:X27"));
                //街きょ面積
                value.舗装集計_街きょ面積DataModelList = _舗装集計入力Service.ConvertTo街きょ面積DataList(this.ConvertToDataList(index, "rg街きょ面積_" + index.ToString(), "B3:P27"));
                //関連補修工事
                value.舗装集計_関連補修工事DataModelList = _舗装集計入力Service.ConvertTo関連補修工事DataList(this.ConvertToDataList(index, "rg関連補修工事_" + index.ToString(), "B3:D52"));
                //追加工種
                value.舗装集計_追加工種DataModelList = this.ConvertTo追加工種DataList(index);
            }
            return _data;
        }

        private List<舗装集計入力_追加工種DataModel> ConvertTo追加工種DataList(int tabIndex)
        {
            var list = new List<舗装集計入力_追加工種DataModel>();
            var ws = ((ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls[$"rg追加工種_{tabIndex}"]).CurrentWorksheet;
            // Walks every sheet row. Header rows and rows that never received a unit price carry
            // no Tag and are skipped, so the list keeps the grid's top-to-bottom order without
            // gaps.
            for (int i = 0; i < ws.RowCount; i++)
            {
                if (ws.Cells[i, 0] == null) continue;
                if (ws.Cells[i, 0].Tag == null) continue;

                // Returns the Tag objects themselves, with whatever 追加工種_数量変更イベント or the
                // unit-price dialog last wrote into them.
                list.Add((舗装集計入力_追加工種DataModel)ws.Cells[i, 0].Tag);
            }
            return list;
        }

        /// <summary>
        /// ビューモデルのバインド
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView(舗装集計入力ViewModel vm)
        {
            // Index i of the list matches tab page i, which CreateTabPages set up from the same
            // list.
            foreach (var (舗装集計入力DataModel, tabIndex) in vm.舗装集計入力DataModelList.Select((舗装集計入力DataModel value, int index) => (value, index)))
            {
                // Puts the title in the page's Name. The visible caption was already set when the
                // page was created.
                this.tabControl1.TabPages[tabIndex].Name = 舗装集計入力DataModel.タイトル;
                var cb単価区分 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb単価区分_" + tabIndex.ToString()];
                cb単価区分.SelectedValue = 舗装集計入力DataModel.単価区分CODE;
                var cb施工区分 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb施工区分_" + tabIndex.ToString()];
                cb施工区分.SelectedValue = 舗装集計入力DataModel.施工区分CODE;

                var tx舗装番号 = (TextBox)this.tabControl1.TabPages[tabIndex].Controls["tx舗装番号_" + tabIndex.ToString()];
                // When there is no paving structure, the text box is left empty.
                tx舗装番号.Text = 舗装集計入力DataModel.舗装構成 == null ? null : 舗装Util.表示用名称の取得(舗装集計入力DataModel.舗装構成);
                var cb復旧タイプ = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb復旧タイプ_" + tabIndex.ToString()];
                cb復旧タイプ.SelectedValue = 舗装集計入力DataModel.復旧タイプCODE;
                var tx自己負担比率 = (TextBox)this.tabControl1.TabPages[tabIndex].Controls["tx自己負担比率_" + tabIndex.ToString()];
                // Shows the stored rate, formatted by StrConvertTo3DP_Str, after the 自己負担比率＝
                // prefix. A later rate calculation rewrites this text as a percentage.
                tx自己負担比率.Text = "自己負担比率＝ " + 舗装集計入力DataModel.自己負担率.StrConvertTo3DP_Str();
                var cb発生土処分方法 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb発生土処分方法_" + tabIndex.ToString()];
                cb発生土処分方法.SelectedValue = 舗装集計入力DataModel.発生土処分方法CODE;
                var cb改良土運搬方法 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb改良土運搬方法_" + tabIndex.ToString()];
                cb改良土運搬方法.SelectedValue = 舗装集計入力DataModel.改良土運搬方法CODE;

                //仮復旧
                var rg仮復旧面積 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg仮復旧面積_" + tabIndex.ToString()];
                // The grids are filled after the combos. Writing grid cells raises the sheets'
                // change handlers, so binding here can look up deductions again and recompute this
                // tab's rate.
                this.BindTo仮復旧面積(rg仮復旧面積, 舗装集計入力DataModel.舗装集計_仮復旧面積DataModelList);
                //路盤
                var rg路盤復旧 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg路盤復旧_" + tabIndex.ToString()];
                this.BindTo路盤復旧(rg路盤復旧, 舗装集計入力DataModel.舗装集計_路盤復旧DataModelList);
                //舗装復旧
                var rg舗装復旧 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg舗装復旧_" + tabIndex.ToString()];
                this.BindTo舗装復旧(rg舗装復旧, 舗装集計入力DataModel.舗装集計_舗装復旧DataModelList);
                //街きょ
                var rg街きょ面積 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg街きょ面積_" + tabIndex.ToString()];
                this.BindTo街きょ面積(rg街きょ面積, 舗装集計入力DataModel.舗装集計_街きょ面積DataModelList);
                //関連補修工事
                var rg関連補修工事 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg関連補修工事_" + tabIndex.ToString()];
                this.BindTo関連補修工事(rg関連補修工事, 舗装集計入力DataModel.舗装集計_関連補修工事DataModelList);
                //追加工種
                var rg追加工種 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg追加工種_" + tabIndex.ToString()];
                this.BindTo追加工種(rg追加工種, 舗装集計入力DataModel.舗装集計_追加工種DataModelList);


            }
        }

        /// <summary>
        /// バインド用 追加工種 のみ
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView追加工種のみ(舗装集計入力ViewModel vm)
        {
            // Refreshes only the 追加工種 grids and leaves the combos and other grids as they
            // currently are on screen.
            foreach (var (舗装集計入力DataModel, tabIndex) in vm.舗装集計入力DataModelList.Select((舗装集計入力DataModel value, int index) => (value, index)))
            {
                //追加工種
                var rg追加工種 = (ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls["rg追加工種_" + tabIndex.ToString()];
                this.BindTo追加工種(rg追加工種, 舗装集計入力DataModel.舗装集計_追加工種DataModelList);


            }
        }

        /// <summary>
        /// バインド用 基本情報 のみ
        /// </summary>
        /// <param name="vm"></param>
        private void BindToView基本のみ(舗装集計入力ViewModel vm)
        {
            // Does the same combo, paving-number and rate binding as BindToView without touching
            // any grid, so grid edits not yet saved survive a change of paving structure.
            foreach (var (舗装集計入力DataModel, tabIndex) in vm.舗装集計入力DataModelList.Select((舗装集計入力DataModel value, int index) => (value, index)))
            {
                this.tabControl1.TabPages[tabIndex].Name = 舗装集計入力DataModel.タイトル;
                var cb単価区分 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb単価区分_" + tabIndex.ToString()];
                cb単価区分.SelectedValue = 舗装集計入力DataModel.単価区分CODE;
                var cb施工区分 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb施工区分_" + tabIndex.ToString()];
                cb施工区分.SelectedValue = 舗装集計入力DataModel.施工区分CODE;

                var tx舗装番号 = (TextBox)this.tabControl1.TabPages[tabIndex].Controls["tx舗装番号_" + tabIndex.ToString()];
                tx舗装番号.Text = 舗装集計入力DataModel.舗装構成 == null ? null : 舗装Util.表示用名称の取得(舗装集計入力DataModel.舗装構成);
                var cb復旧タイプ = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb復旧タイプ_" + tabIndex.ToString()];
                cb復旧タイプ.SelectedValue = 舗装集計入力DataModel.復旧タイプCODE;
                var tx自己負担比率 = (TextBox)this.tabControl1.TabPages[tabIndex].Controls["tx自己負担比率_" + tabIndex.ToString()];
                tx自己負担比率.Text = "自己負担比率＝ " + 舗装集計入力DataModel.自己負担率.StrConvertTo3DP_Str();
                var cb発生土処分方法 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb発生土処分方法_" + tabIndex.ToString()];
                cb発生土処分方法.SelectedValue = 舗装集計入力DataModel.発生土処分方法CODE;
                var cb改良土運搬方法 = (ComboBox)this.tabControl1.TabPages[tabIndex].Controls["cb改良土運搬方法_" + tabIndex.ToString()];
                cb改良土運搬方法.SelectedValue = 舗装集計入力DataModel.改良土運搬方法CODE;

            }
        }

        /// <summary>
        /// 仮復旧ReoGridへのデータバインド
        /// </summary>
        /// <param name="rg仮復旧面積"></param>
        /// <param name="舗装集計入力_仮復旧面積DataModelList"></param>
        private void BindTo仮復旧面積(ReoGridControl rg仮復旧面積, List<舗装集計入力_仮復旧面積DataModel> 舗装集計入力_仮復旧面積DataModelList)
        {
            var ws = rg仮復旧面積.CurrentWorksheet;
            foreach (var (仮復旧面積DataModel, rowIndex) in 舗装集計入力_仮復旧面積DataModelList.Select((舗装集計入力_仮復旧面積DataModel value, int index) => (value, index)))
            {
                // List index 0 goes to sheet row 2, just below the two header rows.
                var i = rowIndex + 2;
                // The model is kept in column A's Tag.
                ws.Cells[i, 0].Tag = 仮復旧面積DataModel;
                ws.Cells[i, 1].Data = 仮復旧面積DataModel.施工箇所;
                ws.Cells[i, 2].Data = 仮復旧面積DataModel.他企業チェック;
                ws.Cells[i, 3].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.幅);
                ws.Cells[i, 4].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.延長);
                // G (index 6) is not written. Setting the box type in F raises the change handler,
                // which looks the deduction area up again from the master.
                ws.Cells[i, 5].Data = 仮復旧面積DataModel.桝タイプ;
                ws.Cells[i, 7].Data = 仮復旧面積DataModel.舗装控除_名称1;
                ws.Cells[i, 8].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.舗装控除_面積1);
                ws.Cells[i, 9].Data = 仮復旧面積DataModel.舗装控除_名称2;
                ws.Cells[i, 10].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.舗装控除_面積2);
                ws.Cells[i, 11].Data = 仮復旧面積DataModel.舗装控除_名称3;
                ws.Cells[i, 12].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.舗装控除_面積3);
                ws.Cells[i, 13].Data = 仮復旧面積DataModel.舗装控除_名称4;
                ws.Cells[i, 14].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.舗装控除_面積4);
                ws.Cells[i, 15].Data = 仮復旧面積DataModel.舗装控除_名称5;
                ws.Cells[i, 16].Data = ReoGridUtil.ConvertCellStringData(仮復旧面積DataModel.舗装控除_面積5);
            }

            // Auto-fits a text column only when some row has text for it, so empty columns keep
            // their set width.
            if (舗装集計入力_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所))) { ws.AutoFitColumnWidth(1, false); }
            if (舗装集計入力_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称1))) { ws.AutoFitColumnWidth(7, false); }
            if (舗装集計入力_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称2))) { ws.AutoFitColumnWidth(9, false); }
            if (舗装集計入力_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称3))) { ws.AutoFitColumnWidth(11, false); }
            if (舗装集計入力_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称4))) { ws.AutoFitColumnWidth(13, false); }
            if (舗装集計入力_仮復旧面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称5))) { ws.AutoFitColumnWidth(15, false); }


        }

        /// <summary>
        /// 路盤復旧ReoGridへのデータバインド
        /// </summary>
        /// <param name="rg路盤復旧"></param>
        /// <param name="舗装集計入力_路盤復旧DataModelList"></param>
        private void BindTo路盤復旧(ReoGridControl rg路盤復旧, List<舗装集計入力_路盤復旧DataModel> 舗装集計入力_路盤復旧DataModelList)
        {
            var ws = rg路盤復旧.CurrentWorksheet;
            foreach (var (路盤復旧DataModel, rowIndex) in 舗装集計入力_路盤復旧DataModelList.Select((舗装集計入力_路盤復旧DataModel value, int index) => (value, index)))
            {
                var i = rowIndex + 2;
                ws.Cells[i, 0].Tag = 路盤復旧DataModel;
                ws.Cells[i, 1].Data = 路盤復旧DataModel.施工箇所;
                ws.Cells[i, 2].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.幅);
                ws.Cells[i, 3].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.延長);
                // F (index 5) is not written, because the E handler refills it from the box type.
                ws.Cells[i, 4].Data = 路盤復旧DataModel.桝タイプ;
                ws.Cells[i, 6].Data = 路盤復旧DataModel.路盤控除_名称1;
                ws.Cells[i, 7].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.路盤控除_面積1);
                ws.Cells[i, 8].Data = 路盤復旧DataModel.路盤控除_名称2;
                ws.Cells[i, 9].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.路盤控除_面積2);
                ws.Cells[i, 10].Data = 路盤復旧DataModel.路盤控除_名称3;
                ws.Cells[i, 11].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.路盤控除_面積3);
                ws.Cells[i, 12].Data = 路盤復旧DataModel.路盤控除_名称4;
                ws.Cells[i, 13].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.路盤控除_面積4);
                ws.Cells[i, 14].Data = 路盤復旧DataModel.路盤控除_名称5;
                ws.Cells[i, 15].Data = ReoGridUtil.ConvertCellStringData(路盤復旧DataModel.路盤控除_面積5);
            }

            if (舗装集計入力_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所))) { ws.AutoFitColumnWidth(1, false); }
            if (舗装集計入力_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称1))) { ws.AutoFitColumnWidth(6, false); }
            if (舗装集計入力_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称2))) { ws.AutoFitColumnWidth(8, false); }
            if (舗装集計入力_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称3))) { ws.AutoFitColumnWidth(10, false); }
            if (舗装集計入力_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称4))) { ws.AutoFitColumnWidth(12, false); }
            if (舗装集計入力_路盤復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.路盤控除_名称5))) { ws.AutoFitColumnWidth(14, false); }
        }

        /// <summary>
        /// 舗装復旧ReoGridへのデータバインド
        /// </summary>
        /// <param name="rg舗装復旧"></param>
        /// <param name="舗装集計入力_舗装復旧DataModelList"></param>
        private void BindTo舗装復旧(ReoGridControl rg舗装復旧, List<舗装集計入力_舗装復旧DataModel> 舗装集計入力_舗装復旧DataModelList)
        {
            var ws = rg舗装復旧.CurrentWorksheet;
            foreach (var (舗装復旧DataModel, rowIndex) in 舗装集計入力_舗装復旧DataModelList.Select((舗装集計入力_舗装復旧DataModel value, int index) => (value, index)))
            {
                var i = rowIndex + 2;
                ws.Cells[i, 0].Tag = 舗装復旧DataModel;
                ws.Cells[i, 1].Data = 舗装復旧DataModel.施工箇所;
                ws.Cells[i, 2].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.幅);
                ws.Cells[i, 3].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.延長);
                // F is left to the E change handler, and Q, R, W and X are formulas, so none of
                // them are written.
                ws.Cells[i, 4].Data = 舗装復旧DataModel.桝タイプ;
                ws.Cells[i, 6].Data = 舗装復旧DataModel.舗装控除_名称1;
                ws.Cells[i, 7].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積1);
                ws.Cells[i, 8].Data = 舗装復旧DataModel.舗装控除_名称2;
                ws.Cells[i, 9].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積2);
                ws.Cells[i, 10].Data = 舗装復旧DataModel.舗装控除_名称3;
                ws.Cells[i, 11].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積3);
                ws.Cells[i, 12].Data = 舗装復旧DataModel.舗装控除_名称4;
                ws.Cells[i, 13].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積4);
                ws.Cells[i, 14].Data = 舗装復旧DataModel.舗装控除_名称5;
                ws.Cells[i, 15].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積5);
                //斜め切断
                ws.Cells[i, 18].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.切断延長);
                // Overwrites the "なし" default with the stored diagonal-cut type.
                ws.Cells[i, 19].Data = 舗装復旧DataModel.斜め切断タイプ;
                ws.Cells[i, 20].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.斜め切断延長);
                ws.Cells[i, 21].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.斜め切断厚);
            }
            foreach (var (舗装復旧DataModel, rowIndex) in 舗装集計入力_舗装復旧DataModelList.Select((舗装集計入力_舗装復旧DataModel value, int index) => (value, index)))
            {
                var i = rowIndex + 2;
                ws.Cells[i, 0].Tag = 舗装復旧DataModel;
                ws.Cells[i, 1].Data = 舗装復旧DataModel.施工箇所;
                ws.Cells[i, 2].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.幅);
                ws.Cells[i, 3].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.延長);
                ws.Cells[i, 4].Data = 舗装復旧DataModel.桝タイプ;
                ws.Cells[i, 6].Data = 舗装復旧DataModel.舗装控除_名称1;
                ws.Cells[i, 7].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積1);
                ws.Cells[i, 8].Data = 舗装復旧DataModel.舗装控除_名称2;
                ws.Cells[i, 9].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積2);
                ws.Cells[i, 10].Data = 舗装復旧DataModel.舗装控除_名称3;
                ws.Cells[i, 11].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積3);
                ws.Cells[i, 12].Data = 舗装復旧DataModel.舗装控除_名称4;
                ws.Cells[i, 13].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積4);
                ws.Cells[i, 14].Data = 舗装復旧DataModel.舗装控除_名称5;
                ws.Cells[i, 15].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.舗装控除_面積5);
                //斜め切断
                ws.Cells[i, 18].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.切断延長);
                ws.Cells[i, 19].Data = 舗装復旧DataModel.斜め切断タイプ;
                ws.Cells[i, 20].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.斜め切断延長);
                ws.Cells[i, 21].Data = ReoGridUtil.ConvertCellStringData(舗装復旧DataModel.斜め切断厚);
            }

            if (舗装集計入力_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所))) { ws.AutoFitColumnWidth(1, false); }
            if (舗装集計入力_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称1))) { ws.AutoFitColumnWidth(6, false); }
            if (舗装集計入力_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称2))) { ws.AutoFitColumnWidth(8, false); }
            if (舗装集計入力_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称3))) { ws.AutoFitColumnWidth(10, false); }
            if (舗装集計入力_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称4))) { ws.AutoFitColumnWidth(12, false); }
            if (舗装集計入力_舗装復旧DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除_名称5))) { ws.AutoFitColumnWidth(14, false); }
        }

        /// <summary>
        /// 街きょ面積ReoGridへのデータバインド
        /// </summary>
        /// <param name="rg街きょ面積"></param>
        /// <param name="舗装集計入力_街きょ面積DataModelList"></param>
        private void BindTo街きょ面積(ReoGridControl rg街きょ面積, List<舗装集計入力_街きょ面積DataModel> 舗装集計入力_街きょ面積DataModelList)
        {
            var ws = rg街きょ面積.CurrentWorksheet;
            foreach (var (街きょ面積DataModel, rowIndex) in 舗装集計入力_街きょ面積DataModelList.Select((舗装集計入力_街きょ面積DataModel value, int index) => (value, index)))
            {
                var i = rowIndex + 2;
                ws.Cells[i, 0].Tag = 街きょ面積DataModel;
                ws.Cells[i, 1].Data = 街きょ面積DataModel.施工箇所;
                ws.Cells[i, 2].Data = 街きょ面積DataModel.計算タイプ;
                ws.Cells[i, 3].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.施工延長);
                ws.Cells[i, 4].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.施工幅);
                // F is written first so its change handler fills G to J from the block master. The
                // stored thicknesses written next then replace those values, so edited thicknesses
                // survive a reload.
                ws.Cells[i, 5].Data = 街きょ面積DataModel.ブロックタイプ;
                ws.Cells[i, 6].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.前厚);
                ws.Cells[i, 7].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.後厚);
                ws.Cells[i, 8].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.調整Co厚);
                ws.Cells[i, 9].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.砕石厚);
                ws.Cells[i, 10].Data = 街きょ面積DataModel.ブロック施工タイプ;
                ws.Cells[i, 11].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.切断延長);
                ws.Cells[i, 12].Data = 街きょ面積DataModel.舗装控除名称;
                ws.Cells[i, 13].Data = ReoGridUtil.ConvertCellStringData(街きょ面積DataModel.舗装控除面積);
            }

            if (舗装集計入力_街きょ面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.施工箇所))) { ws.AutoFitColumnWidth(1, false); }
            if (舗装集計入力_街きょ面積DataModelList.Any(a => !string.IsNullOrWhiteSpace(a.舗装控除名称))) { ws.AutoFitColumnWidth(12, false); }
        }

        /// <summary>
        /// 関連補修工事ReoGridへのデータバインド
        /// </summary>
        /// <param name="rg関連補修工事"></param>
        /// <param name="舗装集計入力_関連補修工事DataModelList"></param>
        private void BindTo関連補修工事(ReoGridControl rg関連補修工事, List<舗装集計入力_関連補修工事DataModel> 舗装集計入力_関連補修工事DataModelList)
        {
            var ws = rg関連補修工事.CurrentWorksheet;
            foreach (var (関連補修工事DataModel, rowIndex) in 舗装集計入力_関連補修工事DataModelList.Select((舗装集計入力_関連補修工事DataModel value, int index) => (value, index)))
            {
                var i = rowIndex + 2;
                ws.Cells[i, 0].Tag = 関連補修工事DataModel;
                // Only type and length are stored; column D is computed by its formula.
                ws.Cells[i, 1].Data = 関連補修工事DataModel.タイプ;
                ws.Cells[i, 2].Data = ReoGridUtil.ConvertCellStringData(関連補修工事DataModel.延長);
            }
        }

        /// <summary>
        /// 追加工種ReoGridへのデータバインド
        /// </summary>
        private void BindTo追加工種(ReoGridControl rg追加工種, List<舗装集計入力_追加工種DataModel> 舗装集計入力_追加工種DataModelList)
        {
            var ws = rg追加工種.CurrentWorksheet;

            // 初期化
            for (int j = 2; j < ws.RowCount; j++)
            {
                // Clears the Tag, name, unit and quantity in every data row before binding, so a
                // shorter list after the calculation screen leaves no stale rows. Column E keeps
                // its formula.
                ws.Cells[j, 0].Tag = null;
                ws.Cells[j, 1].Data = string.Empty;
                ws.Cells[j, 2].Data = string.Empty;
                ws.Cells[j, 3].Data = string.Empty;
            }

            foreach (var (追加工種DataModel, rowIndex) in 舗装集計入力_追加工種DataModelList.Select((舗装集計入力_追加工種DataModel value, int index) => (value, index)))
            {
                // Name and unit are not stored in the row model; they are looked up from the
                // CIVILコード on each bind.
                var 単価 = 単価Util.単価情報の取得(追加工種DataModel.CIVILコード);
                var i = rowIndex + 2;
                ws.Cells[i, 0].Tag = 追加工種DataModel;
                ws.Cells[i, 1].Data = 単価.名称 + 単価.形状;
                ws.Cells[i, 2].Data = 単価.単位;
                ws.Cells[i, 3].Data = ReoGridUtil.ConvertCellStringData(追加工種DataModel.数量);

            }
            ws.AutoFitColumnWidth(1, true);
        }

        /// <summary>
        /// 計算実行ボタンクリック
        /// </summary>
        private void bt計算実行_Click(object sender, EventArgs e)
        {
            // Saves first, so the calculation screen reads the current input from the store.
            this.データの保存();

            // The form is hidden while the modal calculation screen is open. It is shown again
            // after that screen closes and the 追加工種 grids are rebound.
            this.Visible = false;
            var frm = new Form18舗装集計計算実行(this._tag, this._mode);
            frm.ShowDialog();

            // Afterwards only the 追加工種 grids are refreshed, from _data. _data is the object the
            // store holds, which the calculation screen edits and saves.
            this.BindToView追加工種のみ(this._data);
            this.Visible = true;
        }

        /// <summary>
        /// 集計ボタンクリック
        /// </summary>
        private void bt集計_Click(object sender, EventArgs e)
        {
            // Commits any cell edit but does not save. The tally dialog receives only the tag.
            ReoGridUtil.ForceEditEnd(this);

            var frm = new Form20舗装集計_本復旧単独_集計(this._tag);
            frm.ShowDialog();
        }

        //コンボボックスセルデータ作成
        private DropdownListCell CreateDropdownListCell(object[] data)
        {
            return new DropdownListCell(data);
        }

        /// <summary>
        /// ReoGridの指定範囲のデータを取得する
        /// </summary>
        /// <param name="tabIndex"></param>
        /// <param name="reoGridControlName"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        private object[,] ConvertToDataList(int tabIndex, string reoGridControlName, string range)
        {
            // Returns the range's cell values as a two-dimensional array. For example, B3:R27
            // gives 25 rows by 17 columns.
            return (object[,])((ReoGridControl)this.tabControl1.TabPages[tabIndex].Controls[reoGridControlName]).CurrentWorksheet.Ranges[range].Data;

        }

        /// <summary>
        /// 自己負担率の計算
        /// </summary>
        private decimal 自己負担率の計算(int tabNo)
        {
            try
            {
                // Reads the tab's temporary-restoration rows straight from the sheet, not from the
                // model.
                var 仮復旧面積DataModelList = this._舗装集計入力Service.ConvertTo仮復旧面積DataList(this.ConvertToDataList(tabNo, "rg仮復旧面積_" + tabNo.ToString(), "B3:R102"));
                // Rows with a blank other-company check count as own area, and every other row
                // counts as other companies' area.
                var 合計仮復旧面積 = 仮復旧面積DataModelList.Where(a => string.IsNullOrWhiteSpace(a.他企業チェック)).Select(a => a.仮復旧_面積.ConvertToDecimal()).Sum();
                var 合計他企業仮復旧面積 = 仮復旧面積DataModelList.Where(a => !string.IsNullOrWhiteSpace(a.他企業チェック)).Select(a => a.仮復旧_面積.ConvertToDecimal()).Sum();
                // With no area at all, the rate is 0 and the dependent cells are not recalculated.
                if (合計仮復旧面積 + 合計他企業仮復旧面積 == 0M)
                {
                    this.自己負担率の更新(tabNo, 0);
                    return 0;
                }
                // The rate is own / (own + other), to four decimals. For example, own 30 and other
                // 10 give 30 / 40 = 0.75.
                var result = 計算Util.Divide(合計仮復旧面積, 合計仮復旧面積 + 合計他企業仮復旧面積).ConvertTo4DP();
                this.自己負担率の更新(tabNo, result);
                // The rate is stored before 再計算 runs, because the recalculated formulas read it
                // from _自己負担率.
                this.再計算(tabNo);
                return result;
            }
            catch (Exception)
            {
                // Any failure while reading or converting the rows sets the rate to 0.
                this.自己負担率の更新(tabNo, 0);
                return 0;
            }
        }

        private void 自己負担率の更新(int tabNo, decimal rate)
        {
            var tx自己負担比率 = (TextBox)this.tabControl1.TabPages[tabNo].Controls["tx自己負担比率_" + tabNo.ToString()];
            // Adds the tab's entry on first use and overwrites it afterwards.
            if (this._自己負担率.ContainsKey(tabNo))
            {
                this._自己負担率[tabNo] = rate;
            }
            else
            {
                this._自己負担率.Add(tabNo, rate);
            }
            // Shows the rate as a percentage with two decimals; for example, 0.7533 becomes 75.33.
            tx自己負担比率.Text = "自己負担比率＝ " + (rate * 100M).ConvertTo2DP_Str(小数の扱い.小数点第4位四捨五入);
        }

        /// <summary>
        /// 仮復旧面積の比率により再計算する表
        /// </summary>
        private void 再計算(int tabNo)
        {
            // CalcSelfPayRate reads _自己負担率, which the formula engine does not see as an input. A
            // changed rate therefore reaches the self-pay cells only when they are recalculated
            // explicitly here.
            var ws_路盤復旧 = ((ReoGridControl)this.tabControl1.TabPages[tabNo].Controls["rg路盤復旧_" + tabNo.ToString()]);
            var ws_舗装復旧 = ((ReoGridControl)this.tabControl1.TabPages[tabNo].Controls["rg舗装復旧_" + tabNo.ToString()]);
            // Recalculates R on the base-course sheet and R, W and X on the paving sheet, then
            // column P, D or E on each of the remaining three sheets.
            for (var i = 2; i < 26; i++)
            {
                ws_路盤復旧.CurrentWorksheet.RecalcCell(i, 17);
                ws_舗装復旧.CurrentWorksheet.RecalcCell(i, 17);
                ws_舗装復旧.CurrentWorksheet.RecalcCell(i, 22);
                ws_舗装復旧.CurrentWorksheet.RecalcCell(i, 23);

            }

            var ws_街きょ面積 = ((ReoGridControl)this.tabControl1.TabPages[tabNo].Controls["rg街きょ面積_" + tabNo.ToString()]);
            for (var i = 2; i < 51; i++)
            {
                ws_街きょ面積.CurrentWorksheet.RecalcCell(i, 15);
            }
            var ws_関連補修工事 = ((ReoGridControl)this.tabControl1.TabPages[tabNo].Controls["rg関連補修工事_" + tabNo.ToString()]);
            for (var i = 2; i < 52; i++)
            {
                ws_関連補修工事.CurrentWorksheet.RecalcCell(i, 3);
            }
            var ws_追加工種 = ((ReoGridControl)this.tabControl1.TabPages[tabNo].Controls["rg追加工種_" + tabNo.ToString()]);
            for (var i = 2; i < 25; i++)
            {
                ws_追加工種.CurrentWorksheet.RecalcCell(i, 4);
            }
        }

        /// <summary>
        /// 舗装構成編集
        /// </summary>
        private void Show舗装構成(object sender, EventArgs e)
        {

            Form15舗装構成 frm;
            // Opens the paving-structure dialog either empty or with the selected tab's current
            // structure.
            if (this._data.舗装集計入力DataModelList[this.tabControl1.SelectedIndex].舗装構成 == null)
            {
                frm = new Form15舗装構成();
                frm.ShowDialog();
            }
            else
            {
                frm = new Form15舗装構成(this._data.舗装集計入力DataModelList[this.tabControl1.SelectedIndex].舗装構成);
                frm.ShowDialog();
            }

            // A null selection means the dialog closed without a choice, and nothing changes.
            if (frm.選択舗装構成ViewModel != null)
            {
                // Rebuilds the model from the screen first, so values not yet saved are kept in
                // the new _data, then sets the chosen structure on the selected tab.
                var _vm = this.BindToViewModel();
                _vm.舗装集計入力DataModelList[this.tabControl1.SelectedIndex].舗装構成 = frm.選択舗装構成ViewModel;
                this._data = _vm;
                // Rebinds only the basic fields. This refreshes the paving-number text without
                // rewriting any grid.
                this.BindToView基本のみ(_vm);
            }

        }

        /// <summary>
        /// 単価の選択
        /// </summary>
        private void Show単価の選択(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var ws = (Worksheet)sender;
            // Only an edit in column B opens the dialog; other columns edit normally.
            if (!cell.Column.Equals(1))
            {
                return;
            }
            var rowData = (舗装集計入力_追加工種DataModel)ws.Cells[cell.Row, 0].Tag;
            // An existing row opens the dialog at its current CIVILコード, and an empty row passes an
            // empty string.
            var frm = new Form16単価の選択(Form16単価の選択.表示タイプ.ALL, rowData == null ? string.Empty : rowData.CIVILコード);
            frm.ShowDialog();

            // キャンセルの場合は変更なし
            if (frm._選択単価dto == null) return;

            // 材料変更の場合
            this.TagToRow_材料変更(frm._選択単価dto, ws, cell.Row);
        }

        /// <summary>
        /// Tagに格納しているデータをグリッドに描画（材料変更）
        /// </summary>
        /// <param name="row"></param>
        private void TagToRow_材料変更(単価選択DTO dto, Worksheet ws, int row)
        {
            // Reads the current quantity before the row is rewritten.
            var value = ws.Cells[row, 3].Data.ConvertToString();
            // Replaces the row's model with a new one for the chosen unit price. The old quantity
            // carries over only if it parses as a decimal: "2.5" is kept and "abc" becomes empty.
            ws.Cells[row, 0].Tag = new 舗装集計入力_追加工種DataModel
            {
                CIVILコード = dto.単価edm.CIVILコード,
                単価コード = dto.単価edm.単価コード,
                数量 = decimal.TryParse(value, out _) ? value : "",
                自己負担数量 = ws.Cells[row, 4].Data.ConvertToString(),
            };
            // Name and unit come from the chosen unit price.
            ws.Cells[row, 1].Data = 単価Util.単価名称の取得(dto.単価edm.CIVILコード);
            ws.Cells[row, 2].Data = dto.単価edm.単位;
            ws.Cells[row, 3].Data = null;

        }

        #region ReoGrid共通イベント

        private void bt終了_Click(object sender, EventArgs e)
        {
            // Saves through データの保存, as the menu exit below also does, before the form closes.
            データの保存();
            this.Close();
        }

        private void tsm終了_Click(object sender, EventArgs e)
        {
            データの保存();
            this.Close();
        }

        /// <summary>
        /// 追加工種の数量変更イベント イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 追加工種_数量変更イベント(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var ws = (Worksheet)sender;
            // Rows with no model, meaning no unit price has been chosen, are ignored.
            if (ws.Cells[cell.Row, 0].Tag == null) return;
            var rowData = (舗装集計入力_追加工種DataModel)ws.Cells[cell.Row, 0].Tag;
            // Acts only on changes reported for column E. After a D edit recalculates E, D and E
            // are copied into the row model together.
            if (cell.Column.Equals(4))
            {
                // 自己負担の数量変更した場合

                // 数量チェック
                var 自己負担数量_str = ws.Cells[cell.Row, 3].Data.ConvertToString();
                // A non-numeric quantity clears both stored values. For example, D = "4" stores
                // "4" and E's value, while D = "x" stores empty strings.
                if (decimal.TryParse(自己負担数量_str, out decimal 自己負担数量))
                {
                    rowData.数量 = 自己負担数量_str;
                    rowData.自己負担数量 = ws.Cells[cell.Row, 4].Data.ConvertToString();
                }
                else
                {
                    rowData.数量 = string.Empty;
                    rowData.自己負担数量 = string.Empty;
                }
            }
        }


        #endregion

        private void bt計算書編集_Click(object sender, EventArgs e)
        {
            // Commits cell edits but, unlike 計算実行, does not save before opening the calculation
            // screen. The third argument, true, is passed only from here.
            ReoGridUtil.ForceEditEnd(this);

            this.Visible = false;
            var frm = new Form18舗装集計計算実行(this._tag, this._mode, true);
            frm.ShowDialog();

            // Rebinds 追加工種 from _data afterwards, as 計算実行 does.
            this.BindToView追加工種のみ(this._data);
            this.Visible = true;
        }

        #region === 保存ボタンイベント

        /// <summary>
        /// 保存ボタン
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // データを一旦保持する
            this.データの保存();

            // The confirmation dialog is told whether the data is new.
            var FORM = new Form25保存確認(this._入力画面Service.IsNewData());
            FORM.ShowDialog();
            try
            {
                // A new save asks for a name and returns without saving if the name is empty. An
                // overwrite updates the existing record. 保存せずに閉じる does nothing here and does not
                // close the form.
                switch (FORM.選択保存タイプ)
                {
                    case Form25保存確認.保存.新規保存:
                        var FORM2 = new Form11保存選択(false);
                        FORM2.ShowDialog();
                        if (string.IsNullOrEmpty(FORM2.登録工事名)) return;

                        this._入力画面Service.新規保存(FORM2.登録工事名);
                        // The window title is regenerated after a new save.
                        this.Text = this._入力画面Service.フォームタイトル生成();

                        break;
                    case Form25保存確認.保存.上書き保存:
                        this._入力画面Service.更新();
                        break;
                    case Form25保存確認.保存.保存せずに閉じる:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while saving is rethrown with a fixed message, keeping the original
                // exception as the inner exception.
                throw new Exception("保存処理でエラーが発生しました。", ex);
            }

        }

        #endregion


    }


}
