using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.地先調査;
using 精算システム_維持補修.Model.EntityDataModel.地先調査.標準断面図;
using 精算システム_維持補修.Model.EntityDataModel.店舗仮設;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.EntityDataModel.工事データ.陥没調査;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;

namespace 精算システム_維持補修
{
    /// <summary>
    /// Process-wide in-memory store shared by every screen. Each list starts empty, is never null
    /// at start-up, and holds rows of all jobs together; callers filter by ID. Nothing here locks,
    /// so it assumes access from the UI thread only.
    /// </summary>
    public static class DataStore
    {
        //<= ここにプロパティを作成してください =>//
    
        #region 地先調査最終単価リスト
        public static List<地先調査最終単価EntityDataModel> 地先調査最終単価List = new List<地先調査最終単価EntityDataModel>();
        #endregion

        #region 地先調査最終単価明細リスト
        public static List<地先調査最終単価明細EntityDataModel> 地先調査最終単価明細List = new List<地先調査最終単価明細EntityDataModel>();
        #endregion

        #region 下層路盤リスト
        public static List<下層路盤EntityDataModel> 下層路盤List = new List<下層路盤EntityDataModel>();
        #endregion

        #region 基層AsリストList
        public static List<基層AsEntityDataModel> 基層AsList = new List<基層AsEntityDataModel>();
        #endregion

        #region 表層AsリストList
        public static List<表層AsEntityDataModel> 表層AsList = new List<表層AsEntityDataModel>();
        #endregion

        #region 舗装構成地区リストList
        public static List<舗装構成地区EntityDataModel> 舗装構成地区List = new List<舗装構成地区EntityDataModel>();
        #endregion

        #region 行政区リストList
        public static List<行政区EntityDataModel> 行政区List = new List<行政区EntityDataModel>();
        #endregion

        #region 材料得意先リストList
        public static List<材料得意先EntityDataModel> 材料得意先List = new List<材料得意先EntityDataModel>();
        #endregion

        #region 計算資料リストList
        public static List<計算資料EntityDataModel> 計算資料List = new List<計算資料EntityDataModel>();
        #endregion

        #region 店舗仮設リストList
        public static List<店舗仮設EntityDataModel> 店舗仮設List = new List<店舗仮設EntityDataModel>();
        #endregion

        #region 仮設集計リストList
        public static List<仮設集計EntityDataModel> 仮設集計List = new List<仮設集計EntityDataModel>();
        #endregion

        #region 店舗仮設自動作成データ
        public static 店舗仮設受取DataModel 店舗仮設受取 = new 店舗仮設受取DataModel();
        #endregion

        #region 鉄蓋経師時間リスト
        public static List<鉄蓋経師時間EntityDataModel> 鉄蓋経師時間List = new List<鉄蓋経師時間EntityDataModel>();
        #endregion

        #region 地先現場条件リスト
        public static List<地先現場条件EntityDataModel> 地先現場条件List = new List<地先現場条件EntityDataModel>();
        #endregion

        #region 地先工事データリスト
        public static List<地先工事データEntityDataModel> 地先工事データList = new List<地先工事データEntityDataModel>();
        #endregion

        #region 地先工種別リスト
        public static List<地先工種別EntityDataModel> 地先工種別List = new List<地先工種別EntityDataModel>();
        #endregion

        #region 舗装集計_追加工種ダイアログデータリスト
        /// <summary>
        /// Note the naming differs from the other lists (EntityDataModelList suffix); callers refer
        /// to these exact names.
        /// </summary>
        public static List<舗装集計_追加工種ダイアログデータEntityDataModel> 舗装集計_追加工種ダイアログデータEntityDataModelList = new List<舗装集計_追加工種ダイアログデータEntityDataModel>();
        #endregion

        #region 舗装集計_詳細リスト
        public static List<舗装集計_詳細EntityDataModel> 舗装集計_詳細EntityDataModelList = new List<舗装集計_詳細EntityDataModel>();
        #endregion

        #region 舗装集計情報リスト
        public static List<舗装集計情報EntityDataModel> 舗装集計情報List = new List<舗装集計情報EntityDataModel>();
        #endregion

        #region 舗装集計_街きょ面積リスト
        /// <summary>
        /// Rows for every 舗装集計入力 record live in this one list; use the getter below to get the rows
        /// of one input.
        /// </summary>
        public static List<舗装集計_街きょ面積EntityDataModel> 舗装集計_街きょ面積EntityDataModelList = new List<舗装集計_街きょ面積EntityDataModel>();

        // 舗装集計画面用のリストを取得
        public static List<舗装集計_街きょ面積EntityDataModel> Get舗装集計画面舗装集計_街きょ面積EntityDataModelList(舗装集計入力DataModel 舗装集計入力dm) {
            // Equals is called on each row's ID, so a row whose 舗装集計入力ID is null throws here
            // rather than being skipped.
            var 街きょ面積DataList = 舗装集計_街きょ面積EntityDataModelList.Where(a => a.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID)).ToList();
            // Returns null, not an empty list, when nothing matches, so callers must null-check
            // before iterating. ToList never yields null, so the null test is only defensive.
            if (街きょ面積DataList == null || 街きょ面積DataList.Count == 0) { return null; }
            return 街きょ面積DataList;
        }
        #endregion

        #region 舗装集計_関連補修工事リスト
        public static List<舗装集計_関連補修工事EntityDataModel> 舗装集計_関連補修工事EntityDataModelList = new List<舗装集計_関連補修工事EntityDataModel>();

        // 舗装集計画面用のリストを取得
        public static List<舗装集計_関連補修工事EntityDataModel> Get舗装集計画面舗装集計_関連補修工事EntityDataModelList(舗装集計入力DataModel 舗装集計入力dm)
        {
            // Same contract as the 街きょ面積 getter: filtered by 舗装集計入力ID, null when no rows match.
            var 関連補修工事DataList = 舗装集計_関連補修工事EntityDataModelList.Where(a => a.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID)).ToList();
            if (関連補修工事DataList == null || 関連補修工事DataList.Count == 0) { return null; }
            return 関連補修工事DataList;
        }
        #endregion

        #region 舗装集計_追加工種リスト
        public static List<舗装集計_追加工種EntityDataModel> 舗装集計_追加工種EntityDataModelList = new List<舗装集計_追加工種EntityDataModel>();

        // 舗装集計画面用のリストを取得
        public static List<舗装集計_追加工種EntityDataModel> Get舗装集計画面舗装集計_追加工種EntityDataModelList(舗装集計入力DataModel 舗装集計入力dm)
        {
            // Same contract as the 街きょ面積 getter: filtered by 舗装集計入力ID, null when no rows match.
            var 追加工種DataList = 舗装集計_追加工種EntityDataModelList.Where(a => a.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID)).ToList();
            if (追加工種DataList == null || 追加工種DataList.Count == 0) { return null; }
            return 追加工種DataList;
        }
        #endregion

        #region 陥没調査リスト
        public static List<陥没調査EntityDataModel> 陥没調査List = new List<陥没調査EntityDataModel>();

        // 陥没調査断面画面用のリストを取得
        public static List<陥没調査断面EntityDataModel> Get陥没調査断面EntityDataModelList(陥没調査入力DataModel item陥没調査)
        {
            // Reads 陥没調査断面List, declared in the next region, not 陥没調査List. Matching uses == on the
            // IDs, so two null IDs count as equal.
            var 断面DataList = 陥没調査断面List.Where(a => a.陥没調査ID == item陥没調査.陥没調査ID).ToList();
            // Null when the survey has no sections, so the caller must handle null.
            if (断面DataList == null || 断面DataList.Count == 0) { return null; }
            return 断面DataList;
        }
        #endregion

        #region 陥没調査断面リスト
        public static List<陥没調査断面EntityDataModel> 陥没調査断面List = new List<陥没調査断面EntityDataModel>();

        #endregion

        #region 陥没調査断面画像リスト
        public static List<陥没調査断面画像EntityDataModel> 陥没調査断面画像List = new List<陥没調査断面画像EntityDataModel>();

        /// <summary>
        /// Returns null only when no section with this ID exists in 陥没調査断面List; if the section
        /// exists but has no images, an empty list comes back instead.
        /// </summary>
        public static List<陥没調査断面画像EntityDataModel> Get陥没調査断面画像EntityDataModelList(陥没調査断面ViewModel item断面)
        {
            var 断面DataList = 陥没調査断面List.Where(a => a.陥没調査断面ID == item断面.陥没調査断面ID).ToList();
            if (断面DataList == null || 断面DataList.Count == 0) { return null; }

            // Images are matched on the section ID alone, independent of which section row was
            // found above.
            return 陥没調査断面画像List.Where(a => a.陥没調査断面ID == item断面.陥没調査断面ID).ToList();
        }
        #endregion

        #region UIManagerEntityDataModelProperty
        public static Model.EntityDataModel.Master.UIManagerEntityDataModel mUIManager;
        #endregion
    }
}
