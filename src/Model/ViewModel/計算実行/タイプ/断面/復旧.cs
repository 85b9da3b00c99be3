namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 復旧
    /// </summary>
    [System.Serializable()]
    public class 復旧 : 工種データ
    {
    }
}
