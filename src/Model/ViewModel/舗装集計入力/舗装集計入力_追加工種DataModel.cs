/*
 * Holds one row of the added work-type grid as four strings: unit price code, CIVIL code, quantity
 * and self-burden quantity. The empty constructor serves new input and deserialization, and the
 * other copies the four values from a stored entity row as they are, without parsing or checks.
 */
using System;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// 追加工種の1行。
    /// </summary>
    [Serializable()]
    public class 舗装集計入力_追加工種DataModel
    {
        public 舗装集計入力_追加工種DataModel()
        {
        }

        /// <summary>
        /// DBから読み込んだ行から作成
        /// </summary>
        public 舗装集計入力_追加工種DataModel(舗装集計_追加工種EntityDataModel entity)
        {
            this.単価コード = entity.単価コード;
            this.CIVILコード = entity.CIVILコード;
            this.数量 = entity.数量;
            this.自己負担数量 = entity.自己負担数量;
        }

        /// <summary>
        /// 単価コード
        /// </summary>
        public string 単価コード { get; set; }

        /// <summary>
        /// CIVILコード
        /// </summary>
        public string CIVILコード { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public string 数量 { get; set; }

        /// <summary>
        /// 自己負担数量
        /// </summary>
        public string 自己負担数量 { get; set; }
    }
}
