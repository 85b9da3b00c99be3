/*
 * Builds the Excel row models for the machine-based manhole repair calculation sheet from the
 * input view model. Create計算書DataModel takes each aggregation key in sorted order and, for each
 * calculation entry, collects items from five lists whose code, 施工区分 and 単価区分 all match that key.
 * Each match becomes one row through Create計算表計算書DataModel. Create計算諸元DataModel turns every
 * entry's 計算諸元List into rows with no key filtering. Both methods look up the row title by the
 * calculation entry's position, so 計算DataList and 人孔補修工機械入力DataModel must stay index-aligned.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.入力画面
{
    public partial class 計算表出力Service
    {
        #region <計算表固有DataModel変換メソッド>

        #region <計算表計算書DataModel変換>

        /// <summary>
        /// 計算表出力で使用するDataModelを作成
        /// </summary>
        /// <param name="人孔補修工機械入力"></param>
        /// <returns></returns>
        private IEnumerable<Model.ExcelModel.入力画面.計算表.計算表計算書DataModel> Create計算書DataModel(
            Model.ViewModel.人孔補修工機械.人孔補修工機械入力ViewModel 人孔補修工機械入力, HashSet<(string CIVILコード, string 施工区分, string 単価区分)> 集計単価KeyList)
        {

            var result = new List<Model.ExcelModel.入力画面.計算表.計算表計算書DataModel>();

            // Keys are sorted by the unit price code derived from CIVILコード, then by 施工区分, then by
            // 単価区分. Rows are therefore grouped by key first, and within each key they follow entry
            // order. An empty key set gives an empty result.
            foreach (var item in 集計単価KeyList.OrderBy(a => Util.単価Util.単価コードの取得(a.CIVILコード)).ThenBy(a => a.施工区分).ThenBy(a => a.単価区分))
            {
                // Pairs each entry with its position so that the title can be read from the input
                // data model at the same index.
                foreach (var (value人孔機械, index人孔機械) in 人孔補修工機械入力.人孔補修工機械計算vm.計算DataList.Select((value人孔機械, index人孔機械) => (value人孔機械, index人孔機械)))
                {
                    //人孔代表(dt)に関連付いているDataModelを取得・マッピング
                    var 人孔機械 = value人孔機械;
                    var index = index人孔機械;

                    // Throws if 人孔補修工機械入力DataModel has fewer entries than 計算DataList.
                    var タイトル = 人孔補修工機械入力.人孔補修工機械入力DataModel[index].タイトル;

                    string 路面状況 = "";

                    #region 舗装版破砕工
                    // 施工区分 and 単価区分 are converted with ConvertToString before comparing, because
                    // the key stores them as strings. A row is emitted only when all three parts
                    // are equal.
                    foreach (var 舗装版破砕 in 人孔機械.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        路面状況 = "";
                        result.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, 舗装版破砕, タイトル, 路面状況));
                    }
                    #endregion

                    #region 人孔躯体補修工

                    // The order of these sections fixes the row order within each key and entry:
                    // pavement breaking, body repair, restoration, interior repair, then equipment
                    // transport.
                    foreach (var 人孔躯体補修工 in 人孔機械.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        路面状況 = "";
                        result.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, 人孔躯体補修工, タイトル, 路面状況));
                    }
                    #endregion 

                    #region 復旧
                    foreach (var 復旧 in 人孔機械.掘削埋戻_即日仮復旧計算.復旧List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        路面状況 = "";
                        result.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, 復旧, タイトル, 路面状況));
                    }
                    #endregion

                    #region 人孔内部補修工
                    foreach (var 人孔内部補修工 in 人孔機械.掘削埋戻_即日仮復旧計算.人孔内部補修List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        路面状況 = "";
                        result.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, 人孔内部補修工, タイトル, 路面状況));
                    }
                    #endregion

                    #region 機材運搬等

                    foreach (var 機材運搬等 in 人孔機械.掘削埋戻_即日仮復旧計算.材料List.Where(a => a.CIVILコード == item.CIVILコード && a.施工区分.ConvertToString() == item.施工区分 && a.単価区分.ConvertToString() == item.単価区分))
                    {
                        // Unlike the other sections, a material item is skipped when both 計算値 and
                        // 清算値 are null, empty or whitespace. An item with either value filled is
                        // kept.
                        if (!string.IsNullOrWhiteSpace(機材運搬等.計算値) || !string.IsNullOrWhiteSpace(機材運搬等.清算値))
                        {
                            路面状況 = "";
                            result.Add(Create計算表計算書DataModel(item.CIVILコード, item.施工区分, item.単価区分, 機材運搬等, タイトル, 路面状況));
                        }
                    }
                    #endregion
                }
            }

            return result;
        }

        #endregion

        #region <計算表計算諸元DataModel変換>
        /// <summary>
        /// 計算表計算諸元出力で使用するDataModelを作成
        /// </summary>
        /// <param name="人孔補修工機械入力vm"></param>
        /// <returns></returns>
        private IEnumerable<Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel> Create計算諸元DataModel(
            Model.ViewModel.人孔補修工機械.人孔補修工機械入力ViewModel 人孔補修工機械入力vm)
        {
            var result = new List<Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel>();

            // The outer index selects the title for every 諸元 row produced from this entry.
            foreach (var (value, index) in 人孔補修工機械入力vm.人孔補修工機械計算vm.計算DataList.Select((value, index) => (value, index)))
            {
                //人孔代表(dt)に関連付いているDataModelを取得・マッピング
                var 人孔機械 = value;

                foreach (var (value計算諸元, index計算諸元) in 人孔機械.掘削埋戻_即日仮復旧計算.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                {
                    var 計算諸元 = value計算諸元;

                    // 断面の路面状況 is always left empty for this work type.
                    var dataModel = new Model.ExcelModel.入力画面.計算表.計算表計算諸元DataModel
                    {
                        断面の場所 = 人孔補修工機械入力vm.人孔補修工機械入力DataModel[index].タイトル,
                        断面の路面状況 = "",
                        タイプ = 計算諸元.タイプ,
                        計算式 = 計算諸元.式,
                        単位 = 計算諸元.単位
                    };

                    result.Add(dataModel);
                }
            }


            // Rows follow entry order, and within each entry they follow the order of its
            // 計算諸元List.
            return result;
        }
        #endregion

        #endregion
    }
}
