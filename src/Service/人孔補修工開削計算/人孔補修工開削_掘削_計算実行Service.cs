/*
 * Builds, for one manhole-repair open-cut input, the view model for the excavation, backfill and
 * same-day or temporary restoration calculation, and reports the row count of the tallest such
 * calculation. CreateViewModel copies a recognised restoration code, derives one shared
 * calculation-parameter object from the input, and passes it to the builders for the cutting,
 * breaking, excavation, backfill and restoration lists; the remaining lists are built from the
 * input alone. The restoration code also decides which one of the two restoration lists is filled.
 * RowCount adds up the list lengths of each calculation entry and returns the largest total.
 */
using System;
using System.Linq;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削;
using 精算システム_維持補修.Model.ViewModel.人孔補修工開削計算実行;
using 精算システム_維持補修.Service.計算実行;

namespace 精算システム_維持補修.Service.人孔補修工開削計算
{
    public partial class 人孔補修工開削_掘削_計算実行Service : 計算BaseService
    {


        /// <summary>
        /// Produces one complete calculation view model per input item; each list property is
        /// filled by its own builder method of this class.
        /// </summary>
        public 人孔補修工開削_掘削埋戻_即日仮復旧計算ViewModel CreateViewModel(人孔補修工開削入力DataModel item)
        {
            var result = new 人孔補修工開削_掘削埋戻_即日仮復旧計算ViewModel();

            // Only the eight codes tested in this chain are copied. Any other input code leaves
            // result.復旧方法CODE at the view model's initial value, and every list below is still
            // built.
            if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As路;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.完全復旧))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.完全復旧;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.委託復旧_Co直))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.委託復旧_Co直;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5;
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5))
            {
                result.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5;
            }

            // The parameter object is created once and shared, so it must exist before any of the
            // builders below that take it as their first argument.
            人孔補修工開削計算_計算諸元 service = 計算諸元作成(item);

            result.計算諸元List = 計算諸元List作成(service, item);


            result.舗装版切断工List = 舗装版切断工List作成(service, item);

            result.舗装版切断工_斜め切断工List = 舗装版切断工_斜め切断List作成(service, item);

            result.舗装版破砕工List = 舗装版破砕工List作成(service, item);

            result.掘削工_路盤_砕石_掘削List = 掘削工_路盤砕石List作成(service, item);

            result.掘削工_路盤_遮断砂_掘削List = 掘削工_路盤_遮断砂_掘削List作成(service, item);

            result.掘削工_路床掘削List = 掘削工_路床掘削List作成(service, item);

            result.埋戻工List = 埋戻工List作成(service, item);

            // These builders, like the materials builder at the end, take only the input item and
            // ignore the shared parameters.
            result.人孔材料取外工List = 人孔材料取外工List作成(item);

            result.人孔材料CoこわしList = 人孔材料CoこわしList作成(item);

            result.復旧List = 復旧List作成(item);

            result.人孔内部補修List = 人孔内部補修List作成(item);

            // At most one restoration list is filled. These five codes fill 仮復旧List, and the three
            // in the next branch fill 即日復旧List. Any other code fills neither, leaving both as the
            // view model initialises them.
            if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路) ||
                item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用) ||
                item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用) ||
                item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co) ||
                item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5))
            {
                result.仮復旧List = 仮復旧List作成(service, item);
            }
            else if (item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.完全復旧) ||
                item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.委託復旧_Co直) ||
                item.復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5))
            {
                result.即日復旧List = 即日復旧List作成(service, item);
            }


            result.材料List = 材料List作成(item);


            return result;
        }


        /// <summary>
        /// Gives the number of rows needed to lay out the tallest calculation entry in the view
        /// model.
        /// </summary>
        public int RowCount(人孔補修工開削計算ViewModel vm)
        {

            // A null or empty list returns 0 here, which also keeps Max from running on an empty
            // sequence, where it would throw InvalidOperationException.
            if (vm.計算DataList == null || !vm.計算DataList.Any())
                return 0;

            // Each entry's rows are the sum of its fifteen list lengths, and the largest sum is
            // returned. For example, entries totalling 12 and 20 rows give 20.
            return vm.計算DataList.Select(a =>
                     a.掘削埋戻_即日仮復旧計算.計算諸元List.Count() +
                     a.掘削埋戻_即日仮復旧計算.舗装版切断工List.Count() +
                     a.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List.Count() +
                     a.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Count() +
                     a.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List.Count() +
                     a.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List.Count() +
                     a.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List.Count() +
                     a.掘削埋戻_即日仮復旧計算.埋戻工List.Count() +
                     a.掘削埋戻_即日仮復旧計算.人孔材料取外工List.Count() +
                     a.掘削埋戻_即日仮復旧計算.人孔材料CoこわしList.Count() +
                     a.掘削埋戻_即日仮復旧計算.復旧List.Count() +
                     a.掘削埋戻_即日仮復旧計算.人孔内部補修List.Count() +
                     a.掘削埋戻_即日仮復旧計算.仮復旧List.Count() +
                     a.掘削埋戻_即日仮復旧計算.即日復旧List.Count() +
                     a.掘削埋戻_即日仮復旧計算.材料List.Count()
                     ).Max();



        }





    }




}
