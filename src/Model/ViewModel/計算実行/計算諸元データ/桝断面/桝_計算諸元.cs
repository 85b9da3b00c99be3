/*
 * Basin section calculation data split between an existing and a new basin. Two flags mark whether
 * each side is an L basin, with paired cover sizes and body, cover and L-shape areas for each
 * side. Breaking, excavation, backfill and restoration areas follow for the paving, L-basin and
 * L-channel parts, then the L-channel layer thicknesses.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面
{
    /// <summary>
    /// 桝_計算諸元
    /// </summary>
    public class 桝_計算諸元 : タイプ.計算諸元データ.Base計算諸元
    {
        /// <summary>
        /// Plain bools defaulting to false, so both the existing and the new basin count as non-L
        /// until set.
        /// </summary>
        public bool is既設L桝 { get; set; }
        public bool is新設L桝 { get; set; }
        public decimal L形幅 { get; set; }
        public decimal 舗装控除面積 { get; set; }
        public decimal 舗装部延長 { get; set; }
        public decimal 既設L桝蓋幅 { get; set; }
        public decimal 既設L桝蓋長 { get; set; }
        public decimal 既設桝本体面積 { get; set; }
        public decimal 既設桝蓋面積 { get; set; }
        public decimal 既設L形面積_L桝部 { get; set; }
        public decimal 既設L形面積_側溝部 { get; set; }
        public decimal 新設L桝蓋幅 { get; set; }
        public decimal 新設L桝蓋長 { get; set; }
        public decimal 新設桝本体面積 { get; set; }
        public decimal 新設桝蓋面積 { get; set; }
        public decimal 新設L形面積_L桝部 { get; set; }
        public decimal 新設L形面積_側溝部 { get; set; }
        public decimal 舗装版破砕面積 { get; set; }
        /// <summary>
        /// Each of these areas stays 0 until something assigns it.
        /// </summary>
        public decimal 舗装部掘削面積_掘削面積 { get; set; }
        public decimal 舗装部埋戻面積_埋戻面積 { get; set; }
        public decimal 舗装部復旧面積_復旧面積 { get; set; }
        public decimal L桝部破砕面積 { get; set; }
        public decimal L桝部掘削面積 { get; set; }
        public decimal L桝部埋戻面積 { get; set; }
        public decimal L桝部復旧面積 { get; set; }
        public decimal L形部破砕面積 { get; set; }
        public decimal L形部掘削面積 { get; set; }
        public decimal L形部埋戻面積 { get; set; }
        public decimal L形部復旧面積 { get; set; }
        public decimal L形側溝_ブロック厚 { get; set; }
        public decimal L形側溝_基礎Co厚 { get; set; }
        public decimal L形側溝_基礎砕石厚 { get; set; }
        public decimal L形側溝総厚 { get; set; }
        public decimal 取付管掘削幅 { get; set; }
    }
}
