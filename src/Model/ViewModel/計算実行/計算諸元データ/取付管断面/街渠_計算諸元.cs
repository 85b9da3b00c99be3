/*
 * Gutter section data: the 取付管_本管断面Base fields plus front, back and apron thicknesses, base
 * layers, a total thickness and an area.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面
{
    /// <summary>
    /// 街渠_計算諸元
    /// </summary>
    public class 街渠_計算諸元 : 取付管_本管断面Base
    {
        public decimal 前厚 { get; set; }
        public decimal 後厚 { get; set; }
        public decimal エプロン厚 { get; set; }
        public decimal エプロン平均厚 { get; set; }
        public decimal 基礎砕石厚 { get; set; }
        public decimal Co厚 { get; set; }
        public decimal 調整Co厚 { get; set; }
        public decimal 総厚 { get; set; }
        public decimal 街渠面積 { get; set; }
        /// <summary>
        /// Same integer field as in ブロック系断面Base, declared again because this class does not derive
        /// from that base.
        /// </summary>
        public int ブロック施工タイプ { get; set; }
    }
}
