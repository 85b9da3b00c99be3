using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧
{
    /// <summary>
    /// 仮復旧部_舗装版破砕工
    /// </summary>
    [Serializable()]
    public class 仮復旧部_舗装版破砕工 : 工種データ
    { }
}
