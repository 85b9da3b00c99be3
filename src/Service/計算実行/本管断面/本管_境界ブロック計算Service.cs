/*
 * Builds the 境界ブロック main-pipe section's calculation data and restoration rows. It passes this
 * block's thickness, base concrete, crushed-stone and construction-type values to the base class's
 * shared block-type helpers. 計算諸元作成 must run before the list methods.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.計算実行.本管断面
{
    /// <summary>
    /// 本管計算Service（境界ブロック用）
    /// </summary>
    public class 本管_境界ブロック計算Service : 本管断面計算BaseService
    {
        public 境界ブロック_計算諸元 計算諸元作成(string 本管_掘削幅, 本管断面ViewModel 本管断面vm)
        {
            return ブロック系_計算諸元作成<境界ブロック_計算諸元>(本管_掘削幅, 本管断面vm, 本管断面vm.境界ブロック_ブロック厚, 本管断面vm.境界ブロック_基礎Co厚, 本管断面vm.境界ブロック_砕石厚, 本管断面vm.境界ブロック_ブロック施工タイプCODE);
        }

        public List<計算諸元> 計算諸元List作成(本管断面ViewModel data, 境界ブロック_計算諸元 計算諸元)
        {
            return ブロック系_計算諸元List作成(計算諸元, "境界ブロック");
        }

        public List<復旧> 復旧List作成(本管断面ViewModel item, 境界ブロック_計算諸元 計算諸元)
        {
            // The installation price depends on 単価区分 alone, with no block code. The material
            // price, keyed by block code, is wrapped in a lambda so the helper controls when it is
            // looked up.
            return ブロック系_復旧List作成(item, 計算諸元,
                CommonConst.計算Key.境界ブロック設置工, "境界ブロック設置", 単価Util.単価情報の取得_境界ブロック設置工(item.単価区分CODE),
                CommonConst.計算Key.境界ブロック材料, "境界ブロック材料", () => 単価Util.単価情報の取得_境界ブロック材料(item.境界ブロック_ブロックCODE));
        }
    }
}
