namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.本管全体
{
    /// <summary>
    /// 本管補修延長
    /// </summary>
    [System.Serializable()]
    public class 本管補修延長 : 工種データ
    {
    }
}
