/*
 * Configures the generic 陥没調査 block-type service for L形側溝. It supplies the label, the thickness
 * fields to read, and price lookups: installation uses block code and 単価区分, and material uses
 * block code.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 L形側溝の計算処理
    /// </summary>
    public class 陥没調査_L形側溝計算Service : 陥没調査ブロック系計算Service<L形側溝_計算諸元>
    {
        public 陥没調査_L形側溝計算Service() : base("L形側溝",
            vm => (vm.L形側溝_ブロック厚, vm.L形側溝_基礎Co厚, vm.L形側溝_砕石厚, vm.L形側溝_ブロック施工タイプCODE),
            CommonConst.計算Key.L形側溝設置工, vm => 単価Util.単価情報の取得_L形側溝設置工(vm.L形側溝_ブロックCODE, vm.単価区分CODE),
            CommonConst.計算Key.L形側溝材料, vm => 単価Util.単価情報の取得_L形側溝材料(vm.L形側溝_ブロックCODE))
        {
        }
    }
}
