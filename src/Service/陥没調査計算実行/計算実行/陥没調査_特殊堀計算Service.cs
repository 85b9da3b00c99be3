/*
 * Computes a 陥没調査 special-excavation section's data from its own width, height and length,
 * together with the paving deduction area. The data list, 路床掘削 and 埋戻 rows are delegated unchanged
 * to the 街渠 special-excavation service, so changes there also affect this section type.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 特殊堀の計算処理。掘削幅は特殊堀の幅、掘削深は特殊堀の高さ（平均掘削深ではない）。
    /// 計算諸元List・路床掘削・埋戻は街渠（特殊堀あり）と同じ計算
    /// </summary>
    public class 陥没調査_特殊堀計算Service : 陥没調査断面計算BaseService
    {
        /// <summary>
        /// A single delegate instance serves every call this service makes.
        /// </summary>
        private 陥没調査_街渠_特殊堀あり計算Service _特殊堀あり計算Service = new 陥没調査_街渠_特殊堀あり計算Service();

        public 特殊堀_計算諸元 計算諸元作成(陥没調査断面ViewModel 断面vm)
        {
            decimal 掘削幅 = 断面vm.特殊堀_幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = 断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);

            // Paving-crush and restoration areas are both the excavation area less the deduction.
            // For example, 0.800 by 2.500 gives 2.000; with a 0.500 deduction each is 1.500, while
            // backfill keeps 2.000. The upstream and downstream depths are copied from the
            // section's calculated values even though 掘削深 is 特殊堀_高.
            return new 特殊堀_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                掘削深 = 断面vm.特殊堀_高.ConvertTo3DP_計算用(),
                上流側掘削深 = 断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 掘削面積 - 舗装控除面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 掘削面積,
                復旧面積 = 掘削面積 - 舗装控除面積,
            };
        }

        public List<計算諸元> 計算諸元List作成(陥没調査断面ViewModel data, 特殊堀_計算諸元 計算諸元)
        {
            return _特殊堀あり計算Service.計算諸元List作成(data, 計算諸元);
        }

        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(陥没調査断面ViewModel item, 特殊堀_計算諸元 計算諸元)
        {
            return _特殊堀あり計算Service.掘削工_路床掘削List作成(item, 計算諸元);
        }

        public List<埋戻工> 埋戻工List作成(陥没調査断面ViewModel item, 特殊堀_計算諸元 計算諸元)
        {
            return _特殊堀あり計算Service.埋戻工List作成(item, 計算諸元);
        }
    }
}
