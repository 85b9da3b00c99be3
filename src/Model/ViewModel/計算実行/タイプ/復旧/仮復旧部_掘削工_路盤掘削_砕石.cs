using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧
{
    /// <summary>
    /// 仮復旧部_掘削工_路盤掘削_砕石
    /// </summary>
    [Serializable()]
    public class 仮復旧部_掘削工_路盤掘削_砕石 : 工種データ
    { }
}
