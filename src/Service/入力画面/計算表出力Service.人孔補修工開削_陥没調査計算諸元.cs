/*
 * Flattens calculation results into rows for a calculation-spec table, one row per formula entry.
 * One overload handles 人孔補修工開削 input and reads formulas from each entry's same-day and
 * main-recovery results. The other handles 陥没調査 calculation execution: it walks every section of
 * every survey entry, then appends rows from the temporary and same-day recovery lists. In both,
 * row order follows the order of the source lists.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ExcelModel.入力画面.計算表;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.陥没調査計算実行;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.入力画面
{
    /// <summary>
    /// 計算表出力Service
    /// </summary>
    public partial class 計算表出力Service
    {
        /// <summary>
        /// ExcelModelの作成
        /// </summary>
        /// <param name="人孔補修工開削入力vm"></param>
        /// <returns></returns>
        private IEnumerable<計算表計算諸元DataModel> Create計算諸元DataModel(人孔補修工開削入力ViewModel 人孔補修工開削入力vm)
        {
            // Rows accumulate in input order, and each calculation entry adds all its same-day
            // rows before its main-recovery rows.
            var calculationDataModel = new List<計算表計算諸元DataModel>();

            // index pairs each calculation entry with the input data model at the same position,
            // so 人孔補修工開削入力DataModel must hold an entry at every index of 計算DataList.
            foreach (var (calcData, index) in 人孔補修工開削入力vm.人孔補修工開削計算vm.計算DataList.Select((value, index) => (value, index)))
            {
                //掘削埋戻し即日復旧
                foreach (var (value計算諸元, index計算諸元) in calcData.掘削埋戻_即日仮復旧計算.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                {
                    //追加
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = 人孔補修工開削入力vm.人孔補修工開削入力DataModel[index].タイトル,
                        断面の路面状況 = "",
                        タイプ = value計算諸元.タイプ,
                        計算式 = value計算諸元.式,
                        単位 = value計算諸元.単位
                    };
                    // Same-day rows carry an empty road-surface string, which is what sets them
                    // apart from the main-recovery rows that follow under the same title.
                    calculationDataModel.Add(model);
                }
                //本復旧
                foreach (var (value計算諸元, index計算諸元) in calcData.本復旧計算.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                {
                    //追加
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = 人孔補修工開削入力vm.人孔補修工開削入力DataModel[index].タイトル,
                        断面の路面状況 = "本復旧",
                        タイプ = value計算諸元.タイプ,
                        計算式 = value計算諸元.式,
                        単位 = value計算諸元.単位
                    };
                    calculationDataModel.Add(model);
                }
            }
            return calculationDataModel;
        }



        /// <summary>
        /// ExcelModelの作成
        /// </summary>
        /// <param name="計算実行vm"></param>
        /// <returns></returns>
        private IEnumerable<計算表計算諸元DataModel> Create計算諸元DataModel(陥没調査計算実行ViewModel 計算実行vm)
        {
            // Section rows for all survey entries come first, then temporary-recovery rows, then
            // same-day recovery rows.
            var calculationDataModel = new List<計算表計算諸元DataModel>();

            foreach (var (計算実行データ, index) in 計算実行vm.計算DataModelList.Select((value, index) => (value, index)))
            {
                //路面復旧・道路復旧
                foreach (var (value断面, index断面) in 計算実行データ.断面計算.Select((value断面, index断面) => (value断面, index断面)))
                {
                    // Each formula entry of each section yields one row. The place is the name
                    // looked up from the survey ID, the surface status is the name for the
                    // section's road-surface value cast to int, and タイプ is left empty.
                    foreach (var (value計算諸元, index計算諸元) in value断面.計算諸元List.Select((value計算諸元, index計算諸元) => (value計算諸元, index計算諸元)))
                    {
                        //追加
                        var model = new 計算表計算諸元DataModel()
                        {
                            断面の場所 = 名称Util.陥没調査の取得(計算実行データ.陥没調査ID),
                            断面の路面状況 = 名称Util.取付管路面状況名称((int)value断面.路面状況),
                            タイプ = "",
                            計算式 = value計算諸元.式,
                            単位 = value計算諸元.単位
                        };
                        calculationDataModel.Add(model);
                    }
                }
            }
            //仮復旧
            int number舗装仮復旧 = 1;
            // There is one counter per recovery list, each starting at 1 and rising only on
            // paving-name entries. For example, the first paving name in 仮復旧List gets 復旧面積1 and
            // the second gets 復旧面積2, with no effect on the 即日復旧List numbering.
            int number即日仮復旧 = 1;
            // Entries whose Key matches none of the three checked keys produce no row.
            foreach (var (add, index) in 計算実行vm.復旧計算DataModel.仮復旧List.Select((value, index) => (value, index)))
            {
                // Only paving-name rows get a numbered タイプ; area and total rows leave it empty.
                if (add.Key == CommonConst.計算Key.復旧_舗装名称)
                {
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "仮復旧",
                        断面の路面状況 = string.Empty,
                        タイプ = $"復旧面積{number舗装仮復旧}",
                        計算式 = add.式,
                        単位 = add.単位
                    };
                    calculationDataModel.Add(model);
                    number舗装仮復旧++;
                }
                if (add.Key == CommonConst.計算Key.復旧_復旧面積)
                {
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "仮復旧",
                        断面の路面状況 = string.Empty,
                        タイプ = string.Empty,
                        計算式 = add.式,
                        単位 = add.単位
                    };
                    calculationDataModel.Add(model);
                }
                if (add.Key == CommonConst.計算Key.復旧_復旧面積合計)
                {
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "仮復旧",
                        断面の路面状況 = string.Empty,
                        タイプ = string.Empty,
                        計算式 = add.式,
                        単位 = add.単位
                    };
                    calculationDataModel.Add(model);
                }
            }
            //即日仮復旧
            foreach (var (add, index) in 計算実行vm.復旧計算DataModel.即日復旧List.Select((value, index) => (value, index)))
            {
                // The key handling matches the temporary-recovery loop, but rows are labelled 即日復旧
                // and numbered with their own counter.
                if (add.Key == CommonConst.計算Key.復旧_舗装名称)
                {
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "即日復旧",
                        断面の路面状況 = string.Empty,
                        タイプ = $"復旧面積{number即日仮復旧}",
                        計算式 = add.式,
                        単位 = add.単位
                    };
                    calculationDataModel.Add(model);
                    number即日仮復旧++;
                }
                if (add.Key == CommonConst.計算Key.復旧_復旧面積)
                {
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "即日復旧",
                        断面の路面状況 = string.Empty,
                        タイプ = string.Empty,
                        計算式 = add.式,
                        単位 = add.単位
                    };
                    calculationDataModel.Add(model);
                }
                if (add.Key == CommonConst.計算Key.復旧_復旧面積合計)
                {
                    var model = new 計算表計算諸元DataModel()
                    {
                        断面の場所 = "即日復旧",
                        断面の路面状況 = string.Empty,
                        タイプ = string.Empty,
                        計算式 = add.式,
                        単位 = add.単位
                    };
                    calculationDataModel.Add(model);
                }
            }
            // The returned list is empty, not null, when every source list is empty.
            return calculationDataModel;
        }
    }
}
