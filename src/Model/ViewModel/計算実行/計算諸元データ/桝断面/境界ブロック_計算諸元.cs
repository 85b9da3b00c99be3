/*
 * Boundary-block basin section data that adds a block area and a total thickness to Base計算諸元.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面
{
    /// <summary>
    /// 境界ブロック_計算諸元
    /// </summary>
    public class 境界ブロック_計算諸元 : タイプ.計算諸元データ.Base計算諸元
    {
        public decimal ブロック面積 { get; set; }
        public decimal 総厚 { get; set; }
    }
}
