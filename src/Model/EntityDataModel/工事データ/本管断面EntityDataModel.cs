/*
 * Holds one record's values as public auto-properties with no logic. The int CODE properties
 * default to 0, and the string measurement properties default to null and are kept as unparsed
 * text. Properties come in prefixed blocks: 街渠, L形側溝, 境界ブロック, 歩道止石 and 植栽ブロック each carry a
 * ブロックCODE, a ブロック施工タイプCODE and thickness strings, while U字溝, 植樹帯, 特殊堀 and 共通_掘削埋戻 hold strings
 * only. 陥没調査断面EntityDataModel repeats this set without 同時補修取付管CODE, 布設替管接続数 and 布設替取付管, and with
 * 陥没調査ID instead of 入力情報ID. A change to one class is not reflected in the other.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 本管断面EntityDataModel
    {
        public string 本管断面ID { get; set; }
        public string 入力情報ID { get; set; }
        /// <summary>
        /// A CODE of 0 cannot be told apart from an unset one, because int properties start at 0
        /// and nothing here records whether they were assigned.
        /// </summary>
        public int 路面状況CODE { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削幅 { get; set; }
        /// <summary>
        /// The 上流 and 下流 depths are held separately; no average or difference is computed here.
        /// </summary>
        public string 掘削深_上流 { get; set; }
        public string 掘削深_下流 { get; set; }
        public string 段差 { get; set; }
        public int 同時補修取付管CODE { get; set; }
        public string 布設替管接続数 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public int 復旧タイプCODE { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public int 街渠_ブロックCODE { get; set; }
        public string 街渠_後厚 { get; set; }
        public string 街渠_前厚 { get; set; }
        public string 街渠_調整Co厚 { get; set; }
        public string 街渠_砕石厚 { get; set; }
        public int 街渠_ブロック施工タイプCODE { get; set; }
        public int 街渠_特殊堀タイプCODE { get; set; }
        public string 街渠_特殊堀幅 { get; set; }
        public string 街渠_特殊堀高 { get; set; }
        public int L形側溝_ブロックCODE { get; set; }
        public string L形側溝_ブロック厚 { get; set; }
        public string L形側溝_基礎Co厚 { get; set; }
        public string L形側溝_砕石厚 { get; set; }
        public int L形側溝_ブロック施工タイプCODE { get; set; }
        public int 境界ブロック_ブロックCODE { get; set; }
        public string 境界ブロック_ブロック厚 { get; set; }
        public string 境界ブロック_基礎Co厚 { get; set; }
        public string 境界ブロック_砕石厚 { get; set; }
        public int 境界ブロック_ブロック施工タイプCODE { get; set; }
        public int 歩道止石_ブロックCODE { get; set; }
        public string 歩道止石_ブロック厚 { get; set; }
        public string 歩道止石_基礎Co厚 { get; set; }
        public string 歩道止石_砕石厚 { get; set; }
        public int 歩道止石_ブロック施工タイプCODE { get; set; }
        public int 植栽ブロック_ブロックCODE { get; set; }
        public string 植栽ブロック_ブロック厚 { get; set; }
        public string 植栽ブロック_基礎Co厚 { get; set; }
        public string 植栽ブロック_砕石厚 { get; set; }
        public int 植栽ブロック_ブロック施工タイプCODE { get; set; }
        public string U字溝_U字構厚 { get; set; }
        public string U字溝_内空幅 { get; set; }
        public string U字溝_内空高 { get; set; }
        public string U字溝_基礎Co厚 { get; set; }
        public string U字溝_砕石厚 { get; set; }
        public string 植樹帯_客土厚 { get; set; }
        public string 特殊堀_幅 { get; set; }
        public string 特殊堀_高 { get; set; }
        public string 特殊堀_備考 { get; set; }
        public string 共通_掘削埋戻_切断控除長 { get; set; }
        public string 共通_掘削埋戻_舗装控除面積 { get; set; }
        public string 共通_掘削埋戻_掘削路床控除量 { get; set; }
        public string 共通_掘削埋戻_埋戻控除量 { get; set; }
        public string 布設替取付管 { get; set; }
        public int 並び順 { get; set; }
        public string 舗装構成ID { get; set; }
    }
}
