using System;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// 街きょ面積の1行。
    /// </summary>
    [Serializable()]
    public class 舗装集計入力_街きょ面積DataModel
    {
        public 舗装集計入力_街きょ面積DataModel()
        {
        }

        /// <summary>
        /// DBから読み込んだ行から作成
        /// </summary>
        public 舗装集計入力_街きょ面積DataModel(舗装集計_街きょ面積EntityDataModel entity)
        {
            this.施工箇所 = entity.施工箇所;
            this.計算タイプ = entity.計算タイプ;
            this.施工延長 = entity.施工延長;
            this.施工幅 = entity.施工幅;
            this.ブロックタイプ = entity.ブロックタイプ;
            this.前厚 = entity.前厚;
            this.後厚 = entity.後厚;
            this.調整Co厚 = entity.調整Co厚;
            this.砕石厚 = entity.砕石厚;
            this.ブロック施工タイプ = entity.ブロック施工タイプ;
            this.切断延長 = entity.切断延長;
            this.舗装控除名称 = entity.舗装控除名称;
            this.舗装控除面積 = entity.舗装控除面積;
            this.街きょ面積 = entity.街きょ面積;
            this.自己負担面積 = entity.自己負担面積;
        }

        /// <summary>
        /// 施工箇所
        /// </summary>
        public string 施工箇所 { get; set; }

        /// <summary>
        /// 計算タイプ
        /// </summary>
        public string 計算タイプ { get; set; }

        /// <summary>
        /// 施工延長
        /// </summary>
        public string 施工延長 { get; set; }

        /// <summary>
        /// 施工幅
        /// </summary>
        public string 施工幅 { get; set; }

        /// <summary>
        /// ブロックタイプ
        /// </summary>
        public string ブロックタイプ { get; set; }

        /// <summary>
        /// 前厚
        /// </summary>
        public string 前厚 { get; set; }

        /// <summary>
        /// 後厚
        /// </summary>
        public string 後厚 { get; set; }

        /// <summary>
        /// 調整Co厚
        /// </summary>
        public string 調整Co厚 { get; set; }

        /// <summary>
        /// 砕石厚
        /// </summary>
        public string 砕石厚 { get; set; }

        /// <summary>
        /// ブロック施工タイプ
        /// </summary>
        public string ブロック施工タイプ { get; set; }

        /// <summary>
        /// 切断延長
        /// </summary>
        public string 切断延長 { get; set; }

        /// <summary>
        /// 舗装控除名称
        /// </summary>
        public string 舗装控除名称 { get; set; }

        /// <summary>
        /// 舗装控除面積
        /// </summary>
        public string 舗装控除面積 { get; set; }

        /// <summary>
        /// 街きょ面積
        /// </summary>
        public string 街きょ面積 { get; set; }

        /// <summary>
        /// 自己負担面積
        /// </summary>
        public string 自己負担面積 { get; set; }
    }
}
