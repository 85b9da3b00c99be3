/*
 * Builds the per-unit-price summary table for the machine-based manhole repair input. It sums each
 * calculation item's sheet rows by unit-price code, unit-price category and work category, keyed
 * by item ID. It then turns those sums into rows: one row per distinct key, holding one quantity
 * per item in input order plus a trailing total. Screen output also drops rows whose quantities
 * are all blank or all "0.000"; when the report flag is set, every row is kept.
 */
namespace 精算システム_維持補修.Service.集計
{
    using 精算システム_維持補修.Const;
    using 精算システム_維持補修.Model.EntityDataModel.Master;
    using 精算システム_維持補修.Model.ViewModel.入力画面;
    using 精算システム_維持補修.Model.ViewModel.人孔補修工機械集計;
    using 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行;
    using 精算システム_維持補修.Util;
    using 精算システム_維持補修.Util.Extension;
    using System.Collections.Generic;
    using System.Linq;

    public class 人孔補修工機械_集計Service : BaseService
    {
        /// <inheritdoc/>
        public 人孔補修工機械集計ViewModel CreateViewModel(入力ListViewModel data, bool is計算書 = false)
        {
            var vm = new 人孔補修工機械集計ViewModel();

            // With no calculation result there is nothing to sum, so the list is set to empty
            // instead of left null, which keeps AdjustData and callers from failing on it.
            if (data.人孔補修工機械入力.人孔補修工機械計算vm == null)
            {
                vm.集計DataModelList = new List<人孔補修工機械集計DataModel>();
            }
            else
            {
                集計(data, vm, is計算書);
            }

            return vm;
        }

        /// <inheritdoc/>
        public 人孔補修工機械集計ViewModel AdjustData(人孔補修工機械集計ViewModel vm)
        {
            // Compares each quantity by its decimal value rather than as text, so a row drops only
            // when all of its quantities, the total included, convert to zero.
            vm.集計DataModelList.RemoveAll(a => a.数量.All(b => b.ConvertToDecimal() == 0));
            return vm;
        }

        private void 集計(入力ListViewModel data, 人孔補修工機械集計ViewModel vm, bool is帳票系 = false)
        {
            // Builds the per-item sums first, because the row builder looks up each item's
            // dictionary by its ID.
            var 単価別集計 = 人孔補修工機械_単価別集計(data.人孔補修工機械入力.人孔補修工機械計算vm.計算DataList);
            vm.集計DataModelList = Ajust(集計リスト作成(data.人孔補修工機械入力.人孔補修工機械計算vm.計算DataList, 単価別集計), is帳票系);
        }

        private List<人孔補修工機械集計DataModel> Ajust(List<人孔補修工機械集計DataModel> 人孔補修工機械集計DataModels, bool is帳票系 = false)
        {
            // Report output keeps all rows as built, including ones whose quantities are all zero.
            if (is帳票系) return 人孔補修工機械集計DataModels;

            人孔補修工機械集計DataModels.RemoveAll(a => a.数量.All(b => string.IsNullOrWhiteSpace(b)));
            // This is an exact string match, so a row drops only when every entry, the trailing
            // total included, is literally "0.000" as the formatter writes it.
            人孔補修工機械集計DataModels.RemoveAll(a => a.数量.All(b => b == "0.000"));
            return 人孔補修工機械集計DataModels;
        }

        private Dictionary<string, Dictionary<(string, string, string), decimal>> 人孔補修工機械_単価別集計(List<人孔補修工機械計算実行DataModel> dataList)
        {
            var dic = new Dictionary<string, Dictionary<(string, string, string), decimal>>();

            // 表示順
            var arrays = dataList.Select(a => a.掘削埋戻_即日仮復旧計算.SheetData).ToList();
            foreach (var (value, index) in arrays.Select((value, index) => (value, index)))
            {
                // Each sheet row is read by column position: 7 is the unit-price code, 5 the
                // unit-price category, 6 the work category, 3 the adjusted value and 2 the base
                // value. Rows with nothing in column 7 are skipped.
                var 単価人工DB = ArrayConvertToList(arrays[index]).Where(x => x[7] != null).Select(x => new
                {
                    単価コード = x[7].ConvertToString(),
                    単価区分 = x[5].ConvertToString(),
                    施工区分 = x[6].ConvertToString(),

                    // 補正値があるかどうかで処理を分ける。
                    値 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()
                }).Where(x => x.単価コード != null);

                // 単価毎に集計を行う。
                // 仮復と復旧で分類はされているので、同単価で変わらずそのまま行けば集計される。
                var _data = 単価人工DB.GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 }).Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.値) }).ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);

                // 辞書のキーをHashSetに変換（エレガント左官+特殊左官+殻打擦洗+コア処理などを行う場合、キーの重複が起きる）
                var keySet = new HashSet<(string 単価コード, string 単価区分, string 施工区分)>(_data.Keys);
                // The grouping has already made each key unique, so each key is copied over
                // exactly once with its summed value.
                var dic2 = new Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>();
                foreach (var key in keySet)
                {
                    // 辞書の値を取得して出力
                    if (_data.TryGetValue(key, out decimal number))
                    {
                        if (dic2.ContainsKey(key))
                        {
                            dic2[key] += _data[key];
                        }
                        else
                        {
                            dic2.Add(key, _data[key]);
                        }
                    }
                }

                // Dictionary.Add throws on a repeated key, so each item's ID must be unique within
                // the list.
                dic.Add(dataList[index].人孔補修工機械ID, dic2);
            }

            return dic;
        }

        /// <summary>
        /// 任意の集計計算にてDBのデータを使用するので、一度リストに変換しています。
        /// Arrayをリストへ.Linqがうまく動かないので……
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private List<object[]> ArrayConvertToList(object[,] list)
        {
            // A null sheet gives an empty list, so that item contributes no keys.
            var result = new List<object[]>();

            if (list == null)
            {
                return result;
            }

            // Each row of the 2-D array becomes its own object array; a 3×8 sheet gives three
            // arrays of eight values.
            for (var i = 0; i < list.GetLength(0); i++)
            {
                var objectArray = new object[list.GetLength(1)];
                for (var j = 0; j < list.GetLength(1); j++)
                {
                    objectArray[j] = list[i, j];
                }

                result.Add(objectArray);
            }

            return result;
        }

        private List<人孔補修工機械集計DataModel> 集計リスト作成(List<人孔補修工機械計算実行DataModel> 人孔補修工機械計算実行DataModelList, Dictionary<string, Dictionary<(string, string, string), decimal>> 集計data)
        {
            //// Dictionaryの中のDictionaryのキーを抽出してからToHashsetに落とし込むと値群になります。
            var keySet = new HashSet<(string 単価コード, string 単価区分, string 施工区分)>(集計data.Values.SelectMany(a => a.Keys));
            // The keys are ordered by unit-price code only. Keys that share a code follow the
            // set's enumeration order.
            var result = new List<人孔補修工機械集計DataModel>();
            //// key項目の重複が削除される
            foreach (var item in keySet.OrderBy(a => a.Item1))
            {
                //// 単価コードから単価マスタを取得
                var 単価 = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(item.Item1));

                //// 単価コードから集計モデルを作成。
                var model = new 人孔補修工機械集計DataModel { 単価コード = item.Item1, 単価区分 = item.Item2, 施工区分 = item.Item3, 工種 = 単価.名称, 形状 = 単価.形状, 単位 = 単価.単位 };
                // Holds the quantity strings in the same order as the calculation items, so each
                // position matches one item's column.
                var dic = new List<string>();

                //// 数量を作成
                foreach (var (vm, index) in 人孔補修工機械計算実行DataModelList.Select((value, index) => (value, index)))
                {
                    // keyのKEYが完全一致しているものを取得。存在しない場合は空文字。
                    if (集計data[人孔補修工機械計算実行DataModelList[index].人孔補修工機械ID].Where(a =>
                    {
                        var (単価コード, 単価区分, 施工区分) = a.Key;
                        var (item1, item2, item3) = item;
                        return 単価コード == item1 && 単価区分 == item2 && 施工区分 == item3;
                    }).Any())
                    {
                        // The sum is formatted to three decimals using the 小数点第4位四捨五入 setting.
                        dic.Add(集計data[人孔補修工機械計算実行DataModelList[index].人孔補修工機械ID].Where(a =>
                        {
                            var (単価コード, 単価区分, 施工区分) = a.Key;
                            var (item1, item2, item3) = item;
                            return 単価コード == item1 && 単価区分 == item2 && 施工区分 == item3;
                        }).First().Value.ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    }
                    else
                    {
                        // An item without this key still gets an entry, which keeps the columns
                        // aligned with the items.
                        dic.Add(string.Empty);
                    }
                }

                //// 何も入力されていない集計行はスルー
                if (dic.All(a => string.IsNullOrWhiteSpace(a)))
                {
                    // Rows that no item used are skipped before the total is added, so every kept
                    // row has at least one non-blank item entry.
                    continue;
                }

                //// 合計列
                dic.Add(dic.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(ApplicationSettings.小数の扱い.小数点第4位四捨五入));

                //// モデルを代入
                model.数量 = dic;
                // Each row's 数量 ends up with one entry per item plus a total. With sums 1.5 and
                // 2.25 for two items, it holds their two three-decimal strings and then the total
                // for 3.75.
                result.Add(model);
            }

            return result;
        }
    }
}
