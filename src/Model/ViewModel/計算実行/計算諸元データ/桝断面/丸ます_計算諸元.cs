/*
 * Round-basin section data that adds breaking and deduction areas and body and cover areas for
 * both the new and the existing basin.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面
{
    /// <summary>
    /// 丸ます_計算諸元
    /// </summary>
    public class 丸ます_計算諸元 : タイプ.計算諸元データ.Base計算諸元
    {
        public decimal 舗装版破砕面積 { get; set; }
        public decimal 舗装控除面積 { get; set; }
        public decimal 新設桝本体面積 { get; set; }
        public decimal 新設桝蓋面積 { get; set; }
        public decimal 既設桝本体面積 { get; set; }
        public decimal 既設桝蓋面積 { get; set; }
    }
}
