/*
 * Groups the inputs and area totals for one paving composition in the paving-tally calculation:
 * identifying strings, a burden ratio, decimal area sums split by category, and five lists of 計算諸元
 * rows.
 */
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計計算実行.タイプ
{
    public class 舗装集計計算_計算諸元
    {
        public string 舗装構成番号 { get; set; }

        public string 舗装構成地区名 { get; set; }

        public string 舗装構成名称 { get; set; }

        /// <summary>
        /// Decimal, so it is 0 until assigned; nothing here limits its range.
        /// </summary>
        public decimal 自己負担率 { get; set; }

        public decimal 仮復旧_面積合計 { get; set; }

        public decimal 仮復旧_自己負担面積合計 { get; set; }

        public decimal 仮復旧_他企業面積合計 { get; set; }

        public decimal 路盤_面積合計 { get; set; }

        public decimal 路盤_自己負担面積合計 { get; set; }

        public decimal 舗装_面積合計 { get; set; }

        public decimal 舗装_自己負担面積合計 { get; set; }

        public decimal 街きょ_面積合計 { get; set; }

        public decimal 街きょ_仮復旧部面積合計 { get; set; }

        public decimal 街きょ_影響範囲部面積合計 { get; set; }

        public decimal 街きょ_自己負担面積合計 { get; set; }

        public decimal 街きょ_仮復旧部_自己負担面積合計 { get; set; }

        public decimal 街きょ_影響範囲部_自己負担面積合計 { get; set; }




        /// <summary>
        /// The five row lists start empty rather than null, so callers can Add or enumerate them at
        /// once; each holds 計算諸元 rows, which set 変更不可行フラグ to true when constructed.
        /// </summary>
        public System.Collections.Generic.List<計算諸元> 仮復旧面積 { get; set; } = new System.Collections.Generic.List<計算諸元>();
        public System.Collections.Generic.List<計算諸元> 他企業面積 { get; set; } = new System.Collections.Generic.List<計算諸元>();
        public System.Collections.Generic.List<計算諸元> 街きょ面積 { get; set; } = new System.Collections.Generic.List<計算諸元>();
        public System.Collections.Generic.List<計算諸元> 舗装面積 { get; set; } = new System.Collections.Generic.List<計算諸元>();
        public System.Collections.Generic.List<計算諸元> 路盤面積 { get; set; } = new System.Collections.Generic.List<計算諸元>();

    }
}
