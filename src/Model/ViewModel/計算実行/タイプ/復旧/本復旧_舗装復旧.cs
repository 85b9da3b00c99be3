using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧
{
    /// <summary>
    /// 本復旧_舗装復旧
    /// </summary>
    [Serializable()]
    public class 本復旧_舗装復旧 : 工種データ
    {
    }
}
