namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    /// <summary>
    /// 材料
    /// </summary>  
    [System.Serializable()]
    public class 材料 : 工種データ
    {
    }
}
