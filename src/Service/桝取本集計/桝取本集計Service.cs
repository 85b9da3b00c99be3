/*
 * Aggregates quantities from the calculation sheets of a 桝取本 input into per-work-type tables and
 * one grand-total table. シート集計 reads one sheet and sums values by the key (unit price code, unit
 * price class, construction class). 工種集計 places the whole-sheet sums and each section's sums side
 * by side, and 合計集計 combines each work type's total column with the restoration sheet.
 * 集計DataModel作成 appends a row total and fills in master names. AdjustData is a separate later step
 * that drops rows whose final total is zero.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.桝取本集計;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.桝取本集計
{
    /// <summary>
    /// 計算実行の各シート（全体・断面・復旧）の数量を単価コード・単価区分・施工区分ごとに集計する
    /// </summary>
    public class 桝取本集計Service : BaseService
    {
        public 桝取本集計ViewModel CreateViewModel(入力ListViewModel data)
        {
            var vm = new 桝取本集計ViewModel();
            var input = data.桝取本入力;
            var 計算実行vm = input.計算実行vm;

            // 計算実行していなければ空の集計
            if (計算実行vm == null)
            {
                // With no calculation result, the view model is returned exactly as newly
                // constructed.
                return vm;
            }

            // 断面のない工種は集計しない（集計画面にも列がない）
            if (input.桝断面List.Any())
            {
                // A missing whole-sheet view model passes null, which シート集計 turns into an empty
                // dictionary. A null section list becomes an empty sequence in 工種集計.
                vm.桝入力集計DataModelList = 工種集計(計算実行vm.桝全体計算vm?.SheetData, 計算実行vm.桝断面計算vmList?.Select(a => a.SheetData));
            }
            if (input.取付管断面List.Any())
            {
                vm.取付管入力集計DataModelList = 工種集計(計算実行vm.取付管全体計算vm?.SheetData, 計算実行vm.取付管断面計算vmList?.Select(a => a.SheetData));
            }
            if (input.本管断面List.Any())
            {
                vm.本管入力集計DataModelList = 工種集計(計算実行vm.本管全体計算vm?.SheetData, 計算実行vm.本管断面計算vmList?.Select(a => a.SheetData));
            }

            // Only work types that have sections get a column in the grand total, in the fixed
            // order 桝, 取付管, 本管. Example: if only 取付管 and 本管 have sections, the quantities read 取付管
            // total, 本管 total, 復旧, 合計.
            var 工種集計List = new List<List<桝取本入力集計DataModel>>();
            if (input.桝断面List.Any()) 工種集計List.Add(vm.桝入力集計DataModelList);
            if (input.取付管断面List.Any()) 工種集計List.Add(vm.取付管入力集計DataModelList);
            if (input.本管断面List.Any()) 工種集計List.Add(vm.本管入力集計DataModelList);

            vm.合計集計DataModelList = 合計集計(工種集計List, シート集計(計算実行vm.復旧計算vm?.SheetData));

            return vm;
        }

        /// <summary>
        /// 合計が0の行を除く
        /// </summary>
        public 桝取本集計ViewModel AdjustData(桝取本集計ViewModel vm)
        {
            foreach (var list in new[] { vm.桝入力集計DataModelList, vm.取付管入力集計DataModelList, vm.本管入力集計DataModelList, vm.合計集計DataModelList })
            {
                // The last quantity is the row total added by 集計DataModel作成, so a row is removed
                // when that total converts to 0.
                list.RemoveAll(a => a.数量.Last().ConvertToDecimal() == 0);
            }
            return vm;
        }

        /// <summary>
        /// 全体シートと断面シートを集計する。数量は 全体, 断面ごと…, 合計 の順
        /// </summary>
        private List<桝取本入力集計DataModel> 工種集計(object[,] 全体SheetData, IEnumerable<object[,]> 断面SheetDataList)
        {
            var 集計List = new List<Dictionary<(string, string, string), decimal>> { シート集計(全体SheetData) };
            // Column order is the whole sheet first, then each section in the order given.
            集計List.AddRange((断面SheetDataList ?? Enumerable.Empty<object[,]>()).Select(シート集計));

            // Keys are sorted only by unit price code. OrderBy is stable, so keys with equal codes
            // keep their first-seen order.
            var keyList = 集計List.SelectMany(a => a.Keys).Distinct().OrderBy(a => a.Item1);
            // A sheet with no entry for the key gives an empty string rather than zero.
            return keyList.Select(key => 集計DataModel作成(key, 集計List.Select(a => a.TryGetValue(key, out var 値) ? 値.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入) : ""))).ToList();
        }

        /// <summary>
        /// 工種ごとの合計と復旧を集計する。数量は 工種ごとの合計…, 復旧, 合計 の順
        /// </summary>
        private List<桝取本入力集計DataModel> 合計集計(List<List<桝取本入力集計DataModel>> 工種集計List, Dictionary<(string, string, string), decimal> 復旧集計)
        {
            var keyList = 工種集計List.SelectMany(a => a.Select(b => (b.単価コード, b.単価区分, b.施工区分)))
                .Concat(復旧集計.Keys).Distinct().OrderBy(a => a.Item1);

            return keyList.Select(key =>
            {
                // For each work type, takes the total (last quantity) of the row with the same
                // key, or an empty string when that type has no such row.
                var 数量 = 工種集計List.Select(list => list.FirstOrDefault(a => (a.単価コード, a.単価区分, a.施工区分) == key)?.数量.Last() ?? "").ToList();
                数量.Add(復旧集計.TryGetValue(key, out var 値) ? 値.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入) : "");
                return 集計DataModel作成(key, 数量);
            }).ToList();
        }

        /// <summary>
        /// 最後に合計を足して1行を作る。工種・形状・単位は単価マスタから取る
        /// </summary>
        private 桝取本入力集計DataModel 集計DataModel作成((string 単価コード, string 単価区分, string 施工区分) key, IEnumerable<string> 数量)
        {
            // The master row is found through the CIVIL code derived from the unit price code.
            var 単価 = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(key.単価コード));
            var list = 数量.ToList();
            // The appended total sums every entry before formatting. Example: entries 1.5 and 2.25
            // give 3.75 as the new last entry.
            list.Add(list.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));

            return new 桝取本入力集計DataModel
            {
                単価コード = key.単価コード,
                単価区分 = key.単価区分,
                施工区分 = key.施工区分,
                工種 = 単価.名称,
                形状 = 単価.形状,
                単位 = 単価.単位,
                数量 = list,
            };
        }

        /// <summary>
        /// 計算表シート（1列目から）の単価のある行を集計する。清算値があれば清算値、なければ計算値
        /// </summary>
        private Dictionary<(string, string, string), decimal> シート集計(object[,] sheetData)
        {
            var result = new Dictionary<(string, string, string), decimal>();
            if (sheetData == null)
            {
                return result;
            }

            for (int r = 0; r < sheetData.GetLength(0); r++)
            {
                // Column layout read here: index 7 is the unit price code, 5 and 6 form the class
                // key, 3 is the settlement value and 2 is the computed value. Rows without a unit
                // price code are skipped.
                string 単価コード = sheetData[r, 7].ConvertToString();
                if (string.IsNullOrWhiteSpace(単価コード))
                {
                    continue;
                }
                string 清算値 = sheetData[r, 3].ConvertToString();
                decimal 値 = string.IsNullOrWhiteSpace(清算値) ? sheetData[r, 2].ConvertToString().ConvertToDecimal() : 清算値.ConvertToDecimal();
                var key = (単価コード, sheetData[r, 5].ConvertToString(), sheetData[r, 6].ConvertToString());
                // Rows with the same key accumulate. Example: two rows with values 2 and 3 under
                // one key give 5.
                result[key] = (result.TryGetValue(key, out var 合計) ? 合計 : 0m) + 値;
            }
            return result;
        }
    }
}
