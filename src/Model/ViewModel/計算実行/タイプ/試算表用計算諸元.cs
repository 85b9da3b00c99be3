/*
 * Trial-balance calculation-basis row, created with 変更不可行フラグ set to true.
 */
namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    [System.Serializable()]
    public class 試算表用計算諸元 : 工種データ { 
        public 試算表用計算諸元() { 変更不可行フラグ = true; }
    }
}
