/*
 * Holds one tab of the pavement summary input, one pavement setup's worth. It combines header
 * codes from the stored row, the pavement setup, the calculation screen's sheet content and six
 * detail-row lists. The entity constructor copies only the header, and the six lists start empty.
 * 舗装構成 and SheetData stay null until assigned. Because the class is Serializable, whatever objects
 * are placed in SheetData must be serializable as well.
 */
using System;
using System.Collections.Generic;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.舗装構成;

namespace 精算システム_維持補修.Model.ViewModel.舗装集計入力
{
    /// <summary>
    /// 舗装集計入力の1タブ分（舗装構成ひとつ分）のデータ
    /// </summary>
    [Serializable()]
    public class 舗装集計入力DataModel
    {
        /// <summary>
        /// Used for a fresh tab: the ID and title stay null, the codes 0, the lists empty.
        /// </summary>
        public 舗装集計入力DataModel()
        {
        }

        /// <summary>
        /// DBから読み込んだ行から作成（明細の各リストと舗装構成は呼出し側で設定する）
        /// </summary>
        public 舗装集計入力DataModel(舗装集計入力EntityDataModel entity)
        {
            // The stored ID is kept so the tab stays tied to its row.
            this.舗装集計入力ID = entity.舗装集計入力ID;
            // The title shown on the tab comes from the entity's 備考 column.
            this.タイトル = entity.備考;
            this.単価区分CODE = entity.単価区分CODE;
            this.施工区分CODE = entity.施工区分CODE;
            this.復旧タイプCODE = entity.復旧タイプCODE;
            // Kept as text like the stored value, while the neighbouring codes are ints.
            this.自己負担率 = entity.自己負担率;
            this.発生土処分方法CODE = entity.発生土処分方法CODE;
            this.改良土運搬方法CODE = entity.改良土運搬方法CODE;
        }

        /// <summary>
        /// 舗装集計入力ID
        /// </summary>
        public string 舗装集計入力ID { get; set; }

        /// <summary>
        /// タイトル（タブ名）
        /// </summary>
        public string タイトル { get; set; }

        /// <summary>
        /// 単価区分CODE
        /// </summary>
        public int 単価区分CODE { get; set; }

        /// <summary>
        /// 施工区分CODE
        /// </summary>
        public int 施工区分CODE { get; set; }

        /// <summary>
        /// 復旧タイプCODE
        /// </summary>
        public int 復旧タイプCODE { get; set; }

        /// <summary>
        /// 自己負担率
        /// </summary>
        public string 自己負担率 { get; set; }

        /// <summary>
        /// 発生土処分方法CODE
        /// </summary>
        public int 発生土処分方法CODE { get; set; }

        /// <summary>
        /// 改良土運搬方法CODE
        /// </summary>
        public int 改良土運搬方法CODE { get; set; }

        /// <summary>
        /// 舗装構成
        /// </summary>
        public 舗装構成ViewModel 舗装構成 { get; set; }

        /// <summary>
        /// 計算実行画面のシート内容
        /// </summary>
        public object[,] SheetData { get; set; }

        /// <summary>
        /// 仮復旧面積
        /// </summary>
        public List<舗装集計入力_仮復旧面積DataModel> 舗装集計_仮復旧面積DataModelList { get; set; } = new List<舗装集計入力_仮復旧面積DataModel>();

        /// <summary>
        /// 路盤復旧
        /// </summary>
        public List<舗装集計入力_路盤復旧DataModel> 舗装集計_路盤復旧DataModelList { get; set; } = new List<舗装集計入力_路盤復旧DataModel>();

        /// <summary>
        /// 舗装復旧
        /// </summary>
        public List<舗装集計入力_舗装復旧DataModel> 舗装集計_舗装復旧DataModelList { get; set; } = new List<舗装集計入力_舗装復旧DataModel>();

        /// <summary>
        /// 街きょ面積
        /// </summary>
        public List<舗装集計入力_街きょ面積DataModel> 舗装集計_街きょ面積DataModelList { get; set; } = new List<舗装集計入力_街きょ面積DataModel>();

        /// <summary>
        /// 関連補修工事
        /// </summary>
        public List<舗装集計入力_関連補修工事DataModel> 舗装集計_関連補修工事DataModelList { get; set; } = new List<舗装集計入力_関連補修工事DataModel>();

        /// <summary>
        /// 追加工種
        /// </summary>
        public List<舗装集計入力_追加工種DataModel> 舗装集計_追加工種DataModelList { get; set; } = new List<舗装集計入力_追加工種DataModel>();
    }
}
