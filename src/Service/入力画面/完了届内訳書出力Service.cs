/*
 * Builds the completion report breakdown workbook. Aggregation rows from 集計表作成Service are copied
 * into Excel row models and priced with a day or night unit price, or with a saved 清算値 correction
 * where one exists. Rows are then filtered to positive quantities and grouped into a non-common
 * block and a common temporary cost block, followed by subtotal, total, tax and grand total rows.
 * Output fills the cover sheet 完了届1 from saved project data, trims or copies the 内訳書1_n sheets to
 * fit the page count, writes 23 items per sheet, protects every sheet and saves. Export opens the
 * saved file, while Create添付ファイル用データ runs the same steps without writing a file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using OfficeOpenXml;
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Dao.集計表作成;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.Master.複合テーブル;
using 精算システム_維持補修.Model.ExcelModel.入力画面.完了届;
using 精算システム_維持補修.Model.ViewModel.工事情報;
using 精算システム_維持補修.Model.ViewModel.集計表作成;
using 精算システム_維持補修.Service.集計表作成;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    // 【完了届】内訳書出力
    public class 完了届内訳書出力Service : BaseService
    {
        /// <summary>
        /// Supplies the aggregation view model whose rows feed both Export and Create添付ファイル用データ.
        /// </summary>
        private 集計表作成Service _集計表作成Service = new 集計表作成Service();
        /// <summary>
        /// Used only by Get事務所名 to look up the office name for the cover sheet.
        /// </summary>
        private 集計表作成Dao _集計表作成Dao = new 集計表作成Dao();

        /// <summary>
        /// Order matters: 単価金額設定 must run before the &gt; 0 filter because it replaces 合計 with the
        /// final quantity. The filter must also come before 小計合計の設定, so the summary rows, which
        /// carry no 合計, are not dropped. Process.Start then opens the saved file path.
        /// </summary>
        public void Export()
        {
            // 集計表作成ViewModelの取得
            集計表作成ViewModel viewModel = _集計表作成Service.CreateViewModel(true);

            // 集計表作成DataModelからExcelDataModelへ変換
            List<完了届内訳書ExcelDataModel> excelDataModel = ConvertToExcelDataModel(viewModel.集計表作成DataModelList);

            // 単価金額の設定
            単価金額設定(excelDataModel);

            // 合計が0でない行のみ抽出
            excelDataModel = excelDataModel.Where(a => a.合計.ConvertToDecimal() > 0).ToList();

            // 小計・合計値の設定
            List<完了届内訳書ExcelDataModel> list = 小計合計の設定(excelDataModel);

            // 出力
            Process.Start(Output(list));
        }

        private List<完了届内訳書ExcelDataModel> ConvertToExcelDataModel(List<集計表作成DataModel> 集計表作成DataModelList)
        {
            List<完了届内訳書ExcelDataModel> list = new List<完了届内訳書ExcelDataModel>();

            foreach (集計表作成DataModel 集計表作成DataModel in 集計表作成DataModelList)
            {
                // Only descriptive fields and quantities are copied here; 単価 and 金額 stay unset
                // until 単価金額設定, which also overwrites 合計.
                完了届内訳書ExcelDataModel dataModel = new 完了届内訳書ExcelDataModel()
                {
                    単価コード = 集計表作成DataModel.単価コード,
                    単価区分 = 集計表作成DataModel.単価区分,
                    施工区分 = 集計表作成DataModel.施工区分,
                    工種 = 集計表作成DataModel.工種,
                    形状 = 集計表作成DataModel.形状,
                    単位 = 集計表作成DataModel.単位,
                    数量 = 集計表作成DataModel.数量,
                    合計 = 集計表作成DataModel.合計,
                    清算値 = 集計表作成DataModel.清算値,
                    備考 = 集計表作成DataModel.備考
                };
                list.Add(dataModel);
            }
            return list;
        }

        private void 単価金額設定(List<完了届内訳書ExcelDataModel> excelDataModel)
        {
            // Saved correction rows, searched below by CIVIL code, 施工区分 and 単価区分.
            List<集計表_修正EntityDataModel> list = DataStore.集計表集計Listデータ呼出();

            foreach (完了届内訳書ExcelDataModel item in excelDataModel)
            {
                // The CIVIL code mapped from 単価コード drives the price lookup, the day-price rule and
                // the correction match.
                string civilCode = 単価Util.CIVILコードの取得(item.単価コード);
                単価EntityDataModel unitPrice = 単価Util.単価情報の取得(civilCode);
                // The day price is the default when 施工区分 contains 昼 or the code belongs to
                // CIVIL-01; every other row starts from the late-night price 深夜間.
                string unitPriceString = (item.施工区分.Contains("昼") || civilCode.StartsWith("CIVIL-01")) ? unitPrice.昼 : unitPrice.深夜間;

                // 基本の単価設定
                if (!string.IsNullOrWhiteSpace(unitPrice.形状) && !unitPrice.形状.Contains("昼間・夜間"))
                {
                    // A 形状 naming only one time band overrides the choice above, with 昼間 tested
                    // first; a 形状 containing 昼間・夜間, or a blank one, keeps it. Example: 施工区分 昼 with
                    // a 形状 containing 夜間 but not 昼間 gives 深夜間.
                    if (unitPrice.形状.Contains("昼間"))
                    {
                        unitPriceString = unitPrice.昼;
                    }
                    else if (unitPrice.形状.Contains("夜間"))
                    {
                        unitPriceString = unitPrice.深夜間;
                    }
                }

                item.単価 = unitPriceString;
                // The 合計 copied from the aggregation row is replaced by the last 数量 entry, or "0"
                // when 数量 is empty.
                item.合計 = item.数量.Any() ? item.数量.Last() : 0.ToString();

                // A correction row matching CIVIL code, 施工区分 and 単価区分 (compared as strings)
                // replaces the quantity with its 清算値 when that value is not blank; only the first
                // match is used.
                if (list.Any(a => a.CIVILコード == civilCode && a.施工区分.ConvertToString() == item.施工区分.ConvertToString() && a.単価区分.ConvertToString() == item.単価区分.ConvertToString()))
                {
                    集計表_修正EntityDataModel 集計表_修正EntityDataModel = list.Where(a => a.CIVILコード == civilCode && a.施工区分.ConvertToString() == item.施工区分.ConvertToString() && a.単価区分.ConvertToString() == item.単価区分.ConvertToString()).First();
                    if (!string.IsNullOrWhiteSpace(集計表_修正EntityDataModel.清算値))
                    {
                        item.合計 = 集計表_修正EntityDataModel.清算値;
                    }
                }

                // The quantity is normalised through ConvertTo完了届数量 before the amount is computed,
                // so 金額 comes from the same figure that is printed in column 20.
                item.合計 = item.合計.ConvertToDecimal().ConvertTo完了届数量();
                item.金額 = 計算Util.金額計算(item.単価, item.合計);
            }
        }

        /// <summary>
        /// 小計合計の設定
        /// </summary>
        private List<完了届内訳書ExcelDataModel> 小計合計の設定(List<完了届内訳書ExcelDataModel> excelDataModel)
        {
            // Rows are split by CIVIL code prefix: CIVIL-01 and CIVIL-02 form the common temporary
            // cost block and everything else forms the first block. Each block is sorted by 単価コード
            // as a string.
            List<完了届内訳書ExcelDataModel> list = new List<完了届内訳書ExcelDataModel>();

            // 共通仮設費（CIVIL-02、CIVIL-01）以外の項目
            List<完了届内訳書ExcelDataModel> common_SmallPlus = excelDataModel.Where(a => !単価Util.CIVILコードの取得(a.単価コード).StartsWith("CIVIL-02") && !単価Util.CIVILコードの取得(a.単価コード).StartsWith("CIVIL-01")).OrderBy(a => a.単価コード).ToList();
            // 共通仮設費（CIVIL-02、CIVIL-01）項目
            List<完了届内訳書ExcelDataModel> common = excelDataModel.Where(a => 単価Util.CIVILコードの取得(a.単価コード).StartsWith("CIVIL-02") || 単価Util.CIVILコードの取得(a.単価コード).StartsWith("CIVIL-01")).OrderBy(a => a.単価コード).ToList();

            // 小計（共通仮設費以外）
            decimal 小計_共通仮設費以外 = common_SmallPlus.Sum(a => a.金額.ConvertToDecimal());
            // 小計（共通仮設費）
            decimal 小計_共通仮設費 = common.Sum(a => a.金額.ConvertToDecimal());
            // 計
            decimal 計 = 小計_共通仮設費以外 + 小計_共通仮設費;
            // 消費税相当
            decimal 消費税相当額 = 計算Util.消費税額計算(計);
            // 合計
            decimal 合計 = 計 + 消費税相当額;

            // Each block and its 小計 row appear only when the block has rows, while 計, 消費税相当額 and
            // 合計 are always appended, so the result has at least three rows. Example: amounts 1000
            // and 2000 plus one common row of 500 give 小計 3000, 小計 500, 計 3500, then the tax and
            // 3500 plus tax.
            if (common_SmallPlus.Any())
            {
                list.AddRange(common_SmallPlus);
                // Summary rows set only Key, 工種 and 金額; Output prints them in the same columns as
                // item rows.
                list.Add(new 完了届内訳書ExcelDataModel()
                {
                    Key = "小計_共通費以外",
                    工種 = "小計",
                    金額 = 小計_共通仮設費以外.ToString()
                });
            }

            if (common.Any())
            {
                list.AddRange(common);
                list.Add(new 完了届内訳書ExcelDataModel()
                {
                    Key = "小計_共通費",
                    工種 = "小計",
                    金額 = 小計_共通仮設費.ToString()
                });
            }

            list.Add(new 完了届内訳書ExcelDataModel()
            {
                Key = "計",
                工種 = "計",
                金額 = 計.ToString()
            });

            list.Add(new 完了届内訳書ExcelDataModel()
            {
                Key = "消費税相当額",
                工種 = "消費税相当額",
                金額 = 消費税相当額.ToString()
            });

            list.Add(new 完了届内訳書ExcelDataModel()
            {
                Key = "合計",
                工種 = "合計",
                金額 = 合計.ToString()
            });

            return list;
        }

        private string Output(List<完了届内訳書ExcelDataModel> excelDataModel)
        {
            // Each 内訳書 sheet holds 23 items, and each item takes two worksheet rows.
            int divideCount = 23;

            // Example: 50 rows give ceil(50 / 23) = 3 pages. Because 小計合計の設定 always adds three
            // rows, pageCount is at least 1.
            int pageCount = (int)Math.Ceiling(excelDataModel.Count / (double)divideCount);

            // Saved project data supplies the header fields for both the cover sheet and every
            // detail sheet.
            工事情報ViewModel 工事情報_保存データ = DataStore.工事情報_保存データ呼出();

            using (ExcelFileConnection fileConnection = new ExcelFileConnection("03維補_完了届_内訳書.xlsx", "維補_完了届_内訳書.xlsx"))
            {
                // The loop runs once, for the sheet 完了届1.
                for (int regionNo = 1; regionNo < 2; regionNo++)
                {
                    ExcelWorksheet sheet = fileConnection.Excel.Workbook.Worksheets[$"完了届{regionNo}"];
                    // Written as the detail page count plus one; AI3 on each detail sheet gets the
                    // same value.
                    sheet.Cells["AH5"].Value = (pageCount + 1).ToString();    // 完了届の内訳書のページ数
                    sheet.Cells["X8"].Value = 工事情報_保存データ.工期_完了_令和年;
                    sheet.Cells["AA8"].Value = 工事情報_保存データ.工期_完了_月;
                    sheet.Cells["AD8"].Value = 工事情報_保存データ.工期_完了_日;
                    // Rows 19 and 20 each receive the start date in columns I, L, O and the
                    // completion date, in W, Z, AC on row 19 and X, AA, AD on row 20.
                    sheet.Cells["I19"].Value = 工事情報_保存データ.工期_着手_令和年;
                    sheet.Cells["L19"].Value = 工事情報_保存データ.工期_着手_月;
                    sheet.Cells["O19"].Value = 工事情報_保存データ.工期_着手_日;
                    sheet.Cells["W19"].Value = 工事情報_保存データ.工期_完了_令和年;
                    sheet.Cells["Z19"].Value = 工事情報_保存データ.工期_完了_月;
                    sheet.Cells["AC19"].Value = 工事情報_保存データ.工期_完了_日;
                    sheet.Cells["I20"].Value = 工事情報_保存データ.工期_着手_令和年;
                    sheet.Cells["L20"].Value = 工事情報_保存データ.工期_着手_月;
                    sheet.Cells["O20"].Value = 工事情報_保存データ.工期_着手_日;
                    sheet.Cells["X20"].Value = 工事情報_保存データ.工期_完了_令和年;
                    sheet.Cells["AA20"].Value = 工事情報_保存データ.工期_完了_月;
                    sheet.Cells["AD20"].Value = 工事情報_保存データ.工期_完了_日;
                    sheet.Cells["D10"].Value = Get事務所名(工事情報_保存データ.工事番号);
                    sheet.Cells["W13"].Value = 工事情報_保存データ.メンテ代表理事;
                    sheet.Cells["S14"].Value = 工事情報_保存データ.会社住所1 + "\r\n" + 工事情報_保存データ.会社住所2;
                    sheet.Cells["S15"].Value = 工事情報_保存データ.施工会社名;
                    // The title printed before the representative name depends on the
                    // 報告書表示タイプ_代表取締役 flag.
                    sheet.Cells["Q16"].Value = 工事情報_保存データ.報告書表示タイプ_代表取締役 ? "代表取締役" : "代表取締役社長";
                    sheet.Cells["W16"].Value = 工事情報_保存データ.代表者名;
                    sheet.Cells["I17"].Value = AppConfig.元号数字;
                    sheet.Cells["G17"].Value = 名称Util.工事番号名称(工事情報_保存データ.工事番号);
                    sheet.Cells["Y17"].Value = 工事情報_保存データ.維補第号;
                    sheet.Cells["G18"].Value = 工事情報_保存データ.施工場所1 + 工事情報_保存データ.施工場所2;

                    // Fixed labels are written into the saved data object before 工事情報備考作成1 reads
                    // them; only labels 1 to 6 reach the remark text.
                    工事情報_保存データ.完了届一行目項目名1 = "本管補修工";
                    工事情報_保存データ.完了届一行目項目名2 = "取付管補修工";
                    工事情報_保存データ.完了届一行目項目名3 = "内面被覆";
                    工事情報_保存データ.完了届一行目項目名4 = "汚水(上部)ます";
                    工事情報_保存データ.完了届一行目項目名5 = "人孔上部";
                    工事情報_保存データ.完了届一行目項目名6 = "陥没調査";
                    工事情報_保存データ.完了届一行目項目名7 = "空洞調査";
                    工事情報_保存データ.完了届一行目項目名8 = "その他";

                    string 工事情報備考1 = 工事情報備考作成1(工事情報_保存データ);
                    sheet.Cells["F21"].Value = 工事情報備考1;

                    string 工事情報備考2 = 工事情報備考作成2(工事情報_保存データ);
                    sheet.Cells["F23"].Value = 工事情報備考2;

                    // Splitting on CRLF yields one more piece than there are breaks, so the left
                    // side counts line breaks in 備考1. Example: the label line plus 備考2 gives one
                    // break, so drawings for unchecked items are removed; with six or more breaks
                    // every drawing stays.
                    if (工事情報備考1.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length - 1 < 6)
                    {
                        RemoveShapes(sheet, 工事情報_保存データ);
                    }
                }

                // シートのコピー
                if (pageCount < 6)
                {
                    // Sheets above pageCount are deleted from 6 downward; for example, pageCount 2
                    // deletes 内訳書1_6 to 内訳書1_3. Exactly six pages leaves the sheets unchanged.
                    for (int i = 6; i > pageCount; i--)
                    {
                        fileConnection.Excel.Workbook.Worksheets.Delete($"内訳書1_{i}");
                    }
                }
                else if (pageCount > 6)
                {
                    // Sheets 7 to pageCount are copied from 内訳書1_1 before any data is written to
                    // it, so the copies start as empty templates.
                    for (int i = 7; i < pageCount + 1; i++)
                    {
                        fileConnection.Excel.Workbook.Worksheets.Copy("内訳書1_1", $"内訳書1_{i}");
                    }
                }

                // データの転記
                for (int sheetIndex = 1; sheetIndex < pageCount + 1; sheetIndex++)
                {
                    for (int regionNo = 1; regionNo < 2; regionNo++)
                    {
                        ExcelWorksheet sheet = fileConnection.Excel.Workbook.Worksheets[$"内訳書1_{sheetIndex}"];
                        // Sheet n takes items (n-1)*23 to n*23-1, so the last sheet may be only
                        // partly filled.
                        List<完了届内訳書ExcelDataModel> list = excelDataModel.Skip((sheetIndex - 1) * divideCount).Take(divideCount).ToList();

                        sheet.Cells["AI3"].Value = (pageCount + 1).ToString();
                        sheet.Cells["X2"].Value = 名称Util.工事番号名称(工事情報_保存データ.工事番号);
                        sheet.Cells["AB3"].Value = 工事情報_保存データ.維補第号;
                        sheet.Cells["Z53"].Value = 工事情報_保存データ.メンテ代表理事;

                        foreach ((完了届内訳書ExcelDataModel value, int index) in list.Select((value, index) => (value, index)))
                        {
                            // Item index i uses row 6 + 2i for 工種 and the figures, and row 7 + 2i
                            // for 形状. Index 0 lands on rows 6 and 7, and index 22 on rows 50 and
                            // 51.
                            sheet.Cells[5 + (index * 2 + 1), 2].Value = value.工種;
                            sheet.Cells[5 + (index * 2 + 2), 2].Value = value.形状;
                            sheet.Cells[5 + (index * 2 + 1), 18].Value = value.単位;
                            // Quantities below 0.1 get a two-decimal format so a value such as
                            // 0.05 shows its decimals; larger values keep the cell's existing
                            // format.
                            if (value.合計.ConvertToDecimal() < 0.1M)
                            {
                                sheet.Cells[5 + (index * 2 + 1), 20].Style.Numberformat.Format = "#,##0.00";
                            }
                            sheet.Cells[5 + (index * 2 + 1), 20].Value = value.合計.ConvertToDecimal();
                            sheet.Cells[5 + (index * 2 + 1), 22].Value = value.単価.ConvertToDecimal();
                            sheet.Cells[5 + (index * 2 + 1), 25].Value = value.金額.ConvertToDecimal();
                            // Column 29 shows 単価区分 and 施工区分 concatenated, and column 33 shows the
                            // unit price code.
                            sheet.Cells[5 + (index * 2 + 1), 29].Value = $"{value.単価区分}{value.施工区分}";
                            sheet.Cells[5 + (index * 2 + 1), 33].Value = value.単価コード;
                            // Without a 形状 line, the two single-row merges over columns B to Q are
                            // cleared and replaced by one two-row merge so 工種 fills both rows.
                            // Clearing first keeps the new range from overlapping the existing
                            // merges.
                            if (string.IsNullOrWhiteSpace(value.形状))
                            {
                                sheet.Cells[5 + (index * 2 + 1), 2, 5 + (index * 2 + 1), 17].Merge = false;
                                sheet.Cells[5 + (index * 2 + 2), 2, 5 + (index * 2 + 2), 17].Merge = false;
                                sheet.Cells[5 + (index * 2 + 1), 2, 5 + (index * 2 + 2), 17].Merge = true;
                            }
                        }
                    }
                }

                // Runs after the sheet copies, so copied detail sheets are protected too.
                foreach (ExcelWorksheet ws in fileConnection.Excel.Workbook.Worksheets)
                {
                    ws.Protection.SetPassword("SHEET_PASSWORD_PLACEHOLDER");
                }

                fileConnection.Excel.Save();

                // This path is what Export passes to Process.Start.
                return fileConnection._OutPutFileName;
            }
        }

        /// <summary>
        /// Returns an empty string for 工事番号 -1 without querying, and also when no office record is
        /// found.
        /// </summary>
        private string Get事務所名(int 工事番号)
        {
            if (工事番号 == -1)
            {
                return string.Empty;
            }

            東京都23区_下水道事務所EntityDataModel 事務所情報 = _集計表作成Dao.Selectお客様サービス課長情報(工事番号);
            if (事務所情報 == null)
            {
                return string.Empty;
            }
            return 事務所情報.下水道事務所名;
        }

        private void RemoveShape(ExcelWorksheet ws, string shapeName)
        {
            ws.Drawings.Remove(shapeName);
        }

        /// <summary>
        /// Each 備考1_n drawing is removed when its matching check flag is off, and both strike
        /// drawings are removed when 汚水上部ます打ち消し is off.
        /// </summary>
        private void RemoveShapes(ExcelWorksheet ws, 工事情報ViewModel vm, bool isSmall = false)
        {
            if (!vm.完了届一行目項目チェック1)
            {
                RemoveShape(ws, "備考1_1");
            }
            if (!vm.完了届一行目項目チェック2)
            {
                RemoveShape(ws, "備考1_2");
            }
            if (!vm.完了届一行目項目チェック3)
            {
                RemoveShape(ws, "備考1_3");
            }
            if (!vm.完了届一行目項目チェック4)
            {
                RemoveShape(ws, "備考1_4");
            }
            if (!vm.汚水上部ます打ち消し)
            {
                RemoveShape(ws, "strike1");
                RemoveShape(ws, "strike2");
            }
            if (!vm.完了届一行目項目チェック5)
            {
                RemoveShape(ws, "備考1_5");
            }
            if (!vm.完了届一行目項目チェック6)
            {
                RemoveShape(ws, "備考1_6");
            }
            if (!vm.完了届一行目項目チェック7)
            {
                RemoveShape(ws, "備考1_7");
            }

            if (!vm.完了届一行目項目チェック8)
            {
                RemoveShape(ws, "備考1_8");
            }
        }

        /// <summary>
        /// Builds the first remark from item labels 1 to 6 joined by ・, then adds 備考2 and 備考3, each
        /// on a new line, when not blank. Example: 備考2 "A" with a blank 備考3 gives the label line, a
        /// break, then A.
        /// </summary>
        private string 工事情報備考作成1(工事情報ViewModel 工事情報)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
            sb2.Append(工事情報.完了届一行目項目名1);
            sb2.Append("・");
            sb2.Append(工事情報.完了届一行目項目名2);
            sb2.Append("・");
            sb2.Append(工事情報.完了届一行目項目名3);
            sb2.Append("・");
            sb2.Append(工事情報.完了届一行目項目名4);
            sb2.Append("・");
            sb2.Append(工事情報.完了届一行目項目名5);
            sb2.Append("・");
            sb2.Append(工事情報.完了届一行目項目名6);

            if (!string.IsNullOrWhiteSpace(sb2.ToString()))
            {
                sb.Append(sb2.ToString());
            }
            if (!string.IsNullOrWhiteSpace(工事情報.完了届備考2))
            {
                if (sb.Length != 0)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(工事情報.完了届備考2);
            }
            if (!string.IsNullOrWhiteSpace(工事情報.完了届備考3))
            {
                if (sb.Length != 0)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(工事情報.完了届備考3);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Joins the non-blank values of 備考4 to 備考7 with line breaks. Example: only 備考5 "X" and 備考7
        /// "Y" give X, a break, then Y; all blank gives an empty string.
        /// </summary>
        private string 工事情報備考作成2(工事情報ViewModel 工事情報)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (!string.IsNullOrWhiteSpace(工事情報.完了届備考4))
            {
                if (sb.Length != 0)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(工事情報.完了届備考4);
            }
            if (!string.IsNullOrWhiteSpace(工事情報.完了届備考5))
            {
                if (sb.Length != 0)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(工事情報.完了届備考5);
            }
            if (!string.IsNullOrWhiteSpace(工事情報.完了届備考6))
            {
                if (sb.Length != 0)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(工事情報.完了届備考6);
            }
            if (!string.IsNullOrWhiteSpace(工事情報.完了届備考7))
            {
                if (sb.Length != 0)
                {
                    sb.Append(Environment.NewLine);
                }
                sb.Append(工事情報.完了届備考7);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs the same pricing, filtering and summary steps as Export and returns the rows,
        /// summary rows included, without building a workbook.
        /// </summary>
        public List<完了届内訳書ExcelDataModel> Create添付ファイル用データ()
        {
            // 集計表作成ViewModelの取得
            集計表作成ViewModel viewModel = _集計表作成Service.CreateViewModel(true);

            // 集計表作成DataModelからExcelDataModelへ変換
            List<完了届内訳書ExcelDataModel> excelDataModel = ConvertToExcelDataModel(viewModel.集計表作成DataModelList);

            // 単価金額の設定
            単価金額設定(excelDataModel);

            // 合計が0でない行のみ抽出
            excelDataModel = excelDataModel.Where(a => a.合計.ConvertToDecimal() > 0).ToList();

            // 小計・合計値の設定
            List<完了届内訳書ExcelDataModel> list = 小計合計の設定(excelDataModel);

            return list;
        }
    }
}
