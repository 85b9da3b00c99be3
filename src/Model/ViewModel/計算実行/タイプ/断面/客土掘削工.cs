namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 客土掘削工
    /// </summary>
    [System.Serializable()]
    public class 客土掘削工 : 工種データ
    {
    }
}
