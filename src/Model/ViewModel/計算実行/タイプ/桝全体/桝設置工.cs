namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.桝全体
{
    /// <summary>
    /// 桝設置工
    /// </summary>  
    [System.Serializable()]
    public class 桝設置工 : 工種データ
    {
    }
}
