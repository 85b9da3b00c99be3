namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体
{
    /// <summary>
    /// 本管基礎工
    /// </summary>
    [System.Serializable()]
    public class 本管基礎工 : 工種データ
    {
    }
}
