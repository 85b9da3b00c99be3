/*
 * Builds a 陥没調査 earth-excavation section's calculation data with the shared pipe helper and lists
 * it.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.陥没調査;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 土砂堀の計算処理。舗装がないので切断・破砕・復旧はなく、路床掘削・埋戻は共通の計算を使う
    /// </summary>
    public class 陥没調査_土砂堀計算Service : 陥没調査断面計算BaseService
    {
        public 土砂堀_計算諸元 計算諸元作成(string 基本_掘削幅, 陥没調査断面ViewModel 断面vm)
        {
            return 取付管本管_計算諸元作成<土砂堀_計算諸元>(基本_掘削幅, 断面vm);
        }

        public List<計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, 土砂堀_計算諸元 計算諸元)
        {
            var list = 取付管本管_計算諸元List作成(計算諸元);
            // The excavation-area entry is added after the shared entries, so it is the list's
            // last item.
            list.Add(掘削面積_計算諸元(計算諸元));
            return list;
        }
    }
}
