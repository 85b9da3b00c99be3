using System;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// 舗装復旧の1行。面積・延長は入力のまま文字列で持つ。
    /// </summary>
    [Serializable()]
    public class 舗装集計入力_舗装復旧DataModel
    {
        public 舗装集計入力_舗装復旧DataModel()
        {
        }

        /// <summary>
        /// DBから読み込んだ行から作成
        /// </summary>
        public 舗装集計入力_舗装復旧DataModel(舗装集計_舗装復旧EntityDataModel entity)
        {
            this.施工箇所 = entity.施工箇所;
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
            this.舗装復旧_面積 = entity.舗装復旧_面積;
            this.自己負担_面積 = entity.自己負担_面積;
            this.切断延長 = entity.切断延長;
            this.斜め切断タイプ = entity.斜め切断タイプ;
            this.斜め切断延長 = entity.斜め切断延長;
            this.斜め切断厚 = entity.斜め切断厚;
            this.自己負担切断延長 = entity.自己負担切断延長;
            this.自己負担斜め切断延長 = entity.自己負担斜め切断延長;
        }

        /// <summary>
        /// 施工箇所
        /// </summary>
        public string 施工箇所 { get; set; }

        /// <summary>
        /// 延長
        /// </summary>
        public string 延長 { get; set; }

        /// <summary>
        /// 幅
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
        /// 舗装復旧_面積
        /// </summary>
        public string 舗装復旧_面積 { get; set; }

        /// <summary>
        /// 自己負担_面積
        /// </summary>
        public string 自己負担_面積 { get; set; }

        /// <summary>
        /// 切断延長
        /// </summary>
        public string 切断延長 { get; set; }

        /// <summary>
        /// 斜め切断タイプ
        /// </summary>
        public string 斜め切断タイプ { get; set; }

        /// <summary>
        /// 斜め切断延長
        /// </summary>
        public string 斜め切断延長 { get; set; }

        /// <summary>
        /// 斜め切断厚
        /// </summary>
        public string 斜め切断厚 { get; set; }

        /// <summary>
        /// 自己負担切断延長
        /// </summary>
        public string 自己負担切断延長 { get; set; }

        /// <summary>
        /// 自己負担斜め切断延長
        /// </summary>
        public string 自己負担斜め切断延長 { get; set; }
    }
}
