/*
 * Hands each step of the 陥没調査 U字溝 section calculation to the base class's U字溝 helpers. The order
 * is calculation data, then data list, pavement crushing, crushed-stone excavation and
 * restoration. Each list method takes 計算諸元作成's result, and crushed-stone excavation uses the
 * shared block-type helper.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.陥没調査;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 U字溝の計算処理（路床掘削・埋戻は共通のブロック系の計算を使う）
    /// </summary>
    public class 陥没調査_U字溝計算Service : 陥没調査断面計算BaseService
    {
        public U字溝_計算諸元 計算諸元作成(string 基本_掘削幅, 陥没調査断面ViewModel 断面vm)
        {
            return U字溝_計算諸元作成(基本_掘削幅, 断面vm);
        }

        /// <summary>
        /// The view model argument goes unused; only the calculation data is passed on.
        /// </summary>
        public List<計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, U字溝_計算諸元 計算諸元)
        {
            return U字溝_計算諸元List作成(計算諸元);
        }

        public List<舗装版破砕工> 舗装版破砕工List作成(陥没調査断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            return U字溝_舗装版破砕工List作成(item, 計算諸元);
        }

        public List<掘削工_路盤掘削_砕石> 掘削工_砕石掘削List作成(陥没調査断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            return 共通_ブロック系_掘削工_砕石掘削List作成(item, 計算諸元);
        }

        public List<復旧> 復旧List作成(陥没調査断面ViewModel item, U字溝_計算諸元 計算諸元)
        {
            return U字溝_復旧List作成(item, 計算諸元);
        }
    }
}
