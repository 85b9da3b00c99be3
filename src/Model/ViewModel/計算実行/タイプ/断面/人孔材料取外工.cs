namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.断面
{
    /// <summary>
    /// 人孔材料取外工
    /// </summary>
    [System.Serializable()]
    public class 人孔材料取外工 : 工種データ
    {
    }
}
