/*
 * Calculation-basis row type whose instances start with 変更不可行フラグ set to true.
 */
namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    /// <summary>
    /// 計算諸元
    /// </summary>
    [System.Serializable()]
    public class 計算諸元 : 工種データ
    {
        public 計算諸元() { 変更不可行フラグ = true; }
    }
}
