using System;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// All areas and lengths are strings, as entered; up to five pavement deductions are kept in
    /// fixed numbered pairs.
    /// </summary>
    [Serializable()]
    public class 舗装集計入力_仮復旧面積DataModel
    {
        public 舗装集計入力_仮復旧面積DataModel()
        {
        }

        /// <summary>
        /// DBから読み込んだ行から作成
        /// </summary>
        public 舗装集計入力_仮復旧面積DataModel(舗装集計_仮復旧面積EntityDataModel entity)
        {
            this.施工箇所 = entity.施工箇所;
            this.他企業チェック = entity.他企業チェック;
            this.延長 = entity.延長;
            this.幅 = entity.幅;
            this.桝タイプ = entity.桝タイプ;
            this.桝蓋控除_面積 = entity.桝蓋控除_面積;
            this.舗装控除_名称1 = entity.舗装控除_名称1;
            this.舗装控除_面積1 = entity.舗装控除_面積1;
            this.舗装控除_名称2 = entity.舗装控除_名称2;
            this.舗装控除_面積2 = entity.舗装控除_面積2;
            this.舗装控除_名称3 = entity.舗装控除_名称3;
            this.舗装控除_面積3 = entity.舗装控除_面積3;
            this.舗装控除_名称4 = entity.舗装控除_名称4;
            this.舗装控除_面積4 = entity.舗装控除_面積4;
            this.舗装控除_名称5 = entity.舗装控除_名称5;
            this.舗装控除_面積5 = entity.舗装控除_面積5;
            this.仮復旧_面積 = entity.仮復旧_面積;
        }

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
