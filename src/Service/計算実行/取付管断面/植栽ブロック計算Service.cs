/*
 * Supplies the 植栽ブロック section through the shared ブロック系 helpers, reading the 植栽ブロック thickness,
 * construction-type and block fields. 計算諸元作成 runs first, and its result feeds the two list
 * builders.
 */
using System.Collections.Generic;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Model.ViewModel.桝取本入力;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.計算実行.取付管断面
{
    /// <summary>
    /// 取付管計算Service（植栽ブロック用）
    /// </summary>
    public class 植栽ブロック計算Service : 取付管断面計算BaseService
    {
        public 植栽ブロック_計算諸元 計算諸元作成(string 取付管_掘削幅, 取付管断面ViewModel 取付管断面vm)
        {
            return ブロック系_計算諸元作成<植栽ブロック_計算諸元>(取付管_掘削幅, 取付管断面vm, 取付管断面vm.植栽ブロック_ブロック厚, 取付管断面vm.植栽ブロック_基礎Co厚, 取付管断面vm.植栽ブロック_砕石厚, 取付管断面vm.植栽ブロック_ブロック施工タイプCODE);
        }

        public List<計算諸元> 計算諸元List作成(取付管断面ViewModel data, 植栽ブロック_計算諸元 計算諸元)
        {
            return ブロック系_計算諸元List作成(計算諸元, "植栽ブロック");
        }

        public List<復旧> 復旧List作成(取付管断面ViewModel item, 植栽ブロック_計算諸元 計算諸元)
        {
            // The 材料 lookup is deferred in a lambda so it runs only for new laying, and unlike the
            // other block types it also takes 単価区分CODE.
            return ブロック系_復旧List作成(item, 計算諸元,
                CommonConst.計算Key.植栽ブロック設置工, "植栽ブロック設置", 単価Util.単価情報の取得_植栽ブロック設置工(item.単価区分CODE),
                CommonConst.計算Key.植栽ブロック材料, "植栽ブロック材料", () => 単価Util.単価情報の取得_植栽ブロック材料(item.植栽ブロック_ブロックCODE, item.単価区分CODE));
        }
    }
}
