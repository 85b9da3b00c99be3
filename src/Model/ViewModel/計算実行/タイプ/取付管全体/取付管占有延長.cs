namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.取付管全体
{
    /// <summary>
    /// 取付管占有延長
    /// </summary>
    [System.Serializable()]
    public class 取付管占有延長 : 工種データ
    { }
}
