/*
 * Hands each step of the U字溝 main-pipe section calculation to the base class's U字溝 helpers. The
 * order is calculation data, then the data list, pavement crushing, crushed-stone excavation and
 * restoration rows. Each list method takes the data made by 計算諸元作成, and crushed-stone excavation
 * uses the shared block-type helper.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    /// <summary>
    /// 本管計算Service（U字溝用）
    /// </summary>
    public class 本管_U字溝計算Service : 本管断面計算BaseService
    {
        public U字溝_計算諸元 計算諸元作成(string 本管_掘削幅, 本管断面ViewModel 本管断面vm)
        {
            return U字溝_計算諸元作成(本管_掘削幅, 本管断面vm);
        }

        /// <summary>
        /// The view model argument goes unused; only the calculation data is passed on.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(本管断面ViewModel data, U字溝_計算諸元 計算諸元)
        {
            return U字溝_計算諸元List作成(計算諸元);
        }

        public List<舗装版破砕工> 舗装版破砕工List作成(本管断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            return U字溝_舗装版破砕工List作成(item, 計算諸元);
        }

        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(本管断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            return 共通_ブロック系_掘削工_砕石掘削List作成(item, 計算諸元);
        }

        public List<復旧> 復旧List作成(本管断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            return U字溝_復旧List作成(item, 計算諸元);
        }
    }
}
