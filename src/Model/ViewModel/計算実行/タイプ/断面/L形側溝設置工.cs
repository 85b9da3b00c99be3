namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// L形側溝設置工
    /// </summary>
    [System.Serializable()]
    public class L形側溝設置工 : 工種データ
    {
    }
}
