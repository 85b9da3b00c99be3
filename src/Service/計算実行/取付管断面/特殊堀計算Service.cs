/*
 * Builds a special-dig section whose width and depth come from 特殊堀_幅 and 特殊堀_高 instead of the
 * shared width and averaged depth. The figures set 平均掘削深 equal to that depth, so the common
 * subgrade-excavation and backfill routines compute with it unchanged. Only the wording of their
 * first row is then adjusted.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    /// <summary>
    /// 取付管計算Service（特殊堀用）。掘削幅は特殊堀幅、掘削深は平均掘削深ではなく特殊堀高を使う
    /// </summary>
    public class 特殊堀計算Service : 取付管断面計算BaseService
    {
        /// <summary>
        /// Takes no base width, because the width comes only from 特殊堀_幅.
        /// </summary>
        public 特殊堀_計算諸元 計算諸元作成(取付管断面ViewModel 取付管断面vm)
        {
            decimal 掘削幅 = 取付管断面vm.特殊堀_幅.ConvertTo3DP_計算用();
            decimal 掘削延長 = 取付管断面vm.掘削延長.ConvertTo3DP_計算用();
            decimal 掘削深 = 取付管断面vm.特殊堀_高.ConvertTo3DP_計算用();
            decimal 舗装控除面積 = 取付管断面vm.共通_掘削埋戻_舗装控除面積.ConvertTo3DP_計算用();
            // Example: width 0.800 and length 2.000 give 掘削面積 1.600, and with 舗装控除面積 0.400 the
            // crushing and restoration areas are 1.200.
            decimal 掘削面積 = 計算Util.面積計算(掘削幅, 掘削延長);

            return new 特殊堀_計算諸元
            {
                掘削幅 = 掘削幅,
                掘削延長 = 掘削延長,
                上流側掘削深 = 取付管断面vm.Cal_上流側掘削深.ConvertTo3DP_計算用(),
                下流側掘削深 = 取付管断面vm.Cal_下流側掘削深.ConvertTo3DP_計算用(),
                掘削深 = 掘削深,
                平均掘削深 = 掘削深,
                舗装控除面積 = 舗装控除面積,
                舗装版破砕面積 = 掘削面積 - 舗装控除面積,
                掘削面積 = 掘削面積,
                埋戻面積 = 掘削面積,
                復旧面積 = 掘削面積 - 舗装控除面積,
            };
        }

        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 特殊堀_計算諸元 計算諸元)
        {
            return 特殊堀_計算諸元List作成(計算諸元);
        }

        public List<掘削工_路床掘削> 掘削工_路床掘削List作成(取付管断面ViewModel item, bool 施工単価使用, int 既設取付管CODE, 特殊堀_計算諸元 計算諸元)
        {
            var list = 共通_掘削工_路床掘削List作成(item, 施工単価使用, 既設取付管CODE, 計算諸元);
            掘削深の式(list[0]);
            return list;
        }

        public List<埋戻工> 埋戻工List作成(取付管断面ViewModel item, bool 施工単価使用, int 新設取付管CODE, 特殊堀_計算諸元 計算諸元)
        {
            var list = 共通_埋戻工List作成(item, 施工単価使用, 新設取付管CODE, 計算諸元);
            掘削深の式(list[0]);
            return list;
        }

        /// <summary>
        /// 共通の計算は平均掘削深で式を書くので、特殊堀では掘削深（特殊堀高）と書き直す
        /// </summary>
        private void 掘削深の式(工種データ row)
        {
            // Only the text parts change, because the numbers in 計算式_数式 already reflect 特殊堀高.
            row.計算式_文字 = row.計算式_文字.Replace("平均掘削深", "掘削深");
            row.式 = row.式.Replace("平均掘削深", "掘削深");
        }
    }
}
