/*
 * Marker subclass of 工種データ; construction sets its TypeName to "関連補修工事".
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ
{
    [System.Serializable()]
    public class 関連補修工事 : 工種データ
    {
    }
}
