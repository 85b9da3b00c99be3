/*
 * Holds every input for one 取付管断面 record: its own ID and the parent 入力情報ID, the 掘削 dimensions,
 * selection codes, per-block dimensions, U字溝 and 植樹帯 sizes, 特殊堀 inputs, the 共通_掘削埋戻 deductions,
 * 並び順 and 舗装構成ID. Selections are ints ending in CODE and default to 0 when unset, while
 * measurements and IDs are strings that default to null.
 */
namespace 精算システム_維持補修.Model.EntityDataModel.工事データ
{
    public class 取付管断面EntityDataModel
    {
        public string 取付管断面ID { get; set; }
        public string 入力情報ID { get; set; }
        public int 路面状況CODE { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削幅 { get; set; }
        /// <summary>
        /// Depth is held twice, as 上流 and 下流 values, next to a separate 段差 string; nothing here
        /// derives any one of them from the others.
        /// </summary>
        public string 掘削深_上流 { get; set; }
        public string 掘削深_下流 { get; set; }
        public string 段差 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public int 復旧タイプCODE { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public int 街渠_ブロックCODE { get; set; }
        /// <summary>
        /// Unlike the other block groups, 街渠 carries 後厚 and 前厚 instead of a single ブロック厚, and adds
        /// 調整Co厚 plus its own 特殊堀 type, width and height.
        /// </summary>
        public string 街渠_後厚 { get; set; }
        public string 街渠_前厚 { get; set; }
        public string 街渠_調整Co厚 { get; set; }
        public string 街渠_砕石厚 { get; set; }
        public int 街渠_ブロック施工タイプCODE { get; set; }
        public int 街渠_特殊堀タイプCODE { get; set; }
        public string 街渠_特殊堀幅 { get; set; }
        public string 街渠_特殊堀高 { get; set; }
        /// <summary>
        /// L形側溝, 境界ブロック, 歩道止石 and 植栽ブロック each repeat the same five fields: ブロックCODE, ブロック厚, 基礎Co厚,
        /// 砕石厚 and ブロック施工タイプCODE.
        /// </summary>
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
        public int 並び順 { get; set; }
        public string 舗装構成ID { get; set; }
    }
}
