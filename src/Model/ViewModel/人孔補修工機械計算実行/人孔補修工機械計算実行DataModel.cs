/*
 * Pairs a record ID with its excavation, backfill and restoration calculation model.
 */
using System;

namespace 精算システム_維持補修.Model.ViewModel.人孔補修工機械計算実行
{
    [Serializable]
    public class 人孔補修工機械計算実行DataModel
    {
        public string 人孔補修工機械ID { get; set; }
        public 人孔補修工機械_掘削埋戻_即日仮復旧計算ViewModel 掘削埋戻_即日仮復旧計算 { get; set; }
    }
}
