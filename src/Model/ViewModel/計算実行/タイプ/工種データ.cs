/*
 * Base row for every work-item type in the calculation grids, carrying flags, price strings and
 * formula strings. It keeps the first formula text and expression it receives as 原本 copies. The
 * constructor stamps TypeName with the runtime class name, which the settled-value dictionaries
 * use in their keys, so the many empty subclasses differ only by that name.
 */
using System;
using Dapper;
using 精算システム_維持補修.Const;
using unvell.ReoGrid;
using static 精算システム_維持補修.Const.ReoGridSttings;
using static 精算システム_維持補修.Const.CommonConst;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ
{
    [System.Serializable()]
    public class 工種データ : IRowData
    {
        private string _計算式_文字;
        public string TypeName { get; set; }
        public bool 選択フラグ { get; set; }
        public bool ヘッダー行フラグ { get; set; }
        public bool デフォルト材料単価フラグ { get; set; }
        public string デフォルト材料CIVILコード { get; set; }
        public bool 変更不可行フラグ { get; set; }
        public bool 単価変更フラグ { get; set; }
        public bool 計算式変更フラグ { get; set; }
        public bool Is原本文字式ReodOnly { get; set; } = false;
        public bool Is原本数式ReodOnly { get; set; } = false;
        public string 計算式_文字_原本 { get; set; }

        private string _計算式_数式;
        public string 計算式_数式_原本 { get; set; }
        /// <summary>
        /// 計算式_文字
        /// </summary>
        public string 計算式_文字
        {
            get { return _計算式_文字; }
            set
            {
                // Only the first assignment is copied into 計算式_文字_原本, and the copy is then locked;
                // setting "A" then "B" leaves 原本 "A" and the current value "B". If Is原本文字式ReodOnly
                // is already true before the first assignment, 原本 is left untouched.
                if (!Is原本文字式ReodOnly) { 計算式_文字_原本 = value; Is原本文字式ReodOnly = true; }
                _計算式_文字 = value;
            }
        }

        /// <summary>
        /// 計算式_数式
        /// </summary>
        public string 計算式_数式
        {
            get { return _計算式_数式; }
            set
            {
                _計算式_数式 = value;
                // Same first-write capture as 計算式_文字, done here after the value is stored.
                if (!Is原本数式ReodOnly) { 計算式_数式_原本 = value; Is原本数式ReodOnly = true; }
            }
        }
        public string CIVILコード { get; set; }

        public 計算Key Key { get; set; }
        public string タイプ { get; set; }
        public string 式 { get; set; }
        public string 計算値 { get; set; }
        public int 工法 { get; set; }
        public string 計算諸元用_計算値 { get; set; }
        public string 清算値 { get; set; }
        public string 単位 { get; set; }
        public string 単価区分 { get; set; }
        public string 施工区分 { get; set; }
        public string 単価 { get; set; }
        public string 形状 { get; set; }
        public string 合計 { get; set; }
        public string 単価名称 { get; set; }
        public int DataNo { get; set; }


        /// <summary>
        /// For example, new 山留工().TypeName is "山留工".
        /// </summary>
        public 工種データ() { TypeName = GetType().Name; }
    }
}
