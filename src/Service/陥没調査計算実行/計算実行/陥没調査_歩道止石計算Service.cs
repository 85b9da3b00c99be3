/*
 * Configures the generic 陥没調査 block-type service for 歩道止石. Installation is priced by block code
 * and 単価区分, and material by block code alone.
 */
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面;
using 精算システム_維持補修.Util;

namespace 精算システム_維持補修.Service.陥没調査計算実行.計算実行
{
    /// <summary>
    /// 陥没調査 歩道止石の計算処理
    /// </summary>
    public class 陥没調査_歩道止石計算Service : 陥没調査ブロック系計算Service<歩道止石_計算諸元>
    {
        public 陥没調査_歩道止石計算Service() : base("歩道止石",
            vm => (vm.歩道止石_ブロック厚, vm.歩道止石_基礎Co厚, vm.歩道止石_砕石厚, vm.歩道止石_ブロック施工タイプCODE),
            CommonConst.計算Key.歩道止石設置工, vm => 単価Util.単価情報の取得_歩道止石設置工(vm.歩道止石_ブロックCODE, vm.単価区分CODE),
            CommonConst.計算Key.歩道止石材料, vm => 単価Util.単価情報の取得_歩道止石材料(vm.歩道止石_ブロックCODE))
        {
        }
    }
}
