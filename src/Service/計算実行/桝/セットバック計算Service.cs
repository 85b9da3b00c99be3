/*
 * Works out a setback box section's excavation width, depth and length, and its single area, which
 * serves as both excavation and backfill area. The data list comes from the same helper the
 * special-excavation section uses.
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
    /// 桝計算Service（セットバック・土砂堀用）。舗装がないので復旧面積はなく、掘削面積＝埋戻面積＝掘削幅×掘削延長
    /// </summary>
    public class セットバック計算Service : 断面計算BaseService
    {
        public セットバック_計算諸元 計算諸元作成(string 公ます_掘削幅, string 桝掘削深, 桝断面ViewModel item)
        {
            // 断面の入力があればそれを、なければ桝の掘削幅と舗装断面の掘削深を使う
            var 掘削幅 = string.IsNullOrWhiteSpace(item.掘削幅) ? 公ます_掘削幅.ConvertTo3DP_計算用() : item.掘削幅.ConvertTo3DP_計算用();
            // Blank or whitespace-only section inputs fall back to the values passed in, so each
            // dimension can be overridden on its own.
            var 掘削深 = string.IsNullOrWhiteSpace(item.掘削深) ? 桝掘削深.ConvertTo3DP_計算用() : item.掘削深.ConvertTo3DP_計算用();
            var 掘削延長 = item.掘削延長.ConvertTo3DP_計算用();
            // For example, width 0.600 and length 2.000 give 1.200, which is stored as both areas.
            var 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);

            return new セットバック_計算諸元() { 掘削幅 = 掘削幅, 掘削深 = 掘削深, 掘削延長 = 掘削延長, 掘削面積 = 掘削面積, 埋戻面積 = 掘削面積 };
        }

        public List<計算諸元> 計算諸元List作成(桝断面ViewModel data, セットバック_計算諸元 計算諸元)
        {
            return 特殊堀_計算諸元List作成(計算諸元);
        }
    }
}
