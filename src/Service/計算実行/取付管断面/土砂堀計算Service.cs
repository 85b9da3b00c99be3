/*
 * Computes an unpaved earth cut section using only the common attachment/main-pipe figures plus
 * the excavation-area row.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    /// <summary>
    /// 取付管計算Service（土砂堀用）。舗装がないので切断・破砕・復旧はなく、掘削と埋戻は共通の計算を使う
    /// </summary>
    public class 土砂堀計算Service : 取付管断面計算BaseService
    {
        public 土砂堀_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            return 取付管本管_計算諸元作成<土砂堀_計算諸元>(取付管_掘削幅, 取付管断面vm);
        }

        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 土砂堀_計算諸元 計算諸元)
        {
            var list = 取付管本管_計算諸元List作成(計算諸元);
            // Appended after the two common width and depth rows, so the area row comes third.
            list.Add(掘削面積_計算諸元(計算諸元));
            return list;
        }
    }
}
