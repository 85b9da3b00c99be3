/*
 * Loads master data with Dapper from three databases: the common master DB, the paving-structure
 * DB and the unit-price DB. SelectComboBoxData reads only the combo-box table. SelectMasterData
 * opens all three connections and fills one MasterDTO with every master list. Select舗装構成Data
 * refills just the three paving-structure lists. Every method opens its own connections in using
 * blocks and materialises the results with ToList, so no connection outlives the call.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using Dapper;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Dao;
using 精算システム_維持補修.Dao.Master;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;

namespace 精算システム_維持補修
{
    /// <summary>
    /// Callers receive fully loaded lists and never hold a connection themselves.
    /// </summary>
    class MasterDBDao : BaseDao
    {
        /// <summary>
        /// コンボボックス主要データを選択(精算入力ファイルに保存するために自身のDBに保存しているものを取得)
        /// </summary>
        /// <returns></returns>
        public List<ComboBoxEntityDataModel> SelectComboBoxData()
        {
            // The using block disposes the connection even if the query throws.
            using (var connection = new MasterDBConnection().GetConnection())
            {
                // ORDER BY ID keeps the returned list in ID order, which is the order consumers
                // receive the items in.
                string query = @"SELECT * FROM M_04_ComboBoxData ORDER BY ID";
                // Dapper maps each result column to the property with the same name, and ToList
                // finishes reading before the connection is disposed.
                return connection.Query<ComboBoxEntityDataModel>(query).ToList();
            }
        }

        /// <summary>
        /// マスタデータを選択(精算システムで参照するマスタデータを取得)
        /// </summary>
        /// <returns></returns>
        public MasterDTO SelectMasterData()
        {
            // The three nested usings are disposed in reverse order on exit. If opening a later
            // connection fails, the ones already created are still disposed.
            using (var connectionM = new MasterDBConnection().GetConnection())
            using (var connection舗装構成 = new 舗装構成DBConnection().GetConnection())
            using (var connection単価 = new 単価DBConnection().GetConnection())
            {

                // The queries run one after another in initializer order, and any failure throws
                // before a DTO is returned. M_21_舗装 drops rows whose 単価コード緊急昼 is NULL or empty, so
                // those rows never reach 舗装List. The M_03, M_31, M_32 and M_33 reads have no ORDER
                // BY, so their row order is whatever the database yields.
                var masterDTO = new MasterDTO
                {
                    // 舗装構成DBから
                    舗装構成List = connection舗装構成.Query<舗装構成EntityDataModel>(@"SELECT * FROM 舗装構成 ORDER BY ID").ToList(),
                    舗装構成詳細List = connection舗装構成.Query<舗装構成詳細EntityDataModel>(@"SELECT * FROM 舗装構成_詳細 ORDER BY ID").ToList(),
                    舗装構成地区名List = connection舗装構成.Query<舗装構成地区名EntityDataModel>(@"SELECT * FROM 舗装構成_地区名 ORDER BY ID").ToList(),

                    // 単価DBから
                    単価List = connection単価.Query<単価EntityDataModel>(@"SELECT * FROM 単価 ORDER BY ID").ToList(),
                    単価区分List = connection単価.Query<単価区分EntityDataModel>(@"SELECT * FROM 単価区分 ORDER BY ID").ToList(),
                    単価種別List = connection単価.Query<単価種別EntityDataModel>(@"SELECT * FROM 単価種別 ORDER BY ID").ToList(),

                    // 共通データベースから
                    消費税List = connectionM.Query<消費税EntityDataModel>(@"SELECT * FROM M_03_消費税").ToList(),
                    ComboBoxDataList = connectionM.Query<ComboBoxEntityDataModel>(@"SELECT * FROM M_04_ComboBoxData ORDER BY ID").ToList(),
                    Coこわし処分コードList = connectionM.Query<Coこわし処分コードEntityDataModel>(@"SELECT * FROM M_05_Coこわし処分コード ORDER BY ID").ToList(),
                    デフォルトList = connectionM.Query<デフォルトEntityDataModel>(@"SELECT * FROM M_06_デフォルト ORDER BY ID").ToList(),
                    共通仮設費List = connectionM.Query<共通仮設費EntityDataModel>(@"SELECT * FROM M_07_共通仮設費 ORDER BY ID").ToList(),
                    L形側溝List = connectionM.Query<L形側溝EntityDataModel>(@"SELECT * FROM M_08_L形側溝 ORDER BY ID").ToList(),
                    街きょList = connectionM.Query<街きょEntityDataModel>(@"SELECT * FROM M_09_街きょ ORDER BY ID").ToList(),
                    管List = connectionM.Query<管EntityDataModel>(@"SELECT * FROM M_10_管 ORDER BY ID").ToList(),
                    境界ブロックList = connectionM.Query<境界ブロックEntityDataModel>(@"SELECT * FROM M_11_境界ブロック ORDER BY ID").ToList(),
                    工事件名List = connectionM.Query<工事件名EntityDataModel>(@"SELECT * FROM M_12_工事件名 ORDER BY ID").ToList(),
                    行政区別単価List = connectionM.Query<行政区別単価EntityDataModel>(@"SELECT * FROM M_13_行政区別単価 ORDER BY ID").ToList(),
                    取付管施工単価List = connectionM.Query<取付管施工単価EntityDataModel>(@"SELECT * FROM M_14_取付管施工単価 ORDER BY ID").ToList(),
                    植栽ブロックList = connectionM.Query<植栽ブロックEntityDataModel>(@"SELECT * FROM M_15_植栽ブロック ORDER BY ID").ToList(),
                    人孔蓋List = connectionM.Query<人孔蓋EntityDataModel>(@"SELECT * FROM M_16_人孔蓋 ORDER BY ID").ToList(),
                    人孔床版List = connectionM.Query<人孔床版EntityDataModel>(@"SELECT * FROM M_17_人孔床版 ORDER BY ID").ToList(),
                    人孔側塊List = connectionM.Query<人孔側塊EntityDataModel>(@"SELECT * FROM M_18_人孔側塊 ORDER BY ID").ToList(),
                    人孔調整ブロックList = connectionM.Query<人孔調整ブロックEntityDataModel>(@"SELECT * FROM M_19_人孔調整ブロック ORDER BY ID").ToList(),
                    人孔補修機械List = connectionM.Query<人孔補修機械EntityDataModel>(@"SELECT * FROM M_20_人孔補修機械 ORDER BY ID").ToList(),
                    舗装List = connectionM.Query<舗装EntityDataModel>(@"SELECT * FROM M_21_舗装 WHERE [単価コード緊急昼] IS NOT NULL AND [単価コード緊急昼] <> '' ORDER BY ID").ToList(),
                    歩道止石List = connectionM.Query<歩道止石EntityDataModel>(@"SELECT * FROM M_22_歩道止石 ORDER BY ID").ToList(),
                    本復旧単独桝選択List = connectionM.Query<本復旧単独桝選択EntityDataModel>(@"SELECT * FROM M_23_本復旧単独桝選択 ORDER BY ID").ToList(),
                    桝List = connectionM.Query<桝EntityDataModel>(@"SELECT * FROM M_24_桝 ORDER BY ID").ToList(),
                    桝蓋材料List = connectionM.Query<桝蓋材料EntityDataModel>(@"SELECT * FROM M_25_桝蓋材料 ORDER BY ID").ToList(),
                    桝材料List = connectionM.Query<桝材料EntityDataModel>(@"SELECT * FROM M_26_桝材料 ORDER BY ID").ToList(),
                    桝上部補修材料List = connectionM.Query<桝上部補修材料EntityDataModel>(@"SELECT * FROM M_27_桝上部補修材料 ORDER BY ID").ToList(),
                    桝上部補修桝List = connectionM.Query<桝上部補修桝EntityDataModel>(@"SELECT * FROM M_28_桝上部補修桝 ORDER BY ID").ToList(),
                    桝上部補修桝一覧List = connectionM.Query<桝上部補修桝一覧EntityDataModel>(@"SELECT * FROM M_29_桝上部補修桝一覧 ORDER BY ID").ToList(),
                    桝複合単価List = connectionM.Query<桝複合単価EntityDataModel>(@"SELECT * FROM M_30_桝複合単価 ORDER BY ID").ToList(),
                    桝名称_桝蓋List = connectionM.Query<桝名称_桝蓋EntityDataModel>(@"SELECT * FROM M_31_桝名称_桝蓋").ToList(),
                    追加工種デフォルトList = connectionM.Query<追加工種デフォルトEntityDataModel>(@"SELECT * FROM M_32_追加工種デフォルト").ToList(),
                    桝蓋タイプList = connectionM.Query<桝蓋タイプEntityDataModel>(@"SELECT * FROM M_33_桝蓋タイプ").ToList(),
                };
                // This is reached only after every list above has been read.
                return masterDTO;
            }
        }

        /// <summary>
        /// 舗装構成データを選択(精算システムで参照する舗装構成データを取得)
        /// </summary>
        /// <returns></returns>
        public MasterDTO Select舗装構成Data()
        {
            using (var connection = new 舗装構成DBConnection().GetConnection())
            {
                // These are the same three queries SelectMasterData runs on the paving-structure
                // DB, here on a single connection; no other MasterDTO list is assigned in this
                // initializer.
                var masterDTO = new MasterDTO
                {
                    舗装構成List = connection.Query<舗装構成EntityDataModel>(@"SELECT * FROM 舗装構成 ORDER BY ID").ToList(),
                    舗装構成詳細List = connection.Query<舗装構成詳細EntityDataModel>(@"SELECT * FROM 舗装構成_詳細 ORDER BY ID").ToList(),
                    舗装構成地区名List = connection.Query<舗装構成地区名EntityDataModel>(@"SELECT * FROM 舗装構成_地区名 ORDER BY ID").ToList(),
                };
                return masterDTO;
            }
        }

    }
}
