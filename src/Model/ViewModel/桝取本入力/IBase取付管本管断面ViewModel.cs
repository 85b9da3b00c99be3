using System;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Model.ViewModel.桝取本入力
{
    /// <summary>
    /// Viewの直接記載情報
    /// 桝取付管本管計算画面断面情報
    /// </summary>
    public interface IBase取付管本管断面ViewModel: IBaseInputViewModel
    {
        #region プロパティ

        /// <summary>
        /// 施工箇所一覧行数index
        /// 何番目の施工箇所か
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// 路面状況
        /// コード
        /// </summary>        
        int 路面状況CODE { get; set; }

        /// <summary>
        /// 掘削延長
        /// </summary>
        string 掘削延長 { get; set; }

        /// <summary>
        /// 桝取付管計算 掘削幅
        /// </summary>
        string 掘削幅 { get; set; }

        /// <summary>
        /// 本管切断 掘削深上流側
        /// </summary>
        string 掘削深_上流 { get; set; }

        /// <summary>
        /// 本管切断 掘削深下流側
        /// </summary>
        string 掘削深_下流 { get; set; }

        /// <summary>
        /// 主管切断 段差
        /// </summary>
        string 段差 { get; set; }

        /// <summary>
        /// 斜め切断タイプコード
        /// 0 : 厚のぼかし計算
        /// 1 : 厚まで一律計算
        /// </summary>
        int 斜め切断タイプCODE { get; set; }

        /// <summary>
        /// 斜め切断厚
        /// </summary>
        string 斜め切断厚 { get; set; }

        /// <summary>
        /// 復旧タイプコード
        /// 0:舗装構成
        /// 1:×ｺﾝｸﾘｰﾄ
        /// 2:ｺﾝｸﾘｰﾄなし
        /// </summary>
        int 復旧タイプCODE { get; set; }        
        
        /// <summary>
        /// 土被りテーブル：単価区分コード
        /// </summary>
        int 単価区分CODE { get; set; }

        /// <summary>
        /// 土被りテーブル：施工区分コード
        /// </summary>
        int 施工区分CODE { get; set; }

        /// <summary>
        /// 土被りテーブル：発生土処分方法
        /// コードで管理
        /// </summary>
        int 発生土処分方法CODE { get; set; }

        /// <summary>
        /// 土被りテーブル：改良土運搬方法
        /// コードで管理
        /// </summary>
        int 改良土運搬方法CODE { get; set; }

        /// <summary>
        /// 本管切断,撤去+新設+砕石基礎工
        /// 街渠ブロック：ブロックタイプ コード
        /// </summary>
        int 街渠_ブロックCODE { get; set; }

        /// <summary>
        /// 本管切断,撤去+新設+砕石基礎工
        /// 街渠ブロック：後厚
        /// </summary>
        string 街渠_後厚 { get; set; }

        /// <summary>
        /// 本管切断,撤去+新設+砕石基礎工
        /// 街渠ブロック：前厚
        /// </summary>
        string 街渠_前厚 { get; set; }

        /// <summary>
        /// 本管切断,撤去+新設+砕石基礎工
        /// 街渠ブロック：調整Co厚
        /// </summary>
        string 街渠_調整Co厚 { get; set; }

        /// <summary>
        /// 本管切断,撤去+新設+砕石基礎工
        /// 街渠ブロック：砕石の厚
        /// </summary>
        string 街渠_砕石厚 { get; set; }

        /// <summary>
        /// 本管切断,撤去+新設+砕石基礎工
        /// 街渠ブロック：施工タイプ
        /// 0:新設ブロック
        /// 1:再利用ブロック
        /// </summary>
        int 街渠_ブロック施工タイプCODE { get; set; }

        /// <summary>
        /// 街渠特殊堀 特殊堀タイプのCD
        /// </summary>
        int 街渠_特殊堀タイプCODE { get; set; }

        /// <summary>
        /// 街渠特殊堀 幅
        /// </summary>
        string 街渠_特殊堀幅 { get; set; }

        /// <summary>
        /// 街渠特殊堀 高さ
        /// </summary>
        string 街渠_特殊堀高 { get; set; }

        /// <summary>
        /// L形側溝 L形CODE
        /// </summary>
        int L形側溝_ブロックCODE { get; set; }

        /// <summary>
        /// L形側溝 L形厚さ
        /// </summary>
        string L形側溝_ブロック厚 { get; set; }

        /// <summary>
        /// L形側溝 基礎Co厚
        /// </summary>
        string L形側溝_基礎Co厚 { get; set; }

        /// <summary>
        /// L形側溝 砕石厚
        /// </summary>
        string L形側溝_砕石厚 { get; set; }

        /// <summary>
        /// L形側溝 ブロック施工タイプCODE
        /// 0:新設　1:流用
        /// </summary>
        int L形側溝_ブロック施工タイプCODE { get; set; }

        /// <summary>
        /// 境界ブロック ブロックCODE
        /// </summary>
        int 境界ブロック_ブロックCODE { get; set; }

        /// <summary>
        /// 境界ブロック ブロック厚
        /// </summary>
        string 境界ブロック_ブロック厚 { get; set; }

        /// <summary>
        /// 境界ブロック 基礎Co厚
        /// </summary>
        string 境界ブロック_基礎Co厚 { get; set; }

        /// <summary>
        /// 境界ブロック 砕石厚
        /// </summary>
        string 境界ブロック_砕石厚 { get; set; }

        /// <summary>
        /// 境界ブロック ブロック施工タイプCODE
        /// 0:新設ブロック
        /// 1:再利用ブロック
        /// </summary>
        int 境界ブロック_ブロック施工タイプCODE { get; set; }

        /// <summary>
        /// 歩道止石　ブロックCODE
        /// </summary>
        int 歩道止石_ブロックCODE { get; set; }

        /// <summary>
        /// 歩道止石　ブロック厚
        /// </summary>
        string 歩道止石_ブロック厚 { get; set; }

        /// <summary>
        /// 歩道止石 基礎Co厚
        /// </summary>
        string 歩道止石_基礎Co厚 { get; set; }

        /// <summary>
        /// 歩道止石　砕石厚
        /// </summary>
        string 歩道止石_砕石厚 { get; set; }

        /// <summary>
        /// 歩道止石　ブロック施工タイプCODE
        /// 0:新設ブロック
        /// 1:再利用ブロック
        /// </summary>
        int 歩道止石_ブロック施工タイプCODE { get; set; }

        /// <summary>
        /// 植栽ブロック　ブロックCODE
        /// </summary>
        int 植栽ブロック_ブロックCODE { get; set; }

        /// <summary>
        /// 植栽ブロック　ブロック厚
        /// </summary>
        string 植栽ブロック_ブロック厚 { get; set; }

        /// <summary>
        /// 植栽ブロック 基礎Co厚
        /// </summary>
        string 植栽ブロック_基礎Co厚 { get; set; }

        /// <summary>
        /// 植栽ブロック　砕石厚
        /// </summary>
        string 植栽ブロック_砕石厚 { get; set; }

        /// <summary>
        /// 植栽ブロック　ブロック施工タイプCODE
        /// 0:新設ブロック
        /// 1:再利用ブロック
        /// </summary>
        int 植栽ブロック_ブロック施工タイプCODE { get; set; }

        /// <summary>
        /// U字溝 U字溝厚   
        /// </summary>
        string U字溝_U字構厚 { get; set; }

        /// <summary>
        /// U字溝 内空の幅
        /// </summary>
        string U字溝_内空幅 { get; set; }

        /// <summary>
        /// U字溝 内空の高さ
        /// </summary>
        string U字溝_内空高 { get; set; }

        /// <summary>
        /// U字溝 基礎Co厚
        /// </summary>
        string U字溝_基礎Co厚 { get; set; }

        /// <summary>
        /// U字溝 砕石厚
        /// </summary>
        string U字溝_砕石厚 { get; set; }

        /// <summary>
        /// 植樹帯 客土の厚
        /// </summary>
        string 植樹帯_客土厚 { get; set; }

        /// <summary>
        /// 特殊堀 幅
        /// </summary>
        string 特殊堀_幅 { get; set; }

        /// <summary>
        /// 特殊掘り 高さ
        /// </summary>
        string 特殊堀_高 { get; set; }

        /// <summary>
        /// 特殊掘り 備考
        /// </summary>
        string 特殊堀_備考 { get; set; }

        /// <summary>
        /// 共通：掘削埋戻　切断控除長
        /// </summary>
        string 共通_掘削埋戻_切断控除長 { get; set; }

        /// <summary>
        /// 共通：掘削埋戻 舗装控除面積
        /// </summary>
        string 共通_掘削埋戻_舗装控除面積 { get; set; }

        /// <summary>
        /// 共通：掘削埋戻 掘削路床控除量
        /// </summary>
        string 共通_掘削埋戻_掘削路床控除量 { get; set; }

        /// <summary>
        /// 共通：掘削埋戻 埋戻控除量
        /// </summary>
        string 共通_掘削埋戻_埋戻控除量 { get; set; }

        /// <summary>
        /// 舗装構成
        /// 舗装面積入力情報
        /// </summary>
        舗装構成ViewModel 舗装構成 { get; set; }

        #endregion

        #region 計算結果
        /// <summary>
        /// 本管切断 平均掘削深
        /// </summary>
        decimal Cal_平均掘削深 { get; set; }

        /// <summary>
        /// 本管切断 計算後 上流側掘削深
        /// </summary>
        string Cal_上流側掘削深 { get; set; }

        /// <summary>
        /// 本管切断 計算後　下流側掘削深
        /// </summary>
        string Cal_下流側掘削深 { get; set; }

        /// <summary>
        /// 桝取付管計算 計算後 掘削延長
        /// </summary>
        string Cal_掘削延長 { get;  set; }

        #endregion
    }
}
