/*
 * Keeps the form's section grids in step when the user edits header cells, and builds the 取付管
 * cross-section layout. In the 桝基本情報 grid, B12 pulls excavation width, length and depth from the
 * cached 桝 master and rebuilds the lid dropdown in B13, and B10 rebuilds the lid dropdown in B11.
 * Cells B2–B6 of the 桝, 取付管 and 本管 grids copy their value into one fixed row of every data column
 * of rg桝断面, rg取付管断面 or rg本管断面. 断面レイアウト作成_取付管 creates one column per 取付管 section, with dropdowns
 * whose change handlers call the 取付管 update methods.
 */
using unvell.ReoGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Graphics;
using unvell.ReoGrid.DataFormat;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Util.Extension;
using Ookii.Dialogs.WinForms;
using System.Windows.Forms;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Service.桝取本入力;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修
{
    public partial class Form06桝取本補修工入力 : Form
    {
        /// <summary>
        /// Branches on the address of the changed cell: B12, B10 and B2–B6 are handled, and any
        /// other cell falls through with no effect.
        /// </summary>
        private void 桝基本情報Grid変更イベント(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (Worksheet)sender;
            var position = e.Cell.Position;

            // A 桝 with no 取付管 sections counts as standalone, which picks the 単独桝 excavation sizes
            // instead of the 取付同時 ones.
            if (position.Equals("B12"))
            {
                var is単独桝 = _data.桝取本入力.取付管断面List.Any() is false;

                var selectData = e.Cell.Data.ComboBoxConvertToString();
                // First() throws when no combo entry's value equals the selected text, so the
                // selection must be one of the _桝ComboBoxData values.
                var selectKey = _桝ComboBoxData
                                .Where(a => a.Value == selectData)
                                .Select(a => a.Key)
                                .First();

                // model is null when no cached 桝 has the selected ID; the dimension copy below is
                // then skipped, but the lid list is still rebuilt.
                var model = CacheDataStore.桝List
                                              .Where(a => a.ID == selectKey)
                                              .FirstOrDefault();
                // On a blank selection the lid dropdown shrinks to a single empty item and its
                // value is cleared.
                if (string.IsNullOrWhiteSpace(selectData))
                {
                    // Data-changed events are suspended so that replacing and clearing B13 does
                    // not raise this handler again; they are resumed before returning.
                    sheet.SuspendDataChangedEvents();

                    sheet["B13"] = new DropdownListCell(new List<string> { "" });
                    sheet.Cells["B13"].Data = "";

                    sheet.ResumeDataChangedEvents();

                    return;
                }

                if (model != null)
                {
                    decimal 掘削巾;
                    decimal 掘削長;

                    if (is単独桝)
                    {
                        掘削巾 = model.桝単独桝掘削巾;
                        掘削長 = model.桝単独桝掘削長;
                    }
                    else
                    {
                        掘削巾 = model.取付同時桝掘削巾;
                        掘削長 = model.取付同時桝掘削長;
                    }

                    var 掘削深 = model.掘削深;

                    // Only the width goes into this sheet; length and depth go into the
                    // cross-section sheet below.
                    sheet.Cells["B9"].Data = 掘削巾;

                    var target_sheet = rg桝断面.CurrentWorksheet;

                    var 列総数 = target_sheet.ColumnCount;
                    // Column 0 is skipped. Only columns whose row 1 reads "桝" get the length in
                    // row 2 and the depth in row 4, e.g. if column 3 shows "桝", cells [2,3] and
                    // [4,3] are overwritten and the other columns keep their values.
                    for (int i = 1; i < 列総数; i++)
                    {
                        var target = target_sheet.Cells[1, i].Data.ComboBoxConvertToString();

                        if (target == "桝")
                        {
                            target_sheet.Cells[2, i].Data = 掘削長;
                            target_sheet.Cells[4, i].Data = 掘削深;
                        }
                    }
                }

                // The selected text is turned back into its key for the service. This call passes
                // false; the B10 branch passes true.
                var 桝蓋ComboBoxDataList = _桝取本入力Service.Create桝蓋ComboBoxListData
                                                             (
                                                                _桝取本入力Service.ConvertValueToKey(_桝ComboBoxData, selectData)
                                                               ,
                                                                false
                                                             );

                // Assigning a new DropdownListCell replaces B13's cell body, so it resets the
                // cell's selection.
                sheet["B13"] = new DropdownListCell(桝蓋ComboBoxDataList);

                // The lid defaults to "Co蓋" when the new list offers it; otherwise the cell is
                // left empty.
                if (桝蓋ComboBoxDataList.Contains("Co蓋"))
                {
                    sheet.Cells["B13"].Data = "Co蓋";
                }
                else
                {
                    sheet.Cells["B13"].Data = string.Empty;
                }

                return;
            }
            else if (position.Equals("B10"))
            {
                var selectData = e.Cell.Data.ComboBoxConvertToString();
                var selectKey = _桝ComboBoxData
                                .Where(a => a.Value == selectData)
                                .Select(a => a.Key)
                                .First();

                var model = CacheDataStore.桝List
                                              .Where(a => a.ID == selectKey)
                                              .FirstOrDefault();

                // Builds the lid list for B11 from the same B10 selection, passing true as the
                // second argument.
                var 桝蓋ComboBoxDataList = _桝取本入力Service.Create桝蓋ComboBoxListData
                                                             (
                                                                _桝取本入力Service.ConvertValueToKey(_桝ComboBoxData, selectData)
                                                               ,
                                                                true
                                                             );

                // B11 is replaced and then defaulted the same way as B13 in the B12 branch.
                sheet["B11"] = new DropdownListCell(桝蓋ComboBoxDataList);

                if (桝蓋ComboBoxDataList.Contains("Co蓋"))
                {
                    sheet.Cells["B11"].Data = "Co蓋";
                }
                else
                {
                    sheet.Cells["B11"].Data = string.Empty;
                }

                return;
            }
            else if (position.Equals("B2") ||
                     position.Equals("B3") ||
                     position.Equals("B4") ||
                     position.Equals("B5") ||
                     position.Equals("B6"))
            {
                // B2–B6 act as defaults for every section: the new value is written into the
                // matching row of each data column of the 桝 cross-section sheet.
                var target_sheet = rg桝断面.CurrentWorksheet;

                var 列総数 = target_sheet.ColumnCount;

                // 列数0，1のとき帰る
                if (列総数 < 2)
                {
                    return;
                }

                if (position.Equals("B2"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        // GetHashCode on the enum member is used as the row index; the loop runs
                        // over columns 1 to ColumnCount−1.
                        target_sheet.Cells[桝_断面_RowNo.単価区分.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B3"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[桝_断面_RowNo.施工区分.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B4"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[桝_断面_RowNo.発生土処分方法.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B5"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[桝_断面_RowNo.改良土運搬方法.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B6"))
                {
                    // Road-status keys in this list (0 and 4 for 桝) take B6's restoration type;
                    // every other status forces "即日復旧".
                    var 舗装路面状態コードList = new List<int>()
                    {
                        0,
                        4,
                    };

                    for (int i = 1; i < 列総数; i++)
                    {
                        var 路面状況 = target_sheet.Cells[桝_断面_RowNo.路面状況.GetHashCode(), i].Data.ComboBoxConvertToString();

                        // FirstOrDefault returns 0 when the column's text matches no entry, so a
                        // blank or unknown road status counts as key 0 and receives B6's value.
                        var 路面状況キー = _桝路面状況ComboBoxData
                                          .Where(a => a.Value.Equals(路面状況))
                                          .Select(a => a.Key)
                                          .FirstOrDefault();

                        // Example: a column whose status maps to key 4 gets B6's value, while one
                        // mapping to key 3 gets "即日復旧".
                        if (舗装路面状態コードList.Contains(路面状況キー))
                        {
                            target_sheet.Cells[桝_断面_RowNo.復旧タイプ.GetHashCode(), i].Data = e.Cell.Data;
                        }
                        else
                        {
                            target_sheet.Cells[桝_断面_RowNo.復旧タイプ.GetHashCode(), i].Data = "即日復旧";
                        }
                    }
                }

                return;
            }
        }

        /// <summary>
        /// Handles only B2–B6 of the 取付管 grid and writes the values into rg取付管断面, in the same way
        /// as the 桝 handler.
        /// </summary>
        private void 取付管Grid変更イベント(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (Worksheet)sender;
            var position = e.Cell.Position;

            if (position.Equals("B2") ||
                position.Equals("B3") ||
                position.Equals("B4") ||
                position.Equals("B5") ||
                position.Equals("B6"))
            {
                var target_sheet = rg取付管断面.CurrentWorksheet;

                var 列総数 = target_sheet.ColumnCount;

                // 列数0，1のとき帰る
                if (列総数 < 2)
                {
                    return;
                }

                if (position.Equals("B2"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[取付管_断面_RowNo.単価区分.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B3"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[取付管_断面_RowNo.施工区分.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B4"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[取付管_断面_RowNo.発生土処分方法.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B5"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[取付管_断面_RowNo.改良土運搬方法.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B6"))
                {
                    // For 取付管 the keys that keep B6's restoration type are 0, 1 and 2, not the 桝
                    // set.
                    var 舗装路面状態コードList = new List<int>()
                    {
                        0,
                        1,
                        2
                    };

                    for (int i = 1; i < 列総数; i++)
                    {
                        var 路面状況 = target_sheet.Cells[取付管_断面_RowNo.路面状況.GetHashCode(), i].Data.ComboBoxConvertToString();

                        // An unmatched road status yields key 0 here too, so that column receives
                        // B6's value.
                        var 路面状況キー = _取付管路面状況ComboBoxData
                                          .Where(a => a.Value.Equals(路面状況))
                                          .Select(a => a.Key)
                                          .FirstOrDefault();

                        if (舗装路面状態コードList.Contains(路面状況キー))
                        {
                            target_sheet.Cells[取付管_断面_RowNo.復旧タイプ.GetHashCode(), i].Data = e.Cell.Data;
                        }
                        else
                        {
                            target_sheet.Cells[取付管_断面_RowNo.復旧タイプ.GetHashCode(), i].Data = "即日復旧";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles only B2–B6 of the 本管 grid and writes the values into rg本管断面, in the same way as
        /// the 取付管 handler.
        /// </summary>
        private void 本管Grid変更イベント(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            var sheet = (Worksheet)sender;
            var position = e.Cell.Position;

            if (position.Equals("B2") ||
                position.Equals("B3") ||
                position.Equals("B4") ||
                position.Equals("B5") ||
                position.Equals("B6"))
            {
                var target_sheet = rg本管断面.CurrentWorksheet;

                var 列総数 = target_sheet.ColumnCount;

                // 列数0，1のとき帰る
                if (列総数 < 2)
                {
                    return;
                }

                if (position.Equals("B2"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[本管_断面_RowNo.単価区分.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B3"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[本管_断面_RowNo.施工区分.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B4"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[本管_断面_RowNo.発生土処分方法.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B5"))
                {
                    for (int i = 1; i < 列総数; i++)
                    {
                        target_sheet.Cells[本管_断面_RowNo.改良土運搬方法.GetHashCode(), i].Data = e.Cell.Data;
                    }
                }
                else if (position.Equals("B6"))
                {
                    // 本管 uses the same 0, 1, 2 key set as 取付管 to decide which columns take B6's
                    // restoration type.
                    var 舗装路面状態コードList = new List<int>()
                    {
                        0,
                        1,
                        2
                    };

                    for (int i = 1; i < 列総数; i++)
                    {
                        var 路面状況 = target_sheet.Cells[本管_断面_RowNo.路面状況.GetHashCode(), i].Data.ComboBoxConvertToString();

                        // An unmatched road status yields key 0, so that column receives B6's
                        // value.
                        var 路面状況キー = _本管路面状況ComboBoxData
                                          .Where(a => a.Value.Equals(路面状況))
                                          .Select(a => a.Key)
                                          .FirstOrDefault();

                        if (舗装路面状態コードList.Contains(路面状況キー))
                        {
                            target_sheet.Cells[本管_断面_RowNo.復旧タイプ.GetHashCode(), i].Data = e.Cell.Data;
                        }
                        else
                        {
                            target_sheet.Cells[本管_断面_RowNo.復旧タイプ.GetHashCode(), i].Data = "即日復旧";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out one column per entry of _data.桝取本入力.取付管断面List on the given sheet; an empty list
        /// writes nothing.
        /// </summary>
        private void 断面レイアウト作成_取付管(Worksheet sheet)
        {
            // Pairs each section with its zero-based index; the sheet column is index + 1, leaving
            // column 0 untouched here.
            var list = _data.桝取本入力.取付管断面List.Select((value, index) => (value, index));

            foreach (var (value, index) in list)
            {
                var countNum = index + 1;

                // The header row shows "断面1", "断面2" and so on, centred, grey and read-only.
                sheet[取付管_断面_RowNo.ヘッダー.GetHashCode(), countNum] = "断面" + countNum;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].Style.BackColor = ReoGridSttings.グレー;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー.GetHashCode(), countNum, 1, 1].IsReadonly = true;

                // The second header row is blank, light purple and read-only.
                sheet[取付管_断面_RowNo.ヘッダー2.GetHashCode(), countNum] = string.Empty;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].Style.VerticalAlign = ReoGridVerAlign.Middle;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].Style.BackColor = ReoGridSttings.薄紫;
                sheet.Ranges[取付管_断面_RowNo.ヘッダー2.GetHashCode(), countNum, 1, 1].IsReadonly = true;

                // 小数点セルの形式
                sheet.SetRangeDataFormat(取付管_断面_RowNo.掘削延長.GetHashCode(), countNum, 5, 1,
                    CellDataFormatFlag.Number,
                    ReoGridSttings.小数セル用フォーマット
                );

                sheet.SetRangeDataFormat(取付管_断面_RowNo.斜め切断厚.GetHashCode(), countNum, 1, 1,
                    CellDataFormatFlag.Number,
                    ReoGridSttings.小数セル用フォーマット
                );

                sheet.Ranges[取付管_断面_RowNo.掘削延長.GetHashCode(), countNum, 6, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;
                sheet.Ranges[取付管_断面_RowNo.斜め切断厚.GetHashCode(), countNum, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Center;

                var DropdownListCell路面状況 = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_取付管路面状況ComboBoxData));
                // countNum and index are declared inside the loop, so each column's handler
                // captures its own values. The handler reads the text in row 1 of its column,
                // turns it into a road-status code, and passes the zero-based index to the tab
                // update and the column number to the section update.
                DropdownListCell路面状況.SelectedItemChanged += (s, e) =>
                {
                    var コード = _取付管路面状況ComboBoxData
                                .Where(a => a.Value.Equals(sheet[1, countNum].ToString()))
                                .Select(a => a.Key)
                                .FirstOrDefault();

                    取付管路面状況変更_Tab更新(index, sheet[1, countNum].ToString());
                    取付管路面状況変更_断面更新(countNum, コード, sheet);
                };

                var DropdownListCell復旧タイプ = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_復旧タイプComboBoxData));
                // Also resolves the road-status code from row 1 of the same column, so the
                // restoration update sees the column's current road status.
                DropdownListCell復旧タイプ.SelectedItemChanged += (s, e) =>
                {
                    var コード = _取付管路面状況ComboBoxData
                                .Where(a => a.Value.Equals(sheet[1, countNum].ToString()))
                                .Select(a => a.Key)
                                .FirstOrDefault();

                    取付管復旧タイプ変更(countNum, コード, sheet);
                };

                // The dropdowns that carry handlers are placed here; the others are plain option
                // lists built from their combo data.
                sheet[取付管_断面_RowNo.路面状況.GetHashCode(), countNum] = DropdownListCell路面状況;
                sheet[取付管_断面_RowNo.斜め切断タイプ.GetHashCode(), countNum] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_斜め切断タイプComboBoxData));
                sheet[取付管_断面_RowNo.復旧タイプ.GetHashCode(), countNum] = DropdownListCell復旧タイプ;

                // These four rows are the ones the B2–B5 handlers above fill for every column.
                sheet[取付管_断面_RowNo.単価区分.GetHashCode(), countNum] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_単価区分ComboBoxData));
                sheet[取付管_断面_RowNo.施工区分.GetHashCode(), countNum] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_施工区分ComboBoxData));
                sheet[取付管_断面_RowNo.発生土処分方法.GetHashCode(), countNum] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_発生土処分方法ComboBoxData));
                sheet[取付管_断面_RowNo.改良土運搬方法.GetHashCode(), countNum] = new DropdownListCell(_桝取本入力Service.ComboBoxListData作成(_改良土運搬方法ComboBoxData));

                // For a section whose road status is 街渠, the three rows starting at 掘削深_上流 are
                // tinted pale yellow.
                if (value.路面状況CODE.Equals((int)CommonConst.取付管_路面状況.街渠))
                {
                    sheet.Ranges[取付管_断面_RowNo.掘削深_上流.GetHashCode(), countNum, 3, 1].Style.BackColor = ReoGridSttings.薄黄;
                }
            }
        }
    }
}
