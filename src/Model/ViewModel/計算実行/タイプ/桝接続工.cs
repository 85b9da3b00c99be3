using System;
using 精算システム_維持補修.Const;
using unvell.ReoGrid;
using static 精算システム_維持補修.Const.ReoGridSttings;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    /// <summary>
    /// 桝接続工
    /// </summary>
    [Serializable()]
    public class 桝接続工 : 工種データ
    {
    }
}
