/*
 * Shows a read-only ReoGrid summary of machine quantities for the manhole repair input named by
 * the tag. The constructor loads the data through the service, then builds and adjusts a view
 * model. It creates a grid sized from the input item count and the summary row count, adds it
 * under the name rg合計, and fills it in BindToView. BindToView finds the grid by that name, so the
 * grid must be added before it is called. The close button only closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械;
using 精算システム_維持補修.Model.ViewModel.人孔補修工機械集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    public partial class Form37人孔補修工機械集計 : Form
    {
        private 入力ListViewTag _tag;
        private 入力ListViewModel _data;
        private readonly 人孔補修工機械_集計Service _人孔補修工機械集計Service = new 人孔補修工機械_集計Service();

        public Form37人孔補修工機械集計(入力ListViewTag tag)
        {
            InitializeComponent();
            this.AdjustFormSize();

            _tag = tag;
            _data = _人孔補修工機械集計Service.データ読み込み(tag);
            var vm = _人孔補修工機械集計Service.CreateViewModel(_data, false);
            // The view model is adjusted before its row count is read on the next line, so the
            // grid is sized to the adjusted list.
            _人孔補修工機械集計Service.AdjustData(vm);
            this.Controls.Add(Create集計ReoGrid("rg合計",
                                                _data.人孔補修工機械入力.人孔補修工機械入力DataModel,
                                                vm.集計DataModelList.Count()));

            BindToView(vm);
        }

        private void BindToView(人孔補修工機械集計ViewModel vm)
        {
            // Finds the grid by the name given in the constructor; if the two names differ, there
            // is no control here to read a worksheet from.
            var sheet = ((ReoGridControl)Controls["rg合計"]).CurrentWorksheet;

            // Data rows start at row 2, below the two header rows, so item index 0 lands in row 2
            // and is numbered 1.
            foreach (var (value, index) in vm.集計DataModelList.Select((value, index) => (value, index)))
            {
                sheet.Cells[2 + index, 0].Data = index + 1;
                sheet.Cells[2 + index, 1].Data = value.単価コード;
                sheet.Cells[2 + index, 2].Data = value.工種;
                sheet.Cells[2 + index, 3].Data = value.形状;
                sheet.Cells[2 + index, 4].Data = value.単位;
                var 数量Count = value.数量.Count;
                foreach (var (数量value, 数量index) in value.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                {
                    // Each quantity goes to its own column, starting at column 5; a value that
                    // converts to decimal zero is shown as an empty cell instead of 0.
                    sheet.Cells[2 + index, 5 + 数量index].Data = 数量value.ConvertToDecimal().Equals(0) ? "" : 数量value;
                }
                // The two 区分 columns follow directly after the quantities, so their position
                // depends on the length of the 数量 list: with n input items and a list of n+1
                // entries, they land at 6+n and 7+n, under the 単価 and 施工 headers.
                sheet.Cells[2 + index, 5 + 数量Count].Data = value.単価区分;
                sheet.Cells[2 + index, 5 + 数量Count + 1].Data = value.施工区分;

                // The widths of 工種 and 形状 are refitted after each row is written.
                sheet.AutoFitColumnWidth(2, true);
                sheet.AutoFitColumnWidth(3, true);
            }
        }

        /// <summary>
        /// Builds a grid with two header rows plus one row per summary item. Columns 0 to 4 hold
        /// the number, code, 工種, 形状 and 単位, followed by one quantity column per input item, then
        /// 合計, 単価区分 and 施工区分; for example, 3 input items and 10 summary rows give 12 rows and 11
        /// columns.
        /// </summary>
        private ReoGridControl Create集計ReoGrid(
            string name,
            List<人孔補修工機械入力DataModel> dml,
            int 合計行数)
        {
            var 入力行数 = dml.Count();
            var 行数 = 合計行数 + 2;
            var 列数 = 8 + 入力行数;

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
            // Every quantity column carries 数量 in the top header row, and the merge below joins
            // them with the 合計 column into one cell.
            sheet[0, 5] = "数量";
            for (int i = 0; i < 入力行数; i++)
            {
                sheet[0, 5 + i] = "数量";
            }
            sheet[0, 5 + 入力行数] = string.Empty;
            sheet[0, 6 + 入力行数] = "単価";
            sheet[0, 7 + 入力行数] = "施工";

            sheet[1, 0] = "";
            sheet[1, 1] = "単価コード";
            sheet[1, 2] = "工種";
            sheet[1, 3] = "形状";
            sheet[1, 4] = "単位";
            sheet.AutoFitColumnWidth(3, false);
            sheet.AutoFitColumnWidth(4, false);
            for (int i = 0; i < 入力行数; i++)
            {
                // The タイトル of each input item becomes the second-row header of its quantity
                // column, in list order.
                sheet[1, 5 + i] = dml[i].タイトル;
                sheet.AutoFitColumnWidth(5 + i, false);
            }
            sheet[1, 5 + 入力行数] = "合計";
            sheet[1, 6 + 入力行数] = "区分";
            sheet[1, 7 + 入力行数] = "区分";

            // Merges the top-left number header across both header rows, and the top 数量 header
            // across all quantity columns plus 合計, which is n+1 columns starting at column 5.
            sheet.Ranges[0, 0, 2, 1].Merge();
            sheet.Ranges[0, 5, 1, 入力行数 + 1].Merge();
            sheet.Ranges[0, 0, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 4, 行数, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 6 + 入力行数, 行数, 2].Style.HorizontalAlign = ReoGridHorAlign.Center;

            sheet.Ranges[0, 0, 2, 列数].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 行数, 1].Style.BackColor = ReoGridSttings.グレー;
            sheet.Ranges[0, 0, 2, 列数].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[0, 0, 2, 列数].Style.VerticalAlign = ReoGridVerAlign.Middle;
            // The number format covers the quantity and 合計 columns from row 1 down.
            sheet.SetRangeDataFormat(1, 5, sheet.RowCount, 入力行数 + 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            // Numbers the data rows 1, 2, … starting at row 2; BindToView writes the same number
            // again for each item it fills.
            for (int i = 2; i < 行数 - 1; i++)
            {
                sheet[i, 0] = i - 1;
            }
            sheet.SetColumnsWidth(1, 1, 100);
            sheet.SetColumnsWidth(2, 1, 300);
            sheet.SetColumnsWidth(3, 1, 300);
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
