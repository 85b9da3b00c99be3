namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 桝基礎工
    /// </summary>
    [System.Serializable()]
    public class 桝基礎工 : 工種データ
    {
    }
}
