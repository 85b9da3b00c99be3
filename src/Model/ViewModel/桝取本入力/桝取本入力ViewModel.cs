/*
 * View models for the 桝取本 input screen. 取付管断面ViewModel and 桝断面ViewModel each hold one
 * cross-section row, with its choices as int codes and its measurements as unparsed strings. Each
 * has a parameterless constructor that gives the row a fresh GUID ID, and a constructor that
 * copies from its entity model and keeps the stored ID. 桝取本入力ViewModel holds the header settings
 * for 桝, 取付管 and 本管, the three section lists and two 工種データ caches. It converts to and from
 * 桝取本詳細EntityDataModel through its constructor and ConvertToEdm, and only the scalar header
 * members make that round trip.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;
using Dapper;
using 精算システム_維持補修.Const;
using 精算システム_維持補修.Model.EntityDataModel;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel;
using 精算システム_維持補修.Model.ViewModel.計算実行;
using 精算システム_維持補修.Model.ViewModel.計算実行.タイプ;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Model.ViewModel.桝取本入力
{
    /// <summary>
    /// void表示仮実装
    /// 取付管断面ViewModel
    /// </summary>
    [Serializable]
    public class 取付管断面ViewModel : IBase取付管本管断面ViewModel, IBaseInputViewModel
    {                                                                                                                                          
        //===================================================
        //桝取本Model用データ
        //===================================================
        public string 取付管断面ID { get; set; }
        /// <summary>
        /// Neither constructor sets Index, so it stays 0 until the code that owns the list assigns
        /// a position.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// The CODE members are ints and default to 0 when unset. The measurement members below are
        /// strings and default to null, so a reader must parse them and handle null or empty text
        /// itself.
        /// </summary>
        public int 路面状況CODE { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削幅 { get; set; }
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
        public 舗装構成ViewModel 舗装構成 { get; set; }
        /// <summary>
        /// Cal_平均掘削深 is a decimal (default 0), while the other Cal_ members are strings (default
        /// null). None of the Cal_ members is filled by either constructor.
        /// </summary>
        public decimal Cal_平均掘削深 { get; set; }
        public string Cal_上流側掘削深 { get; set; }
        public string Cal_下流側掘削深 { get; set; }
        public string Cal_掘削延長 { get; set; }
        /// <summary>
        /// 取付管断面計算 and 舗装構成 are not copied from the entity model, so after the entity constructor
        /// both are null until assigned.
        /// </summary>
        public 取付管断面計算ViewModel 取付管断面計算 { get; set; }

        public 取付管断面ViewModel()
        {
            // Guid.NewGuid gives each new row its own ID, written in the 36-character hyphenated
            // form, so rows created in one session never share an ID.
            this.取付管断面ID = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 取付管断面EntityDataModelを引数にとり、
        /// そのデータをコピーしたViewModelを作成
        /// </summary>
        public 取付管断面ViewModel(取付管断面EntityDataModel edm)
        {
            // Keeps the stored ID rather than minting one, so a row loaded from the entity keeps
            // its identity. The members are copied one by one; a null edm throws
            // NullReferenceException on this first access.
            this.取付管断面ID = edm.取付管断面ID;
            this.路面状況CODE = edm.路面状況CODE;
            this.掘削延長 = edm.掘削延長;
            this.掘削幅 = edm.掘削幅;
            this.掘削深_上流 = edm.掘削深_上流;
            this.掘削深_下流 = edm.掘削深_下流;
            this.段差 = edm.段差;
            this.斜め切断タイプCODE = edm.斜め切断タイプCODE;
            this.斜め切断厚 = edm.斜め切断厚;
            this.復旧タイプCODE = edm.復旧タイプCODE;
            this.単価区分CODE = edm.単価区分CODE;
            this.施工区分CODE = edm.施工区分CODE;
            this.発生土処分方法CODE = edm.発生土処分方法CODE;
            this.改良土運搬方法CODE = edm.改良土運搬方法CODE;
            this.街渠_ブロックCODE = edm.街渠_ブロックCODE;
            this.街渠_後厚 = edm.街渠_後厚;
            this.街渠_前厚 = edm.街渠_前厚;
            this.街渠_調整Co厚 = edm.街渠_調整Co厚;
            this.街渠_砕石厚 = edm.街渠_砕石厚;
            this.街渠_ブロック施工タイプCODE = edm.街渠_ブロック施工タイプCODE;
            this.街渠_特殊堀タイプCODE = edm.街渠_特殊堀タイプCODE;
            this.街渠_特殊堀幅 = edm.街渠_特殊堀幅;
            this.街渠_特殊堀高 = edm.街渠_特殊堀高;
            this.L形側溝_ブロックCODE = edm.L形側溝_ブロックCODE;
            this.L形側溝_ブロック厚 = edm.L形側溝_ブロック厚;
            this.L形側溝_基礎Co厚 = edm.L形側溝_基礎Co厚;
            this.L形側溝_砕石厚 = edm.L形側溝_砕石厚;
            this.L形側溝_ブロック施工タイプCODE = edm.L形側溝_ブロック施工タイプCODE;
            this.境界ブロック_ブロックCODE = edm.境界ブロック_ブロックCODE;
            this.境界ブロック_ブロック厚 = edm.境界ブロック_ブロック厚;
            this.境界ブロック_基礎Co厚 = edm.境界ブロック_基礎Co厚;
            this.境界ブロック_砕石厚 = edm.境界ブロック_砕石厚;
            this.境界ブロック_ブロック施工タイプCODE = edm.境界ブロック_ブロック施工タイプCODE;
            this.歩道止石_ブロックCODE = edm.歩道止石_ブロックCODE;
            this.歩道止石_ブロック厚 = edm.歩道止石_ブロック厚;
            this.歩道止石_基礎Co厚 = edm.歩道止石_基礎Co厚;
            this.歩道止石_砕石厚 = edm.歩道止石_砕石厚;
            this.歩道止石_ブロック施工タイプCODE = edm.歩道止石_ブロック施工タイプCODE;
            this.植栽ブロック_ブロックCODE = edm.植栽ブロック_ブロックCODE;
            this.植栽ブロック_ブロック厚 = edm.植栽ブロック_ブロック厚;
            this.植栽ブロック_基礎Co厚 = edm.植栽ブロック_基礎Co厚;
            this.植栽ブロック_砕石厚 = edm.植栽ブロック_砕石厚;
            this.植栽ブロック_ブロック施工タイプCODE = edm.植栽ブロック_ブロック施工タイプCODE;
            this.U字溝_U字構厚 = edm.U字溝_U字構厚;
            this.U字溝_内空幅 = edm.U字溝_内空幅;
            this.U字溝_内空高 = edm.U字溝_内空高;
            this.U字溝_基礎Co厚 = edm.U字溝_基礎Co厚;
            this.U字溝_砕石厚 = edm.U字溝_砕石厚;
            this.植樹帯_客土厚 = edm.植樹帯_客土厚;
            this.特殊堀_幅 = edm.特殊堀_幅;
            this.特殊堀_高 = edm.特殊堀_高;
            this.特殊堀_備考 = edm.特殊堀_備考;
            this.共通_掘削埋戻_切断控除長 = edm.共通_掘削埋戻_切断控除長;
            this.共通_掘削埋戻_舗装控除面積 = edm.共通_掘削埋戻_舗装控除面積;
            this.共通_掘削埋戻_掘削路床控除量 = edm.共通_掘削埋戻_掘削路床控除量;
            // This is the last copied member. Index, 舗装構成, the Cal_ members and 取付管断面計算 keep their
            // defaults after this constructor.
            this.共通_掘削埋戻_埋戻控除量 = edm.共通_掘削埋戻_埋戻控除量;
        }

        /// <summary>
        /// メンバーをシャローコピーしたクラスを返す
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies the field values only. 舗装構成 and 取付管断面計算 are shared with the
            // original, so changing them through either object changes both. 取付管断面ID is copied as
            // well, so a clone meant as a new row needs a new ID assigned. The result is typed
            // object and must be cast.
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// void表示仮実装
    /// 桝断面ViewModel
    /// </summary>
    [Serializable]
    public class 桝断面ViewModel : BaseViewModel
    {
        /// <summary>
        /// 桝取本ViewModel用データ
        /// </summary>
        public string 桝断面ID { get; set; }
        /// <summary>
        /// As in 取付管断面ViewModel, Index is set by neither constructor and stays 0 until assigned.
        /// </summary>
        public int Index { get; set; }
        public int 路面状況CODE { get; set; }
        public string 掘削延長 { get; set; }
        public string 掘削幅 { get; set; }
        /// <summary>
        /// This row has a single 掘削深 string, where the 取付管 row has separate 上流 and 下流 depths.
        /// </summary>
        public string 掘削深 { get; set; }
        public string 布設替管接続数 { get; set; }
        public int 斜め切断タイプCODE { get; set; }
        public string 斜め切断厚 { get; set; }
        public int 復旧タイプCODE { get; set; }
        public int 単価区分CODE { get; set; }
        public int 施工区分CODE { get; set; }
        public int 発生土処分方法CODE { get; set; }
        public int 改良土運搬方法CODE { get; set; }
        public string 桝_裏管土量 { get; set; }
        public string 桝_接続口数 { get; set; }
        public int 桝_L型側溝_ブロックCODE { get; set; }
        public string 桝_L型側溝_幅 { get; set; }
        public string 桝_L型側溝_ブロック厚 { get; set; }
        public string 桝_L型側溝_基礎Co厚 { get; set; }
        public string 桝_L型側溝_砕石厚 { get; set; }
        public int 桝_L型側溝_L形こわしCODE { get; set; }
        public int 境界ブロック_ブロックCODE { get; set; }
        public string 境界ブロック_ブロック厚 { get; set; }
        public string 境界ブロック_基礎Co厚 { get; set; }
        public string 境界ブロック_砕石厚 { get; set; }
        public int 境界ブロック_ブロック施工タイプCODE { get; set; }
        public string 特殊堀_幅 { get; set; }
        public string 特殊堀_高 { get; set; }
        public string 特殊堀_備考 { get; set; }
        public string 共通_掘削埋戻_切断控除長 { get; set; }
        public string 共通_掘削埋戻_舗装控除面積 { get; set; }
        public string 共通_掘削埋戻_掘削路床控除量 { get; set; }
        public string 共通_掘削埋戻_埋戻控除量 { get; set; }
        /// <summary>
        /// 布設替取付管List is one string, not a collection. It is filled from the entity member 布設替取付管,
        /// whose name differs.
        /// </summary>
        public string 布設替取付管List { get; set; }
        public 舗装構成ViewModel 舗装構成 { get; set; }
        /// <summary>
        /// 舗装構成 and 桝断面計算 are not set by either constructor and are null until assigned.
        /// </summary>
        public 桝断面計算ViewModel 桝断面計算 { get; set; }

        public 桝断面ViewModel()
        {
            // Each new row gets a distinct GUID string as its 桝断面ID.
            this.桝断面ID = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 桝断面EntityDataModelを引数にとり、
        /// そのデータをコピーしたViewModelを作成
        /// </summary>
        public 桝断面ViewModel(桝断面EntityDataModel edm)
        {
            // Copies the stored ID and then each same-named member. A null edm throws
            // NullReferenceException here.
            this.桝断面ID = edm.桝断面ID;
            this.路面状況CODE = edm.路面状況CODE;
            this.掘削延長 = edm.掘削延長;
            this.掘削幅 = edm.掘削幅;
            this.掘削深 = edm.掘削深;
            this.布設替管接続数 = edm.布設替管接続数;
            this.斜め切断タイプCODE = edm.斜め切断タイプCODE;
            this.斜め切断厚 = edm.斜め切断厚;
            this.復旧タイプCODE = edm.復旧タイプCODE;
            this.単価区分CODE = edm.単価区分CODE;
            this.施工区分CODE = edm.施工区分CODE;
            this.発生土処分方法CODE = edm.発生土処分方法CODE;
            this.改良土運搬方法CODE = edm.改良土運搬方法CODE;
            this.桝_裏管土量 = edm.桝_裏管土量;
            this.桝_接続口数 = edm.桝_接続口数;
            this.桝_L型側溝_ブロックCODE = edm.桝_L型側溝_ブロックCODE;
            this.桝_L型側溝_幅 = edm.桝_L型側溝_幅;
            this.桝_L型側溝_ブロック厚 = edm.桝_L型側溝_ブロック厚;
            this.桝_L型側溝_基礎Co厚 = edm.桝_L型側溝_基礎Co厚;
            this.桝_L型側溝_砕石厚 = edm.桝_L型側溝_砕石厚;
            this.桝_L型側溝_L形こわしCODE = edm.桝_L型側溝_L形こわしCODE;
            this.境界ブロック_ブロックCODE = edm.境界ブロック_ブロックCODE;
            this.境界ブロック_ブロック厚 = edm.境界ブロック_ブロック厚;
            this.境界ブロック_基礎Co厚 = edm.境界ブロック_基礎Co厚;
            this.境界ブロック_砕石厚 = edm.境界ブロック_砕石厚;
            this.境界ブロック_ブロック施工タイプCODE = edm.境界ブロック_ブロック施工タイプCODE;
            this.特殊堀_幅 = edm.特殊堀_幅;
            this.特殊堀_高 = edm.特殊堀_高;
            this.特殊堀_備考 = edm.特殊堀_備考;
            this.共通_掘削埋戻_切断控除長 = edm.共通_掘削埋戻_切断控除長;
            this.共通_掘削埋戻_舗装控除面積 = edm.共通_掘削埋戻_舗装控除面積;
            this.共通_掘削埋戻_掘削路床控除量 = edm.共通_掘削埋戻_掘削路床控除量;
            this.共通_掘削埋戻_埋戻控除量 = edm.共通_掘削埋戻_埋戻控除量;
            // This is the only mapping where the names differ: entity 布設替取付管 goes into 布設替取付管List.
            this.布設替取付管List = edm.布設替取付管;
        }
    }

    /// <summary>
    /// 桝取本入力ViewModel
    /// </summary>
    [Serializable]
    public class 桝取本入力ViewModel : IBaseInputViewModel
    {
        //===================================================
        //桝取本Model用データ
        //===================================================
        public int 施工単価使用CODE { get; set; } = 0;
        /// <summary>
        /// The initial values here (-1 for both 取付管 codes and 0 for 施工単価使用CODE) only hold after the
        /// parameterless constructor. The entity constructor overwrites all three.
        /// </summary>
        public int 既設取付管CODE { get; set; } = -1;
        public int 新設取付管CODE { get; set; } = -1;
        public string 占用延長 { get; set; }
        ////////////////////桝
        public int 桝_単価区分CODE { get; set; }
        public int 桝_施工区分CODE { get; set; }
        public int 桝_発生土処分方法CODE { get; set; }
        public int 桝_改良土運搬方法CODE { get; set; }
        public int 桝_復旧タイプCODE { get; set; }
        public int 桝_山留タイプCODE { get; set; }
        public string 桝_掘削幅 { get; set; }
        public int 桝_新設桝CODE { get; set; }
        public int 桝_新設桝蓋CODE { get; set; }
        public int 桝_既設桝CODE { get; set; }
        public int 桝_既設桝蓋CODE { get; set; }
        public string 桝_桝深 { get; set; }
        public string 桝_新設基礎延長 { get; set; }
        public string 桝_新設基礎幅 { get; set; }
        ////////////////////取付管
        public int 取付管_単価区分CODE { get; set; }
        public int 取付管_施工区分CODE { get; set; }
        public int 取付管_発生土処分方法CODE { get; set; }
        public int 取付管_改良土運搬方法CODE { get; set; }
        public int 取付管_復旧タイプCODE { get; set; }
        public int 取付管_山留タイプCODE { get; set; }
        public string 取付管_掘削幅 { get; set; }
        ////////////////////本管
        public int 本管_単価区分CODE { get; set; }
        public int 本管_施工区分CODE { get; set; }
        public int 本管_発生土処分方法CODE { get; set; }
        public int 本管_改良土運搬方法CODE { get; set; }
        public int 本管_復旧タイプCODE { get; set; }
        public int 本管_山留タイプCODE { get; set; }
        public string 本管_掘削幅 { get; set; }
        /// <summary>
        /// 本管_既設本管CODE and 本管_新設本管CODE have internal setters, so code outside this assembly can
        /// read but not assign them. Inside the assembly, this class's constructor sets them.
        /// </summary>
        public int 本管_既設本管CODE { get; internal set; }
        public int 本管_新設本管CODE { get; internal set; }
        public int 本管_基礎掘削CODE { get; set; }
        public string 本管_補修延長 { get; set; }
        public int 本管_基礎工タイプCODE { get; set; }
        /// <summary>
        /// 計算実行vm is carried in neither direction of the entity conversion; it stays null after
        /// either constructor until assigned.
        /// </summary>
        public 計算実行ViewModel 計算実行vm { get; set; }

        //==================================
        //ビューモデル用データ
        //==================================
        /// <summary>
        /// 桝断面Listを格納
        /// </summary>
        public List<桝断面ViewModel> 桝断面List { get; set; } = new List<桝断面ViewModel>();
        /// <summary>
        /// 取付管断面Listを格納
        /// </summary>
        public List<取付管断面ViewModel> 取付管断面List { get; set; } = new List<取付管断面ViewModel>();
        /// <summary>
        /// 本管断面Listを格納
        /// </summary>
        public List<本管断面ViewModel> 本管断面List { get; set; } = new List<本管断面ViewModel>();

        /// <summary>
        /// 清算単価の一時保存リスト
        /// </summary>
        public Dictionary<(string key, CommonConst.計算Key cost, string num), 工種データ> 清算値保存dic { get; set; } = new Dictionary<(string key, CommonConst.計算Key cost, string num), 工種データ>();
        /// <summary>
        /// 復旧清算単価の一時保存リスト
        /// </summary>
        public Dictionary<(string key, string tableName, int no), 工種データ> 復旧清算値保存dic { get; set; } = new Dictionary<(string key, string tableName, int no), 工種データ>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public 桝取本入力ViewModel()
        {
        }

        /// <summary>
        /// 桝取本詳細EntityDataModelを引数にとり、
        /// そのデータをコピーしたViewModelを作成
        /// </summary>
        public 桝取本入力ViewModel(桝取本詳細EntityDataModel edm)
        {
            // Copies every scalar header member from the entity. A null edm throws
            // NullReferenceException here.
            this.施工単価使用CODE = edm.施工単価使用CODE;
            this.既設取付管CODE = edm.既設取付管CODE;
            this.新設取付管CODE = edm.新設取付管CODE;
            this.占用延長 = edm.占用延長;
            ////////////////////桝
            this.桝_単価区分CODE = edm.桝_単価区分CODE;
            this.桝_施工区分CODE = edm.桝_施工区分CODE;
            this.桝_発生土処分方法CODE = edm.桝_発生土処分方法CODE;
            this.桝_改良土運搬方法CODE = edm.桝_改良土運搬方法CODE;
            this.桝_復旧タイプCODE = edm.桝_復旧タイプCODE;
            this.桝_山留タイプCODE = edm.桝_山留タイプCODE;
            this.桝_掘削幅 = edm.桝_掘削幅;
            this.桝_新設桝CODE = edm.桝_新設桝CODE;
            this.桝_新設桝蓋CODE = edm.桝_新設桝蓋CODE;
            this.桝_既設桝CODE = edm.桝_既設桝CODE;
            this.桝_既設桝蓋CODE = edm.桝_既設桝蓋CODE;
            this.桝_桝深 = edm.桝_桝深;
            this.桝_新設基礎延長 = edm.桝_新設基礎延長;
            this.桝_新設基礎幅 = edm.桝_新設基礎幅;
            ////////////////////取付管
            this.取付管_単価区分CODE = edm.取付管_単価区分CODE;
            this.取付管_施工区分CODE = edm.取付管_施工区分CODE;
            this.取付管_発生土処分方法CODE = edm.取付管_発生土処分方法CODE;
            this.取付管_改良土運搬方法CODE = edm.取付管_改良土運搬方法CODE;
            this.取付管_復旧タイプCODE = edm.取付管_復旧タイプCODE;
            this.取付管_山留タイプCODE = edm.取付管_山留タイプCODE;
            this.取付管_掘削幅 = edm.取付管_掘削幅;
            ////////////////////本管
            this.本管_単価区分CODE = edm.本管_単価区分CODE;
            this.本管_施工区分CODE = edm.本管_施工区分CODE;
            this.本管_発生土処分方法CODE = edm.本管_発生土処分方法CODE;
            this.本管_改良土運搬方法CODE = edm.本管_改良土運搬方法CODE;
            this.本管_復旧タイプCODE = edm.本管_復旧タイプCODE;
            this.本管_山留タイプCODE = edm.本管_山留タイプCODE;
            this.本管_掘削幅 = edm.本管_掘削幅;
            this.本管_既設本管CODE = edm.本管_既設本管CODE;
            this.本管_新設本管CODE = edm.本管_新設本管CODE;
            this.本管_基礎掘削CODE = edm.本管_基礎掘削CODE;
            this.本管_補修延長 = edm.本管_補修延長;
            // After this constructor the three section lists and both dictionaries are empty
            // (their initializers run before the body), and 計算実行vm is null.
            this.本管_基礎工タイプCODE = edm.本管_基礎工タイプCODE;

        }

        /// <summary>
        /// ViewModelのメンバーをEntityDataModelに入れて返す
        /// </summary>
        /// <returns></returns>
        public 桝取本詳細EntityDataModel ConvertToEdm()
        {
            // Builds a new entity on each call with an object initializer that mirrors the entity
            // constructor member for member. A constructor-then-ConvertToEdm round trip therefore
            // keeps these values, while the section lists, both dictionaries and 計算実行vm are not
            // carried into the result.
            return new 桝取本詳細EntityDataModel
            {
                施工単価使用CODE = this.施工単価使用CODE,
                既設取付管CODE = this.既設取付管CODE,
                新設取付管CODE = this.新設取付管CODE,
                占用延長 = this.占用延長,
                ////////////////////桝
                桝_単価区分CODE = this.桝_単価区分CODE,
                桝_施工区分CODE = this.桝_施工区分CODE,
                桝_発生土処分方法CODE = this.桝_発生土処分方法CODE,
                桝_改良土運搬方法CODE = this.桝_改良土運搬方法CODE,
                桝_復旧タイプCODE = this.桝_復旧タイプCODE,
                桝_山留タイプCODE = this.桝_山留タイプCODE,
                桝_掘削幅 = this.桝_掘削幅,
                桝_新設桝CODE = this.桝_新設桝CODE,
                桝_新設桝蓋CODE = this.桝_新設桝蓋CODE,
                桝_既設桝CODE = this.桝_既設桝CODE,
                桝_既設桝蓋CODE = this.桝_既設桝蓋CODE,
                桝_桝深 = this.桝_桝深,
                桝_新設基礎延長 = this.桝_新設基礎延長,
                桝_新設基礎幅 = this.桝_新設基礎幅,
                ////////////////////取付管
                取付管_単価区分CODE = this.取付管_単価区分CODE,
                取付管_施工区分CODE = this.取付管_施工区分CODE,
                取付管_発生土処分方法CODE = this.取付管_発生土処分方法CODE,
                取付管_改良土運搬方法CODE = this.取付管_改良土運搬方法CODE,
                取付管_復旧タイプCODE = this.取付管_復旧タイプCODE,
                取付管_山留タイプCODE = this.取付管_山留タイプCODE,
                取付管_掘削幅 = this.取付管_掘削幅,
                ////////////////////本管
                本管_単価区分CODE = this.本管_単価区分CODE,
                本管_施工区分CODE = this.本管_施工区分CODE,
                本管_発生土処分方法CODE = this.本管_発生土処分方法CODE,
                本管_改良土運搬方法CODE = this.本管_改良土運搬方法CODE,
                本管_復旧タイプCODE = this.本管_復旧タイプCODE,
                本管_山留タイプCODE = this.本管_山留タイプCODE,
                本管_掘削幅 = this.本管_掘削幅,
                本管_既設本管CODE = this.本管_既設本管CODE,
                本管_新設本管CODE = this.本管_新設本管CODE,
                本管_基礎掘削CODE = this.本管_基礎掘削CODE,
                本管_補修延長 = this.本管_補修延長,
                本管_基礎工タイプCODE = this.本管_基礎工タイプCODE,
            };
        }
    }
}
