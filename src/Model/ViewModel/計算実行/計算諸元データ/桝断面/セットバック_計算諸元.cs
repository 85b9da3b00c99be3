/*
 * Setback section data with only the inherited Base計算諸元 dimensions and areas.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.桝断面
{
    public class セットバック_計算諸元 : タイプ.計算諸元データ.Base計算諸元
    {

    }
}
