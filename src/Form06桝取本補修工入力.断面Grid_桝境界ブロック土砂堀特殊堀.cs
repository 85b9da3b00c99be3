/*
 * Builds the small two-column ReoGrid input sheets for a 桝 section and for 境界ブロック, 土砂堀, 特殊堀 and
 * セットバック舗装 entries, with labels in column A and values in column B. Each builder creates a control
 * at the same position and size, locks the whole sheet, reopens at most its value cells, and
 * cancels copy, cut and paste. The 桝 and 境界ブロック builders turn chosen cells into dropdowns filled
 * from the four dictionary fields through _桝取本入力Service. When a block is chosen, they look up the
 * matching row in CacheDataStore and fill the dimension cells below it. Those dictionaries must
 * therefore be set before either builder is called.
 */
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using System;
using System.Windows.Forms;
using 精算システム_維持補修.Const;
using unvell.ReoGrid.Actions;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.CellTypes;
using 精算システム_維持補修.Util.Extension;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid.IO;
using 精算システム_維持補修.Service.桝取本入力;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        /// <summary>境界ブロックサイズのComboBoxのデータ</summary>
        Dictionary<int, string> _境界ブロックサイズComboBoxData;

        /// <summary>境界ブロック施工タイプのComboBoxのデータ</summary>
        Dictionary<int, string> _境界ブロック施工タイプComboBoxData;

        /// <summary>L形側溝のComboBoxのデータ</summary>
        Dictionary<int, string> _L形側溝ブロックComboBoxData;

        /// <summary>L形こわしのComboBoxのデータ</summary>
        Dictionary<int, string> _L形こわしComboBoxData;

        /// <summary>
        /// Builds the 10-row 桝 sheet, where num only goes into the control name so several
        /// instances can be told apart. B2 and B3 take numbers, B5 picks an L形側溝 block whose
        /// dimensions fill B6:B9, and B10 picks an L形こわし option.
        /// </summary>
        private ReoGridControl CreateControll_桝_桝_ReoGrid(int num)
        {
            ReoGridControl rgFunc = new ReoGridControl();

            // Location, size and TabIndex are the same in every builder here, so each control
            // lands at (15, 39) in whatever container it is added to.
            rgFunc.BackColor = ReoGridSttings.白;
            rgFunc.ColumnHeaderContextMenuStrip = null;
            rgFunc.LeadHeaderContextMenuStrip = null;
            rgFunc.Location = new System.Drawing.Point(15, 39);
            // The name is "rg桝_桝_" plus num, so num 2 gives "rg桝_桝_2"; unlike the other builders,
            // it carries no name part.
            rgFunc.Name = "rg桝_桝_" + num.ToString();
            rgFunc.RowHeaderContextMenuStrip = null;
            rgFunc.Script = null;
            rgFunc.SheetTabContextMenuStrip = null;
            rgFunc.SheetTabNewButtonVisible = false;
            rgFunc.SheetTabVisible = false;
            rgFunc.SheetTabWidth = 60;
            rgFunc.ShowScrollEndSpacing = true;
            rgFunc.Size = new System.Drawing.Size(360, 296);
            rgFunc.TabIndex = 3;

            // 選択状態を消す
            rgFunc.SetSettings(WorkbookSettings.View_ShowFocusRectangle, false);
            //シート見出し非表示
            rgFunc.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            //行ヘッダ非表示
            var rg = rgFunc.CurrentWorksheet;
            // rg is the single sheet of the new control, and all later layout, events and lookups
            // in this method work on it.
            rg.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            //列ヘッダ非表示
            rg.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            //グリッド線非表示
            rg.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            //10行2列
            rg.Resize(10, 2);
            //カット、コピー、ペーストが可能なように設定
            rg.SetSettings(WorksheetSettings.Edit_Readonly, false);

            // Column A holds fixed labels, and row 1 is a heading row with "値" over the value
            // column, so data rows start at row 2.
            rg["A1"] = "桝";
            rg["A2"] = "裏管土量(m3)";
            rg["A3"] = "ます接続口数";
            rg["A4"] = "L形側溝";
            rg["A5"] = "ブロック";
            rg["A6"] = "幅(m)";
            rg["A7"] = "ブロック厚(m)";
            rg["A8"] = "基礎Co厚(m)";
            rg["A9"] = "砕石厚(m)";
            rg["A10"] = "L形こわし";
            rg["B1"] = "値";
            rg.Ranges["A1:B10"].Style.FontSize = ReoGridSttings.FontSize;
            rg.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            rg.Ranges["A1:A10"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            rg.Ranges["A1:A10"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["A2:A10"].Style.BackColor = ReoGridSttings.グレー;
            rg.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            // Row 4 (L形側溝) is shaded across both columns as a sub-heading, while B5:B6 and B10 get
            // light yellow.
            rg.Ranges["A4:B4"].Style.BackColor = ReoGridSttings.薄紫;
            rg.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;
            rg.Ranges["B5:B6"].Style.BackColor = ReoGridSttings.薄黄;
            rg.Ranges["B10"].Style.BackColor = ReoGridSttings.薄黄;

            //数値セルのフォーマット
            rg.SetRangeDataFormat(1, 1, 1, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // Ranges and SetRangeDataFormat take zero-based (row, column, rows, columns), so
            // 1,1,1,1 is B2, the 裏管土量 value.
            rg.Ranges[1, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //数値セルのフォーマット
            rg.SetRangeDataFormat(5, 1, 4, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // Index 5,1,4,1 covers B6:B9, the four dimension cells filled from the L形側溝 lookup;
            // the next line centres B3, the connection count, which gets no number format.
            rg.Ranges[5, 1, 4, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges[2, 1, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;


            //A列は200pxに固定
            rg.SetColumnsWidth(0, 10, 200);
            //B列は150pxに固定
            rg.SetColumnsWidth(1, 10, 150);
            // Locking everything first and then unlocking B2:B10 keeps the labels and header row
            // read-only; B6:B9 stay editable, but a new choice in B5 overwrites anything typed
            // there.
            rg.Ranges[RangePosition.EntireRange].IsReadonly = true;
            rg.Ranges["B2:B10"].IsReadonly = false;
            rg.Ranges["B4"].IsReadonly = false;

            // Light grey solid borders on every cell outline the layout, since the sheet's grid
            // lines were turned off above.
            rg.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // キーボードショートカット無効
            rg.BeforePaste += (s, e) =>
            {
                // Cancelling BeforePaste, BeforeCopy and BeforeCut blocks clipboard actions even
                // though Edit_Readonly is off, so values can only be typed or picked.
                e.IsCancelled = true;
            };

            rg.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            // Dropdown items come from the dictionary values through ComboBoxListData作成, and the
            // cell then holds the chosen display text, not the int key, which is why the handler
            // below converts it back.
            var L形側溝Combo = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_L形側溝ブロックComboBoxData));
            var L形こわしCombo = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_L形こわしComboBoxData));

            // Assigning a DropdownListCell as cell data turns B5 and B10 into dropdowns; only B5
            // has a change handler on this sheet.
            rg["B5"] = L形側溝Combo;
            rg["B10"] = L形こわしCombo;
            // CellDataChanged fires for changes anywhere on the sheet, so the handler acts only
            // when the changed cell is B5; its own writes to B6:B9 fail that test and do not loop
            // back into the lookup.
            rg.CellDataChanged += (s, e) =>
            {
                if (new RangePosition("B5").Contains(e.Cell.Position))
                {
                    var 選択値 = e.Cell.Data.ConvertToString();

                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        // The display text is mapped back to its key and matched to L形側溝List by
                        // ID; ConvertValueToKey runs once per list item inside the predicate, and
                        // First throws InvalidOperationException if no ID matches. For example, a
                        // choice whose key is 3 copies the ブロック幅m, ブロック厚m, 基礎Co厚m and 砕石厚m of the
                        // item with ID 3 into B6 to B9.
                        var L形側溝データ = CacheDataStore.L形側溝List.Where(a => a.ID.Equals(_桝取本入力Service.ConvertValueToKey(_L形側溝ブロックComboBoxData, 選択値))).First();

                        rg.Cells["B6"].Data = L形側溝データ.ブロック幅m;
                        rg.Cells["B7"].Data = L形側溝データ.ブロック厚m;
                        rg.Cells["B8"].Data = L形側溝データ.基礎Co厚m;
                        rg.Cells["B9"].Data = L形側溝データ.砕石厚m;
                    }
                    else
                    {
                        // An empty or whitespace choice resets the four dimension cells to the
                        // text "0.000" instead of clearing them.
                        rg.Cells["B6"].Data = "0.000";
                        rg.Cells["B7"].Data = "0.000";
                        rg.Cells["B8"].Data = "0.000";
                        rg.Cells["B9"].Data = "0.000";
                    }
                }
            };
            // This method never adds the control to a container, so placing it is up to the
            // caller.
            return rgFunc;
        }

        /// <summary>
        /// Builds the six-row 境界ブロック sheet, where B2 picks a block size whose thicknesses fill
        /// B3:B5 and B6 picks a 施工タイプ. The name combines name and num, so name "A" with num 1 gives
        /// "rg境界ブロック_A_1".
        /// </summary>
        private ReoGridControl CreateControll_境界ブロック_ReoGrid(int num, string name)
        {
            // The object initializer sets the same control properties that the other builders
            // assign one statement at a time.
            ReoGridControl rgFunc = new ReoGridControl
            {
                BackColor = ReoGridSttings.白,
                ColumnHeaderContextMenuStrip = null,
                LeadHeaderContextMenuStrip = null,
                Location = new System.Drawing.Point(15, 39),
                Name = $"rg境界ブロック_{name}_{num}",
                RowHeaderContextMenuStrip = null,
                Script = null,
                SheetTabContextMenuStrip = null,
                SheetTabNewButtonVisible = false,
                SheetTabVisible = false,
                SheetTabWidth = 60,
                ShowScrollEndSpacing = true,
                Size = new System.Drawing.Size(360, 296),
                TabIndex = 3
            };

            // 選択状態を消す
            rgFunc.SetSettings(WorkbookSettings.View_ShowFocusRectangle, false);
            //シート見出し非表示
            rgFunc.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            //行ヘッダ非表示
            var rg = rgFunc.CurrentWorksheet;
            rg.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            //列ヘッダ非表示
            rg.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            //グリッド線非表示
            rg.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            //6行2列
            rg.Resize(6, 2);
            //カット、コピー、ペーストが可能なように設定
            rg.SetSettings(WorksheetSettings.Edit_Readonly, false);

            // Row 1 is the heading, and rows 2 to 6 pair each label with its value cell in column
            // B.
            rg["A1"] = "境界ブロック";
            rg["A2"] = "ブロック";
            rg["A3"] = "ブロック厚(m)";
            rg["A4"] = "基礎Co厚(m)";
            rg["A5"] = "砕石厚(m)";
            rg["A6"] = "ブロック施工タイプ";
            rg["B1"] = "値";
            rg.Ranges["A1:B6"].Style.FontSize = ReoGridSttings.FontSize;
            rg.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            rg.Ranges["A1:A6"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            rg.Ranges["A1:A6"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["A2:A6"].Style.BackColor = ReoGridSttings.グレー;
            rg.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            // A4 was already made grey by the A2:A6 line, and because the later style wins, it
            // ends up light purple.
            rg.Ranges["A4"].Style.BackColor = ReoGridSttings.薄紫;
            rg.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

            //数値セルのフォーマット
            rg.SetRangeDataFormat(2, 1, 3, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // Index 2,1,3,1 is B3:B5, the three thickness cells filled from the lookup; B2 and B6
            // hold dropdown text and get no number format.
            rg.Ranges[2,1,3,1].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges["B2:B6"].Style.BackColor = ReoGridSttings.薄黄;

            //A列は200pxに固定
            rg.SetColumnsWidth(0, 6, 200);
            //B列は150pxに固定
            rg.SetColumnsWidth(1, 6, 150);
            // B2:B6 are all editable, including the looked-up B3:B5, which the next B2 choice
            // overwrites.
            rg.Ranges[RangePosition.EntireRange].IsReadonly = true;
            rg.Ranges["B2:B6"].IsReadonly = false;


            rg.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // キーボードショートカット無効
            rg.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };
 
            // Both dropdowns read their dictionary here, so _境界ブロックサイズComboBoxData and
            // _境界ブロック施工タイプComboBoxData must already be filled.
            var 境界ブロックCombo = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_境界ブロックサイズComboBoxData));
            var 境界ブロック施工タイプCombo = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_境界ブロック施工タイプComboBoxData));

            rg["B2"] = 境界ブロックCombo;
            rg["B6"] = 境界ブロック施工タイプCombo;
            rg.CellDataChanged += (s, e) =>
            {
                // Only a change in B2 triggers the lookup, and a change in B6 gets no reaction on
                // this sheet.
                if (new RangePosition("B2").Contains(e.Cell.Position))
                {
                    var 選択値 = e.Cell.Data.ConvertToString();

                    if (!string.IsNullOrWhiteSpace(選択値))
                    {
                        // This is the same lookup as on the 桝 sheet but against 境界ブロックList with
                        // the size dictionary, and First throws if no ID matches. Only the three
                        // thicknesses are copied, since this sheet has no width row.
                        var 境界ブロックデータ = CacheDataStore.境界ブロックList.Where(a => a.ID.Equals(_桝取本入力Service.ConvertValueToKey(_境界ブロックサイズComboBoxData, 選択値))).First();

                        rg.Cells["B3"].Data = 境界ブロックデータ.ブロック厚m;
                        rg.Cells["B4"].Data = 境界ブロックデータ.基礎Co厚m;
                        rg.Cells["B5"].Data = 境界ブロックデータ.砕石厚m;
                    }
                    else
                    {
                        // A blank choice writes the text "0.000" into B3:B5.
                        rg.Cells["B3"].Data = "0.000";
                        rg.Cells["B4"].Data = "0.000";
                        rg.Cells["B5"].Data = "0.000";
                    }
                }
            };
            return rgFunc;
        }

        /// <summary>
        /// Builds a one-row sheet holding only the 土砂堀 heading and "値", named "rg土砂堀_{name}_{num}",
        /// which accepts no input.
        /// </summary>
        private ReoGridControl CreateControll_土砂堀_ReoGrid(int num, string name)
        {
            ReoGridControl rgFunc = new ReoGridControl();

            rgFunc.BackColor = ReoGridSttings.白;
            rgFunc.ColumnHeaderContextMenuStrip = null;
            rgFunc.LeadHeaderContextMenuStrip = null;
            rgFunc.Location = new System.Drawing.Point(15, 39);
            rgFunc.Name = $"rg土砂堀_{name}_{num}";
            rgFunc.RowHeaderContextMenuStrip = null;
            rgFunc.Script = null;
            rgFunc.SheetTabContextMenuStrip = null;
            rgFunc.SheetTabNewButtonVisible = false;
            rgFunc.SheetTabVisible = false;
            rgFunc.SheetTabWidth = 60;
            rgFunc.ShowScrollEndSpacing = true;
            rgFunc.Size = new System.Drawing.Size(360, 296);
            rgFunc.TabIndex = 3;

            // 選択状態を消す
            rgFunc.SetSettings(WorkbookSettings.View_ShowFocusRectangle, false);
            //シート見出し非表示
            rgFunc.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            //行ヘッダ非表示
            var rg = rgFunc.CurrentWorksheet;
            rg.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            //列ヘッダ非表示
            rg.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            //グリッド線非表示
            rg.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            //1行2列
            rg.Resize(1, 2);
            //カット、コピー、ペーストが可能なように設定
            rg.SetSettings(WorksheetSettings.Edit_Readonly, false);

            rg["A1"] = "土砂堀";
            rg["B1"] = "値";
            rg.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            rg.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            rg.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            rg.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            rg.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;


            //A列は200pxに固定
            rg.SetColumnsWidth(0, 1, 200);
            //B列は150pxに固定
            rg.SetColumnsWidth(1, 1, 150);
            // No range is reopened afterwards, so every cell here stays read-only.
            rg.Ranges[RangePosition.EntireRange].IsReadonly = true;

            rg.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // キーボードショートカット無効
            rg.BeforePaste += (s, e) =>
            {
                // The clipboard cancelling matches the other builders, even though no cell on this
                // sheet is editable.
                e.IsCancelled = true;
            };

            rg.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };

            return rgFunc;
        }

        /// <summary>
        /// Builds a four-row 特殊堀 sheet with numeric width and height in B2:B3 and a free-text 備考 in
        /// B4, with no dropdowns and no change handler.
        /// </summary>
        private ReoGridControl CreateControll_特殊堀_ReoGrid(int num, string name)
        {
            ReoGridControl rgFunc = new ReoGridControl();

            rgFunc.BackColor = ReoGridSttings.白;
            rgFunc.ColumnHeaderContextMenuStrip = null;
            rgFunc.LeadHeaderContextMenuStrip = null;
            rgFunc.Location = new System.Drawing.Point(15, 39);
            rgFunc.Name = $"rg特殊堀_{name}_{num}";
            rgFunc.RowHeaderContextMenuStrip = null;
            rgFunc.Script = null;
            rgFunc.SheetTabContextMenuStrip = null;
            rgFunc.SheetTabNewButtonVisible = false;
            rgFunc.SheetTabVisible = false;
            rgFunc.SheetTabWidth = 60;
            rgFunc.ShowScrollEndSpacing = true;
            rgFunc.Size = new System.Drawing.Size(360, 296);
            rgFunc.TabIndex = 3;

            // 選択状態を消す
            rgFunc.SetSettings(WorkbookSettings.View_ShowFocusRectangle, false);
            //シート見出し非表示
            rgFunc.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            //行ヘッダ非表示
            var rg = rgFunc.CurrentWorksheet;
            rg.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            //列ヘッダ非表示
            rg.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            //グリッド線非表示
            rg.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            //4行2列
            rg.Resize(4, 2);
            //カット、コピー、ペーストが可能なように設定
            rg.SetSettings(WorksheetSettings.Edit_Readonly, false);

            rg["A1"] = "特殊堀";
            rg["A2"] = "幅(m)";
            rg["A3"] = "高(m)";
            rg["A4"] = "備考";
            rg["B1"] = "値";
            rg.Ranges["A1:B4"].Style.FontSize = ReoGridSttings.FontSize;
            rg.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            rg.Ranges["A1:A4"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            rg.Ranges["A1:A4"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["A2:A4"].Style.BackColor = ReoGridSttings.グレー;
            rg.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            rg.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;

            //数値セルのフォーマット
            rg.SetRangeDataFormat("B2:B3", CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            // The format is set here by address, and "B2:B3" is the same block as index 1,1,2,1 in
            // the other builders' form.
            rg.Ranges["B2:B3"].Style.HorizontalAlign = ReoGridHorAlign.Center;

            //A列は200pxに固定
            rg.SetColumnsWidth(0, 4, 200);
            //B列は150pxに固定
            rg.SetColumnsWidth(1, 4, 150);
            // B4 is unlocked with the numeric cells but has no number format, so any remark text
            // can be typed there.
            rg.Ranges[RangePosition.EntireRange].IsReadonly = true;
            rg.Ranges["B2:B4"].IsReadonly = false;

            rg.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // キーボードショートカット無効
            rg.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // The only events on this sheet are the three clipboard cancellations.
            return rgFunc;
        }

        /// <summary>
        /// Builds a one-row セットバック舗装 heading sheet with the same layout as the 土砂堀 one, where only
        /// the label and name prefix differ.
        /// </summary>
        private ReoGridControl CreateControll_セットバック舗装_ReoGrid(int num, string name)
        {
            ReoGridControl rgFunc = new ReoGridControl();

            rgFunc.BackColor = ReoGridSttings.白;
            rgFunc.ColumnHeaderContextMenuStrip = null;
            rgFunc.LeadHeaderContextMenuStrip = null;
            rgFunc.Location = new System.Drawing.Point(15, 39);
            rgFunc.Name = $"rgセットバック舗装_{name}_{num}";
            rgFunc.RowHeaderContextMenuStrip = null;
            rgFunc.Script = null;
            rgFunc.SheetTabContextMenuStrip = null;
            rgFunc.SheetTabNewButtonVisible = false;
            rgFunc.SheetTabVisible = false;
            rgFunc.SheetTabWidth = 60;
            rgFunc.ShowScrollEndSpacing = true;
            rgFunc.Size = new System.Drawing.Size(360, 296);
            rgFunc.TabIndex = 3;

            // 選択状態を消す
            rgFunc.SetSettings(WorkbookSettings.View_ShowFocusRectangle, false);
            //シート見出し非表示
            rgFunc.SetSettings(WorkbookSettings.View_ShowSheetTabControl, false);

            //行ヘッダ非表示
            var rg = rgFunc.CurrentWorksheet;
            rg.SetSettings(WorksheetSettings.View_ShowRowHeader, false);
            //列ヘッダ非表示
            rg.SetSettings(WorksheetSettings.View_ShowColumnHeader, false);
            //グリッド線非表示
            rg.SetSettings(WorksheetSettings.View_ShowGridLine, false);
            //1行2列
            rg.Resize(1, 2);
            //カット、コピー、ペーストが可能なように設定
            rg.SetSettings(WorksheetSettings.Edit_Readonly, false);

            rg["A1"] = "セットバック舗装";
            rg["B1"] = "値";
            rg.Ranges["A1:B1"].Style.FontSize = ReoGridSttings.FontSize;
            rg.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;
            rg.Ranges["A1"].Style.HorizontalAlign = ReoGridHorAlign.Left;
            rg.Ranges["A1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["A1"].Style.BackColor = ReoGridSttings.薄紫;
            rg.Ranges["B1"].Style.HorizontalAlign = ReoGridHorAlign.Center;
            rg.Ranges["B1"].Style.VerticalAlign = ReoGridVerAlign.Middle;
            rg.Ranges["B1"].Style.BackColor = ReoGridSttings.グレー;


            //A列は200pxに固定
            rg.SetColumnsWidth(0, 1, 200);
            //B列は150pxに固定
            rg.SetColumnsWidth(1, 1, 150);
            // Nothing is unlocked after this, so the whole sheet is display-only.
            rg.Ranges[RangePosition.EntireRange].IsReadonly = true;

            rg.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle
            {
                Color = System.Drawing.Color.LightGray,
                Style = BorderLineStyle.Solid
            });

            // キーボードショートカット無効
            rg.BeforePaste += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCopy += (s, e) =>
            {
                e.IsCancelled = true;
            };

            rg.BeforeCut += (s, e) =>
            {
                e.IsCancelled = true;
            };
            // As with the other builders, the control is returned without a parent.
            return rgFunc;
        }
    }
}
