/*
 * 工種データ subclass whose rows are created with 変更不可行フラグ already set to true.
 */
using unvell.ReoGrid;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    /// <summary>
    /// L桝用計算諸元
    /// </summary>
    [System.Serializable()]
    public class L桝用計算諸元 : 工種データ
    {
        public L桝用計算諸元() { 変更不可行フラグ = true; }
    }
}
