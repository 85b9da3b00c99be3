using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面
{
    /// <summary>
    /// 舗装_計算諸元
    /// </summary>
    public class 舗装_計算諸元 : 取付管_本管断面Base
    {

    }
}
