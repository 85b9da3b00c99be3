/*
 * Helpers for ReoGrid spreadsheet controls: setting up a sheet's look and editing behaviour,
 * sizing the control to its columns, number formats, copying pending cell edits into cell data,
 * and turning a sheet into an object array that keeps each row's tag. DefaultSettings sizes and
 * styles the current worksheet, the format helpers work from the row count already set, and
 * ReoGridConvertToArray reads rows from index 1 with each row's tag taken from column 0.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.Tag;
using 精算システム_維持補修.Service.Log;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;

namespace 精算システム_維持補修.Util
{
    public static class ReoGridUtil
    {
        /// <summary>
        /// The other helpers read RowCount and ColumnCount, so they see the size set here only when
        /// called afterwards.
        /// </summary>
        public static void DefaultSettings(this ReoGridControl rg, int rows, int columns)
        {
            rg.SetSettings(WorkbookSettings.ReadOnly_FreezeEditFocus, false);

            Worksheet sheet = rg.CurrentWorksheet;

            //行、列見出し表示セット
            sheet.SetSettings(WorksheetSettings.View_ShowHeaders, false);

            //見出しの選択を禁止
            sheet.SetSettings(WorksheetSettings.Edit_DisableHeaderSelection, true);

            //グリッド線を非表示
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);

            //選択範囲をグレー表示させない
            sheet.SetSettings(WorksheetSettings.View_WithoutFocusSelectionRangeStyle, true);

            //セル編集を有効
            sheet.SetSettings(WorksheetSettings.Edit_Editable, true);

            //選択範囲外に消えないように
            sheet.SetSettings(WorksheetSettings.Behavior_KeepSelectionInRange, true);

            // Cancelling the clipboard events blocks paste, copy and cut while cells stay
            // editable.
            sheet.BeforePaste += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCopy += (s, e) => { e.IsCancelled = true; };
            sheet.BeforeCut += (s, e) => { e.IsCancelled = true; };

            //コピペを無効化
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);

            //行数・列数を設定
            sheet.Resize(rows, columns);

            //すべてのセルに罫線
            sheet.SetRangeBorders(RangePosition.EntireRange, BorderPositions.All, new RangeBorderStyle { Color = Color.LightGray, Style = BorderLineStyle.Solid });

            //文字のフォント、サイズをセット
            sheet.Ranges[RangePosition.EntireRange].Style.FontSize = ReoGridSttings.FontSize;
            // Font settings go on the entire range after the resize, so every cell of the new size
            // gets them.
            sheet.Ranges[RangePosition.EntireRange].Style.FontName = ReoGridSttings.FontName;

            //全セル、上下中央整列
            sheet.Ranges[RangePosition.EntireRange].Style.VerticalAlign = unvell.ReoGrid.ReoGridVerAlign.Middle;
        }

        /// <summary>
        /// 帳票幅を自動調整
        /// </summary>
        public static void AdjustWidthSettings(ReoGridControl rg, int maxWidth)
        {
            Worksheet sheet = rg.CurrentWorksheet;

            //帳票の幅を調整
            int columns = sheet.ColumnCount;
            float width = 0;
            for (int c = 0; c < columns; c++)
            {
                width += sheet.GetColumnWidth(c);
            }
            // Sums every column width and adds 5 pixels; e.g. three columns of 80 give a width of
            // 245.
            rg.Width = (int)width + 5;

            //規定より帳票が大きければ規定値を上限とする
            if (maxWidth < rg.Width)
            {
                // The control never grows past maxWidth; e.g. with maxWidth 200 the 245 above
                // becomes 200.
                rg.Width = maxWidth;
            }
        }

        /// <summary>
        /// Every range starts at row index 1, leaving row 0 unchanged; columns 3 and 4 get the
        /// decimal format, column 1 is right-aligned and six columns from 3 are centred.
        /// </summary>
        public static void 計算実行表DefaultSettings(ReoGridControl rg)
        {
            Worksheet sheet = rg.CurrentWorksheet;

            sheet.SetRangeDataFormat(1, 3, sheet.RowCount, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);
            sheet.SetRangeDataFormat(1, 4, sheet.RowCount, 1, CellDataFormatFlag.Number, ReoGridSttings.小数セル用フォーマット);

            sheet.Ranges[1, 1, sheet.RowCount, 1].Style.HorizontalAlign = ReoGridHorAlign.Right;
            sheet.Ranges[1, 3, sheet.RowCount, 6].Style.HorizontalAlign = ReoGridHorAlign.Center;
            sheet.Ranges[1, 3, sheet.RowCount, 6].Style.VerticalAlign = ReoGridVerAlign.Middle;
        }

        /// <summary>
        /// range is a ReoGrid address string; values show decimalPlaces digits, no thousands
        /// separator and a leading minus, so 1234.5 with the default 3 shows 1234.500.
        /// </summary>
        public static void NumFormatSetting(Worksheet sheet, string range, short decimalPlaces = 3)
        {
            sheet.SetRangeDataFormat(range, CellDataFormatFlag.Number, 
                new unvell.ReoGrid.DataFormat.NumberDataFormatter.NumberFormatArgs() {
                    UseSeparator = false,
                    DecimalPlaces = decimalPlaces,
                    NegativeStyle = unvell.ReoGrid.DataFormat.NumberDataFormatter.NumberNegativeStyle.Minus
                });
        }

        /// <summary>
        /// 文字セルの初期化
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertCellStringData(string value)
        {
            //空白行はnullにして消す
            if (string.IsNullOrWhiteSpace(value))
            {
                // Blank or whitespace-only text becomes null so the cell is stored empty rather
                // than holding spaces.
                return null;
            }
            return value;
        }

        /// <summary>
        /// Depth-first search of the control tree; the child controls of a ReoGridControl are not
        /// searched further.
        /// </summary>
        private static List<ReoGridControl> GetAllReoGrids(Control parent)
        {
            var result = new List<ReoGridControl>();

            foreach (Control child in parent.Controls)
            {
                if (child is ReoGridControl grid)
                {
                    result.Add(grid);
                }
                else if (child.Controls.Count > 0)
                {
                    result.AddRange(GetAllReoGrids(child));
                }
            }
            return result;
        }


        /// <summary>
        /// Copies the text still being typed in a cell into that cell's data, across every
        /// worksheet of every grid found on the form, so values read afterwards include it.
        /// </summary>
        public static void ForceEditEnd(Form form)
        {
            try
            {
                var allGrids = GetAllReoGrids(form);
                foreach (var grid in allGrids)
                {
                    foreach (var sheet in grid.Worksheets)
                    {
                        if (sheet.EditingCell != null)
                        {
                            var pos = sheet.EditingCell.Position;
                            string text = sheet.CellEditText;

                            // The editor text is stored as a string, so a typed number reaches the
                            // cell as text rather than as a numeric value.
                            sheet.Cells[pos].Data = text;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are only logged; the caller continues even if some edits were not copied.
                LogService.OutputErrorLog(ex.Message);
            }
        }

        #region ReoGrid拡張メソッド
        /// <summary>
        /// ReoGridからobject[,]に変換を行う
        /// </summary>
        /// <param name="sheet">ワークシート</param>
        /// <returns>変換された値</returns>
        public static object[,] ReoGridConvertToArray(this Worksheet sheet)
        {
            // Reads sheet.Rows rows and ten columns starting at row 1 and column 1, so arr[r, c]
            // holds cell (r + 1, c + 1).
            RangePosition range = new RangePosition(1, 1, sheet.Rows, 10);

            object[,] arr = sheet.GetRangeData(range);

            for (int r = 0; r < arr.GetLength(0); r++)
            {
                // Sheet column 0 lies outside the range; its tag replaces arr[r, 0], overwriting
                // the value read from sheet column 1.
                object tag = sheet.Cells[r + 1, 0].Tag;
                if (tag != null)
                {
                    // A non-null tag is assumed to be a 計算実行GridRowTag; any other type throws
                    // InvalidCastException here.
                    計算実行GridRowTag t = (計算実行GridRowTag)tag;
                    if (t.Data != null)
                    {
                        t.Data.清算値 = sheet.Cells[r + 1, 4].Data.ConvertToString(); //奇数以外の行の場合、更新時に実施すると更新されない。（行の値をコピペしている都合上）
                        // The tag goes into the array with its 清算値 refreshed from sheet column 4.
                        arr[r, 0] = t;
                    }
                    else
                    {
                        arr[r, 0] = sheet.Cells[r + 1, 0].Tag;  //Tag情報を引き継ぐ
                    }
                }
                else
                {
                    arr[r, 0] = sheet.Cells[r + 1, 0].Tag;  //Tag情報を引き継ぐ
                }
            }

            return arr;
        }
        #endregion
    }
}
