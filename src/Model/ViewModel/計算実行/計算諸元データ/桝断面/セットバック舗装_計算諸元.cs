/*
 * Setback paving section data: Base計算諸元 plus one paving-deduction area.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面
{
    /// <summary>
    /// セットバック舗装_計算諸元
    /// </summary>
    public class セットバック舗装_計算諸元 : タイプ.計算諸元データ.Base計算諸元
    {
        public decimal 舗装控除面積 { get; set; }
    }
}
