/*
 * Shows a read-only summary grid of 人孔補修工開削 quantities for the given tag. The constructor loads
 * the input through 人孔補修工開削_集計Service, builds and adjusts a view model, then adds a ReoGrid. The
 * grid has one quantity column per 人孔補修工開削入力DataModel and one data row per summary item.
 * Create集計ReoGrid lays out headers, merges, styles and number format, and BindToView fills rows
 * from row 2 down. BindToView finds the grid only by the control name "rg合計", so it must run after
 * the grid is added. Get陥没調査タイトル reads the kept input to map a 陥没調査ID to its title.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    public class Form34人孔補修工開削集計 : Form
    {
        private 人孔補修工開削_集計Service _人孔補修工開削集計Service = new 人孔補修工開削_集計Service();
        /// <summary>
        /// Kept after construction because Get陥没調査タイトル reads its 陥没調査入力 list; its
        /// 人孔補修工開削入力DataModel list sets the quantity columns and their titles.
        /// </summary>
        private 入力ListViewModel _data;
        private 入力ListViewTag _tag;
        public Form34人孔補修工開削集計(入力ListViewTag tag)
        {
            InitializeComponent();
            // The form size is adjusted right after the designer layout and before the grid, which
            // carries its own fixed size and anchors, is added.
            FormUtil.AdjustFormSize(this);
            _tag = tag;
            _data = _人孔補修工開削集計Service.データ読み込み(tag);
            var vm = _人孔補修工開削集計Service.CreateViewModel(_data,false);
            _人孔補修工開削集計Service.AdjustData(vm);
            // Rows follow the adjusted summary list and columns the input list; the grid goes in
            // under "rg合計" before BindToView looks it up by that name.
            Controls.Add(Create集計ReoGrid("rg合計", _data.人孔補修工開削入力.人孔補修工開削入力DataModel, vm.集計DataModelList.Count()));
            BindToView(vm);
        }

        private void BindToView(Model.ViewModel.人孔補修工開削集計.人孔補修工開削集計ViewModel vm)
        {
            // If no control is named "rg合計", the lookup gives null and reading CurrentWorksheet
            // throws.
            Worksheet sheet = ((ReoGridControl)Controls["rg合計"]).CurrentWorksheet;
            foreach (var item in vm.集計DataModelList.Select((value, index) => (value, index)))
            {
                var dataModel = item.value;
                var rowIndex = item.index;
                // Row 2 + rowIndex gets number rowIndex + 1, so every data row is numbered here,
                // including the last one, which the loop in Create集計ReoGrid stops short of.
                sheet.Cells[2 + rowIndex, 0].Data = rowIndex + 1;
                sheet.Cells[2 + rowIndex, 1].Data = dataModel.単価コード;
                sheet.Cells[2 + rowIndex, 2].Data = dataModel.工種;
                sheet.Cells[2 + rowIndex, 3].Data = dataModel.形状;
                sheet.Cells[2 + rowIndex, 4].Data = dataModel.単位;
                // Quantities fill columns from 5; with N input models the headers expect N + 1
                // entries, N quantities plus 合計, so that 単価区分 lands at 6 + N and 施工区分 at 7 + N;
                // with N = 2, three entries fill columns 5 to 7 and the 区分 values go to 8 and 9.
                var cnt = dataModel.数量.Count;
                foreach (var d in dataModel.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                {
                    var num = d.数量value;
                    var index = d.数量index;
                    // A zero quantity is left blank; decimal comparison ignores scale, so 0.0 and
                    // 0 are both treated as zero.
                    sheet.Cells[2 + rowIndex, 5 + index].Data = num.ConvertToDecimal().Equals(0M) ? "" : num;
                }
                sheet.Cells[2 + rowIndex, 5 + cnt].Data = dataModel.単価区分;
                sheet.Cells[2 + rowIndex, 6 + cnt].Data = dataModel.施工区分;
                // Refitting after each row overrides the fixed widths set in Create集計ReoGrid, so
                // the final widths follow every row written.
                sheet.AutoFitColumnWidth(2, true);
                sheet.AutoFitColumnWidth(3, true);
            }
        }

        private ReoGridControl Create集計ReoGrid(string name, System.Collections.Generic.List<Model.ViewModel.人孔補修工開削.人孔補修工開削入力DataModel> dml, int 合計行数)
        {
            // The width is 5 fixed columns, N quantity columns, 合計 and two 区分 columns, so 8 + N;
            // the height adds two header rows, so 4 summary items with N = 2 give 6 rows by 10
            // columns.
            var MergeMethodの個数 = dml.Count();
            var 行数 = 合計行数 + 2;
            var 列数 = 8 + MergeMethodの個数;
            ReoGridControl rg = new ReoGridControl
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 50),
                Name = name,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1350, 650),
                TabIndex = 146,
                Text = "reoGridControl1",
            };
            ReoGridUtil.DefaultSettings(rg, 行数, 列数);

            #region セルに入力
            Worksheet sheet = rg.CurrentWorksheet;

            //////////////////////////////////////////////////////////////////////////////
            //Row0
            sheet[0, 0] = string.Empty;
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = string.Empty;
            sheet[0, 3] = string.Empty;
            sheet[0, 4] = string.Empty;
            sheet[0, 5] = "数量";

            for (int i = 0; i < MergeMethodの個数; i++)
            {
                sheet[0, 5 + i] = "数量";
            }
            sheet[0, 5 + MergeMethodの個数] = string.Empty;

            sheet[0, 6 + MergeMethodの個数] = "単価";
            sheet[0, 7 + MergeMethodの個数] = "施工";


            //////////////////////////////////////////////////////////////////////////////
            //Row1
            sheet[1, 0] = "";
            sheet[1, 1] = "単価コード";
            sheet[1, 2] = "工種";
            sheet[1, 3] = "形状";
            sheet[1, 4] = "単位";
            sheet.AutoFitColumnWidth(3, false);
            sheet.AutoFitColumnWidth(4, false);
            for (var i = 0; i < MergeMethodの個数; i++)
            {
                // Column 5 + i is titled with dml[i], so quantity columns follow the input list
                // order.
                sheet[1, 5 + i] = dml[i].タイトル;
                sheet.AutoFitColumnWidth(5 + i, false);
            }
            sheet[1, 5 + MergeMethodの個数] = "合計";
            sheet[1, 6 + MergeMethodの個数] = "区分";
            sheet[1, 7 + MergeMethodの個数] = "区分";
            #region Merge
            var range = sheet.Ranges;
            // Arguments are row, column, row count and column count: column 0 is joined over both
            // header rows, then row 0 is joined across columns 5 to 5 + N to head the quantities
            // and 合計 together.
            range[0, 0, 2, 1].Merge();
            range[0, 5, 1, MergeMethodの個数 + 1].Merge();
            #endregion

            #region Aligns
            //水平方向を中央
            range[0, 0, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // Column 4 (単位) and the two 区分 columns at 6 + N and 7 + N are centered for every row.
            range[0, 4, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            range[0, 6 + MergeMethodの個数, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;
            #endregion

            #region Colers                
            //ヘッダーカラー変更
            range[0, 0, 2, 列数].Style.BackColor = ReoGridSttings.グレー;
            range[0, 0, 行数, 1].Style.BackColor = ReoGridSttings.グレー;
            #endregion

            #region Parameters
            // Header rows are centered both ways; this follows the column-wise settings above and
            // changes only rows 0 and 1.
            range[0, 0, 2, 列数].Style.HorizontalAlign = ReoGridHorAlign.Center;
            range[0, 0, 2, 列数].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // 単位設定
            sheet.SetRangeDataFormat(1, 5, sheet.RowCount, MergeMethodの個数 + 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            #endregion
            #endregion

            //連番設定
            for (int i = 2; i < 行数 - 1; i++)
            {
                // Row i is numbered i - 1, matching the rowIndex + 1 that BindToView writes to row
                // 2 + rowIndex.
                sheet[i, 0] = i - 1;
            }
            // These widths replace the autofit done on column 3 during the header step; BindToView
            // refits columns 2 and 3 after filling data.
            sheet.SetColumnsWidth(1, 1, 100);
            sheet.SetColumnsWidth(2, 1, 300);
            sheet.SetColumnsWidth(3, 1, 300);
            // Every cell is read-only, and the freeze at B3 keeps both header rows and the number
            // column visible while scrolling.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.FreezeToCell("B3");
            rg.SetSettings(WorkbookSettings.View_ShowScrolls, true);

            return rg;
        }

        private string Get陥没調査タイトル(string 陥没調査ID)
        {
            // Returns the タイトル of the first 陥没調査 input whose ID equals the argument, or null when
            // none matches; a duplicated ID yields only its first title.
            return _data.陥没調査入力.陥没調査入力DataModel.Where(a => a.陥没調査ID == 陥没調査ID).Select(a => a.タイトル).FirstOrDefault();
        }

        private void bt集計終了_Click(object sender, EventArgs e)
        {
            // Only closes the window; the sheet is read-only, so nothing typed needs keeping.
            Close();
        }
        /// <summary>
        /// 使用中のリソースに対してクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form34人孔補修工開削集計));
            this.bt集計終了 = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // Form34人孔補修工開削集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1374, 675);
            this.Controls.Add(this.bt集計終了);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form34人孔補修工開削集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人孔補修工開削集計";
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bt集計終了;
    }
}
