/*
 * Keeps rows of the paving-tally child tables and of the cave-in survey and cross-section tables
 * in shared static lists, and lets screens pick out the rows for one parent record. Each getter
 * filters one list by the parent model's ID and hands back a new list built from it. The lists
 * live for the whole process, so they must be filled before a getter is called, and every screen
 * sees the same contents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Model.ViewModel.陥没調査;
using 精算システム_維持補修.Model.ViewModel.舗装集計入力;

namespace 精算システム_維持補修
{
    public static partial class DataStore
    {
        //<= ここにプロパティを作成してください =>//
    
        #region 舗装集計_街きょ面積リスト
        public static List<舗装集計_街きょ面積EntityDataModel> 舗装集計_街きょ面積EntityDataModelList = new List<舗装集計_街きょ面積EntityDataModel>();

        // 舗装集計画面用のリストを取得
        public static List<舗装集計_街きょ面積EntityDataModel> Get舗装集計画面舗装集計_街きょ面積EntityDataModelList(舗装集計入力DataModel 舗装集計入力dm) {
            var 街きょ面積DataList = 舗装集計_街きょ面積EntityDataModelList.Where(a => a.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID)).ToList();
            // An ID with no matching rows returns null rather than an empty list, so callers must
            // test for null before using Count or iterating.
            if (街きょ面積DataList == null || 街きょ面積DataList.Count == 0) { return null; }
            return 街きょ面積DataList;
        }
        #endregion

        #region 舗装集計_関連補修工事リスト
        public static List<舗装集計_関連補修工事EntityDataModel> 舗装集計_関連補修工事EntityDataModelList = new List<舗装集計_関連補修工事EntityDataModel>();

        // 舗装集計画面用のリストを取得
        public static List<舗装集計_関連補修工事EntityDataModel> Get舗装集計画面舗装集計_関連補修工事EntityDataModelList(舗装集計入力DataModel 舗装集計入力dm)
        {
            // The same ID filter as the 街きょ面積 getter is used here, and no match likewise gives
            // null.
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
            // The same ID filter is used here, and again null is returned when nothing matches.
            var 追加工種DataList = 舗装集計_追加工種EntityDataModelList.Where(a => a.舗装集計入力ID.Equals(舗装集計入力dm.舗装集計入力ID)).ToList();
            if (追加工種DataList == null || 追加工種DataList.Count == 0) { return null; }
            return 追加工種DataList;
        }
        #endregion

        #region 陥没調査リスト
        /// <summary>
        /// Parent cave-in survey rows; the getter below reads the cross-section list instead, not
        /// this one.
        /// </summary>
        public static List<陥没調査EntityDataModel> 陥没調査List = new List<陥没調査EntityDataModel>();

        // 陥没調査断面画面用のリストを取得
        public static List<陥没調査断面EntityDataModel> Get陥没調査断面EntityDataModelList(陥没調査入力DataModel item陥没調査)
        {
            // 陥没調査断面List is declared further down, which is fine: it is only read when this method
            // runs, after all static fields are set up.
            var 断面DataList = 陥没調査断面List.Where(a => a.陥没調査ID == item陥没調査.陥没調査ID).ToList();
            if (断面DataList == null || 断面DataList.Count == 0) { return null; }
            return 断面DataList;
        }
        #endregion

        #region 陥没調査断面リスト
        /// <summary>
        /// Cross-section rows matched to surveys through 陥没調査ID by the getter above.
        /// </summary>
        public static List<陥没調査断面EntityDataModel> 陥没調査断面List = new List<陥没調査断面EntityDataModel>();

        #endregion
    }
}
