/*
 * Derives a special-excavation box section's data from its own width and height inputs instead of
 * the box's excavation width. Restoration area is the excavation area less the paving deduction
 * area.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.桝
{
    /// <summary>
    /// 桝計算Service（特殊堀用）。掘削幅は特殊堀幅、掘削深は特殊堀高。路床掘削・埋戻は桝用の共通計算を使う
    /// </summary>
    public class 特殊堀計算Service : 断面計算BaseService
    {
        public 特殊堀_計算諸元 計算諸元作成(桝断面ViewModel item)
        {
            decimal 掘削幅 = item.特殊堀_幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = item.掘削延長.ConvertTo3DP_計算用();
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);

            return new 特殊堀_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                掘削深 = item.特殊堀_高.ConvertTo3DP_計算用(),
                掘削面積 = 掘削面積,
                埋戻面積 = 掘削面積,
                復旧面積 = 掘削面積 - item.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用(),
            };
        }

        public List<計算諸元> 計算諸元List作成(桝断面ViewModel data, 特殊堀_計算諸元 計算諸元)
        {
            return 特殊堀_計算諸元List作成(計算諸元);
        }
    }
}
