using System.Windows.Forms;
using unvell.ReoGrid;
using unvell.ReoGrid.DataFormat;
using 精算システム_維持補修.Const;

namespace 精算システム_維持補修.Const
{
    /// <summary>
    /// Keys used to look up dropdown item lists. The codes are not in strict order, and C013 and
    /// C051 are not assigned here. A code must match the key stored with its item list, so
    /// renumbering breaks the lookups.
    /// </summary>
    public static class ComboBoxKey
    {
        /// <summary>
        /// 工事番号
        /// </summary>
        public const string Key工事番号 = "C001";

        /// <summary>
        /// 舗装版破砕工
        /// </summary>
        public const string Key舗装版破砕工 = "C002";

        /// <summary>
        /// 舗装面積入力 桝 路面状況
        /// </summary>
        public const string Key桝_路面状況 = "C003";

        /// <summary>
        /// 主管切断 路面状況
        /// </summary>
        public const string Key取付管_本管_路面状況 = "C004";

        /// <summary>
        /// 既設取付管 本管
        /// </summary>
        public const string Key既設取付管_本管 = "C005";

        /// <summary>
        /// 主管切断 新設
        /// </summary>
        public const string Key取付管新設_施工単価使用する = "C006";

        /// <summary>
        /// 施工区分
        /// </summary>
        public const string Key施工区分 = "C007";

        /// <summary>
        /// 発生土処分方法
        /// </summary>
        public const string Key発生土処分方法 = "C008";

        /// <summary>
        /// 改良土運搬方法
        /// </summary>
        public const string Key改良土運搬方法 = "C009";

        /// <summary>
        /// 復旧タイプ
        /// </summary>
        public const string Key復旧タイプ = "C010";

        /// <summary>
        /// 山留タイプ
        /// </summary>
        public const string Key山留タイプ = "C011";

        /// <summary>
        /// 桝
        /// </summary>
        public const string Key桝 = "C012";

        /// <summary>
        /// 斜め切断タイプ
        /// </summary>
        public const string Key斜め切断タイプ = "C014";

        /// <summary>
        /// 境界ブロック：主要サイズ
        /// </summary>
        public const string Key境界ブロックサイズ = "C015";

        /// <summary>
        /// 境界ブロック：施工タイプ
        /// </summary>
        public const string Key境界ブロック施工タイプ = "C016";

        /// <summary>
        /// L形側溝ブロック
        /// </summary>
        public const string KeyL形側溝ブロック = "C017";

        /// <summary>
        /// L形側溝施工タイプ
        /// </summary>
        public const string KeyL形側溝ブロック施工タイプ = "C018";

        /// <summary>
        /// L形 壊し
        /// </summary>
        public const string KeyL形こわし = "C019";

        /// <summary>
        /// 街渠ブロック
        /// </summary>
        public const string Key街渠ブロック = "C020";

        /// <summary>
        /// 街渠ブロック施工タイプ
        /// </summary>
        public const string Key街渠ブロック施工タイプ = "C021";

        /// <summary>
        /// 街渠特殊堀
        /// </summary>
        public const string Key街渠特殊堀 = "C022";

        /// <summary>
        /// 植栽ブロック
        /// </summary>
        public const string Key植栽ブロック = "C023";

        /// <summary>
        /// 植栽ブロック施工タイプ
        /// </summary>
        public const string Key植栽ブロック施工タイプ = "C024";

        /// <summary>
        /// 歩道止石ブロック
        /// </summary>
        public const string Key歩道止石ブロック = "C025";

        /// <summary>
        /// 歩道止石ブロック施工タイプ
        /// </summary>
        public const string Key歩道止石ブロック施工タイプ = "C026";

        /// <summary>
        /// 計算 改良土施工区分
        /// </summary>
        public const string Key計算実行施工区分 = "C027";

        /// <summary>
        /// 本復旧 舗装構成 混合物
        /// </summary>
        public const string Key舗装集計_復旧タイプ = "C028";


        /// <summary>
        /// 本復旧 舗装構成 他企業チェック
        /// </summary>
        public const string Key舗装集計_他企業チェック = "C029";

        /// <summary>
        /// 本復旧 舗装構成 計算タイプ
        /// </summary>
        public const string Key舗装集計_計算タイプ = "C030";

        /// <summary>
        /// 本復旧 舗装構成 関連補修工事タイプ
        /// </summary>
        public const string Key舗装集計_関連補修工事タイプ = "C031";

        /// <summary>
        /// 単価区分
        /// </summary>
        public const string Key単価区分 = "C032";

        /// <summary>
        /// 本管基礎工 掘削
        /// </summary>
        public const string Key本管基礎掘削 = "C033";

        /// <summary>
        /// コンボボックス 本管基礎工の同時補修取付管
        /// </summary>
        public const string Key同時補修取付管 = "C035";

        /// <summary>
        /// コンボボックス 本管基礎工の基礎タイプ
        /// </summary>
        public const string Key本管基礎タイプ = "C034";

        /// <summary>
        /// コンボボックス 桝コンクリート二次製品取付工 桝蓋選定
        /// </summary>
        public const string Key桝蓋 = "C036";

        /// <summary>
        /// The keys from here on have no summary comment. The suffix after the underscore marks the
        /// screen or variant, so the same item (repair range, cover, adjustment block) gets
        /// separate lists per screen.
        /// </summary>
        public const string Key補修範囲_人孔補修開削 = "C037";

        public const string Key人孔蓋 = "C038";

        public const string Key人孔補修工_再利用タイプ = "C039";

        public const string Keyモルタル型枠工 = "C040";

        public const string Key調整ブロック_人孔補修開削 = "C041";

        public const string Key側塊 = "C042";

        public const string Key床版 = "C043";

        public const string Key副管取付工_本管径 = "C044";

        public const string Key副管高 = "C045";

        /// <summary>
        /// One key covers the sub-pipe diameter, manhole shape and drop height lists together.
        /// </summary>
        public const string Key副管径_人孔形状_落差 = "C046";

        public const string Key復旧タイプ_人孔上部補修工 = "C047";

        public const string Key桝の種類 = "C048";

        public const string Key補修範囲_桝上部 = "C049";

        public const string Key調整ブロック_桝上部 = "C050";

        public const string Key鉄枠種類 = "C052";

        public const string Key小桝歩車区分 = "C053";

        /// <summary>
        /// This is a separate list from Key鉄枠種類 (C052), limited to one frame variant. Keep the two
        /// keys apart.
        /// </summary>
        public const string Key鉄枠種類_丸50 = "C054";

        public const string Key補修範囲_人孔補修機械 = "C055";

        public const string Key人孔蓋_人孔補修機械 = "C056";

        public const string Key工法 = "C057";

        public const string Key特殊施工径 = "C058";
    }
}
