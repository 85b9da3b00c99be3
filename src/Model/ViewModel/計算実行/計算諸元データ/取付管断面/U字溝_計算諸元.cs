/*
 * Block-type section data that adds a concrete thickness, inner width, inner height and U-channel
 * area.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.計算実行.計算諸元データ.取付管断面
{
    public class U字溝_計算諸元 : ブロック系断面Base
    {
        public decimal Co厚 { get; set; }
        public decimal 内空幅 { get; set; }
        public decimal 内空高 { get; set; }
        public decimal U字溝面積 { get; set; }
    }
}
