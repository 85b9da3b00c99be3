/*
 * Extends the shared grid binder with a pink title-row writer that returns the next row, and with
 * a BindToGridView共通 overload that takes the caller's argument names. Both write through the base
 * class's column layout and header tagging.
 */
using 精算システム_維持補修.Const;
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Service.計算実行;
using 精算システム_維持補修.Util;
using unvell.ReoGrid;


namespace 精算システム_維持補修.ViewHelper.Form20舗装集計計算実行
{
    public class 舗装集計計算実行ReoGridHelper : BaseReoGridHelper
    {
        /// <summary>
        /// Writes a pink, left-aligned title band 行END columns wide and tags column 0 as a header.
        /// Example: row 3 returns 4, so the caller continues directly below.
        /// </summary>
        public int BindToGridViewPinkHeaderRow(string title, Worksheet ws, int row)
        {
            ws.Cells[row, 計算実行Service.行Field.タイプ_工種].Data = title;

            //セルの色を付ける
            ws.Ranges[row, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.BackColor = ReoGridSttings.ピンク;

            //タイトルを左に寄せる
            ws.Ranges[row, 計算実行Service.行Field.タイプ_工種, 1, 計算実行Service.行END].Style.HorizontalAlign = ReoGridHorAlign.Left;

            ws.Cells[row, 0].Tag = new 計算実行GridRowTag() { IsHeader = true };
            return row + 1;
        }

        /// <summary>
        /// Form18の呼出し形（引数名）で基底のBindToGridView共通へ渡す
        /// </summary>
        public int BindToGridView共通(IEnumerable<IRowData> source, Worksheet sheet, string subTitle, int currentRow, bool delFlag)
        {
            // delFlag becomes titleOnly: when true, the title is still written for an empty source
            // and the row after it is returned.
            return BindToGridView共通(source, sheet, subTitle, currentRow, titleOnly: delFlag);
        }
    }
}
