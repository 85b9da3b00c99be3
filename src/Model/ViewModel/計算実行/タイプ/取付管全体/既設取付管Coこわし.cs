namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体
{
    /// <summary>
    /// 既設取付管Coこわし
    /// </summary>
    [System.Serializable()]
    public class 既設取付管Coこわし : 工種データ
    {
    }
}
