namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 管布設
    /// </summary>
    [System.Serializable()]
    public class 管布設 : 工種データ
    {
    }
}
