/*
 * Binds the three restoration sections (材料, 仮復旧 and 即日復旧) into a worksheet. Each writes its own
 * coloured title row tagged as a header, then passes each item to the base BindToGridViewRow on
 * the rows below, and returns the next free row. Each also subscribes the base BeforeCellEditEvent
 * to the sheet's BeforeCellEdit. 材料 writes its title even when the list is empty, while the other
 * two write nothing in that case.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Util;
using System.Collections.Generic;
using unvell.ReoGrid;
using unvell.ReoGrid.CellTypes;
using unvell.ReoGrid.Events;
using 精算システム_維持補修.Service.計算実行;
using unvell.ReoGrid.Graphics;
using System.Linq;

namespace 精算システム_維持補修.ViewHelper.Form15計算実行
{
    public class 復旧ReoGridHelper : BaseReoGridHelper
    {

        /// <summary>
        /// Example: start 5 with two items gives a title at 5, items at 6–7, and a return value of
        /// 8. An empty list still writes the title and returns 6.
        /// </summary>
        public int BindTo材料(List<材料> data, Worksheet sheet, int startRowNum)
        {
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Data = "材料";
            // Light-blue band 行END columns wide, with red text over a range 式_工種名称 - 1 columns
            // wide.
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.薄青;
            //文字の色
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行Field.式_工種名称 - 1].Style.TextColor = ReoGridSttings.赤;

            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag() { IsHeader = true };

            foreach (var item in data.Select((値, index) => (値, index)))
            {
                var value = item.Item1;
                var index = item.Item2;

                // Category values are blanked on the item itself before binding, so no 施工区分
                // dropdown is created. BindToGridViewRow then clears and locks both columns for
                // CIVIL-03 anyway.
                if (!string.IsNullOrEmpty(value.CIVILコード) && value.CIVILコード.StartsWith("CIVIL-03"))
                {
                    value.単価区分 = string.Empty;
                    value.施工区分 = string.Empty;
                }

                var wirteRowNum = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, wirteRowNum);
            }
            //入力の制限を変えるため入れてくだされ
            sheet.BeforeCellEdit += BeforeCellEditEvent;

            return startRowNum + 1 + data.Count();
        }

        public int BindTo仮復旧(List<仮復旧> data, Worksheet sheet, int startRowNum)
        {
            // An empty or null list writes nothing and returns startRowNum unchanged, so no title
            // appears for a section with no rows.
            if (data == null || data.Count().Equals(0))
            {
                return startRowNum;
            }

            // Pink band 行END columns wide, with the title left-aligned.
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Data = "仮復旧";
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.薄ピンク;
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Style.HAlign = ReoGridHorAlign.Left;
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag() { IsHeader = true };

            foreach (var item in data.Select((値, index) => (値, index)))
            {
                var value = item.Item1;
                var index = item.Item2;
                var wirteRowNum = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, wirteRowNum);
            }
            //入力の制限を変えるため入れてくだされ
            sheet.BeforeCellEdit += BeforeCellEditEvent;
            // Example: start 12 with three items gives a title at 12, items at 13–15, and a return
            // value of 16.
            return startRowNum + 1 + data.Count();
        }
        public int BindTo即日復旧(List<即日復旧> data, Worksheet sheet, int startRowNum)
        {
            if (data == null || data.Count().Equals(0))
            {
                return startRowNum;
            }

            // Same layout as 仮復旧: pink band, left-aligned title, and a header tag.
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Data = "即日復旧";
            sheet.Ranges[startRowNum, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.薄ピンク;
            sheet.Cells[startRowNum, 計算実行Service.行Field.タイプ_工種].Style.HAlign = ReoGridHorAlign.Left;
            sheet.Cells[startRowNum, 0].Tag = new 計算実行GridRowTag() { IsHeader = true };

            foreach (var item in data.Select((値, index) => (値, index)))
            {
                var value = item.Item1;
                var index = item.Item2;
                var wirteRowNum = startRowNum + 1 + index;
                BindToGridViewRow(value, sheet, wirteRowNum);
            }
            //入力の制限を変えるため入れてくだされ
            sheet.BeforeCellEdit += BeforeCellEditEvent;

            return startRowNum + 1 + data.Count();
        }
    }
}
