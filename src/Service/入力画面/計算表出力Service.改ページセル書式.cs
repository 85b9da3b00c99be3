/*
 * Works out page-break rows for the calculation-sheet printout and formats EPPlus worksheet cells
 * in place. The two static methods take candidate row numbers and a last row and return break
 * rows; they do not touch any sheet. The private instance methods each get an ExcelWorksheet and
 * 1-based row and column bounds. They merge vertical runs of equal text, lay out the two labels in
 * column 3 over a row block, and write a column 10 sum into column 11.
 */
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Drawing.Vml;
using OfficeOpenXml.Style;
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        #region MyRegion


        /// <summary>
        /// Each aggregation service below is created together with every 計算表出力Service instance.
        /// </summary>
        private Service.桝取本集計.桝取本集計Service _桝取本集計Service = new Service.桝取本集計.桝取本集計Service();
        private Service.集計.舗装集計_本復旧単独_集計Service _舗装集計入力集計Service = new Service.集計.舗装集計_本復旧単独_集計Service();
        private Service.陥没調査集計.陥没調査集計Service _陥没調査集計Service = new Service.陥没調査集計.陥没調査集計Service();
        private Service.集計.人孔補修工開削_集計Service _人孔補修工開削集計Service = new Service.集計.人孔補修工開削_集計Service();
        private Service.集計.人孔補修工機械_集計Service _人孔補修工機械集計Service = new Service.集計.人孔補修工機械_集計Service();
        private Service.集計.桝上部_集計Service _桝上部集計Service = new Service.集計.桝上部_集計Service();
        private Service.集計.内面被覆_集計Service _内面被覆集計Service = new Service.集計.内面被覆_集計Service();
        #endregion


        #region オブジェクト計算書プッシュ集計実装

        /// <summary>
        /// Chooses break rows from subBreakablePointList for each lineNumber at or past row 27. It
        /// prefers a point above the midpoint between the previous break and that line, and
        /// otherwise takes one below the midpoint. All candidates must lie after the previous break
        /// and no further than fall.
        /// </summary>
        public static List<int> GetPageBreaksFor計算諸元(List<int> lineNumbers, List<int> subBreakablePointList, int lastRowNo)
        {
            List<int> pageBreaks = new List<int>();
            // 計算書に合わせる（指定した行番号から下に印刷を行い、ページを切る）
            // 切る予定の行が下にないと上に向かってページを切りたいところまで動かしていく
            //  → 切り替わるタイミングで計算書と同じ行位置の場合、切らない。計算書との行位置が違ってきたら切る

            // ページの開始行。基本的に切替わるところで切るので、１ページ目の開始は２行目から
            int lastLineNumber = 0;

            // fall is the furthest row a break may use; it grows by each chosen break row.
            int fall = 27; //メインのページを切る場所

            try
            {
                foreach (var lineNumber in lineNumbers)
                {
                    // midLineNumber uses the previous break, not the new one, so lines whose
                    // midpoint leaves no candidate add nothing.
                    var midLineNumber = (lastLineNumber + lineNumber) / 2;

                    if (lineNumber >= 27)
                    {
                        // Row 27 itself is taken directly, giving lastLineNumber 27 and fall 54.
                        if (lineNumber == 27) { pageBreaks.Add(lineNumber); lastLineNumber = lineNumber; fall += lineNumber; continue; }
                        var candidates = subBreakablePointList.Where(z => z > midLineNumber + 1 && lastLineNumber < z && fall >= z);

                        // Example: lineNumbers [27, 60] and points [30, 45, 50]. After 27, fall is
                        // 54. For 60, mid = (27+60)/2 = 43, candidates above 44 and up to 54 are
                        // 45 and 50, so 50 is added and fall becomes 104.
                        if (candidates.Any()) { pageBreaks.Add(candidates.Max()); lastLineNumber = candidates.Max(); fall += lastLineNumber; }
                        else
                        {
                            // Fallback: the largest point below the midpoint, still after the last
                            // break and within fall.
                            candidates = subBreakablePointList.Where(z => z < midLineNumber - 1 && lastLineNumber < z && fall >= z);
                            if (candidates.Any()) { pageBreaks.Add(candidates.Max()); lastLineNumber = candidates.Max(); fall += lastLineNumber; }
                        }
                    }
                }

                //集計最大値から27以上余っている時

                if (pageBreaks.Any())
                {
                    // One extra break is tried when more than 27 rows remain after the highest
                    // break.
                    if (lastRowNo - pageBreaks.Max() > 27)
                    {

                        var midLineNumber = (lastLineNumber + pageBreaks.Max()) / 2;
                        var candidates = subBreakablePointList.Where(z => z > midLineNumber + 1 && lastLineNumber < z && fall >= z);

                        if (candidates.Any()) { pageBreaks.Add(candidates.Max()); lastLineNumber = candidates.Max(); fall += lastLineNumber; }
                        else
                        {
                            candidates = subBreakablePointList.Where(z => z < midLineNumber - 1 && lastLineNumber < z && fall >= z);
                            if (candidates.Any()) { pageBreaks.Add(candidates.Max()); lastLineNumber = candidates.Max(); fall += lastLineNumber; }
                        }
                    }
                }
                else
                {
                    // With no breaks yet, the largest point below 27 is used. If there is none,
                    // Max throws and the catch returns the empty list.
                    if (lastRowNo > 27)
                        pageBreaks.Add(subBreakablePointList.Where(z => z < fall).Max());
                }

                return pageBreaks;
            }
            catch (Exception)
            {
                // Any exception returns the breaks found so far rather than propagating.
                return pageBreaks;
            }
        }

        //改ページ対象行に合わせた計算書の計算諸元の改ページ情報を取得
        public static List<int> GetPageBreaks(List<int> lineNumbers, int lastRowNo)
        {
            // 計算書に合わせる（指定した行番号から下に印刷を行い、ページを切る）
            // 切る予定の行が下にないと上に向かってページを切りたいところまで動かしていく
            //  → 切り替わるタイミングで計算書と同じ行位置の場合、切らない。計算書との行位置が違ってきたら切る

            // ページの開始行。基本的に切替わるところで切るので、１ページ目の開始は２行目から
            List<int> pageBreaks = new List<int>();
            // The first page ends at row 38 and each later page spans 46 rows from the previous
            // break.
            int currentPageStart = 0;

            int currentPageEnd = 38;

            // The loop stops only when a break lands exactly on lastRowNo, so lastRowNo has to be
            // reachable among lineNumbers.
            while (lastRowNo != currentPageStart)
            {
                // ページ終了行が改ページ対象リストにあるかどうか
                if (lineNumbers.Contains(currentPageEnd))
                {
                    pageBreaks.Add(currentPageEnd);
                    currentPageStart = currentPageEnd; // 次ページ開始
                    currentPageEnd += 46; // 次ページ終了
                }
                else
                {
                    // 改ページ対象が見つかるまで、上に向かって探索
                    for (int i = 0; i < currentPageEnd; i++)
                    {
                        // Steps the end row upward until it hits a listed row. Example:
                        // lineNumbers {35, 80, 100}, lastRowNo 100: 38 moves to 35, then 81 to 80,
                        // then 126 to 100, giving [35, 80, 100].
                        --currentPageEnd;

                        // 改ページ対象が見つかったら切る
                        if (lineNumbers.Contains(currentPageEnd))
                        {
                            pageBreaks.Add(currentPageEnd);
                            currentPageStart = currentPageEnd; // 次ページ開始
                            currentPageEnd += 46; // 次ページ終了
                            break;
                        }
                    }
                }
            }

            return pageBreaks;
        }

        /// <summary>
        /// Merges each run of equal text in the column across dataStartRow..dataEndRow. For column
        /// 5 it also merges columns 6 to 10 in row pairs within each run.
        /// </summary>
        private void 計算書範囲指定セル結合(ExcelWorksheet sheet, int column, int dataStartRow, int dataEndRow)
        {

            var maxNumber = dataEndRow;

            var valueTemp = string.Empty;

            var rowStart = dataStartRow;

            for (int row = dataStartRow; row <= maxNumber; row++)
            {
                var value = sheet.Cells[row, column].Value?.ToString();

                // Text is compared as strings, so a null cell and an empty string count as
                // different values.
                if (value != valueTemp)
                {
                    // Runs of a single row are not merged.
                    if (row - rowStart > 1)
                    {
                        sheet.Cells[rowStart, column, row - 1, column].Merge = true;

                        if (column == 5)
                        {
                            // Example: a run in rows 10-13 merges column 5 over 10-13, then rows
                            // 10-11 and 12-13 in columns 6-10. In an odd-length run the last row
                            // stays unpaired.
                            for (int row2 = rowStart; row2 < row - 1; row2 = row2 + 2)
                            {
                                sheet.Cells[row2, 6, row2 + 1, 6].Merge = true;
                                sheet.Cells[row2, 7, row2 + 1, 7].Merge = true;
                                sheet.Cells[row2, 8, row2 + 1, 8].Merge = true;
                                sheet.Cells[row2, 9, row2 + 1, 9].Merge = true;
                                sheet.Cells[row2, 10, row2 + 1, 10].Merge = true;

                            }
                        }
                    }

                    rowStart = row;
                    valueTemp = value;
                }
            }

            // The final run is closed here because the loop only merges when the value changes.
            if (maxNumber - rowStart > 0)
            {
                sheet.Cells[rowStart, column, maxNumber, column].Merge = true;
                if (column == 5)
                {
                    for (int row = rowStart; row < maxNumber; row = row + 2)
                    {
                        sheet.Cells[row, 6, row + 1, 6].Merge = true;
                        sheet.Cells[row, 7, row + 1, 7].Merge = true;
                        sheet.Cells[row, 8, row + 1, 8].Merge = true;
                        sheet.Cells[row, 9, row + 1, 9].Merge = true;
                        sheet.Cells[row, 10, row + 1, 10].Merge = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same run merging as 計算書範囲指定セル結合 but for one column only, with no paired merges.
        /// </summary>
        private void 計算諸元セル範囲指定結合(ExcelWorksheet sheet, int column, int dataStartRow, int dataEndRow)
        {

            var maxNumber = dataEndRow;

            var valueTemp = string.Empty;

            var rowStart = dataStartRow;

            for (int row = dataStartRow; row <= maxNumber; row++)
            {
                var value = sheet.Cells[row, column].Value?.ToString();

                if (value != valueTemp)
                {
                    if (row - rowStart > 1)
                    {
                        sheet.Cells[rowStart, column, row - 1, column].Merge = true;
                    }

                    rowStart = row;
                    valueTemp = value;
                }
            }

            if (maxNumber - rowStart > 0)
            {
                // Any exception from merging the final run is swallowed, leaving that run
                // unmerged.
                try
                {
                    sheet.Cells[rowStart, column, maxNumber, column].Merge = true;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Formats a column 3 block spanning startRow..endRow as one bordered cell holding two
        /// labels.
        /// </summary>
        private void 工種形状セル設定(ExcelWorksheet sheet, int startRow, int endRow)
        {
            int dif = endRow - startRow;

            // In a three-row block the labels stay where they are and only the middle row shrinks
            // to fit.
            if (dif == 2)
            {
                //工種と形状の間の縮小対象を設定
                sheet.Cells[startRow + 1, 3].Style.ShrinkToFit = true;

                using (var rng = sheet.Cells[startRow, 3, endRow, 3])
                {
                    var RS = ExcelBorderStyle.None;
                    var RSD = sheet.Cells["A2"].Style.Border.Top.Style;

                    rng.Style.Border.Top.Style = RS;
                    rng.Style.Border.Bottom.Style = RS;
                    rng.Style.Border.Right.Style = RS;
                    rng.Style.Border.Left.Style = RS;

                    rng.Style.Border.BorderAround(RS);
                    // The outline takes its style from the top border of A2.
                    rng.Style.Border.BorderAround(RSD);
                }
            }
            else
            {
                //3行以上の工種
                //階層を見て、書き込み対象の行を設定する
                var kai1 = 精算システム_維持補修.Util.Extension.StringExtension.ConvertToString(sheet.Cells[startRow, 3].Value);
                var kai2 = 精算システム_維持補修.Util.Extension.StringExtension.ConvertToString(sheet.Cells[startRow + 1, 3].Value);

                sheet.Cells[startRow, 3, endRow, 3].Value = null;

                //縮小を元に戻す
                sheet.Cells[startRow, 3, endRow, 3].Style.ShrinkToFit = false;

                //書き込み対象行をセットして書き込む
                int returnRow = startRow + dif / 2;

                // Labels are recentred: rows 10-15 give dif 5 and returnRow 12, so the labels go
                // to rows 12 and 13.
                sheet.Cells[returnRow, 3].Value = kai1;
                sheet.Cells[returnRow + 1, 3].Value = kai2;

                //工種と形状の間の縮小対象を設定
                sheet.Cells[returnRow + 1, 3].Style.ShrinkToFit = true;

                using (var rng = sheet.Cells[startRow, 3, endRow, 3])
                {
                    var RS = ExcelBorderStyle.None;
                    var RSD = sheet.Cells["A2"].Style.Border.Top.Style;

                    rng.Style.Border.Top.Style = RS;
                    rng.Style.Border.Bottom.Style = RS;
                    rng.Style.Border.Right.Style = RS;
                    rng.Style.Border.Left.Style = RS;

                    rng.Style.Border.BorderAround(RS);
                    rng.Style.Border.BorderAround(RSD);
                }
            }
        }

        private void 合計値の出力(ExcelWorksheet sheet, int dataStartRow, int dataEndRow)
        {
            //単価の列から合計値を算出

            decimal rowTotal;

            rowTotal = 0;

            // The sum covers dataStartRow through dataEndRow inclusive, reading each cell as text
            // and then as decimal. It is written as a string into column 11 of the first row only.
            for (int row = dataStartRow; row < dataEndRow + 1; row++)
            {
                rowTotal += 精算システム_維持補修.Util.Extension.StringExtension.ConvertToDecimal(精算システム_維持補修.Util.Extension.StringExtension.ConvertToString(sheet.Cells[row, 10].Value));
            }

            //合計金額を金額の列に出力する
            sheet.Cells[dataStartRow, 11].Value = 精算システム_維持補修.Util.Extension.StringExtension.ConvertToString(rowTotal);

        }

        #endregion
    }
}
