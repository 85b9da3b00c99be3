namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 掘削工_路床掘削
    /// </summary>
    [System.Serializable()]
    public class 掘削工_路床掘削 : 工種データ
    {
    }
}
