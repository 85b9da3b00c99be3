using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧
{
    /// <summary>
    /// 即日復旧
    /// </summary>
    [Serializable()]
    public class 即日復旧 : 工種データ
    {
    }
}
