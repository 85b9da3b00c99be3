using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧
{
    /// <summary>
    /// 影響範囲部_舗装版破砕工
    /// </summary>
    [Serializable()]
    public class 影響範囲部_舗装版破砕工 : 工種データ
    { }
}
