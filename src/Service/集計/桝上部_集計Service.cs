/*
 * Builds a summary table of quantities per unit-price key across several 桝上部 calculation entries.
 * For each entry, the rows of its 掘削埋戻 and 本復旧 sheet grids are grouped by (単価コード, 単価区分, 施工区分), and
 * their quantities are summed into one dictionary stored under that entry's 桝上部ID. Those
 * dictionaries then become one output row per distinct key, ordered by 単価コード. Each row has one
 * formatted quantity per entry and a final total column. Unless the output is for a report, rows
 * that are entirely blank or entirely "0.000" are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ViewModel.入力画面;
using 精算システム_維持補修.Model.ViewModel.桝上部集計;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;


namespace 精算システム_維持補修.Service.集計
{
    public class 桝上部_集計Service : BaseService
    {
        /// <summary>
        /// When no calculation result exists, an empty list is returned instead of null. is計算書 is
        /// passed on as is帳票系, and when true it disables pruning of empty rows.
        /// </summary>
        public 桝上部集計ViewModel CreateViewModel(入力ListViewModel data, bool is計算書 = false)
        {
            桝上部集計ViewModel vm = new 桝上部集計ViewModel();

            if (data.桝上部入力.計算実行vm == null)
            {
                vm.集計DataModelList = new List<桝上部集計DataModel>();
            }
            else
            {
                集計(data, vm, is計算書);
            }

            return vm;
        }

        //集計のしなおし
        public 桝上部集計ViewModel AdjustData(桝上部集計ViewModel vm)
        {
            // Drops rows whose quantity strings, the appended total included, all convert to zero.
            vm.集計DataModelList.RemoveAll(a => a.数量.All(b => b.ConvertToDecimal() == 0));
            return vm;
        }

        private void 集計(入力ListViewModel data, 桝上部集計ViewModel vm, bool is帳票系 = false)
        {
            // The per-entry totals must be built first, because 集計リスト作成 looks up each entry of the
            // same list by its 桝上部ID in this dictionary.
            Dictionary<string, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 集計data = 桝上部_単価別集計(data.桝上部入力.計算実行vm.計算DataList);
            vm.集計DataModelList = Ajust(集計リスト作成(data.桝上部入力.計算実行vm.計算DataList, 集計data), is帳票系);
        }

        /// <summary>
        /// For report output the list is returned untouched.
        /// </summary>
        private List<桝上部集計DataModel> Ajust(List<桝上部集計DataModel> 桝上部集計DataModels, bool is帳票系 = false)
        {
            if (is帳票系)
            {
                return 桝上部集計DataModels;
            }
            //完全削除
            桝上部集計DataModels.RemoveAll(a => a.数量.All(b => string.IsNullOrWhiteSpace(b)));
            //最終集計が0の場合
            桝上部集計DataModels.RemoveAll(a => a.数量.All(b => b == "0.000"));
            return 桝上部集計DataModels;
        }

        /// <summary>
        /// Each grid row is read positionally: column 7 is the 単価コード, 5 the 単価区分, 6 the 施工区分, 3 the
        /// computed quantity and 2 the entered quantity. Rows must therefore have at least eight
        /// columns, and rows with null in column 7 are skipped.
        /// </summary>
        private Dictionary<string, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 桝上部_単価別集計(List<桝上部計算実行DataModel> dataList)
        {
            Dictionary<string, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> result = new Dictionary<string, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>>();
            //表の集計
            List<object[,]> 掘削埋戻_sheetList = dataList.Select(a => a.掘削埋戻_即日仮復旧計算.SheetData).ToList();
            List<object[,]> 本復旧_sheetList = dataList.Select(a => a.本復旧計算.SheetData).ToList();

            // The index pairs each entry's two sheets and its 桝上部ID, which relies on both sheet
            // lists keeping dataList's order.
            foreach ((object[,] value, int index) in 掘削埋戻_sheetList.Select((value, index) => (value, index)))
            {
                // The computed quantity is used unless it is blank, in which case the entered one
                // is used. Rows sharing a key are summed, e.g. 1.5 and 2.25 give 3.75.
                var 掘削埋戻_dic = ArrayConvertToList(掘削埋戻_sheetList[index]).Where(x => x[7] != null).Select(
                    x =>
                        new
                        {
                            単価コード =
                                x[7].ConvertToString(),
                            単価区分 = x[5].ConvertToString(),
                            施工区分 = x[6].ConvertToString(),
                            数量 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()//自動計算による数量がなければ、入力数量
                        }
                    ).Where(x => x.単価コード != null).GroupBy(z => (z.単価コード, z.単価区分, z.施工区分)).Select(g =>
                 new
                 {
                     単価コード = g.Key.単価コード.ConvertToString(),
                     単価区分 = g.Key.単価区分.ConvertToString(),
                     施工区分 = g.Key.施工区分.ConvertToString(),
                     合計値 = g.Aggregate(0.0000m, (sum, p) => sum + p.数量),

                 }).ToDictionary(
                 grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分),
                 grouping => grouping.合計値);

                var ws = new HashSet<(string 単価コード, string 単価区分, string 施工区分)>(掘削埋戻_dic.Keys);

                var 本復旧_dic = ArrayConvertToList(本復旧_sheetList[index]).Where(x => x[7] != null).Select(
                    x =>
                        new
                        {
                            単価コード =
                                x[7].ConvertToString(),
                            単価区分 = x[5].ConvertToString(),
                            施工区分 = x[6].ConvertToString(),
                            数量 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal()//自動計算による数量がなければ、入力数量
                        }
                    ).Where(x => x.単価コード != null).GroupBy(z => (z.単価コード, z.単価区分, z.施工区分)).Select(g =>
                 new
                 {
                     単価コード = g.Key.単価コード.ConvertToString(),
                     単価区分 = g.Key.単価区分.ConvertToString(),
                     施工区分 = g.Key.施工区分.ConvertToString(),
                     合計値 = g.Aggregate(0.0000m, (sum, p) => sum + p.数量),

                 }).ToDictionary(
                 grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分),
                 grouping => grouping.合計値);

                var hs = new HashSet<(string 単価コード, string 単価区分, string 施工区分)>(本復旧_dic.Keys);

                // The union yields every key found in either sheet, so a key present in only one
                // sheet still gets a total.
                IEnumerable<(string 単価コード, string 単価区分, string 施工区分)> sum = ws.Union(hs);


                var dic = new Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>();

                // For a key in both sheets the two sums add, e.g. 3.75 from 掘削埋戻 plus 1.2 from 本復旧
                // gives 4.95. A key in only one sheet takes that sheet's value alone.
                foreach (var key in sum)
                {
                    if (掘削埋戻_dic.ContainsKey(key))
                    {
                        if (dic.ContainsKey(key))
                        {
                            dic[key] += 掘削埋戻_dic[key];
                        }
                        else
                        {
                            dic.Add(key, 掘削埋戻_dic[key]);
                        }
                    }

                    if (本復旧_dic.ContainsKey(key))
                    {
                        if (dic.ContainsKey(key))
                        {
                            dic[key] += 本復旧_dic[key];
                        }
                        else
                        {
                            dic.Add(key, 本復旧_dic[key]);
                        }
                    }
                }

                // Dictionary.Add throws on a repeated key, so 桝上部IDs in dataList must be unique.
                result.Add(dataList[index].桝上部ID, dic);
            }

            return result;
        }

        /// <summary>
        /// Copies a two-dimensional grid into a list of row arrays. A null grid yields an empty
        /// list, so an entry without sheet data contributes no keys.
        /// </summary>
        private List<object[]> ArrayConvertToList(object[,] list)
        {
            List<object[]> objList = new List<object[]>();

            if (list == null)
            {
                return objList;
            }

            for (int i = 0; i < list.GetLength(0); i++)
            {
                object[] tempList = new object[list.GetLength(1)];
                for (int j = 0; j < list.GetLength(1); j++)
                {
                    tempList[j] = list[i, j];
                }
                objList.Add(tempList);
            }

            return objList;
        }

        private List<桝上部集計DataModel> 集計リスト作成(List<桝上部計算実行DataModel> 桝上部計算実行DataModelList, Dictionary<string, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 集計data)
        {
            //hashset…重複がないかチェックするために利用可能。重複させないデータ集合） 
            var unionHashset = new HashSet<(string 単価コード, string 単価区分, string 施工区分)>(集計data.Values.SelectMany(a => a.Keys));
            List<桝上部集計DataModel> result = new List<桝上部集計DataModel>();
            // Rows are sorted only by 単価コード, and keys sharing a code are not ordered further. The
            // name, shape and unit shown on each row come from the unit-price lookup through the
            // CIVIL code.
            foreach (var key in unionHashset.OrderBy(a => a.単価コード))
            {
                var data = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(key.単価コード));
                var 桝上部集計DataModel = new 桝上部集計DataModel()
                {
                    単価コード = key.単価コード,
                    単価区分 = key.単価区分,
                    施工区分 = key.施工区分,
                    工種 = data.名称,
                    形状 = data.形状,
                    単位 = data.単位,
                };

                List<string> values = new List<string>();
                // Adds one cell per entry, in list order, so each column lines up with one 桝上部. An
                // entry lacking this key gets an empty string.
                foreach (var (vm, index) in 桝上部計算実行DataModelList.Select((value, index) => (value, index)))
                {
                    if (集計data[桝上部計算実行DataModelList[index].桝上部ID].Where(a => a.Key.単価コード == key.単価コード && a.Key.単価区分 == key.単価区分 && a.Key.施工区分 == key.施工区分).Any())
                    {
                        values.Add(
                            集計data[桝上部計算実行DataModelList[index].桝上部ID].Where(a => a.Key.単価コード == key.単価コード && a.Key.単価区分 == key.単価区分 && a.Key.施工区分 == key.施工区分).First().Value
                            .ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));//小数点第４位を四捨五入
                    }
                    else
                    {
                        values.Add("");
                    }

                }

                // The total is summed from the already rounded strings, not from the raw decimals.
                // For example, two cells of 1.2344 each show "1.234", so the total is "2.468"
                // rather than the 2.469 the raw values would round to. Appending it makes the
                // total the last element of 数量.
                if (!values.All(a => string.IsNullOrWhiteSpace(a)))
                {
                    values.Add(values.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    桝上部集計DataModel.数量 = values;
                    result.Add(桝上部集計DataModel);
                }
            }
            return result;
        }
    }
}
