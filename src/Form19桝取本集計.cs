/*
 * Shows the summarised repair quantities for 桝, 取付管 and 本管 work as read-only ReoGrid sheets, one
 * tab per category plus a 合計 tab. The constructor loads the input data through 桝取本集計Service,
 * builds and adjusts a view model, then InitTab creates the grids and BindToView fills them. Both
 * steps test the same section lists in _data to decide which categories exist, and BindToView
 * finds each grid again by the Name it was given on creation, so InitTab must run first and the
 * two checks must stay in step.
 */
using unvell.ReoGrid;
using unvell.ReoGrid.Graphics;
using System;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝取本集計;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.入力画面.Tag;
using 精算システム_維持補修.Service.桝取本集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using 精算システム_維持補修.Util.UI;

namespace 精算システム_維持補修
{
    public partial class Form19桝取本集計 : Form
    {
        /// <summary>
        /// Service that loads the input data and turns it into the summary view model; it is
        /// created with the form and used only in the constructor.
        /// </summary>
        private 精算システム_維持補修.Service.桝取本集計.桝取本集計Service _桝取本集計Service = new 精算システム_維持補修.Service.桝取本集計.桝取本集計Service();

        /// <summary>
        /// Loaded input data, kept so that InitTab, BindToView and Create路面状況 can read the section
        /// lists and their 路面状況CODE values after construction.
        /// </summary>
        private 入力ListViewModel _data;

        public Form19桝取本集計(入力ListViewTag tag)
        {
            InitializeComponent();

            // Runs right after InitializeComponent, so the size adjustment applies to the designer
            // layout before any grids are added to the tab pages.
            FormUtil.AdjustFormSize(this);

            _data = _桝取本集計Service.データ読み込み(tag);

            var vm = _桝取本集計Service.CreateViewModel(_data);

            // Runs before InitTab, so the list counts used for grid sizes and the values written
            // into cells come from vm as it stands after this call.
            _桝取本集計Service.AdjustData(vm);

            InitTab(vm);
            // Needs the grids that InitTab has just added, because it looks them up by control
            // name.
            BindToView(vm);
        }

        /// <summary>
        /// Adds a grid to each category tab whose section list is not empty and removes the tab
        /// page of each category that has none; the 合計 tab is always kept.
        /// </summary>
        private void InitTab(桝取本集計ViewModel vm)
        {
            if (_data.桝取本入力.桝断面List.Any())
            {
                // The row count is the number of summary rows plus the two header rows, e.g. 4
                // data models give a 6-row sheet.
                var grid = Create集計ReoGrid("rg桝",
                    _data.桝取本入力.桝断面List.Count,
                    vm.桝入力集計DataModelList.Count + 2);

                tp桝.Controls.Add(grid);
            }
            else
            {
                tabControl1.TabPages.Remove(tp桝);
            }

            if (_data.桝取本入力.取付管断面List.Any())
            {
                var grid = Create集計ReoGrid("rg取付管",
                    _data.桝取本入力.取付管断面List.Count,
                    vm.取付管入力集計DataModelList.Count + 2);

                tp取付管.Controls.Add(grid);
            }
            else
            {
                tabControl1.TabPages.Remove(tp取付管);
            }

            if (_data.桝取本入力.本管断面List.Any())
            {
                var grid = Create集計ReoGrid("rg本管",
                    _data.桝取本入力.本管断面List.Count,
                    vm.本管入力集計DataModelList.Count + 2);

                tp本管.Controls.Add(grid);
            }
            else
            {
                tabControl1.TabPages.Remove(tp本管);
            }

            {
                // The 合計 grid's columns depend on which categories exist, so the three Any()
                // results are passed in and must match the checks above.
                var grid = Create合計ReoGrid(
                    vm.合計集計DataModelList.Count + 2,
                    _data.桝取本入力.桝断面List.Any(),
                    _data.桝取本入力.取付管断面List.Any(),
                    _data.桝取本入力.本管断面List.Any());

                tp合計.Controls.Add(grid);
            }
        }

        /// <summary>
        /// Writes each summary row into row 2 + index, below the two header rows, with a running
        /// number in column 0 and the fixed text fields in columns 1 to 4.
        /// </summary>
        private void BindToView(桝取本集計ViewModel vm)
        {
            if (_data.桝取本入力.桝断面List.Any())
            {
                // The cast finds the grid by the Name "rg桝" set in Create集計ReoGrid; it only
                // succeeds because InitTab added that grid under the same condition.
                var basesheet = ((ReoGridControl)tp桝.Controls["rg桝"]).CurrentWorksheet;

                foreach (var (val, index) in vm.桝入力集計DataModelList.Select((value, index) => (value, index)))
                {
                    basesheet.Cells[2 + index, 0].Data = index + 1;
                    basesheet.Cells[2 + index, 1].Data = val.単価コード;
                    basesheet.Cells[2 + index, 2].Data = val.工種;
                    basesheet.Cells[2 + index, 3].Data = val.形状;
                    basesheet.Cells[2 + index, 4].Data = val.単位;

                    // The quantity cells start at column 5, so the two 区分 values land at 5 + Count
                    // and 6 + Count; with 断面数 + 2 quantities this matches the 単価 and 施工 header
                    // columns at 7 + 断面数 and 8 + 断面数.
                    var dataCount = val.数量.Count;

                    foreach (var (数量value, 数量index) in val.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                    {
                        // A quantity that converts to decimal zero is written as an empty string,
                        // so zero quantities show as blank cells on the category tabs.
                        basesheet.Cells[2 + index, 5 + 数量index].Data = 数量value.ConvertToDecimal().Equals(decimal.Zero) ? "" : 数量value;
                    }
                    basesheet.Cells[2 + index, 5 + dataCount].Data = val.単価区分;
                    basesheet.Cells[2 + index, 5 + dataCount + 1].Data = val.施工区分;

                    basesheet.AutoFitColumnWidth(2, true);
                    basesheet.AutoFitColumnWidth(3, true);
                }
            }

            if (_data.桝取本入力.取付管断面List.Any())
            {
                var basesheet = ((ReoGridControl)tp取付管.Controls["rg取付管"]).CurrentWorksheet;

                foreach (var (val, index) in vm.取付管入力集計DataModelList.Select((value, index) => (value, index)))
                {
                    basesheet.Cells[2 + index, 0].Data = index + 1;
                    basesheet.Cells[2 + index, 1].Data = val.単価コード;
                    basesheet.Cells[2 + index, 2].Data = val.工種;
                    basesheet.Cells[2 + index, 3].Data = val.形状;
                    basesheet.Cells[2 + index, 4].Data = val.単位;

                    var dataCount = val.数量.Count;

                    foreach (var (数量value, 数量index) in val.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                    {
                        basesheet.Cells[2 + index, 5 + 数量index].Data = 数量value.ConvertToDecimal().Equals(decimal.Zero) ? "" : 数量value;
                    }
                    basesheet.Cells[2 + index, 5 + dataCount].Data = val.単価区分;
                    basesheet.Cells[2 + index, 5 + dataCount + 1].Data = val.施工区分;

                    basesheet.AutoFitColumnWidth(2, true);
                    basesheet.AutoFitColumnWidth(3, true);
                }
            }

            if (_data.桝取本入力.本管断面List.Any())
            {
                var basesheet = ((ReoGridControl)tp本管.Controls["rg本管"]).CurrentWorksheet;

                foreach (var (val, index) in vm.本管入力集計DataModelList.Select((value, index) => (value, index)))
                {
                    basesheet.Cells[2 + index, 0].Data = index + 1;
                    basesheet.Cells[2 + index, 1].Data = val.単価コード;
                    basesheet.Cells[2 + index, 2].Data = val.工種;
                    basesheet.Cells[2 + index, 3].Data = val.形状;
                    basesheet.Cells[2 + index, 4].Data = val.単位;

                    var dataCount = val.数量.Count;

                    foreach (var (数量value, 数量index) in val.数量.Select((数量value, 数量index) => (数量value, 数量index)))
                    {
                        basesheet.Cells[2 + index, 5 + 数量index].Data = 数量value.ConvertToDecimal().Equals(decimal.Zero) ? "" : 数量value;
                    }
                    basesheet.Cells[2 + index, 5 + dataCount].Data = val.単価区分;
                    basesheet.Cells[2 + index, 5 + dataCount + 1].Data = val.施工区分;

                    basesheet.AutoFitColumnWidth(2, true);
                    basesheet.AutoFitColumnWidth(3, true);
                }
            }

            var 合計basesheet = ((ReoGridControl)tp合計.Controls["rg合計"]).CurrentWorksheet;

            // Unlike the category tabs, quantities on the 合計 tab are written as they are, so zeros
            // are shown rather than blanked.
            foreach (var (val, index) in vm.合計集計DataModelList.Select((value, index) => (value, index)))
            {
                合計basesheet.Cells[2 + index, 0].Data = index + 1;
                合計basesheet.Cells[2 + index, 1].Data = val.単価コード;
                合計basesheet.Cells[2 + index, 2].Data = val.工種;
                合計basesheet.Cells[2 + index, 3].Data = val.形状;
                合計basesheet.Cells[2 + index, 4].Data = val.単位;

                foreach (var (value数量, index数量) in val.数量.Select((value数量, index数量) => (value数量, index数量)))
                {
                    合計basesheet.Cells[2 + index, 5 + index数量].Data = value数量;
                }
                合計basesheet.Cells[2 + index, 5 + val.数量.Count].Data = val.単価区分;
                合計basesheet.Cells[2 + index, 6 + val.数量.Count].Data = val.施工区分;
            }
            // Column 2 (工種) and column 3 (形状) are fitted to their contents once the 合計 sheet is
            // filled.
            合計basesheet.AutoFitColumnWidth(2, true);
            合計basesheet.AutoFitColumnWidth(3, true);
        }

        /// <summary>
        /// Builds a read-only category sheet whose columns are No., 単価コード, 工種, 形状, 単位, the
        /// whole-category quantity, one column per section, 合計 and the two 区分 columns.
        /// </summary>
        private ReoGridControl Create集計ReoGrid(string name, int 断面数, int rowCount)
        {
            // Five fixed columns plus the category total, 断面数 section columns, 合計 and two 区分
            // columns gives 9 + 断面数; e.g. 3 sections give 12 columns, indices 0 to 11.
            var colCount = 9 + 断面数;

            var reoGridControl = new ReoGridControl()
            {
                Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right))),
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 25),
                Name = name,
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1511, 700),
                TabIndex = 146,
                Text = "reoGridControl1",
            };

            ReoGridUtil.DefaultSettings(reoGridControl, rowCount, colCount);

            var worksheet = reoGridControl.CurrentWorksheet;

            // ヘッダー 第一行
            {
                worksheet[0, 0] = string.Empty;
                worksheet[0, 1] = string.Empty;
                worksheet[0, 2] = string.Empty;
                worksheet[0, 3] = string.Empty;
                worksheet[0, 4] = string.Empty;
                worksheet[0, 5] = "数量";

                for (int i = 0; i < 断面数; i++)
                {
                    worksheet[0, 7] = "断面";
                }

                worksheet[0, 6 + 断面数] = string.Empty;
                worksheet[0, 7 + 断面数] = "単価";
                worksheet[0, 8 + 断面数] = "施工";
            }

            // ヘッダー 第二行
            {
                worksheet[1, 0] = "";
                worksheet[1, 1] = "単価コード";
                worksheet[1, 2] = "工種";
                worksheet[1, 3] = "形状";
                worksheet[1, 4] = "単位";
                // Column 5 holds the whole-category quantity, titled by CreateTabName from the
                // grid name.
                worksheet[1, 5] = CreateTabName(name);

                for (int i = 0; i < 断面数; i++)
                {
                    // Each section column is headed with the road-surface name of that section,
                    // and i runs from 0 to 断面数 - 1, which matches the indices of the section list,
                    // because 断面数 is that list's Count.
                    worksheet[1, 6 + i] = Create路面状況(name, i);
                }

                worksheet[1, 6 + 断面数] = "合計";
                worksheet[1, 7 + 断面数] = "区分";
                worksheet[1, 8 + 断面数] = "区分";
            }

            // Applies the number format from row 1 to the last row across 断面数 + 2 columns starting
            // at 5, covering the category total, every section and 合計.
            worksheet.SetRangeDataFormat(1, 5, worksheet.RowCount, 断面数 + 2, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            worksheet.Ranges[0, 0, 2, 1].Merge();
            // The "数量" heading in row 0 is merged over the category total and section columns,
            // leaving 合計 as a separate column.
            worksheet.Ranges[0, 5, 1, 断面数 + 1].Merge();

            worksheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges[0, 4, rowCount, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges[0, 7 + 断面数, rowCount, 2].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;

            // The two header rows across all columns and the whole of column 0 are painted grey.
            worksheet.Ranges[0, 0, 2, colCount].Style.BackColor = ReoGridSttings.グレー;
            worksheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges[0, 0, 2, colCount].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges[0, 0, 2, colCount].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;

            for (int r = 2; r < rowCount - 1; r++)
            {
                worksheet[r, 0] = r - 1;
            }

            worksheet.SetColumnsWidth(1, 1, 100);
            worksheet.SetColumnsWidth(2, 1, 300);
            worksheet.SetColumnsWidth(3, 1, 300);
            worksheet.SetColumnsWidth(5, 1, 100);

            worksheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;

            // Freezing at B3 keeps the two header rows and the number column in view while
            // scrolling.
            worksheet.FreezeToCell("B3");

            return reoGridControl;
        }

        /// <summary>
        /// Builds the read-only 合計 sheet, with one quantity column for each category that exists,
        /// then 復旧, 合計 and the two 区分 columns.
        /// </summary>
        private ReoGridControl Create合計ReoGrid(int rowCount, bool has桝, bool has取付管, bool has本管)
        {
            var reoGridControl = new ReoGridControl()
            {
                Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                  | AnchorStyles.Left)
                  | AnchorStyles.Right))),
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(6, 25),
                Name = "rg合計",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = true,
                SheetTabVisible = true,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(1511, 700),
                TabIndex = 146,
            };

            // bool.GetHashCode returns 1 for true and 0 for false, so this adds one column per
            // category present; e.g. all three present give 9 + 3 = 12 columns.
            ReoGridUtil.DefaultSettings(reoGridControl, rowCount, 9 + has桝.GetHashCode() + has取付管.GetHashCode() + has本管.GetHashCode());

            var worksheet = reoGridControl.CurrentWorksheet;

            // ヘッダー 第一行
            {
                worksheet[0, 0] = string.Empty;
                worksheet[0, 1] = string.Empty;
                worksheet[0, 2] = string.Empty;
                worksheet[0, 3] = string.Empty;
                worksheet[0, 4] = string.Empty;
                worksheet[0, 5] = "数量";
                worksheet[0, 6] = string.Empty;
                worksheet[0, 7] = string.Empty;
            }

            // Counts the category columns written so far, so the later headings shift left when a
            // category is missing.
            var index = 0;

            // ヘッダー 第二行
            {
                worksheet[1, 0] = "";
                worksheet[1, 1] = "単価コード";
                worksheet[1, 2] = "工種";
                worksheet[1, 3] = "形状";
                worksheet[1, 4] = "単位";

                if (has桝)
                {
                    worksheet[1, 5] = "桝補修工";
                    index++;
                }

                if (has取付管)
                {
                    worksheet[1, 5 + index] = "取付管補修工";
                    index++;
                }

                if (has本管)
                {
                    worksheet[1, 5 + index] = "本管補修工";
                    index++;
                }

                // With all three categories, index is 3, so 復旧 is at column 8, 合計 at 9 and the 区分
                // columns at 10 and 11; with none, 復旧 sits at 5.
                worksheet[1, 5 + index] = "復旧";
                worksheet[1, 6 + index] = "合計";
                worksheet[1, 7 + index] = "区分";
                worksheet[1, 8 + index] = "区分";
                worksheet[0, 7 + index] = "単価";
                worksheet[0, 8 + index] = "施工";
            }

            worksheet.Ranges[0, 0, 2, 1].Merge();
            // The "数量" heading is merged over the category columns and 復旧.
            worksheet.Ranges[0, 5, 1, index + 1].Merge();

            worksheet.Ranges[0, 0, rowCount, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges[0, 4, rowCount, 1].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges[0, 7 + index, rowCount, 2].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;

            worksheet.Ranges[0, 0, 2, worksheet.ColumnCount].Style.BackColor = ReoGridSttings.グレー;
            worksheet.Ranges[0, 0, rowCount, 1].Style.BackColor = ReoGridSttings.グレー;

            worksheet.Ranges[0, 0, 2, worksheet.ColumnCount].Style.HorizontalAlign = unvell.ReoGrid.ReoGridHorAlign.Center;
            worksheet.Ranges[0, 0, 2, worksheet.ColumnCount].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;

            // This number format covers a fixed block of six columns starting at column 4,
            // whatever index is.
            worksheet.SetRangeDataFormat(1, 4, worksheet.RowCount, 6, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            for(int r = 2;r < rowCount - 1; r++)
            {
                worksheet[r,0] = r - 1;
            }

            worksheet.SetColumnsWidth(1, 1, 100);
            worksheet.SetColumnsWidth(2, 1, 300);
            worksheet.SetColumnsWidth(3, 1, 300);

            // Column 4 + index is the last category column, or the 単位 column when no category is
            // present.
            worksheet.AutoFitColumnWidth(4 + index, true);

            worksheet.Ranges[unvell.ReoGrid.RangePosition.EntireRange].IsReadonly = true;

            worksheet.FreezeToCell("B3");

            return reoGridControl;
        }

        /// <summary>
        /// Returns the road-surface name of one section of the category chosen by the grid name;
        /// any name other than "rg桝" or "rg取付管" reads the 本管 section list.
        /// </summary>
        object Create路面状況(string name, int index)
        {
            if (name == "rg桝")
            {
                return 名称Util.桝路面状況名称(_data.桝取本入力.桝断面List[index].路面状況CODE);
            }

            if (name == "rg取付管")
            {
                return 名称Util.取付管路面状況名称(_data.桝取本入力.取付管断面List[index].路面状況CODE);
            }

            return 名称Util.取付管路面状況名称(_data.桝取本入力.本管断面List[index].路面状況CODE);
        }

        /// <summary>
        /// Gives the column 5 heading for a category sheet; any name other than "rg桝" or "rg取付管"
        /// yields 本管全体.
        /// </summary>
        string CreateTabName(string name)
        {
            if (name == "rg桝")
            {
                return "桝全体";
            }

            if (name == "rg取付管")
            {
                return "取付管全体";
            }

            return "本管全体";
        }

        /// <summary>
        /// Closes the form without saving anything, since every sheet is read-only.
        /// </summary>
        void bt集計終了_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
