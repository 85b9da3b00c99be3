/*
 * Holds one record's values as public auto-properties with no logic. The int CODE properties
 * default to 0, and the string measurements default to null and are kept as unparsed text.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    /*
     * 【処理概要】
     * 桝上部画面
     * データモデル取得ファイル
     */
    public class 桝上部EntityDataModel
    {
        public string 入力情報ID { get; set; }
        public string 備考 { get; set; }
        /// <summary>
        /// タブ並び順 and 並び順 are independent ints, both 0 until assigned.
        /// </summary>
        public int タブ並び順 { get; set; }
        public string 桝上部ID { get; set; }
        public string 補修名称 { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public int 桝の種類CODE { get; set; }
        public int 補修範囲CODE { get; set; }
        public int 蓋枠再利用CODE { get; set; }
        public int 異形塊底板再利用CODE { get; set; }
        /// <summary>
        /// Only two 調整ブロック slots exist; a third would need a new property.
        /// </summary>
        public int 調整ブロック1CODE { get; set; }
        public int 調整ブロック2CODE { get; set; }
        public string アンカーボルト数 { get; set; }
        public string モルタル型枠高 { get; set; }
        public int モルタル型枠工CODE { get; set; }
        public int 鉄枠種類CODE { get; set; }
        public int 小桝歩車区分CODE { get; set; }
        public string 掘削幅 { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削深 { get; set; }
        public string 舗装面積控除 { get; set; }
        public string 舗装切断控除 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public string 掘削埋戻控除 { get; set; }
        public int L形側溝_ブロックCODE { get; set; }
        public string L形側溝_幅 { get; set; }
        public string L形側溝_ブロック厚 { get; set; }
        public string L形側溝_基礎Co厚 { get; set; }
        public string L形側溝_砕石厚 { get; set; }
        public int L形側溝_L形こわしCODE { get; set; }
        /// <summary>
        /// The 舗装_ properties reuse earlier names such as 単価区分CODE, 施工区分CODE, 掘削幅 and 斜め切断厚, but
        /// they are separate properties. Setting one set leaves the other at its own value.
        /// </summary>
        public int 舗装_復旧方法CODE { get; set; }
        public int 舗装_単価区分CODE { get; set; }
        public int 舗装_施工区分CODE { get; set; }
        public int 舗装_発生土処分方法CODE { get; set; }
        public int 舗装_改良土運搬方法CODE { get; set; }
        public string 舗装_掘削幅 { get; set; }
        public string 舗装_掘削延長 { get; set; }
        public string 舗装_切断控除 { get; set; }
        public string 舗装_舗装面積控除 { get; set; }
        public int 舗装_斜め切断タイプCODE { get; set; }
        public string 舗装_斜め切断厚 { get; set; }
        public int 並び順 { get; set; }
        public string 舗装構成ID { get; set; }
    }
}
