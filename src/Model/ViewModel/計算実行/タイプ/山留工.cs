/*
 * Marker 工種データ subclass; construction sets its TypeName to "山留工".
 */
using System;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    [Serializable()]
    public class 山留工 : 工種データ
    { }
}
