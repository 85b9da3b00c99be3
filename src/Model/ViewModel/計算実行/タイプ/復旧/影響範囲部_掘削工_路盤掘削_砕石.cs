using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.復旧
{
    /// <summary>
    /// 影響範囲部_掘削工_路盤掘削_砕石
    /// </summary>
    [Serializable()]
    public class 影響範囲部_掘削工_路盤掘削_砕石 : 工種データ
    { }
}
