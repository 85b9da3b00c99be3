namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 舗装版切断工
    /// </summary>
    [System.Serializable()]
    public class 舗装版切断工 : 工種データ
    { }
}
