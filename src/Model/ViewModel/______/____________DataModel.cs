using System;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// All areas and lengths are strings, as entered; up to five pavement deductions are kept in
    /// fixed numbered pairs.
    /// </summary>
    [Serializable()]
    public class 舗装集計入力_仮復旧面積DataModel
    {
        /// <summary>
        /// 施工箇所1
        /// </summary>
        public string 施工箇所 { get; set; }

        /// <summary>
        /// 他企業チェック
        /// </summary>
        public string 他企業チェック { get; set; }

        /// <summary>
        /// 延長1
        /// </summary>
        public string 延長 { get; set; }

        /// <summary>
        /// 幅1
        /// </summary>
        public string 幅 { get; set; }

        /// <summary>
        /// 桝タイプ
        /// </summary>
        public string 桝タイプ { get; set; }

        /// <summary>
        /// 桝蓋控除_面積
        /// </summary>
        public string 桝蓋控除_面積 { get; set; }

        /// <summary>
        /// 舗装控除_名称1
        /// </summary>
        public string 舗装控除_名称1 { get; set; }

        /// <summary>
        /// 舗装控除_面積1
        /// </summary>
        public string 舗装控除_面積1 { get; set; }

        /// <summary>
        /// 舗装控除_名称2
        /// </summary>
        public string 舗装控除_名称2 { get; set; }

        /// <summary>
        /// 舗装控除_面積2
        /// </summary>
        public string 舗装控除_面積2 { get; set; }

        /// <summary>
        /// 舗装控除_名称3
        /// </summary>
        public string 舗装控除_名称3 { get; set; }

        /// <summary>
        /// 舗装控除_面積3
        /// </summary>
        public string 舗装控除_面積3 { get; set; }

        /// <summary>
        /// 舗装控除_名称4
        /// </summary>
        public string 舗装控除_名称4 { get; set; }

        /// <summary>
        /// 舗装控除_面積4
        /// </summary>
        public string 舗装控除_面積4 { get; set; }

        /// <summary>
        /// 舗装控除_名称5
        /// </summary>
        public string 舗装控除_名称5 { get; set; }

        /// <summary>
        /// 舗装控除_面積5
        /// </summary>
        public string 舗装控除_面積5 { get; set; }

        /// <summary>
        /// 仮復旧_面積
        /// </summary>
        public string 仮復旧_面積 { get; set; }

    }
}
