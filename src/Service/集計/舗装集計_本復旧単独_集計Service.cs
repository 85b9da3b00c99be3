/*
 * Builds the rows of the paving-totals / restoration-only summary grid from the per-sheet
 * calculation results of one input. CreateViewModel picks the input branch by 計算タイプ and 集計 runs
 * three steps on that branch's 計算DataList. First each sheet's cell grid is summed per (単価コード,
 * 単価区分, 施工区分) key. Then the keys from all sheets are merged. Last, one row per key is built with a
 * quantity column per sheet plus a total. Rows with zero quantities are dropped unless the output
 * is for a report.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.ViewModel.舗装集計_本復旧単独_集計;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

using model = 精算システム_維持補修.Model.ViewModel.舗装集計_本復旧単独_集計;
using 精算システム_維持補修.Model.ViewModel.入力画面;

namespace 精算システム_維持補修.Service.集計
{
    public class 舗装集計_本復旧単独_集計Service : BaseService
    {
        /// <summary>
        /// When the chosen branch has no calculation result, the view model gets an empty list
        /// instead of null. Any 計算タイプ other than 舗装集計 is checked against 本復旧単独入力; a type that is
        /// neither reaches 集計 and throws there.
        /// </summary>
        public model.舗装集計_本復旧単独_集計ViewModel CreateViewModel(入力ListViewModel data, bool is計算書 = false)
        {
            model.舗装集計_本復旧単独_集計ViewModel vm = new model.舗装集計_本復旧単独_集計ViewModel();

            if (data.計算タイプ == CommonConst.計算タイプ.舗装集計)
            {
                if (data.舗装集計入力.舗装集計計算実行vm == null)
                {
                    vm.集計DataModelList = new List<舗装集計_本復旧単独_集計DataModel>();
                }
                else
                {
                    集計(data, vm, is計算書);
                }
            }
            else if (data.本復旧単独入力.舗装集計計算実行vm == null)
            {
                vm.集計DataModelList = new List<舗装集計_本復旧単独_集計DataModel>();
            }
            else
            {
                集計(data, vm, is計算書);
            }

            return vm;
        }

        /// <summary>
        /// is帳票系 receives CreateViewModel's is計算書 and is passed through to Ajust. Both branches
        /// differ only in which input's 計算DataList they read.
        /// </summary>
        private void 集計(入力ListViewModel data, model.舗装集計_本復旧単独_集計ViewModel vm, bool is帳票系 = false)
        {
            if (data.計算タイプ == CommonConst.計算タイプ.舗装集計)
            {
                Dictionary<int, Dictionary<(string, string, string), decimal>> 舗装集計data = 舗装入力の単価別集計(data.舗装集計入力.舗装集計計算実行vm.計算DataList);
                HashSet<(string 単価コード, string 単価区分, string 施工区分)> keyLst = KeyList作成(舗装集計data);
                vm.集計DataModelList = Ajust(this.舗装集計(data.舗装集計入力.舗装集計計算実行vm.計算DataList, 舗装集計data, keyLst), is帳票系);
            }
            else if (data.計算タイプ == CommonConst.計算タイプ.本復旧単独)
            {
                Dictionary<int, Dictionary<(string, string, string), decimal>> 舗装集計data = 舗装入力の単価別集計(data.本復旧単独入力.舗装集計計算実行vm.計算DataList);
                HashSet<(string 単価コード, string 単価区分, string 施工区分)> keyLst = KeyList作成(舗装集計data);
                vm.集計DataModelList = Ajust(this.舗装集計(data.本復旧単独入力.舗装集計計算実行vm.計算DataList, 舗装集計data, keyLst), is帳票系);
            }
            else
            {
                throw new Exception("舗装集計か本復旧単独の区別がつかないデータです。");
            }
        }

        /// <summary>
        /// Only non-report output is filtered. Rows whose last entry (the total) is "0.000" are
        /// removed, and so are rows whose every entry is "0.000". Comparison is on the formatted
        /// strings, so this relies on ConvertTo3DP_Str producing exactly "0.000" for zero.
        /// </summary>
        private List<舗装集計_本復旧単独_集計DataModel> Ajust(List<舗装集計_本復旧単独_集計DataModel> 舗装集計_本復旧単独_集計DataModels, bool is帳票系 = false)
        {
            if (is帳票系)
            {
                return 舗装集計_本復旧単独_集計DataModels;
            }

            舗装集計_本復旧単独_集計DataModels.RemoveAll(a => a.数量.LastOrDefault() == "0.000");
            舗装集計_本復旧単独_集計DataModels.RemoveAll(a => a.数量.All(b => b == "0.000"));

            return 舗装集計_本復旧単独_集計DataModels;
        }

        /// <summary>
        /// Joins the keys of every sheet into one set, so a key found on several sheets becomes a
        /// single row. Keys with a blank 単価コード are dropped.
        /// </summary>
        private HashSet<(string 単価コード, string 単価区分, string 施工区分)> KeyList作成(Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 舗装集計data)
        {
            return new HashSet<(string 単価コード, string 単価区分, string 施工区分)>(舗装集計data.Values.SelectMany(x => x.Keys)).Where(a => !string.IsNullOrWhiteSpace(a.Item1.ConvertToString())).ToHashSet();
        }

        /// <summary>
        /// Returns one dictionary per sheet, keyed by that sheet's position in dataList. Every
        /// sheet is added, even one with no usable rows, so 舗装集計 can index this by the same
        /// position as the input list. In each row, columns 7, 5 and 6 form the key. The amount is
        /// column 3, or column 2 when column 3 is blank. Example: rows with amounts 1.5 and 2.25
        /// under the same key sum to 3.75.
        /// </summary>
        private Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 舗装入力の単価別集計(List<舗装集計計算DataModel> dataList)
        {
            Dictionary<int, Dictionary<(string, string, string), decimal>> 舗装集計data = new Dictionary<int, Dictionary<(string, string, string), decimal>>();
            var shikisaiData = dataList.Select(a => a.SheetData).ToList();

            foreach (var (value, index) in shikisaiData.Select((value, index) => (value, index)))
            {
                var data = ArrayConvertToList(shikisaiData[index])
                    .Where(x => x[7] != null)
                    .Select(x => new { 単価コード = x[7].ConvertToString(), 単価区分 = x[5].ConvertToString(), 施工区分 = x[6].ConvertToString(), 値 = string.IsNullOrWhiteSpace(x[3].ConvertToString()) ? x[2].ConvertToString().ConvertToDecimal() : x[3].ConvertToString().ConvertToDecimal() })
                    .Where(x => x.単価コード != null)
                    .GroupBy(z => new { z.単価コード, z.単価区分, z.施工区分 })
                    .Select(g => new { 単価コード = g.Key.単価コード.ConvertToString(), 単価区分 = g.Key.単価区分.ConvertToString(), 施工区分 = g.Key.施工区分.ConvertToString(), 合計値 = g.Aggregate(0m, (sum, p) => sum + p.値), })
                    .ToDictionary(grouping => (grouping.単価コード, grouping.単価区分, grouping.施工区分), grouping => grouping.合計値);
                舗装集計data.Add(index, data);
            }
            return 舗装集計data;
        }

        /// <summary>
        /// Copies a 2D cell array into one object[] per row, so LINQ can filter and group the rows.
        /// A null sheet gives an empty list rather than an exception.
        /// </summary>
        private List<object[]> ArrayConvertToList(object[,] list)
        {
            List<object[]> templist = new List<object[]>();
            if (list == null)
            {
                return templist;
            }

            for (int i = 0; i < list.GetLength(0); i++)
            {
                object[] values = new object[list.GetLength(1)];

                for (int j = 0; j < list.GetLength(1); j++)
                {
                    values[j] = list[i, j];
                }

                templist.Add(values);
            }

            return templist;
        }

        /// <summary>
        /// Keys are ordered by 単価コード, and each row's name, shape and unit come from the unit-price
        /// master. 数量 holds one formatted string per input sheet, "" where that sheet lacks the
        /// key, then a final total.
        /// </summary>
        private List<舗装集計_本復旧単独_集計DataModel> 舗装集計(List<舗装集計計算DataModel> 舗装集計入力DataModelList, Dictionary<int, Dictionary<(string 単価コード, string 単価区分, string 施工区分), decimal>> 舗装集計data, HashSet<(string 単価コード, string 単価区分, string 施工区分)> keyLst)
        {
            List<舗装集計_本復旧単独_集計DataModel> rtnModel = new List<舗装集計_本復旧単独_集計DataModel>();

            foreach ((string 単価コード, string 単価区分, string 施工区分) item in keyLst.OrderBy(a => a.単価コード))
            {
                単価EntityDataModel 単価 = 単価Util.単価情報の取得(単価Util.CIVILコードの取得(item.単価コード));
                舗装集計_本復旧単独_集計DataModel dataModel = new 舗装集計_本復旧単独_集計DataModel
                {
                    単価コード = item.単価コード,
                    単価区分 = item.単価区分,
                    施工区分 = item.施工区分,
                    工種 = 単価.名称,
                    形状 = 単価.形状,
                    単位 = 単価.単位
                };
                List<string> myList = new List<string>();
                foreach (var (value, index) in 舗装集計入力DataModelList.Select((value, index) => (value, index)))
                {
                    if (舗装集計data[index].Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).Any())
                    {
                        myList.Add(舗装集計data[index].Where(a => a.Key.Item1 == item.Item1 && a.Key.Item2 == item.Item2 && a.Key.Item3 == item.Item3).First().Value.ConvertTo3DP_Str(精算システム_維持補修.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));
                    }
                    else
                    {
                        myList.Add("");
                    }
                }
                // The total is summed from the already formatted per-sheet strings, so it adds the
                // rounded values, not the raw decimals. For example, sheets giving "1.235" and
                // "2.000" produce "3.235".
                myList.Add(myList.Select(a => a.ConvertToDecimal()).Sum().ConvertTo3DP_Str(精算システム_維持補修.Const.ApplicationSettings.小数の扱い.小数点第4位四捨五入));

                dataModel.数量 = myList;


                rtnModel.Add(dataModel);
            }
            return rtnModel;
        }
    }
}
