/*
 * Builds the row models for the calculation-sheet Excel output from the pavement aggregation
 * input. Create計算諸元DataModel walks each calculation entry and emits one parameter row per 計算諸元
 * item, followed by its trial-balance items. Create計算書DataModel loops over the sorted unit-price
 * keys and scans every entry's work-type lists for items with that key. Both methods rely on
 * 計算DataList and 舗装集計入力DataModelList being index-aligned, so that entry i takes its title and
 * recovery type from input row i.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行;
using 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        /// <summary>
        /// 計算表　計算諸元ExcelData取得用メソッド
        /// </summary>
        /// <param name="舗装集計入力vm">舗装集計入力ViewModelインスタンス</param>
        /// <returns></returns>
        private IEnumerable<計算表計算諸元DataModel> Create計算諸元DataModel(舗装集計入力ViewModel 舗装集計入力vm)
        {
            // Rows are appended in entry order; within each entry, 計算諸元 items come first, then
            // trial-balance items.
            var modellist = new List<計算表計算諸元DataModel>();

            // The index picks the matching row of 舗装集計入力DataModelList; if that list is shorter
            // than 計算DataList, indexing fails.
            foreach ((var value, var index) in 舗装集計入力vm.舗装集計計算実行vm.計算DataList.Select((value, index) => (value, index)))
            {
                foreach ((var value計算諸元, var index計算諸元) in value.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                {
                    // Only the first row of each block carries the title, so a block of three
                    // items yields title, "", "". The road-surface name repeats on every row.
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = index計算諸元.Equals(0) ? 舗装集計入力vm.舗装集計入力DataModelList[index].タイトル : "",
                        断面の路面状況 = 名称Util.復旧タイプ名称(舗装集計入力vm.舗装集計入力DataModelList[index].復旧タイプCODE),
                        タイプ = value計算諸元.タイプ,
                        計算式 = value計算諸元.式,
                        単位 = value計算諸元.単位
                    };

                    modellist.Add(model);
                }


                //試算表用
                if (value.試算表用計算諸元List != null && value.試算表用計算諸元List.Any())
                {
                    // The trial-balance list may be null or empty and is then skipped, while
                    // 計算諸元List is enumerated without a check. Its first row shows the title again,
                    // which opens a second titled block for the same entry.
                    foreach ((var value計算諸元, var index計算諸元) in value.試算表用計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                    {
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = index計算諸元.Equals(0) ? 舗装集計入力vm.舗装集計入力DataModelList[index].タイトル : "",
                            断面の路面状況 = 名称Util.復旧タイプ名称(舗装集計入力vm.舗装集計入力DataModelList[index].復旧タイプCODE),
                            タイプ = value計算諸元.タイプ,
                            計算式 = value計算諸元.式,
                            単位 = value計算諸元.単位
                        };

                        modellist.Add(model);
                    }
                }
            }

            // Returns a list that is fully built, not a deferred query, so callers may enumerate
            // it more than once.
            return modellist;
        }

        /// <summary>
        /// 計算書DataModel作成メソッド
        /// </summary>
        /// <returns></returns>
        private IEnumerable<計算表計算書DataModel> Create計算書DataModel(舗装集計入力ViewModel 舗装集計入力, HashSet<(string i_Civilコード, string i_施工区分, string i_単価区分)> 集計単価KeyList)
        {
            // Rows are ordered by key first, then by entry, then by the fixed work-type order
            // below.
            var calculationList = new List<計算表計算書DataModel>();

            // Keys are ordered by the unit-price code derived from the Civil code, then by 施工区分
            // and 単価区分 strings. Because the keys come from a HashSet, each triple is visited once,
            // so no item is emitted twice for the same key.
            foreach ((var i_Civilコード, var i_施工区分, var i_単価区分) in 集計単価KeyList.OrderBy(a => 単価Util.単価コードの取得(a.i_Civilコード)).ThenBy(a => a.i_施工区分).ThenBy(a => a.i_単価区分))
            {

                // Location and surface name come from the input row at the same index, so both
                // lists must stay aligned.
                foreach ((舗装集計計算DataModel value舗装, int index舗装) in 舗装集計入力.舗装集計計算実行vm.計算DataList.Select((value舗装, index舗装) => (value舗装, index舗装)))
                {
                    var 断面の場所 = 舗装集計入力.舗装集計入力DataModelList[index舗装].タイトル;

                    var 断面の路面状況 = 名称Util.復旧タイプ名称(舗装集計入力.舗装集計入力DataModelList[index舗装].復旧タイプCODE);

                    //断面List
                    foreach (舗装版切断工 工種 in value舗装.舗装版切断工List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        // Each list adds its matches in turn, so for one entry and key the rows
                        // follow this statement order.
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    foreach (舗装復旧 工種 in value舗装.舗装復旧List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    foreach (仮復旧部_舗装版破砕工 工種 in value舗装.仮復旧部_舗装版破砕工List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    foreach (仮復旧部_掘削工_路盤掘削_砕石 工種 in value舗装.仮復旧部_掘削工_路盤_砕石_掘削List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    foreach (影響範囲部_舗装版破砕工 工種 in value舗装.影響範囲部_舗装版破砕工List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    foreach (影響範囲部_掘削工_路盤掘削_砕石 工種 in value舗装.影響範囲部_掘削工_路盤_砕石List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    foreach (影響範囲部_掘削工_路盤掘削_遮断砂 工種 in value舗装.影響範囲部_掘削工_路盤_遮断砂List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }
                    

                    // The gutter list is read from 街きょ面積List.
                    foreach (街きょ 工種 in value舗装.街きょ面積List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }

                    // Only 関連補修工事List is null-checked; the other lists are enumerated directly.
                    if (value舗装.関連補修工事List != null)
                    {
                        foreach (関連補修工事 工種 in value舗装.関連補修工事List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分))
                        {
                            calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                        }
                    }

                    // Additional work types are kept only when 清算値 or 計算値 is non-empty, so items
                    // with neither value produce no row.
                    foreach (追加工種 工種 in value舗装.追加工種List.Where(a => a.CIVILコード == i_Civilコード && a.施工区分.ConvertToString() == i_施工区分 && a.単価区分.ConvertToString() == i_単価区分 && (!string.IsNullOrEmpty(a.清算値) || !string.IsNullOrEmpty(a.計算値))))
                    {
                        calculationList.Add(Create計算表計算書DataModel(i_Civilコード, i_施工区分, i_単価区分, 工種, 断面の場所, 断面の路面状況));
                    }
                }
            }

            // An empty key set, or keys that match no item, give an empty list.
            return calculationList;
        }
    }
}
