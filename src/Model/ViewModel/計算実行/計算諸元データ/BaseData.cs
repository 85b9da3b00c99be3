/*
 * Two-level base for 取付管 and 本管 section calculation data: depths and paving areas on top of
 * Base計算諸元, then block-layer thicknesses and areas for block-type sections.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ
{
    public class ブロック系断面Base : 取付管_本管断面Base
    {
        public decimal ブロック厚 { get; set; }
        public decimal 基礎Co厚 { get; set; }
        public decimal 砕石厚 { get; set; }
        public decimal 総厚 { get; set; }
        public decimal ブロック面積 { get; set; }
        /// <summary>
        /// An integer, unlike the decimal sizes; the code here gives no meaning for its values.
        /// </summary>
        public int ブロック施工タイプ { get; set; }
    }

    public class 取付管_本管断面Base : タイプ.計算諸元データ.Base計算諸元
    {
        public decimal 平均掘削深 { get; set; }
        public decimal 上流側掘削深 { get; set; }
        public decimal 下流側掘削深 { get; set; }
        public decimal 舗装控除面積 { get; set; }
        public decimal 舗装版破砕面積 { get; set; }
    }
}
