/*
 * Shows a read-only ReoGrid summary of inner lining quantities for the input named by the tag. The
 * constructor loads the data through the service, builds a view model and creates an eleven-column
 * grid sized from the summary row count. It adds the grid as rg合計 and then fills it in BindToView,
 * which finds the grid by that name, so the grid must be added first. Each summary row holds three
 * fixed method quantities, their total and two classification values. The close button only closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.内面被覆入力;
using 精算システム_維持補修.Model.ViewModel.内面被覆集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    public partial class Form39内面被覆集計 : Form
    {
        private 入力ListViewTag _tag;
        private 入力ListViewModel _data;
        private readonly 内面被覆_集計Service _内面被覆集計Service = new 内面被覆_集計Service();

        public Form39内面被覆集計(入力ListViewTag tag)
        {
            InitializeComponent();
            _tag = tag;
            _data = _内面被覆集計Service.データ読み込み(tag);
            var 保存データ = DataStore.入力情報_保存データ呼出();
            var dataModelList = 保存データ[tag.Key].内面被覆入力;
            // The row count of this view model's summary list decides how tall the grid is.
            var vm = _内面被覆集計Service.CreateViewModel(_data);
            this.Controls.Add(Create集計ReoGrid("rg合計",
                _data.内面被覆入力.内面被覆入力DataModel,
                vm.集計DataModelList.Count()));

            BindToView(vm);
        }

        private void BindToView(内面被覆集計ViewModel vm)
        {
            // Finds the grid by the name given in the constructor; if the two names differ, there
            // is no control here to read a worksheet from.
            var sheet = ((ReoGridControl)Controls["rg合計"]).CurrentWorksheet;

            // Data starts at row 2, under the two header rows, so item index 0 is written to row 2
            // and numbered 1.
            foreach (var (value, index) in vm.集計DataModelList.Select((value, index) => (value, index)))
            {
                sheet.Cells[2 + index, 0].Data = index + 1;
                sheet.Cells[2 + index, 1].Data = value.単価コード;
                sheet.Cells[2 + index, 2].Data = value.工種;
                sheet.Cells[2 + index, 3].Data = value.形状;
                sheet.Cells[2 + index, 4].Data = value.単位;
                // Columns 5 to 7 hold the three method quantities in the same order as the
                // second-row headers, column 8 the total, and columns 9 and 10 the two 区分 values.
                // Values are written as stored, and zeros are not blanked.
                sheet.Cells[2 + index, 5].Data = value.本管形成工法_数量;
                sheet.Cells[2 + index, 6].Data = value.本管止水工法_数量;
                sheet.Cells[2 + index, 7].Data = value.取付管反転工法_数量;
                sheet.Cells[2 + index, 8].Data = value.合計;
                sheet.Cells[2 + index, 9].Data = value.単価区分;
                sheet.Cells[2 + index, 10].Data = value.施工区分;

                // The widths of 工種 and 形状 are refitted after each row, which replaces the fixed
                // widths set when the grid was built.
                sheet.AutoFitColumnWidth(2, true);
                sheet.AutoFitColumnWidth(3, true);
            }
        }

        /// <summary>
        /// Builds a grid of two header rows plus one row per summary item, with a fixed 11 columns;
        /// for example, 7 summary rows give 9 rows.
        /// </summary>
        private ReoGridControl Create集計ReoGrid(
            string name,
            List<内面被覆入力DataModel> dml,
            int 合計行数)
        {
            var 行数 = 合計行数 + 2;
            var 列数 = 11;

            var reogrid = new ReoGridControl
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
                Text = "reoGridControl1"
            };

            ReoGridUtil.DefaultSettings(reogrid, 行数, 列数);
            var sheet = reogrid.CurrentWorksheet;

            sheet[0, 0] = string.Empty;
            sheet[0, 1] = string.Empty;
            sheet[0, 2] = string.Empty;
            sheet[0, 3] = string.Empty;
            sheet[0, 4] = string.Empty;
            // Only column 5 gets the 数量 label; the merge below spreads it over the three method
            // columns 5 to 7.
            sheet[0, 5] = "数量";
            sheet[0, 6] = string.Empty;
            sheet[0, 7] = string.Empty;
            sheet[0, 8] = string.Empty;
            // 単価 and 施工 sit above the two 区分 headers in the second row, which together name the
            // two classification columns.
            sheet[0, 9] = "単価";
            sheet[0, 10] = "施工";

            sheet[1, 0] = "";
            sheet[1, 1] = "単価コード";
            sheet[1, 2] = "工種";
            sheet[1, 3] = "形状";
            sheet[1, 4] = "単位";
            sheet.AutoFitColumnWidth(3, false);
            sheet.AutoFitColumnWidth(4, false);
            sheet[1, 5] = "本管形成工法";
            sheet[1, 6] = "本管止水工法";
            sheet[1, 7] = "取付管反転工法";
            sheet[1, 8] = "合計";
            sheet[1, 9] = "区分";
            sheet[1, 10] = "区分";

            // Merges the number header over both header rows, and the 数量 header across columns 5
            // to 7, which leaves 合計 in column 8 outside it.
            sheet.Ranges[0, 0, 2, 1].Merge();
            sheet.Ranges[0, 5, 1, 3].Merge();
            // Centers columns 0–1, 4–7 and 9–10 over every row; the 6–7 range falls inside the 4–7
            // one.
            sheet.Ranges[0, 0, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 4, 行数, 4].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 6, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 9, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.Ranges[0, 0, 2, 列数].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 行数, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 2, 列数].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 列数].Style.VerticalAlign = ReoGridVerAlign.Middle;

            // Numbers the data rows 1, 2, … starting at row 2; BindToView writes the same number
            // again for each item.
            for (int i = 2; i < 行数 - 1; i++)
            {
                sheet[i, 0] = i - 1;
            }
            // Sets fixed widths: code 100, 工種 and 形状 260 each, 単位 40, the first two methods 100,
            // 取付管反転工法 120, 合計 100 and the two 区分 columns 40.
            sheet.SetColumnsWidth(1, 1, 100);
            sheet.SetColumnsWidth(2, 2, 260);
            sheet.SetColumnsWidth(4, 1, 40);
            sheet.SetColumnsWidth(5, 2, 100);
            sheet.SetColumnsWidth(7, 1, 120);
            sheet.SetColumnsWidth(8, 1, 100);
            sheet.SetColumnsWidth(9, 2, 40);
            // The whole sheet is read-only, and freezing at B3 keeps the two header rows and the
            // number column in view while scrolling.
            sheet.Ranges[RangePosition.EntireRange].IsReadonly = true;
            sheet.FreezeToCell("B3");

            reogrid.SetSettings(WorkbookSettings.View_ShowScrolls, true);
            return reogrid;
        }

        private void bt集計終了_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
