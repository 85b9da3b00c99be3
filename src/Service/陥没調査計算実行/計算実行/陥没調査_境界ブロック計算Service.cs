/*
 * Configures the generic 陥没調査 block-type service for 境界ブロック. Its installation price depends on
 * 単価区分 only, and its material price depends on the block code.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 境界ブロックの計算処理
    /// </summary>
    public class 陥没調査_境界ブロック計算Service : 陥没調査ブロック系計算Service<境界ブロック_計算諸元>
    {
        public 陥没調査_境界ブロック計算Service() : base("境界ブロック",
            vm => (vm.境界ブロック_ブロック厚, vm.境界ブロック_基礎Co厚, vm.境界ブロック_砕石厚, vm.境界ブロック_ブロック施工タイプCODE),
            CommonConst.計算Key.境界ブロック設置工, vm => 単価Util.単価情報の取得_境界ブロック設置工(vm.単価区分CODE),
            CommonConst.計算Key.境界ブロック材料, vm => 単価Util.単価情報の取得_境界ブロック材料(vm.境界ブロック_ブロックCODE))
        {
        }
    }
}
