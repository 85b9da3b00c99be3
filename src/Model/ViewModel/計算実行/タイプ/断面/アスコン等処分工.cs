namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// アスコン等処分工
    /// </summary>
    [System.Serializable()]
    public class アスコン等処分工 : 工種データ
    {
    }
}
