/*
 * Marker subclass of 工種データ; construction sets its TypeName to "街きょ".
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ
{
    [System.Serializable()]
    public class 街きょ : 工種データ
    {
    }
}
