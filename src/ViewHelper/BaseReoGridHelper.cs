/*
 * Writes calculation rows (IRowData) into a ReoGrid worksheet with one grid row per item, with
 * optional section title rows above each group. The two binders write a title, then pass each item
 * to BindToGridViewRow, which tags column 0 with the item, fills the fixed columns named by
 * 計算実行Service.行Field, installs per-row dropdown cells, and sets colours and read-only state from
 * the item's type, flags and CIVIL code. Each binder returns the next free row so that callers can
 * stack sections one after another. Column 0 tags mark each row as a header or as a data row, and
 * BeforeCellEditEvent reads them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;

namespace 精算システム_維持補修.ViewHelper
{
    public class BaseReoGridHelper
    {
        //施工区分ドロップダウンは使いまわしできないので作成時毎回新規作成してくだされ
        public DropdownListCell _ComboBoxData施工区分;

        /// <summary>
        /// The Create methods ask this service for the dropdown choices and build a new cell from
        /// them on each call.
        /// </summary>
        private 計算実行Service _計算実行Service = new 計算実行Service();

        /// <summary>
        /// Called once per qualifying row by BindToGridViewRow; the list shows only each entry's
        /// Value text.
        /// </summary>
        public DropdownListCell Create施工区分DropdownListCell()
        {
            return new DropdownListCell(_計算実行Service.GetComboBoxData施工区分().Select(a => a.Value).ToList());
        }

        public DropdownListCell Create単価区分DropdownListCell()
        {
            return new DropdownListCell(_計算実行Service.GetComboBoxData単価区分().Select(a => a.Value).ToList());
        }

        /// <summary>
        /// Returns the row after the block. Example: title given, startRowNum 10, three items gives
        /// a title at 10, items at 11–13, and a return value of 14. With no title, startRowNum
        /// drops to 9, so the items fill 10–12 and 13 is returned.
        /// </summary>
        public int BindToGridView共通(IEnumerable<IRowData> data, Worksheet sheet, string title, int startRowNum, bool titleOnly = false)
        {
            // Empty data with titleOnly false writes nothing and leaves the row unchanged; with
            // titleOnly true and an empty list, only the title is written and startRowNum + 1 is
            // returned.
            if ((data == null || !data.Any()) && !titleOnly )
            {
                return startRowNum;
            }
            if (string.IsNullOrEmpty(title))
            {
                // Stepping back one row lets the first item land on startRowNum itself, with no
                // blank row where the title would be.
                startRowNum--;
            }
            else
            {
                BindToGridViewHeaderRow(title, sheet, startRowNum);
            }

            foreach (var item in data.Select((IRowData value, int index) => (value, index)))
            {
                var value = item.Item1;
                var index = item.Item2;
                var wirteRowNum = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, wirteRowNum);
            }
            return startRowNum + 1 + data.Count();
        }

        /// <summary>
        /// Same as BindToGridView共通, but the title row is pink, and an optional second blue title
        /// row follows it. Example: start 10, both titles and two items gives pink at 10, blue at
        /// 11, items at 12–13, and a return value of 14.
        /// </summary>
        public int BindToGridView共通_Pink(IEnumerable<IRowData> data, Worksheet sheet, string title,string second_title, int startRowNum, bool titleOnly = false)
        {
            if ((data == null || !data.Any()) && !titleOnly)
            {
                return startRowNum;
            }
            if (string.IsNullOrEmpty(title))
            {
                startRowNum--;
            }
            else
            {
                BindToGridViewPinkHeaderRow2(title, sheet, startRowNum);
                if (!string.IsNullOrEmpty(second_title))
                {
                    // The += inside the argument moves startRowNum down one before the call, so
                    // the item rows and the return value both shift past the second title.
                    BindToGridViewHeaderRow(second_title, sheet, startRowNum += 1);
                }
            }

            foreach (var item in data.Select((IRowData value, int index) => (value, index)))
            {
                var value = item.Item1;
                var index = item.Item2;
                var wirteRowNum = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, wirteRowNum);
            }
            return startRowNum + 1 + data.Count();
        }

        /// <summary>
        /// Order matters. Dropdown cell bodies are installed before the Data writes so that the
        /// values land in them. The checks near the end (山留工, 計算式変更フラグ, CIVIL-03) override colours
        /// and read-only state set earlier.
        /// </summary>
        public void BindToGridViewRow(IRowData item, Worksheet sheet, int wirteRowNum)
        {
            // BeforeCellEditEvent finds the row's item through this column 0 tag.
            sheet.Cells[wirteRowNum, 0].Tag = new 計算実行GridRowTag() { Data = item };

            //施工区分ドロップダウンのセルは個別に作る
            if (!string.IsNullOrWhiteSpace(item.施工区分))
            {
                sheet[wirteRowNum, 計算実行Service.行Field.施工区分] = Create施工区分DropdownListCell();
            }

            //単価区分ドロップダウンのセルは個別に作る
            if (item.単価区分 != null && !item.変更不可行フラグ)
            {
                // Only rows with a non-null 単価区分 that are not locked get an editable, light-green
                // dropdown; other rows keep the worksheet's default cell.
                sheet[wirteRowNum, 計算実行Service.行Field.単価区分] = Create単価区分DropdownListCell();
                sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価区分].IsReadOnly = false;
                sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価区分].Style.BackColor = ReoGridSttings.薄緑;
            }

            sheet.Cells[wirteRowNum, 計算実行Service.行Field.タイプ_工種].Data = item.タイプ;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.式_工種名称].Data = item.式;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.計算値].Data = item.計算値;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.清算値].Data = item.清算値;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.単位].Data = item.単位;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価区分].Data = item.単価区分;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.施工区分].Data = item.施工区分;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価].Data = item.単価;
            sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価名称].Data = item.単価名称;
            // Fitted after all columns are filled, so wrapped text sets the height.
            sheet.AutoFitRowHeight(wirteRowNum, true);

            //単価が舗装本復旧単独の場合単価区分を「舗」に変更
            if (!string.IsNullOrWhiteSpace(item.CIVILコード) && 単価Util.is本復旧単独の単価(item.CIVILコード))
            {
                // Overwrites the 単価区分 value written a few lines above.
                sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価区分].Data = "舗";
            }

            //セルの色付け
            //変更不可行フラグ（材料・仮復旧・即日復旧、施工区分・単価区分にありのデータ）の場合、色付けしない
            if (!item.変更不可行フラグ)
            {
                // Both branches apply the same three colours and unlock 清算値 and 施工区分, so every row
                // that is not locked gets this styling whatever its TypeName.
                if (item.TypeName == "材料")
                {
                    //清算値
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.清算値, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;

                    //施工区分
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;

                    //単価
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.単価, 1, 1].Style.BackColor = ReoGridSttings.薄黄;

                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.清算値, 1, 1].IsReadonly = false;
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].IsReadonly = false;
                }
                else
                {
                    //清算値
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.清算値, 1, 1].Style.BackColor = ReoGridSttings.薄ピンク;

                    //施工区分
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].Style.BackColor = ReoGridSttings.薄緑;

                    //単価
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.単価, 1, 1].Style.BackColor = ReoGridSttings.薄黄;
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.清算値, 1, 1].IsReadonly = false;
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].IsReadonly = false;
                }
            }
            // For restoration rows marked as headers: one with a 式 is styled like a section title
            // (left, light-blue band 行END columns wide, red text across the columns from タイプ_工種 to
            // 式_工種名称), and one without a 式 gets right-aligned blue type text.
            if (item.TypeName == "仮復旧" || item.TypeName == "即日復旧")
            {
                if (item.ヘッダー行フラグ && !string.IsNullOrWhiteSpace(item.式))
                {
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.タイプ_工種, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Left;
                    //セルの色を付ける
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.薄青;

                    //文字の色
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行Field.式_工種名称].Style.TextColor = ReoGridSttings.赤;
                }
                else if (item.ヘッダー行フラグ && string.IsNullOrWhiteSpace(item.式))
                {
                    //工種欄右寄せ
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.タイプ_工種, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;

                    //工種欄の文字の色
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.タイプ_工種, 1, 1].Style.TextColor = ReoGridSttings.青;
                }
            }

            //山留工のブロック
            if (item.TypeName == "山留工" && item.選択フラグ == false)
            {
                //施工区分
                sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].IsReadonly = true;
                // Unselected 山留工 rows lose the green and yellow set above and become read-only in
                // 施工区分 and 単価.
                sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;

                //単価
                sheet.Ranges[wirteRowNum, 計算実行Service.行Field.単価, 1, 1].IsReadonly = true;
                sheet.Ranges[wirteRowNum, 計算実行Service.行Field.単価, 1, 1].Style.BackColor = ReoGridSttings.白;
            }

            if (item.TypeName == "埋戻工" || item.TypeName == "掘削工_路床掘削")
            {
                if (item.式 == "管控除" && string.IsNullOrWhiteSpace(item.タイプ))
                {
                    // A 管控除 line with a blank type is shown in green within the pipe-deduction
                    // part of these work types.
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.式_工種名称, 1, 1].Style.TextColor = ReoGridSttings.緑;
                }
            }

            if (item.式 == "L桝部" || item.式 == "L形部" 
                || item.式 == "舗装部" || item.式 == "計")
            {
                // Subtotal and part labels are shown in red.
                sheet.Ranges[wirteRowNum, 計算実行Service.行Field.式_工種名称, 1, 1].Style.TextColor = ReoGridSttings.赤;
            }


            if (item.計算式変更フラグ)
            {
                // Applied after the other 式 colour rules, so a changed formula always shows red.
                sheet.Cells[wirteRowNum, 計算実行Service.行Field.式_工種名称].Style.TextColor = ReoGridSttings.赤;
            }

            if (!string.IsNullOrWhiteSpace(item.CIVILコード))
            {
                if (item.CIVILコード.StartsWith("CIVIL-03"))
                {
                    // CIVIL-03 rows run last. They lock both category columns and replace any
                    // dropdowns created earlier with plain cells, then clear the values and whiten
                    // the backgrounds, undoing the earlier green styling.
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.単価区分, 1, 1].IsReadonly = true;
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].IsReadonly = true;
                    sheet[wirteRowNum, 計算実行Service.行Field.単価区分] = new CellBody();
                    sheet[wirteRowNum, 計算実行Service.行Field.施工区分] = new CellBody();
                    sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価区分].Data = string.Empty;
                    sheet.Cells[wirteRowNum, 計算実行Service.行Field.施工区分].Data = string.Empty;
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.単価区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                    sheet.Ranges[wirteRowNum, 計算実行Service.行Field.施工区分, 1, 1].Style.BackColor = ReoGridSttings.白;
                }

                if (item.TypeName == "追加工種")
                {
                    sheet.Cells[wirteRowNum, 計算実行Service.行Field.単価名称].Data = item.単価名称;
                }
            }
        }

        /// <summary>
        /// Writes a section title at startRowNum: left-aligned red title text and a light-blue band
        /// 行END columns wide. It tags column 0 as a header so the row carries no item.
        /// </summary>
        public void BindToGridViewHeaderRow(string title, Worksheet sheet, int startRowNum)
        {
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Data = title;
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Left;

            //セルの色を付ける
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.薄青;

            //文字の色
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 1].Style.TextColor = ReoGridSttings.赤;

            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true
            };
        }

        /// <summary>
        /// Like BindToGridViewHeaderRow, but with a pink band and the default text colour.
        /// </summary>
        public void BindToGridViewPinkHeaderRow2(string title, Worksheet sheet, int startRowNum)
        {
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Data = title;
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 1].Style.HorizontalAlign = ReoGridHorAlign.Left;

            //セルの色を付ける
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.ピンク;

            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag()
            {
                IsHeader = true
            };
        }

        /// <summary>
        /// The sender is expected to be the Worksheet, and the tag in column 0 is expected to be a
        /// 計算実行GridRowTag or null. The method returns early for untagged rows, header rows (which
        /// have no Data), and items without a タイプ.
        /// </summary>
        public void BeforeCellEditEvent(object sender, CellBeforeEditEventArgs e)
        {
            Worksheet worksheet = (Worksheet)sender;
            計算実行GridRowTag tag = (計算実行GridRowTag)worksheet.Cells[e.Cell.Position.Row, 0].Tag;

            if (tag == null || tag.Data == null || tag.Data.タイプ == null)
            {
                return;
            }
        }
    }
}
