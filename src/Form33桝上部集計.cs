/*
 * Shows a read-only summary grid of 桝上部 quantities for the given tag. The constructor loads the
 * input through 桝上部_集計Service, builds and adjusts a view model, then builds a ReoGrid. The grid's
 * quantity columns follow the number of 桝上部入力DataModel entries, and its data rows follow the
 * summary list. Create集計ReoGrid lays out the two header rows, merges, styles and formats, and
 * BindToView then writes one row per summary item from row 2 down. Both sides meet only through
 * the control name "rg合計", so the grid must be in Controls before BindToView runs.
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

namespace 精算システム_維持補修
{
    public class Form33桝上部集計 : Form
    {
        private 桝上部_集計Service _桝上部集計Service = new 桝上部_集計Service();
        /// <summary>
        /// Read once in the constructor; its 桝上部入力DataModel list decides how many quantity columns
        /// the grid has and gives their titles.
        /// </summary>
        private 入力ListViewModel _data;
        private 入力ListViewTag _tag;
        public Form33桝上部集計(入力ListViewTag tag)
        {
            InitializeComponent();
            _tag = tag;
            _data = _桝上部集計Service.データ読み込み(tag);
            var vm = _桝上部集計Service.CreateViewModel(_data,false);
            _桝上部集計Service.AdjustData(vm);
            // The column count comes from the input list and the row count from the adjusted
            // summary list; the grid is added under "rg合計" before BindToView, which finds it by
            // that name.
            Controls.Add(Create集計ReoGrid("rg合計", _data.桝上部入力.桝上部入力DataModel, vm.集計DataModelList.Count()));
            BindToView(vm);
        }

        private void BindToView(Model.ViewModel.桝上部集計.桝上部集計ViewModel vm)
        {
            // Controls["rg合計"] yields null when no control has that name, so this line throws
            // unless the constructor added the grid first.
            Worksheet sheet = ((ReoGridControl)Controls["rg合計"]).CurrentWorksheet;
            foreach (var item in vm.集計DataModelList.Select((value, index) => (value, index)))
            {
                var dataModel = item.value;
                var rowIndex = item.index;
                // Data starts at row 2 because rows 0 and 1 hold the headers; item 0 goes to row 2
                // with number 1, and this number is written for every data row, including the
                // last, which the numbering loop in Create集計ReoGrid stops short of.
                sheet.Cells[2 + rowIndex, 0].Data = rowIndex + 1;
                sheet.Cells[2 + rowIndex, 1].Data = dataModel.単価コード;
                sheet.Cells[2 + rowIndex, 2].Data = dataModel.工種;
                sheet.Cells[2 + rowIndex, 3].Data = dataModel.形状;
                sheet.Cells[2 + rowIndex, 4].Data = dataModel.単位;
                // With N input models the headers put 合計 at 5 + N and the two 区分 at 6 + N and 7 +
                // N, so the values below land under them only when 数量 holds N + 1 entries; for N =
                // 3, four entries fill columns 5 to 8, 単価区分 goes to 9 and 施工区分 to 10.
                var cnt = dataModel.数量.Count;
                foreach (var d in dataModel.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                {
                    var num = d.数量value;
                    var index = d.数量index;
                    // Any value that converts to decimal zero is shown as an empty cell; decimal
                    // equality ignores scale, so 0 and 0.00 both become blank.
                    sheet.Cells[2 + rowIndex, 5 + index].Data = num.ConvertToDecimal().Equals(0M) ? "" : num;
                }
                sheet.Cells[2 + rowIndex, 5 + cnt].Data = dataModel.単価区分;
                sheet.Cells[2 + rowIndex, 6 + cnt].Data = dataModel.施工区分;
                // Columns 2 and 3 got fixed widths in Create集計ReoGrid; refitting them after each
                // row makes the final pass follow every row written.
                sheet.AutoFitColumnWidth(2, true);
                sheet.AutoFitColumnWidth(3, true);
            }
        }

        private ReoGridControl Create集計ReoGrid(string name, System.Collections.Generic.List<Model.ViewModel.桝上部入力.桝上部入力DataModel> dml, int 合計行数)
        {
            // Columns 0 to 4 hold the number, 単価コード, 工種, 形状 and 単位, then come N quantity columns,
            // 合計 and the two 区分 columns, giving 8 + N; the two extra rows are the headers, so 5
            // summary items with N = 3 give 7 rows by 11 columns.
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
                // Column 5 + i takes the タイトル of dml[i], so quantity columns keep the order of the
                // input list.
                sheet[1, 5 + i] = dml[i].タイトル;
                sheet.AutoFitColumnWidth(5 + i, false);
            }
            sheet[1, 5 + MergeMethodの個数] = "合計";
            sheet[1, 6 + MergeMethodの個数] = "区分";
            sheet[1, 7 + MergeMethodの個数] = "区分";
            #region Merge
            var range = sheet.Ranges;
            // Ranges take row, column, row count and column count: this joins the two header cells
            // of column 0, and the next line joins row 0 across columns 5 to 5 + N so one heading
            // spans the quantities and 合計.
            range[0, 0, 2, 1].Merge();
            range[0, 5, 1, MergeMethodの個数 + 1].Merge();
            #endregion

            #region Aligns
            //水平方向を中央
            range[0, 0, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            // Column 4 (単位) and the two 区分 columns at 6 + N and 7 + N are centered over every row.
            range[0, 4, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            range[0, 6 + MergeMethodの個数, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;
            #endregion

            #region Colers                
            //ヘッダーカラー変更
            range[0, 0, 2, 列数].Style.BackColor = ReoGridSttings.グレー;
            range[0, 0, 行数, 1].Style.BackColor = ReoGridSttings.グレー;
            #endregion

            #region Parameters
            // Both header rows are centered both ways; this comes after the column-wise alignment
            // and differs from it only in rows 0 and 1.
            range[0, 0, 2, 列数].Style.HorizontalAlign = ReoGridHorAlign.Center;
            range[0, 0, 2, 列数].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // 単位設定
            sheet.SetRangeDataFormat(1, 5, sheet.RowCount, MergeMethodの個数 + 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            #endregion
            #endregion

            //連番設定
            for (int i = 2; i < 行数 - 1; i++)
            {
                // Row i gets i - 1, the same value BindToView later writes as rowIndex + 1 for row
                // 2 + rowIndex.
                sheet[i, 0] = i - 1;
            }
            // These fixed widths replace the autofit done on column 3 while the headers were
            // written; BindToView fits columns 2 and 3 again once data is in.
            sheet.SetColumnsWidth(1, 1, 100);
            sheet.SetColumnsWidth(2, 1, 300);
            sheet.SetColumnsWidth(3, 1, 300);
            // The whole sheet is read-only, and freezing at B3 keeps rows 0 and 1 and column 0 in
            // view while scrolling.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.FreezeToCell("B3");
            rg.SetSettings(WorkbookSettings.View_ShowScrolls, true);

            return rg;
        }




        private void bt集計終了_Click_1(object sender, EventArgs e)
        {
            // Only closes the window; the grid is read-only, so there are no edits to keep.
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form33桝上部集計));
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
            this.bt集計終了.Click += new System.EventHandler(this.bt集計終了_Click_1);
            // 
            // Form33桝上部集計
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1374, 675);
            this.Controls.Add(this.bt集計終了);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form33桝上部集計";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桝上部集計";
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bt集計終了;
    }
}
