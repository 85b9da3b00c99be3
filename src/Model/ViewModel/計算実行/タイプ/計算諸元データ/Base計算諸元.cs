/*
 * Shared excavation dimensions and areas that the section-specific calculation-basis classes
 * inherit; each decimal defaults to zero.
 */
namespace 精算システム_維持補修.Model.ViewModel.計算実行.タイプ.計算諸元データ
{
    public class Base計算諸元
    {
        public decimal 掘削幅 { get; set; }
        public decimal 掘削延長 { get; set; }
        public decimal 掘削深 { get; set; }
        public decimal 掘削面積 { get; set; }
        public decimal 埋戻面積 { get; set; }
        public decimal 復旧面積 { get; set; }
    }
}
