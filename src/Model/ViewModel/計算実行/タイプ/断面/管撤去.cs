namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 管撤去
    /// </summary>
    [System.Serializable()]
    public class 管撤去 : 工種データ
    {
    }
}
