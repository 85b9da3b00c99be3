/*
 * Holds one row of the related repair-work grid as strings: type, length and self-burden length.
 * It is built either empty for new input or by copying the three values straight from a stored
 * entity row, with no parsing or checks.
 */
using System;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// 関連補修工事の1行。
    /// </summary>
    [Serializable()]
    public class 舗装集計入力_関連補修工事DataModel
    {
        public 舗装集計入力_関連補修工事DataModel()
        {
        }

        /// <summary>
        /// DBから読み込んだ行から作成
        /// </summary>
        public 舗装集計入力_関連補修工事DataModel(舗装集計_関連補修工事EntityDataModel entity)
        {
            this.タイプ = entity.タイプ;
            this.延長 = entity.延長;
            this.自己負担延長 = entity.自己負担延長;
        }

        /// <summary>
        /// タイプ
        /// </summary>
        public string タイプ { get; set; }

        /// <summary>
        /// 延長
        /// </summary>
        public string 延長 { get; set; }

        /// <summary>
        /// 自己負担延長
        /// </summary>
        public string 自己負担延長 { get; set; }
    }
}
