namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// コンクリートこわし工
    /// </summary>
    [System.Serializable()]
    public class コンクリートこわし工 : 工種データ
    {
    }
}
