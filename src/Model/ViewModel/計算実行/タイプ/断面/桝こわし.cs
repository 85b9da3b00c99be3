namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 桝こわし
    /// </summary>
    [System.Serializable()]
    public class 桝こわし : 工種データ
    {
    }
}
