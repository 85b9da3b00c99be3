/*
 * Builds a read-only summary window for one set of sinkhole surveys, with one tab per survey and a
 * final total tab, each holding a ReoGrid sheet. The constructor loads the input data through
 * 陥没調査集計Service, builds and adjusts the summary view model, creates the tabs and empty header-only
 * grids, and then fills them in BindToView. Grids and tabs are found again by name, so the names
 * set at creation (tab_page_{ID}, rg_{ID}, tab_page_total, rg_total) tie creation and binding
 * together. Row layout is the same everywhere: two header rows, then one data row per summary
 * item, numbered from 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Graphics;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.陥没調査集計;
using 精算システム_維持補修.Service.陥没調査集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    public class Form31陥没調査集計 : Form
    {

        #region フィールド
        private 入力ListViewTag _tag;

        //画面の入力値データ
        private 入力ListViewModel _data;


        /// <summary>
        /// One service instance does the loading, view-model building and adjusting, all within the
        /// constructor.
        /// </summary>
        private readonly 陥没調査集計Service _陥没調査集計Service = new 陥没調査集計Service();
        #endregion

        public Form31陥没調査集計(入力ListViewTag tag)
        {
            // Must run first so that tbメイン exists before CreateControls adds tab pages to it.
            InitializeComponent();

            //UI調整
            FormUtil.AdjustFormSize(this);

            // _data has to be set before CreateControls, because Get陥没調査タイトル and BindToView read
            // the survey list from this field rather than from a parameter.
            _tag = tag;
            
                //データ読み込み
                _data = _陥没調査集計Service.データ読み込み(tag);

                //陥没集計画面用のviewmodelを生成する。
                陥没調査集計ViewModel 集計vm = _陥没調査集計Service.CreateViewModel(_data);

                //データ調整
                _陥没調査集計Service.AdjustData(集計vm);

                //コントロール作成
                CreateControls(_data.陥没調査入力, 集計vm);

                //Viewにバインド
                if (集計vm.断面集計DataModelList.Any())
                    BindToView(集計vm);
            
        }

        #region Createメソッド

        /// <summary>
        /// コントロール作成
        /// </summary>
        /// <param name="陥没調査入力vm"></param>
        private void CreateControls(陥没調査入力ViewModel 陥没調査入力vm, 陥没調査集計ViewModel 集計vm)
        {
                // Tabs are added in the order of the input survey list, and the total tab is
                // always appended after them.
                foreach (var (value, index) in 陥没調査入力vm.陥没調査入力DataModel.Select((value, index) => (value, index)))
                {
                    var page = new TabPage
                    {
                        Name = $"tab_page_{value.陥没調査ID}",
                        Text = value.タイトル,
                        Tag = value
                    };

                    // A missing ID yields the default key/value pair, whose Value is null; that is
                    // how surveys without summary data are detected below.
                    var 集計vmTemp = 集計vm.断面集計DataModelList.FirstOrDefault(a => a.Key == value.陥没調査ID).Value;
                    
                    // Surveys with no summary entry still get a tab, but it has no grid;
                    // BindToView then finds no rg_ control on that page and skips it.
                    if (集計vmTemp != null)
                    {
                        //ここにコントロールを作成
                        page.Controls.Add(Create集計ReoGrid(value.陥没調査ID, value.断面List, 集計vmTemp.Count));
                    }

                    tbメイン.Controls.Add(page);
                }

            //合計
            var 合計Page = new TabPage() { Name = "tab_page_total", Text = "合計", Tag = "total" };
            // The total grid is built even with no surveys; it then has 9 columns and only the two
            // header rows.
            合計Page.Controls.Add(Create合計ReoGrid(集計vm));
            tbメイン.Controls.Add(合計Page);
        }

        #endregion


        #region Viewにバインド

        private void BindToView(陥没調査集計ViewModel vm)
        {
         
                //陥没調査のぶん繰り返し
                foreach (var (value, index) in _data.陥没調査入力.陥没調査入力DataModel.Select((value, index) => (value, index)))
                {
                    // Looks the grid up by the names given at creation; ControlCollection's string
                    // indexer returns null for an unknown key, which the null check below relies
                    // on for tabs created without a grid.
                    var rg = ((ReoGridControl)tbメイン.Controls[$"tab_page_{value.陥没調査ID}"].Controls[$"rg_{value.陥没調査ID}"]);
                    if (rg != null)
                    {
                        var sheet = rg.CurrentWorksheet;

                        if (vm.断面集計DataModelList.ContainsKey(value.陥没調査ID))
                        {
                            // The ContainsKey check above guarantees First finds an entry here.
                            var 集計DataModel = vm.断面集計DataModelList.First(a => a.Key == value.陥没調査ID);

                            foreach (var (value集計, index集計) in 集計DataModel.Value.Select((value集計, index集計) => (value集計, index集計)))
                            {
                                // Data starts at row 2 under the two header rows; this rewrites
                                // the same 1-based number already placed by Create集計ReoGrid.
                                sheet.Cells[2 + index集計, 0].Data = index集計 + 1;
                                sheet.Cells[2 + index集計, 1].Data = value集計.単価コード;
                                sheet.Cells[2 + index集計, 2].Data = value集計.工種;
                                sheet.Cells[2 + index集計, 3].Data = value集計.形状;
                                sheet.Cells[2 + index集計, 4].Data = value集計.単位;

                                // The trailing 単価区分 and 施工区分 columns are placed after however many
                                // quantities this row has, so they line up with the headers only
                                // when 数量 holds 断面数 + 2 entries (全体, each section, 合計); with 3
                                // sections, quantities fill columns 5 to 9 and the two categories
                                // land in 10 and 11.
                                var 数量列数 = value集計.数量.Count;

                                //断面数量
                                foreach (var (数量value, 数量index) in  value集計.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                                {
                                    // Quantities that convert to a decimal zero are shown as empty
                                    // cells so only non-zero amounts stand out.
                                    sheet.Cells[2 + index集計, 5 + 数量index].Data =
                                        数量value.ConvertToDecimal() == 0 ? "" : 数量value;
                                }

                                sheet.Cells[2 + index集計, 5 + 数量列数].Data = value集計.単価区分;
                                sheet.Cells[2 + index集計, 5 + 数量列数 + 1].Data = value集計.施工区分;

                                // Work type and shape columns are refitted to their contents,
                                // overriding the 300 width set when the grid was created.
                                sheet.AutoFitColumnWidth(2, true);
                                sheet.AutoFitColumnWidth(3, true);
                            }
                        }

                    }


                }

            //合計
            var 合計Sheet = ((ReoGridControl)tbメイン.Controls[$"tab_page_total"].Controls[$"rg_total"]).CurrentWorksheet;

            // The total rows use the same column scheme, with one quantity per survey plus 復旧 and
            // 合計, so 数量 is expected to hold 陥没調査数 + 2 entries.
            foreach (var (value, index) in vm.合計集計DataModelList.Select((value, index) => (value, index)))
            {
                合計Sheet.Cells[2 + index, 0].Data = index + 1;
                合計Sheet.Cells[2 + index, 1].Data = value.単価コード;
                合計Sheet.Cells[2 + index, 2].Data = value.工種;
                合計Sheet.Cells[2 + index, 3].Data = value.形状;
                合計Sheet.Cells[2 + index, 4].Data = value.単位;

                foreach (var (数量Value, 数量index) in value.数量.Select((数量Value, 数量index) => (数量Value, 数量index)))
                {
                    // Unlike the per-survey sheets, zero quantities are written as they are here
                    // rather than blanked.
                    合計Sheet.Cells[2 + index, 5 + 数量index].Data = 数量Value;
                }

                合計Sheet.Cells[2 + index, 5 + value.数量.Count].Data = value.単価区分;
                合計Sheet.Cells[2 + index, 5 + value.数量.Count + 1].Data = value.施工区分;

            }

            合計Sheet.AutoFitColumnWidth(2, true);
            合計Sheet.AutoFitColumnWidth(3, true);
        }
        #endregion


        #region 各陥没調査ReoGridControl

        /// <summary>
        /// 各陥没調査ReoGridControl
        /// </summary>
        /// <param name="陥没調査ID"></param>
        /// <param name="断面List"></param>
        /// <returns></returns>
        private ReoGridControl Create集計ReoGrid(string 陥没調査ID, List<陥没調査断面ViewModel> 断面List,int 集計DataModelCount)
        {

            //断面数
            var 断面数 = 断面List.Count;

            //Reogrid横幅
            var 列数 = 9 + 断面数;

            //Reogrid縦高
            var 行数 = 2 + 集計DataModelCount;

            // Builds one survey sheet of 9 + 断面数 columns: number, 単価コード, 工種, 形状, 単位, 全体, one
            // column per section, 合計, 単価区分, 施工区分. With 3 sections that is 12 columns, and with 4
            // summary rows it is 6 rows.
            ReoGridControl reoGrid = new ReoGridControl();
            reoGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            reoGrid.BackColor = ReoGridSttings.白;
            reoGrid.ColumnHeaderContextMenuStrip = null;
            reoGrid.LeadHeaderContextMenuStrip = null;
            reoGrid.Location = new System.Drawing.Point(6, 25);
            reoGrid.Name = $"rg_{陥没調査ID}";
            reoGrid.RowHeaderContextMenuStrip = null;
            reoGrid.Script = null;
            reoGrid.SheetTabContextMenuStrip = null;
            reoGrid.SheetTabNewButtonVisible = true;
            reoGrid.SheetTabVisible = true;
            reoGrid.SheetTabWidth = 60;
            reoGrid.ShowScrollEndSpacing = true;
            reoGrid.Size = new System.Drawing.Size(1511, 700);
            reoGrid.TabIndex = 146;


            // Sheet size comes from the computed row and column counts, so the header writes below
            // must stay inside 列数 columns.
            ReoGridUtil.DefaultSettings(reoGrid, 行数, 列数);
            Worksheet sheet = reoGrid.CurrentWorksheet;

            //ヘッダ作成
            //1行目
            sheet[0, 0] = string.Empty;
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = string.Empty;
            sheet[0, 3] = string.Empty;
            sheet[0, 4] = string.Empty;
            sheet[0, 5] = "数量";

            for (var i = 0; i < 断面数; i++)
            {
                sheet[0, 7] = "断面";
            }

            sheet[0, 6 + 断面数] = string.Empty;
            sheet[0, 7 + 断面数] = "単価";
            sheet[0, 8 + 断面数] = "施工";

            //2行目
            sheet[1, 0] = "";
            sheet[1, 1] = "単価コード";
            sheet[1, 2] = "工種";
            sheet[1, 3] = "形状";
            sheet[1, 4] = "単位";
            sheet[1, 5] = "全体";

            //断面名称ブロックt
            foreach (var (value, index) in 断面List.Select((value, index) => (value, index)))
            {
                // Each section column is headed by the name derived from that section's
                // road-surface code, in the order of 断面List.
                sheet[1, 6 + index] = 名称Util.取付管路面状況名称(value.路面状況CODE);
            }

            sheet[1, 6 + 断面数] = "合計";
            sheet[1, 7 + 断面数] = "区分";
            sheet[1, 8 + 断面数] = "区分";

            // Number format covers rows 1 to the end and 断面数 + 2 columns from column 5, that is
            // 全体, every section and 合計; with 3 sections, columns 5 to 9.
            sheet.SetRangeDataFormat(1, 5, sheet.RowCount, 断面数 + 2, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            // Merges the number column's two header cells into one.
            sheet.Ranges[0, 0, 2, 1].Merge();
            // Merges the 数量 heading across 全体 and the section columns (断面数 + 1 wide), leaving 合計
            // outside it.
            sheet.Ranges[0, 5, 1, 断面数 + 1].Merge();
            sheet.Ranges[0, 0, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 4, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 7 + 断面数, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // Both header rows and the whole number column are greyed to set them apart from the
            // data cells.
            sheet.Ranges[0, 0, 2, 列数].Style.BackColor = (SolidColor)ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 行数, 1].Style.BackColor = (SolidColor)ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 2, 列数].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 列数].Style.VerticalAlign = ReoGridVerAlign.Middle;

            //番号書き込み
            for (var i = 2; i < 行数; i++)
            {
                // Row i shows i - 1, so the first data row (row 2) is numbered 1.
                sheet[i, 0] = i - 1;
            }


            //列幅調整
            sheet.SetColumnsWidth(1, 1, 100);
            sheet.SetColumnsWidth(2, 1, 300);
            sheet.SetColumnsWidth(3, 1, 300);
            sheet.SetColumnsWidth(5, 1, 100);
            // Sets 80 for the quantity block (断面数 + 2 columns from column 5), which also replaces
            // the 100 set on column 5 just above.
            sheet.SetColumnsWidth(5, 断面List.Count + 2, 80);

            //読み取り専用
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            //凍結
            sheet.FreezeToCell("B3");

            return reoGrid;
        }

        /// <summary>
        /// 合計用ReoGridControl
        /// </summary>
        /// <param name="集計vm"></param>
        /// <returns></returns>
        private ReoGridControl Create合計ReoGrid(陥没調査集計ViewModel 集計vm)
        {
            //陥没調査数
            int 陥没調査数 = 集計vm.断面集計DataModelList.Count;

            //Reogrid横幅
            var 列数 = 9 + 陥没調査数;

            //Reogrid縦高
            var 行数 = 2 + 集計vm.合計集計DataModelList.Count;

            // Builds the total sheet of 9 + 陥没調査数 columns: the same five leading columns, one
            // column per survey, then 復旧, 合計, 単価区分, 施工区分.
            ReoGridControl reoGrid = new ReoGridControl();
            reoGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            reoGrid.BackColor = ReoGridSttings.白;
            reoGrid.ColumnHeaderContextMenuStrip = null;
            reoGrid.LeadHeaderContextMenuStrip = null;
            reoGrid.Location = new System.Drawing.Point(6, 25);
            reoGrid.Name = $"rg_total";
            reoGrid.RowHeaderContextMenuStrip = null;
            reoGrid.Script = null;
            reoGrid.SheetTabContextMenuStrip = null;
            reoGrid.SheetTabNewButtonVisible = true;
            reoGrid.SheetTabVisible = true;
            reoGrid.SheetTabWidth = 60;
            reoGrid.ShowScrollEndSpacing = true;
            reoGrid.Size = new System.Drawing.Size(1511, 700);
            reoGrid.TabIndex = 146;

            ReoGridUtil.DefaultSettings(reoGrid, 行数, 列数);
            Worksheet sheet = reoGrid.CurrentWorksheet;

            //1行目
            sheet[0, 0] = string.Empty;
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = string.Empty;
            sheet[0, 3] = string.Empty;
            sheet[0, 4] = string.Empty;
            sheet[0, 5] = "数量";

            sheet[0, 7 + 陥没調査数] = "単価";
            sheet[0, 8 + 陥没調査数] = "施工";

            //2行目
            sheet[1, 0] = "";
            sheet[1, 1] = "単価コード";
            sheet[1, 2] = "工種";
            sheet[1, 3] = "形状";
            sheet[1, 4] = "単位";

            //陥没調査名称ブロックt
            foreach (var (value, index) in 集計vm.断面集計DataModelList.Select((value, index) => (value, index)))
            {
                // Survey columns follow the enumeration order of 断面集計DataModelList, and each is
                // headed by that survey's title looked up from the input data.
                sheet[1, 5 + index] = Get陥没調査タイトル(value.Key);
            }

            // 復旧 and 合計 follow directly after the survey columns, so with 2 surveys they sit in
            // columns 7 and 8 and the categories in 9 and 10.
            sheet[1, 5 + 陥没調査数] = "復旧";
            sheet[1, 6 + 陥没調査数] = "合計";
            sheet[1, 7 + 陥没調査数] = "区分";
            sheet[1, 8 + 陥没調査数] = "区分";

            sheet.Ranges[0, 0, 2, 1].Merge();
            // Merges the 数量 heading over the survey columns plus the 復旧 column (陥没調査数 + 1 wide).
            sheet.Ranges[0, 5, 1, 陥没調査数 + 1].Merge();
            sheet.Ranges[0, 0, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 4, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 9, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 11].Style.BackColor = (SolidColor)ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 行数, 1].Style.BackColor = (SolidColor)ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 2, 11].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 11].Style.VerticalAlign = ReoGridVerAlign.Middle;
            sheet.SetRangeDataFormat(1, 4, sheet.RowCount, 5, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            //番号書き込み
            for (var i = 2; i < 行数; i++)
            {
                sheet[i, 0] = i - 1;
            }


            //列幅調整
            sheet.SetColumnsWidth(1, 1, 100);
            sheet.SetColumnsWidth(2, 1, 300);
            sheet.SetColumnsWidth(3, 1, 300);
            // Sets a width of 80 for the survey columns plus 復旧 and 合計.
            sheet.SetColumnsWidth(5, 集計vm.断面集計DataModelList.Count + 2, 80);

            //読み取り専用
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;

            //凍結
            sheet.FreezeToCell("B3");

            return reoGrid;
        }


        private string Get陥没調査タイトル(string 陥没調査ID)
        {
            // Returns the title of the first input survey with a matching ID, or null when no
            // survey matches, which leaves that header cell empty.
            return _data.陥没調査入力.陥没調査入力DataModel.Where(a => a.陥没調査ID == 陥没調査ID).Select(a => a.タイトル).FirstOrDefault();
        }
        #endregion





        /// <summary>
        /// 集計終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt集計終了_Click(object sender, EventArgs e)
        {
            // Closing the form is the only action; nothing is saved, since every sheet is
            // read-only.
            Close();
        }

        private TabControl tbメイン;
        private Button bt集計終了;
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch only disposes it
            // if it is set elsewhere; the grids are disposed as child controls through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tab control starts empty; CreateControls adds all the pages after this has run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form31陥没調査集計));
            this.tbメイン = new System.Windows.Forms.TabControl();
            this.bt集計終了 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbメイン
            // 
            this.tbメイン.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbメイン.Location = new System.Drawing.Point(11, 39);
            this.tbメイン.Name = "tbメイン";
            this.tbメイン.SelectedIndex = 0;
            this.tbメイン.Size = new System.Drawing.Size(1351, 613);
            this.tbメイン.TabIndex = 0;
            // 
            // bt集計終了
            // 
            this.bt集計終了.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt集計終了.Location = new System.Drawing.Point(1274, 10);
            this.bt集計終了.Name = "bt集計終了";
            this.bt集計終了.Size = new System.Drawing.Size(94, 23);
            this.bt集計終了.TabIndex = 4;
            this.bt集計終了.Text = "集計終了";
            this.bt集計終了.UseVisualStyleBackColor = true;
            this.bt集計終了.Click += new System.EventHandler(this.bt集計終了_Click);
            // 
            // Form31陥没調査集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1374, 675);
            this.Controls.Add(this.bt集計終了);
            this.Controls.Add(this.tbメイン);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form31陥没調査集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "陥没調査集計";
            this.ResumeLayout(false);

        }
    }
}
