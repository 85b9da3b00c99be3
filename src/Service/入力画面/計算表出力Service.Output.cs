/*
 * Builds the calculation-table Excel workbook from per-screen data. The Create methods turn a
 * CIVIL code plus calculation values into one 計算表計算書DataModel row, with name, shape and unit
 * number taken from the unit price master. Output then works through the screens in ascending key
 * order and copies two template sheets for each. The 計算書 copy gets two rows per item and a framed
 * work-type block with totals for each run of equal unit number and class. The 計算諸元 copy gets one
 * row per item, and its page breaks are derived from the first sheet's breaks. Finally the
 * templates are deleted, every sheet is protected and the workbook is saved.
 */
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        /// <summary>
        /// 計算表の行を作成（工種・形状・単価番号は単価マスタから、式と値は計算実行の行から）
        /// </summary>
        private 計算表計算書DataModel Create計算表計算書DataModel(string CIVILコード, string 施工区分, string 単価区分, 工種データ 工種, string 断面の場所, string 断面の路面状況)
        {
            // Work type, shape and unit number come from the master row found by CIVIL code. 単価区分
            // is placed in front of 施工区分 in a single string, so the grouping in Output treats two
            // rows as different when either part differs.
            単価EntityDataModel 単価 = 単価Util.単価情報の取得(CIVILコード);

            return new 計算表計算書DataModel()
            {
                単価番号 = 単価.単価コード,
                施工区分 = 単価区分 + 施工区分,
                工種 = 単価.名称,
                形状 = 単価.形状,
                断面の場所 = 断面の場所,
                断面の路面状況 = 断面の路面状況,
                計算式 = 工種.式,
                単位 = 工種.単位,
                計算値 = 工種.計算値,
                清算値 = 工種.清算値
            };
        }

        /// <summary>
        /// 内面被覆（工法ごとの数量を1行）
        /// </summary>
        private 計算表計算書DataModel Create計算表計算書DataModel_内面被覆(string CIVILコード, string 施工区分, string 単価区分, string 単位, string 数量, string 工法)
        {
            // 内面被覆 rows have no formula and no settlement value. The method name goes in the 断面の場所
            // column, and because 清算値 is empty, column 10 in Output falls back to 計算値.
            単価EntityDataModel 単価 = 単価Util.単価情報の取得(CIVILコード);

            return new 計算表計算書DataModel()
            {
                単価番号 = 単価.単価コード,
                施工区分 = 単価区分 + 施工区分,
                工種 = 単価.名称,
                形状 = 単価.形状,
                断面の場所 = 工法,
                断面の路面状況 = string.Empty,
                計算式 = string.Empty,
                単位 = 単位,
                計算値 = 数量,
                清算値 = string.Empty
            };
        }

        /// <summary>
        /// 内面被覆の保安要員（工法の数量を取り出す）
        /// </summary>
        private 計算表計算書DataModel Create計算表計算書DataModel_内面被覆_保安要員(string CIVILコード, string 施工区分, string 単価区分, string 単位, string 本管形成工法_数量, string 本管止水工法_数量, string 取付管反転工法_数量, string 工法)
        {
            // Picks the quantity by method name. Any value other than the first two names falls
            // through to 取付管反転工法_数量.
            string 数量 = 工法 == "本管形成工法" ? 本管形成工法_数量 : 工法 == "本管止水工法" ? 本管止水工法_数量 : 取付管反転工法_数量;

            return Create計算表計算書DataModel_内面被覆(CIVILコード, 施工区分, 単価区分, 単位, 数量, 工法);
        }

        /// <summary>
        /// 内面被覆の区分（緊昼・緊夜・迅昼・迅夜の数量を取り出す。区分を施工区分の欄に出す）
        /// </summary>
        private 計算表計算書DataModel Create計算表計算書DataModel_内面被覆_区分(string CIVILコード, string 区分, string 単位, string 緊昼_数量, string 緊夜_数量, string 迅昼_数量, string 迅夜_数量, string 工法)
        {
            // Any 区分 other than the first three falls through to 迅夜_数量. 区分 is passed as 施工区分 with
            // an empty 単価区分, so the class column shows the 区分 text by itself.
            string 数量 = 区分 == "緊昼" ? 緊昼_数量 : 区分 == "緊夜" ? 緊夜_数量 : 区分 == "迅昼" ? 迅昼_数量 : 迅夜_数量;

            return Create計算表計算書DataModel_内面被覆(CIVILコード, 区分, string.Empty, 単位, 数量, 工法);
        }

        /// <summary>
        /// 計算表出力：画面ごとに「計算書n」「計算諸元n」のシートを雛形からコピーして書き込む。
        /// 計算書は1行を2段（工種／形状）で出し、単価番号・区分ごとに数量の合計を出す。
        /// </summary>
        private string Output(Dictionary<int, 計算表ExcelModel> excelData)
        {
            // Rows above this one belong to the template header; the title goes into A1.
            const int 開始行 = 3;

            // The connection is disposed at the end of this block, after the workbook has been
            // saved.
            using (ExcelFileConnection fileConnection = new ExcelFileConnection("01維補_計算表.xlsx", "維補_計算表.xlsx"))
            {
                ExcelWorkbook book = fileConnection.Excel.Workbook;

                // Copies are made in key order, so sheet n always pairs 計算書n with 計算諸元n for the
                // same key.
                foreach (var data in excelData.OrderBy(a => a.Key))
                {
                    #region 計算書
                    ExcelWorksheet sheet = book.Worksheets.Copy("計算書", $"計算書{data.Key}");
                    sheet.Cells["A1"].Value = data.Value.タイトル;

                    int row = 開始行;
                    int groupStart = 開始行;
                    List<int> 行末List = new List<int>();
                    List<計算表計算書DataModel> list = data.Value.計算表計算書DataModelList;

                    // Each item takes two rows. Columns 1, 2, 4 and 5 are written on both rows so
                    // they can be merged vertically later. Columns 6 to 10 are written only on the
                    // upper row.
                    foreach ((計算表計算書DataModel item, int index) in list.Select((value, index) => (value, index)))
                    {
                        for (int r = row; r < row + 2; r++)
                        {
                            sheet.Cells[r, 1].Value = item.単価番号;
                            sheet.Cells[r, 2].Value = item.施工区分;
                            sheet.Cells[r, 4].Value = item.断面の場所;
                            sheet.Cells[r, 5].Value = item.断面の路面状況;
                        }
                        sheet.Cells[row, 6].Value = item.計算式;
                        sheet.Cells[row, 7].Value = item.計算値;
                        sheet.Cells[row, 8].Value = item.清算値;
                        sheet.Cells[row, 9].Value = item.単位;
                        // Column 10 shows the settlement value when it is not blank; otherwise it
                        // shows the computed value.
                        sheet.Cells[row, 10].Value = string.IsNullOrWhiteSpace(item.清算値) ? item.計算値 : item.清算値;
                        sheet.Cells[row, 6].Style.WrapText = true;

                        // Work type and shape are written only for the first item of a group, on
                        // its upper and lower row, so one label heads the framed block.
                        if (groupStart == row)
                        {
                            sheet.Cells[row, 3].Value = item.工種;
                            sheet.Cells[row + 1, 3].Value = item.形状;
                        }

                        // Records the bottom row of each item as a candidate page-break position,
                        // so a break never falls between an item's two rows.
                        行末List.Add(row + 1);

                        // 単価番号・区分が変わるところで工種・形状の枠と合計
                        if (index == list.Count - 1 || list[index + 1].単価番号 != item.単価番号 || list[index + 1].施工区分 != item.施工区分)
                        {
                            // The group spans from groupStart to the current item's lower row, and
                            // the next group starts two rows down. Example: starting at row 3,
                            // three items with equal keys fill rows 3 to 8, and groupStart becomes
                            // 9.
                            工種形状セル設定(sheet, groupStart, row + 1);
                            合計値の出力(sheet, groupStart, row + 1);
                            groupStart = row + 2;
                        }
                        row += 2;
                    }

                    // row has moved past the last item, so row - 1 is its bottom row. With no
                    // items it would be 2, which is why the steps below are guarded by list.Any().
                    int 計算書最終行 = row - 1;
                    List<int> 計算書改ページ = new List<int>();
                    if (list.Any())
                    {
                        foreach (int column in new[] { 1, 2, 4, 5 })
                        {
                            計算書範囲指定セル結合(sheet, column, 開始行, 計算書最終行);
                        }
                        // The breaks are kept in 計算書改ページ because the 計算諸元 sheet derives its own
                        // breaks from them. When the list is empty, they stay an empty list.
                        計算書改ページ = GetPageBreaks(行末List, 計算書最終行);
                        計算書改ページ.ForEach(a => sheet.Row(a).PageBreak = true);
                    }
                    #endregion

                    #region 計算諸元
                    // The 計算諸元 sheet uses one row per item, starting at the same 開始行.
                    ExcelWorksheet sheet諸元 = book.Worksheets.Copy("計算諸元", $"計算諸元{data.Key}");
                    sheet諸元.Cells["A1"].Value = data.Value.タイトル;

                    row = 開始行;
                    List<int> 区切List = new List<int>();
                    List<計算表計算諸元DataModel> list諸元 = data.Value.計算表計算諸元DataModelList;

                    foreach ((計算表計算諸元DataModel item, int index) in list諸元.Select((value, index) => (value, index)))
                    {
                        sheet諸元.Cells[row, 1].Value = item.断面の場所;
                        sheet諸元.Cells[row, 2].Value = item.断面の路面状況;
                        sheet諸元.Cells[row, 3].Value = item.タイプ;
                        sheet諸元.Cells[row, 4].Value = item.計算式;
                        sheet諸元.Cells[row, 5].Value = item.単位;

                        // Marks the last row of each run of equal 断面の場所 as a candidate break for
                        // the 計算諸元 sheet.
                        if (index == list諸元.Count - 1 || list諸元[index + 1].断面の場所 != item.断面の場所)
                        {
                            区切List.Add(row);
                        }
                        row++;
                    }

                    if (list諸元.Any())
                    {
                        計算諸元セル範囲指定結合(sheet諸元, 1, 開始行, row - 1);
                        計算諸元セル範囲指定結合(sheet諸元, 2, 開始行, row - 1);
                        // Only columns 1 and 2 are merged here. Breaks come from the 計算書 breaks
                        // combined with the section boundaries up to the last written row.
                        GetPageBreaksFor計算諸元(計算書改ページ, 区切List, row - 1).ForEach(a => sheet諸元.Row(a).PageBreak = true);
                    }
                    #endregion
                }

                // 雛形のシートは画面のシートができたときだけ消す（シートのないブックは保存できない）
                if (excelData.Any())
                {
                    book.Worksheets.Delete("計算書");
                    book.Worksheets.Delete("計算諸元");
                }

                // Runs after the template deletions. Every sheet left in the book gets the same
                // password, including any other sheets the template contains.
                foreach (ExcelWorksheet ws in book.Worksheets)
                {
                    ws.Protection.SetPassword("SHEET_PASSWORD_PLACEHOLDER");
                }

                fileConnection.Excel.Save();

                // Returns the output file name, not the template name.
                return fileConnection._OutPutFileName;
            }
        }
    }
}
