/*
 * Configures the generic 陥没調査 block-type service for 植栽ブロック. Installation is priced by 単価区分, and
 * material is priced by both block code and 単価区分.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 植栽ブロックの計算処理
    /// </summary>
    public class 陥没調査_植栽ブロック計算Service : 陥没調査ブロック系計算Service<植栽ブロック_計算諸元>
    {
        public 陥没調査_植栽ブロック計算Service() : base("植栽ブロック",
            vm => (vm.植栽ブロック_ブロック厚, vm.植栽ブロック_基礎Co厚, vm.植栽ブロック_砕石厚, vm.植栽ブロック_ブロック施工タイプCODE),
            CommonConst.計算Key.植栽ブロック設置工, vm => 単価Util.単価情報の取得_植栽ブロック設置工(vm.単価区分CODE),
            CommonConst.計算Key.植栽ブロック材料, vm => 単価Util.単価情報の取得_植栽ブロック材料(vm.植栽ブロック_ブロックCODE, vm.単価区分CODE))
        {
        }
    }
}
