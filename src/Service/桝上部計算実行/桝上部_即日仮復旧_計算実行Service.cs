/*
 * Builds the same-day temporary restoration calculation view model for one 桝上部 input record, and
 * sizes its output. CreateViewModel copies the record's pavement restoration method code, derives
 * one 計算諸元 object from the record, and passes that object with the record to each list builder,
 * which fills one work-item list apiece. RowCount then takes a set of calculated records and
 * returns the row count of the record with the most listed items.
 */
using Newtonsoft.Json;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.桝上部入力;
using 精算システム_維持補修.Model.ViewModel.桝上部計算実行;
using System;
using System.Linq;
using 精算システム_維持補修.Service.計算実行;

namespace 精算システム_維持補修.Service.桝上部計算実行
{
    public partial class 桝上部_即日仮復旧_計算実行Service : 計算BaseService
    {
        public 桝上部計算実行_即日仮復旧ViewModel CreateViewModel(桝上部入力DataModel item, int index)
        {
            桝上部計算実行_即日仮復旧ViewModel viewModel = new 桝上部計算実行_即日仮復旧ViewModel();

            桝上部計算実行DataModel 桝上部計算 = new 桝上部計算実行DataModel();
            桝上部計算.桝上部ID = item.桝上部ID;
            桝上部計算.掘削埋戻_即日仮復旧計算 = new 桝上部計算実行_即日仮復旧ViewModel();
            // Each branch copies the same code value, so the view model takes the record's code
            // only if it is one of these eight methods; any other code leaves 復旧方法CODE at its
            // default.
            if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.完全復旧))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.完全復旧;
            }
            else if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As路;
            }
            else if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As路_路盤再利用;
            }
            else if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As直_路盤再利用;
            }
            else if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.委託復旧_Co直))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.委託復旧_Co直;
            }
            else if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄ小Co;
            }
            else if(item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As路_ｺﾝｸﾘｰﾄA5;
            }
            else if (item.舗装_復旧方法CODE.Equals((int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5))
            {
                viewModel.復旧方法CODE = (int)CommonConst.舗装_復旧方法.仮復旧_As直_ｺﾝｸﾘｰﾄA5;
            }

            // The calculation basis is computed once here and shared by every list builder below,
            // so all lists work from the same derived figures.
            桝上部計算_計算諸元 kj = 計算諸元作成(item);

            // Kind codes 1, 2, 8 and 9 take the L形 variant of the basis list; every other kind
            // code, including unexpected ones, takes the general builder.
            if (item.桝の種類CODE == 1 || item.桝の種類CODE == 2 || item.桝の種類CODE == 8 || item.桝の種類CODE == 9)
            {
                viewModel.計算諸元List = 計算諸元List作成_L形(kj, item);
            }
            else
            {
                viewModel.計算諸元List = 計算諸元List作成(kj, item);
            }

            viewModel.舗装版切断工List = 舗装版切断工List作成(kj, item);
            viewModel.舗装版切断工_斜め切断工List = 舗装版切断工_斜め切断List作成(kj, item);
            viewModel.舗装版破砕工List = 舗装版破砕工List作成(kj, item);

            viewModel.掘削工_路盤_砕石_掘削List = 掘削工_路盤砕石List作成(kj, item);
            viewModel.計算表用_掘削工_路床掘削List = 計算表用_掘削工_路床掘削List作成(kj, item);
            viewModel.掘削工_路盤_遮断砂_掘削List = 掘削工_路盤_遮断砂_掘削List作成(kj, item);
            viewModel.掘削工_路床掘削List = 掘削工_路床掘削List作成(kj, item);
            viewModel.埋戻工List = 埋戻工List作成(kj, item);
            viewModel.計算表用_埋戻工List = 計算表用_埋戻工List作成(kj, item);
            viewModel.桝材料CoこわしList = 桝材料CoこわしList作成(kj, item);

            viewModel.復旧List = 復旧List作成(kj, item);
            viewModel.仮復旧List = 仮復旧List作成(kj, item);
            viewModel.材料List = 材料List作成(kj, item);

            return viewModel;
        }

        /// <summary>
        /// Returns 0 when there are no records. Otherwise it adds up the lengths of twelve lists
        /// for each record and returns the largest sum. For example, records whose sums are 10 and
        /// 14 give 14.
        /// </summary>
        public int RowCount(桝上部計算ViewModel vm)
        {
            if (vm.計算DataList == null || !vm.計算DataList.Any())
            {
                return 0;
            }

            // The two 計算表用 lists are left out of each record's sum, so their lengths never change
            // the result.
            return vm.計算DataList.Select(a =>
                                           a.掘削埋戻_即日仮復旧計算.計算諸元List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.舗装版切断工List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.舗装版切断工_斜め切断工List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.舗装版破砕工List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.掘削工_路盤_砕石_掘削List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.掘削工_路盤_遮断砂_掘削List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.掘削工_路床掘削List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.埋戻工List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.桝材料CoこわしList.Count() +
                                           a.掘削埋戻_即日仮復旧計算.復旧List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.仮復旧List.Count() +
                                           a.掘削埋戻_即日仮復旧計算.材料List.Count()
                                           ).Max();
        }
    }
}
