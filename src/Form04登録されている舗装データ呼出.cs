/*
 * Lists the registered pavement compositions for a chosen district and shows the layer details of
 * the selected one in a five-sheet ReoGrid, with one sheet per restoration type picked by the
 * radio buttons. The constructor builds the list view, grid and district combo, binds the
 * service's initial view model, then preselects a district either from its arguments or from a
 * name derived from the construction number. Changing the district requeries the list through the
 * service. Selecting a list item looks up the composition and its detail rows in CacheDataStore,
 * clears all five sheets and fills them. In mode 1 the call button deletes the selected record;
 * otherwise the selection is stored in 選択舗装構成 and the form closes so the caller can read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using 精算システム_維持補修.Model.ViewModel.舗装構成;
using 精算システム_維持補修.Service.登録されている舗装データ呼出;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    /// <summary>
    /// 舗装データを呼び出す画面
    /// </summary>
    public partial class Form04登録されている舗装データ呼出 : Form
    {
        // ReSharper disable once MemberCanBePrivate.Global
        // ReSharper disable once RedundantDefaultMemberInitializer
        public 舗装データListViewModel 選択舗装構成 = null;

        /// <summary>
        /// A mode of 1 turns the call button into a delete button. A non-blank 地区名 preselects that
        /// district, and the item whose 識別番号 matches is then selected in the list.
        /// </summary>
        public Form04登録されている舗装データ呼出(string 地区名 = "",string 識別番号 = "", short mode = 0)
        {
            // Must run first, because every later step touches the designer-created controls.
            InitializeComponent();
            FormUtil.AdjustFormSize(this);
            _mode = mode;
            // The cache is reloaded before any binding, because the list selection handler reads
            // CacheDataStore.舗装構成List and 舗装構成詳細List.
            CacheDataStore.ReLoad舗装構成DataList();
            InitializeListView();
            InitGrid();
            Init地区名ComboBox();
            BindToView(_登録されている舗装データ呼出Service.Init());

            if (mode.Equals((short) 1))
                bt呼出.Text = "削除";

            // cb地区名_SelectedIndexChanged returns without requerying whenever the value is blank.
            cb地区名.SelectedValue = string.Empty;
            if (!string.IsNullOrWhiteSpace(地区名))
            {
                // Setting SelectedValue can raise SelectedIndexChanged, which rebinds lv舗装データ for
                // this district. The loop below therefore searches that district's items and
                // selects only the first one whose 識別番号 matches.
                cb地区名.SelectedValue = 地区名;
                foreach (ListViewItem lvi in lv舗装データ.Items)
                {
                    // Tag holds the view model attached in BindToViewItemList.
                    if(!((舗装データListViewModel) lvi.Tag).識別番号.Equals(識別番号)) continue;
                    lvi.Selected = true;
                    break;
                }
            }
            else
            {
                //工事番号から地区名候補を自動選択
                string s = 名称Util.工事番号名称(DataStore.工事情報_保存データ呼出().工事番号);
                // If the name derived from the construction number is X, the exact text X is tried
                // first and then X followed by 区.
                string s2 = s + "区";
                int n = cb地区名.FindStringExact(s);
                int n2 = cb地区名.FindStringExact(s2);
                // FindStringExact returns -1 on a miss. Because the test is greater than zero, a
                // match at index 0 is not taken either.
                if (n > 0)
                    cb地区名.SelectedIndex = n;
                else if (n2 > 0)
                    cb地区名.SelectedIndex = n2;
            }
            rb本復旧.Select();
        }

        /// <summary>
        /// Builds five sheets with the same layout. Their order must match both SelectSheet and the
        /// 種別CODE index used by 舗装構成BindToReoGrid.
        /// </summary>
        private void InitGrid()
        {
            // The tab strip is hidden because the radio buttons choose the sheet instead.
            rg舗装構成.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);
            rg舗装構成.SetSettings(WorkbookSettings.View_ShowVerScroll, false);
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            rg舗装構成.AddWorksheet(rg舗装構成.CreateWorksheet());
            const int simpleDenseTableRowHeadHeight = 35;
            for (int i = 0; i < 5; i++)
            {
                Worksheet sheet = rg舗装構成.Worksheets[i];
                sheet.SetSettings(WorksheetSettings.Behavior_AllowUserChangingPageBreaks, false);
                sheet.SetSettings(WorksheetSettings.Edit_AutoFormatCell, false);
                sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
                // Paste, copy and cut are cancelled, so the clipboard can neither change these
                // sheets nor read from them.
                sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
                sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
                sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };
                sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);
                // The sheet has 11 rows: a header, 2 surface rows, 4 base rows and 4 roadbed rows.
                // Its 6 columns are group, layer number, name, thickness, compaction count and
                // bitumen.
                sheet.Resize(11, 6);
                sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All,
                    new RangeBorderStyle {Color = System.Drawing.Color.LightGray, Style = BorderLineStyle.Solid});
                sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
                sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
                sheet["A1"] = string.Empty;
                sheet["B1"] = string.Empty;
                sheet["C1"] = "名称";
                sheet["D1"] = "厚" + Environment.NewLine + "mm";
                sheet["E1"] = "転圧" + Environment.NewLine + "回数";
                sheet["F1"] = "瀝青材";
                sheet[1, 0] = "表層";
                sheet[3, 0] = "基層";
                sheet[7, 0] = "路盤";

                sheet[1, 1] = "1";
                sheet[2, 1] = "2";
                sheet[3, 1] = "1";
                sheet[4, 1] = "2";
                sheet[5, 1] = "3";
                sheet[6, 1] = "4";
                sheet[7, 1] = "1";
                sheet[8, 1] = "2";
                sheet[9, 1] = "3";
                sheet[10, 1] = "4";
                // The group labels in column A span their layers: A2:A3 for the surface, A4:A7 for
                // the base and A8:A11 for the roadbed.
                sheet.MergeRange("A1:B1");
                sheet.MergeRange("A2:A3");
                sheet.MergeRange("A4:A7");
                sheet.MergeRange("A8:A11");
                // The header row is 40 high, so the two-line captions in D1 and E1 fit.
                sheet.SetRowsHeight(0,1,40);
                
                sheet.Ranges["A1:F1"].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges["A1:B11"].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges["A1:F1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges["A1:F1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges["A1:B11"].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges["A1:B11"].Style.VerticalAlign = ReoGridVerAlign.Middle;
                // Column index 0 keeps its default width; only columns 1 to 5 are resized.
                sheet.SetColumnsWidth(1, 1, 50);
                sheet.SetColumnsWidth(2, 1, 250);
                sheet.SetColumnsWidth(3, 1, 80);
                sheet.SetColumnsWidth(4, 1, 80);
                sheet.SetColumnsWidth(5, 1, 250);
                sheet.SetRowsHeight(1, 10, simpleDenseTableRowHeadHeight);
                sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            }
        }

        /// <summary>
        /// The dictionary Key becomes SelectedValue, which the service queries by, and Value is the
        /// text shown.
        /// </summary>
        private void Init地区名ComboBox()
        {
            Dictionary<string, string> dictionary = _登録されている舗装データ呼出Service.地区名リスト作成();
            cb地区名.DisplayMember = "Value";
            cb地区名.ValueMember = "Key";
            cb地区名.DataSource = new BindingSource(dictionary, null);
        }

        /// <summary>
        /// Replaces every list item, then sets the combo to the district chosen by the view model.
        /// </summary>
        private void BindToView(登録されている舗装データ呼出ViewModel viewModel)
        {
            lv舗装データ.Items.Clear();
            lv舗装データ.Items.AddRange(BindToViewItemList(viewModel.舗装データList));
            cb地区名.SelectedValue = viewModel.選択地区名;
        }

        /// <summary>
        /// Called only from cb地区名_SelectedIndexChanged, after that handler has checked that
        /// SelectedValue is neither null nor blank; a null value would throw here.
        /// </summary>
        private 登録されている舗装データ呼出ViewModel BindToViewModel()
        {
            return new 登録されている舗装データ呼出ViewModel
            {
                選択地区名 = cb地区名.SelectedValue.ToString()
            };
        }

        /// <summary>
        /// Builds one item per view model, keeping the list order. The first column is 識別番号_歩車道区分
        /// and the second is 名称, matching the headers from InitializeListView.
        /// </summary>
        private ListViewItem[] BindToViewItemList(List<舗装データListViewModel> list)
        {
            ListViewItem[] array = new ListViewItem[list.Count];

            foreach (var (舗装データViewModel, index) in list.Select((value, i) => ( value, i )))
            {
                array[index] = new ListViewItem(new[] {舗装データViewModel.識別番号_歩車道区分, 舗装データViewModel.名称})
                {
                    // The Tag is read back for the grid lookup, for deletion and as the value
                    // returned to the caller.
                    Tag = 舗装データViewModel
                };
            }

            return array;
        }

        /// <summary>
        /// If the constructor selected nothing, the first item is selected, which raises
        /// SelectedIndexChanged and fills the grid.
        /// </summary>
        private void Form04登録されている舗装データ呼出_Load(object sender, EventArgs e)
        {
            StartPosition = FormStartPosition.CenterParent;
            if (lv舗装データ.SelectedItems.Count.Equals(0) && lv舗装データ.Items.Count> 0)
                lv舗装データ.Items[0].Selected = true;
        }

        /// <summary>
        /// Each of the five radio handlers calls SelectSheet. Both the button being unchecked and
        /// the one being checked raise the event, which does no harm because SelectSheet reads the
        /// current checked state.
        /// </summary>
        private void rb本復旧_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb仮復旧_路盤先行なし_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb仮復旧_路盤先行あり_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void rb委託復旧_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }
        private void rb現況舗装_CheckedChanged(object sender, EventArgs e)
        {
            SelectSheet();
        }

        private void lv舗装データ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the selection briefly leaves nothing selected, and that event is ignored
            // here.
            if (lv舗装データ.SelectedItems.Count.Equals(0))
                return;
            舗装データListViewModel selectData = (舗装データListViewModel) lv舗装データ.SelectedItems[0].Tag;
            // Matches on both 地区名 and 識別番号. FirstOrDefault yields null when the cache has no such
            // composition.
            舗装構成EntityDataModel edm = CacheDataStore.舗装構成List
                .Where(a => a.地区名.Equals(selectData.地区名))
                .Where(a => a.識別番号.Equals(selectData.識別番号))
                .FirstOrDefault();
            // The grid is cleared first, so any sheet with no detail row for this composition
            // shows blank.
            Clear舗装構成ReoGrid();
            舗装構成BindToReoGrid(edm);
        }

        /// <summary>
        /// Each detail row fills the sheet at its 種別CODE index, in rows 1 to 10 and columns 2 to 5.
        /// For example, 種別CODE 2 goes to sheet 2, which the 仮復旧(路盤先行あり) button shows.
        /// </summary>
        private void 舗装構成BindToReoGrid(舗装構成EntityDataModel edm)
        {
            foreach (舗装構成詳細EntityDataModel item in CacheDataStore.舗装構成詳細List.Where(a => a.舗装構成ID.Equals(edm.ID)).ToList())
            {
                Worksheet s = rg舗装構成.Worksheets[item.種別CODE];

                // Name and bitumen codes are turned into text through 名称Util.舗装名称. Thickness and
                // compaction counts are written as stored.
                s[1, 2] = 名称Util.舗装名称(item.表層1_名称CODE);
                s[2, 2] = 名称Util.舗装名称(item.表層2_名称CODE);
                s[3, 2] = 名称Util.舗装名称(item.基層1_名称CODE);
                s[4, 2] = 名称Util.舗装名称(item.基層2_名称CODE);
                s[5, 2] = 名称Util.舗装名称(item.基層3_名称CODE);
                s[6, 2] = 名称Util.舗装名称(item.基層4_名称CODE);
                s[7, 2] = 名称Util.舗装名称(item.路盤1_名称CODE);
                s[8, 2] = 名称Util.舗装名称(item.路盤2_名称CODE);
                s[9, 2] = 名称Util.舗装名称(item.路盤3_名称CODE);
                s[10, 2] = 名称Util.舗装名称(item.路盤4_名称CODE);

                s[1, 3] = item.表層1_厚;
                s[2, 3] = item.表層2_厚;
                s[3, 3] = item.基層1_厚;
                s[4, 3] = item.基層2_厚;
                s[5, 3] = item.基層3_厚;
                s[6, 3] = item.基層4_厚;
                s[7, 3] = item.路盤1_厚;
                s[8, 3] = item.路盤2_厚;
                s[9, 3] = item.路盤3_厚;
                s[10, 3] = item.路盤4_厚;

                s[1, 4] = item.表層1_転圧回数;
                s[2, 4] = item.表層2_転圧回数;
                s[3, 4] = item.基層1_転圧回数;
                s[4, 4] = item.基層2_転圧回数;
                s[5, 4] = item.基層3_転圧回数;
                s[6, 4] = item.基層4_転圧回数;
                s[7, 4] = item.路盤1_転圧回数;
                s[8, 4] = item.路盤2_転圧回数;
                s[9, 4] = item.路盤3_転圧回数;
                s[10, 4] = item.路盤4_転圧回数;

                s[1, 5] = 名称Util.舗装名称(item.表層1_瀝青材CODE);
                s[2, 5] = 名称Util.舗装名称(item.表層2_瀝青材CODE);
                s[3, 5] = 名称Util.舗装名称(item.基層1_瀝青材CODE);
                s[4, 5] = 名称Util.舗装名称(item.基層2_瀝青材CODE);
                s[5, 5] = 名称Util.舗装名称(item.基層3_瀝青材CODE);
                s[6, 5] = 名称Util.舗装名称(item.基層4_瀝青材CODE);
                s[7, 5] = 名称Util.舗装名称(item.路盤1_瀝青材CODE);
                s[8, 5] = 名称Util.舗装名称(item.路盤2_瀝青材CODE);
                s[9, 5] = 名称Util.舗装名称(item.路盤3_瀝青材CODE);
                s[10, 5] = 名称Util.舗装名称(item.路盤4_瀝青材CODE);
            }
        }

        private void cb地区名_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the data source is being bound.
            if (cb地区名.SelectedValue == null) return;
            if (string.IsNullOrWhiteSpace(cb地区名.SelectedValue.ToString())) return;
            // The list is about to be replaced and nothing will be selected, so the old
            // composition is cleared from the grid.
            Clear舗装構成ReoGrid();
            BindToView(_登録されている舗装データ呼出Service.UpdateViewModel(BindToViewModel()));
        }

        /// <summary>
        /// Radio button to sheet mapping: 本復旧 is 0, 仮復旧(路盤先行なし) is 1, 仮復旧(路盤先行あり) is 2, 委託復旧 is 3
        /// and 現況舗装 is 4.
        /// </summary>
        private void SelectSheet()
        {
            if (rb本復旧.Checked) rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[0];
            else if (rb仮復旧_路盤先行なし.Checked) rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[1];
            else if (rb仮復旧_路盤先行あり.Checked) rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[2];
            else if (rb委託復旧.Checked) rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[3];
            else if (rb現況舗装.Checked) rg舗装構成.CurrentWorksheet = rg舗装構成.Worksheets[4];
        }

        /// <summary>
        /// Clears only the data cells in rows 1 to 10 and columns 2 to 5, leaving the header row
        /// and the A and B label columns in place.
        /// </summary>
        void Clear舗装構成ReoGrid()
        {
            for (int i = 0; i < 5; i++)
            {
                Worksheet s = rg舗装構成.Worksheets[i];

                s[1, 2] = string.Empty;
                s[2, 2] = string.Empty;
                s[3, 2] = string.Empty;
                s[4, 2] = string.Empty;
                s[5, 2] = string.Empty;
                s[6, 2] = string.Empty;
                s[7, 2] = string.Empty;
                s[8, 2] = string.Empty;
                s[9, 2] = string.Empty;
                s[10, 2] = string.Empty;

                s[1, 3] = string.Empty;
                s[2, 3] = string.Empty;
                s[3, 3] = string.Empty;
                s[4, 3] = string.Empty;
                s[5, 3] = string.Empty;
                s[6, 3] = string.Empty;
                s[7, 3] = string.Empty;
                s[8, 3] = string.Empty;
                s[9, 3] = string.Empty;
                s[10, 3] = string.Empty;

                s[1, 4] = string.Empty;
                s[2, 4] = string.Empty;
                s[3, 4] = string.Empty;
                s[4, 4] = string.Empty;
                s[5, 4] = string.Empty;
                s[6, 4] = string.Empty;
                s[7, 4] = string.Empty;
                s[8, 4] = string.Empty;
                s[9, 4] = string.Empty;
                s[10, 4] = string.Empty;

                s[1, 5] = string.Empty;
                s[2, 5] = string.Empty;
                s[3, 5] = string.Empty;
                s[4, 5] = string.Empty;
                s[5, 5] = string.Empty;
                s[6, 5] = string.Empty;
                s[7, 5] = string.Empty;
                s[8, 5] = string.Empty;
                s[9, 5] = string.Empty;
                s[10, 5] = string.Empty;
            }
        }

        private void bt呼出_Click(object sender, EventArgs e)
        {
            // With no item selected, neither deletion nor selection happens.
            if (lv舗装データ.SelectedItems.Count.Equals(0))
                return;
            if (_mode.Equals((short) 1))
            {
                if (MessageBox.Show("このデータを削除してもよろしいですか？", "舗装構成の削除", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1).Equals(DialogResult.Yes))
                {
                    // The record is deleted through the service and its row is removed, then the
                    // cache is reloaded so later selections no longer find it.
                    _登録されている舗装データ呼出Service.削除((舗装データListViewModel) lv舗装データ.SelectedItems[0].Tag);
                    lv舗装データ.SelectedItems[0].Remove();
                    CacheDataStore.ReLoad舗装構成DataList();
                }
            }
            else
            {
                // The form closes with the selection stored, and the caller reads 選択舗装構成 after it
                // closes.
                選択舗装構成 = (舗装データListViewModel) lv舗装データ.SelectedItems[0].Tag;
                Close();
            }
        }

        private void btキャンセル_Click_1(object sender, EventArgs e)
        {
            // A null value tells the caller that nothing was chosen.
            選択舗装構成 = null;
            Close();
        }

        private void Form04登録されている舗装データ呼出_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Uses the details view with two columns, in the same order as the subitems built by
        /// BindToViewItemList.
        /// </summary>
        private void InitializeListView()
        {
            this.lv舗装データ.FullRowSelect = true;
            this.lv舗装データ.GridLines = true;
            this.lv舗装データ.Sorting = SortOrder.None;
            this.lv舗装データ.View = View.Details;

            ColumnHeader ch_種別を識別 = new ColumnHeader();
            ColumnHeader ch_名称 = new ColumnHeader();
            ch_種別を識別.Text = "識別番号";
            ch_種別を識別.Width = 200;
            ch_名称.Text = "名称";
            ch_名称.Width = 300;
            ColumnHeader[] colHeaderRegValue = {ch_種別を識別, ch_名称};
            this.lv舗装データ.Columns.AddRange(colHeaderRegValue);
        }
    }
}
