/*
 * Totals the quantities of a manhole repair (open-cut) calculation run per unit price code, 単価区分
 * and 施工区分, giving one summary row per key with one quantity column per calculated item plus a
 * total. CreateViewModel first checks that a calculation result exists. 集計 then builds a per-ID
 * dictionary from each item's 掘削埋戻_即日仮復旧計算 and 本復旧計算 sheets, 集計リスト作成 turns it into rows, and Ajust
 * filters them unless report mode is set. AdjustData is a separate pass a caller can apply
 * afterwards to drop rows whose every quantity, total included, converts to zero.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.集計
{
    public class 人孔補修工開削_集計Service : BaseService
    {
        /// <summary>
        /// is計算書 is passed on as the report flag, so true keeps the blank and all-"0.000" rows that
        /// Ajust would otherwise remove.
        /// </summary>
        public 人孔補修工開削集計ViewModel CreateViewModel(入力ListViewModel data, bool is計算書 = false)
        {
            人孔補修工開削集計ViewModel vm = new 人孔補修工開削集計ViewModel();
            //計算実行をしていないと 計算結果が取れないため、ガード条件にする
            if (data.人孔補修工開削入力.人孔補修工開削計算vm == null)
            {
                // The list is set to an empty list rather than left unset when no calculation
                // result exists.
                vm.集計DataModelList = new List<人孔補修工開削集計DataModel>();
            }
            else
            {
                集計(data, vm, is計算書);
            }
            return vm;
        }
        public 人孔補修工開削集計ViewModel AdjustData(人孔補修工開削集計ViewModel vm)
        {
            // The appended total column is checked too, so this also drops all-zero rows that
            // Ajust kept in report mode.
            vm.集計DataModelList.RemoveAll(a => a.数量.All(b => b.ConvertToDecimal() == 0m));
            return vm;
        }

        private void 集計(入力ListViewModel data, 人孔補修工開削集計ViewModel vm, bool is帳票系 = false)
        {
            // Both steps read the same 計算DataList, so the per-ID dictionary and the row columns
            // follow the same item order.
            var 単価別集計 = 人孔補修工開削_単価別集計(data.人孔補修工開削入力.人孔補修工開削計算vm.計算DataList);
            //意図的なnull除外 帳票系統ではnull等が含まれた状態で取得を行うため
            vm.集計DataModelList = Ajust(集計リスト作成(data.人孔補修工開削入力.人孔補修工開削計算vm.計算DataList, 単価別集計), is帳票系);
        }

        /// <summary>
        /// その他系の調整用メソッド
        /// </summary>
        /// <param name="人孔補修工開削集計DataModels"></param>
        /// <returns></returns>
        private List<人孔補修工開削集計DataModel> Ajust(List<人孔補修工開削集計DataModel> 人孔補修工開削集計DataModels, bool is帳票系 = false)
        {
            // In report mode the rows are returned unfiltered.
            if (is帳票系)
            {
                return 人孔補修工開削集計DataModels;
            }

            // Removes rows whose quantities are all blank, then rows whose entries all equal the
            // literal "0.000"; the second check compares strings, so a zero formatted any other
            // way is not caught here.
            人孔補修工開削集計DataModels.RemoveAll(a => a.数量.All(b => string.IsNullOrWhiteSpace(b)));
            //全て空白行の場合データ無しとする
            人孔補修工開削集計DataModels.RemoveAll(a => a.数量.All(b => b == "0.000"));
            //全て0の行はデータなしとし、除去
            return 人孔補修工開削集計DataModels;
        }

        /// <summary>
        /// 単価別の集計を行う
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private Dictionary<string, Dictionary<(string, string, string), decimal>> 人孔補修工開削_単価別集計(List<人孔補修工開削計算実行DataModel> dataList)
        {
            // Maps each item's 人孔補修工開削ID to its summed quantities keyed by (unit price code, 単価区分,
            // 施工区分).
            Dictionary<string, Dictionary<(string, string, string), decimal>> 集計DataDict = new Dictionary<string, Dictionary<(string, string, string), decimal>>();
            //OrderBy("人孔工開ID")を受けての配列 String_Sheetに対して定義される物のため、複数の配列定義をしていると壊れる
            var 掘削埋戻L = dataList.Select(a => a.掘削埋戻_即日仮復旧計算.SheetData).ToList();
            // Both lists are built from dataList in the same order, so index i in each refers to
            // the same calculation item.
            var 本復旧L = dataList.Select(a => a.本復旧計算.SheetData).ToList();

            // For each sheet row, rows with no code in column 7 are skipped, the quantity is
            // column 3 when it is non-blank and otherwise column 2, and rows sharing code, column
            // 5 and column 6 are summed; two rows with key (X, 1, 2) and column 3 values 1.5 and 2
            // give 3.5.
            foreach (var (value, index) in 掘削埋戻L.Select((value, index) => (value, index)))
            {
                //単価コードと単価区分 施工区分箇所は飛ぶと九恣意れる可能性が否定できないため配列にして考えている
                //0  1    2    3    4    5      6        7         8      9      10     11
                //ID 項目 種別 個数 口径 単価区分 施工区分 単価コード 単価名 数量式 計算値 数量
                Dictionary<(string, string, string), decimal> 掘削埋戻 = ArrayConvertToList(掘削埋戻L[index])
                                        .Where(x => x[7] != null)
                                        .Select(x => new
                                        {
                                            単価コード = x[7].ConvertToString(),
                                            単価区分 = x[5].ConvertToString(),
                                            施工区分 = x[6].ConvertToString(),
                                            値 = (string.IsNullOrWhiteSpace(x[3].ConvertToString())
                                                 ? x[2].ConvertToString().ConvertToDecimal()
                                                 : x[3].ConvertToString().ConvertToDecimal())
                                        })
                                        .Where(x => x.単価コード != null)
                                        .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
                                        .Select(g => new
                                        {
                                            単価コード = g.Key.単価コード.ConvertToString(),
                                            単価区分 = g.Key.単価区分.ConvertToString(),
                                            施工区分 = g.Key.施工区分.ConvertToString(),
                                            //int型にキャストしないと合計値がなんか変になる
                                            //int型を使うと精度が低いため、decimalを使用
                                            合計値 = g.Aggregate(0m, (sum, p) => sum + p.値)
                                        })
                                        .ToDictionary(
                                            grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分),
                                            grouping => grouping.合計値);

                //掘削埋戻の単価コードのみのリストを作成する リストを作る意図は複合PKになっていて集計をしているため。
                HashSet<(string, string, string)> 掘削埋戻_単価リスト = new HashSet<(string, string, string)>(掘削埋戻.Keys);

                //0  1    2    3    4    5      6        7         8      9      10     11
                //ID 項目 種別 個数 口径 単価区分 施工区分 単価コード 単価名 数量式 計算値 数量

                var 本復旧 = ArrayConvertToList(本復旧L[index])
                                        .Where(x => x[7] != null)
                                        .Select(x => new
                                        {
                                            単価コード = x[7].ConvertToString(),
                                            単価区分 = x[5].ConvertToString(),
                                            施工区分 = x[6].ConvertToString(),
                                            値 = (string.IsNullOrWhiteSpace(x[3].ConvertToString())
                                                 ? x[2].ConvertToString().ConvertToDecimal()
                                                 : x[3].ConvertToString().ConvertToDecimal())
                                        })
                                        .Where(x => x.単価コード != null)
                                        .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
                                        .Select(g => new
                                        {
                                            単価コード = g.Key.単価コード.ConvertToString(),
                                            単価区分 = g.Key.単価区分.ConvertToString(),
                                            施工区分 = g.Key.施工区分.ConvertToString(),
                                            //int型にキャストしないと合計値がなんか変になる
                                            //int型を使うと精度が低いため、decimalを使用
                                            合計値 = g.Aggregate(0m, (sum, p) => sum + p.値)
                                        })
                                        .ToDictionary(
                                            grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分),
                                            grouping => grouping.合計値);
                HashSet<(string, string, string)> 本復旧_単価リスト = new HashSet<(string, string, string)>(本復旧.Keys);
                //単価コードのリストを結合する
                IEnumerable<(string, string, string)> union = 掘削埋戻_単価リスト.Union(本復旧_単価リスト);
                // Merges the two sheets, so a key present in both gets the sum, e.g. 3.5 from 掘削埋戻
                // and 1.25 from 本復旧 give 4.75, while a key in only one sheet keeps that sheet's
                // total; because union yields distinct keys, each key is added once and then
                // increased at most once.
                Dictionary<(string, string, string), decimal> List = new Dictionary<(string, string, string), decimal>();
                foreach (var a in union)
                {
                    if (掘削埋戻.ContainsKey(a))
                    {
                        if (List.ContainsKey(a))
                        {
                            List[a] += 掘削埋戻[a];
                        }
                        else
                        {
                            List.Add(a, 掘削埋戻[a]);
                        }
                    }
                    if (本復旧.ContainsKey(a))
                    {
                        if (List.ContainsKey(a))
                        {
                            List[a] += 本復旧[a];
                        }
                        else
                        {
                            List.Add(a, 本復旧[a]);
                        }
                    }
                }
                // Dictionary.Add throws ArgumentException if two items share the same 人孔補修工開削ID.
                集計DataDict.Add(dataList[index].人孔補修工開削ID, List);
            }


            return 集計DataDict;
        }

        /// <summary>
        /// Copies each row of a two-dimensional sheet into its own object array of the full column
        /// width; a null sheet yields an empty list, so an item without sheet data contributes no
        /// keys.
        /// </summary>
        private List<object[]> ArrayConvertToList(object[,] list)
        {
            List<object[]> results = new List<object[]>();
            if (list == null)
            {
                return results;
            }

            for (int i = 0; i < list.GetLength(0); i++)//行
            {
                var col = new object[list.GetLength(1)];
                for (int j = 0; j < list.GetLength(1); j++)//列
                {
                    col[j] = list[i, j];
                }
                results.Add(col);
            }
            return results;
        }

        private List<人孔補修工開削集計DataModel> 集計リスト作成(List<人孔補修工開削計算実行DataModel> 人孔補修工開削計算実行DataModelList, Dictionary<string, Dictionary<(string, string, string), decimal>> 集計data)
        {
            // Collects every distinct key seen in any item, so each becomes at most one output
            // row.
            HashSet<(string, string, string)> 集計data総当たり = new HashSet<(string, string, string)>(集計data.Values.SelectMany(a => a.Keys));
            List<人孔補修工開削集計DataModel> results = new List<人孔補修工開削集計DataModel>();
            // Rows are ordered by unit price code only; keys with the same code but different
            // categories keep the HashSet's enumeration order, since OrderBy is stable.
            foreach (var item in 集計data総当たり.OrderBy(a => a.Item1))
            {
                //このメソッドが動くのは 開削の計算を実行後の場合
                //計算実行後に、マスタを弄っていなければ価格等に違いは無い
                //万が一、計算単価区分がマスタに存在しないものであれば、結果に異常が発生する。
                //                                   単価名     形状      単位
                単価EntityDataModel unitPriceDM = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(item.Item1));
                // 工種, 形状 and 単位 come from the unit price master found through the CIVIL code
                // derived from the unit price code alone; the two category values play no part in
                // that lookup.
                var DataModel = new 人孔補修工開削集計DataModel
                {
                    単価コード = item.Item1,
                    単価区分 = item.Item2,
                    施工区分 = item.Item3,
                    工種 = unitPriceDM.名称,
                    形状 = unitPriceDM.形状,
                    単位 = unitPriceDM.単位,
                };
                // Holds one entry per calculation item in list order, either the rounded total for
                // this key or an empty string when that item has no such key.
                List<string> values = new List<string>();
                foreach (var (vm, index) in
                   人孔補修工開削計算実行DataModelList.Select((value, index) => (value, index)))
                {
                    // The lookup by ID relies on every item having been added by 人孔補修工開削_単価別集計
                    // from the same list.
                    if (集計data[人孔補修工開削計算実行DataModelList[index].人孔補修工開削ID]
                        .Where(a => a.Key.Item1 == item.Item1
                        && a.Key.Item2 == item.Item2
                        && a.Key.Item3 == item.Item3).Any())
                    {
                        values.Add((集計data[人孔補修工開削計算実行DataModelList[index].人孔補修工開削ID]
                            .Where(a => a.Key.Item1 == item.Item1
                            && a.Key.Item2 == item.Item2
                            && a.Key.Item3 == item.Item3).First().Value).ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    }
                    else
                    {
                        values.Add("");
                    }
                }
                //すべて空白行でなければ 集計リストを作る
                if (!values.All(a => string.IsNullOrWhiteSpace(a)))
                {
                    // Appends the total as the sum of the per-item strings converted back to
                    // decimals, rounded the same way, so 数量 holds one more entry than there are
                    // items; entries for 4.75 and 1.25 give a final entry for 6, and since the
                    // already rounded values are summed, the total matches the visible columns.
                    values.Add(values.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    //         →個合計

                    DataModel.数量 = values;
                    results.Add(DataModel);
                }
            }
            // Keys that no item has never reach results, so every returned row has at least one
            // non-blank item entry.
            return results;
        }
    }
}
