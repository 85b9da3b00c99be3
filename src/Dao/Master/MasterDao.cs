/*
 * Reads reference data from three databases with Dapper and returns it as plain lists.
 * SelectComboBoxData reads one table from the master database. SelectMasterData opens the master,
 * pavement-composition and unit-price connections together, loads each listed table into a single
 * MasterDTO, and closes the connections before returning. No state is kept between calls, so each
 * call re-reads the tables and the caller owns the lists it gets back.
 */
using System.Collections.Generic;
using System.Linq;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.Master;
using 精算システム_維持補修.Model.EntityDataModel.舗装構成;
using Dapper;

namespace 精算システム_維持補修.Dao.Master
{
    /// <summary>
    /// The shown methods use no inherited member; each one creates its own connection objects.
    /// </summary>
    public class MasterDao : BaseDao
    {
        /// <summary>
        /// ComboBox用データ取得
        /// </summary>
        public List<ComboBoxEntityDataModel> SelectComboBoxData()
        {
            // The connection is disposed when the using block ends. The rows have already been
            // copied into the list by then, so the returned list does not depend on the open
            // connection.
            using (var connection = new MasterDBConnection().GetConnection())
            {
                // SELECT * lets Dapper map each column onto the ComboBoxEntityDataModel property
                // of the same name, and ORDER BY ID fixes the order in which the items reach the
                // caller.
                var sql = @"SELECT * FROM M_04_ComboBoxData ORDER BY ID";
                // ToList materializes every row, so an empty table gives an empty list.
                var 選択結果 = connection.Query<ComboBoxEntityDataModel>(sql)?.ToList();
                return 選択結果;
            }
        }

        /// <summary>
        /// マスター情報取得
        /// </summary>
        public MasterDTO SelectMasterData()
        {
            // All three connections stay open while the DTO is built: mst for the M_ tables, pave
            // for the pavement-composition tables and prc for the unit-price tables. The stacked
            // usings dispose them in reverse order, including when a query throws; the exception
            // then propagates and no DTO is returned.
            using (var mst = new MasterDBConnection().GetConnection())
            using (var pave = new 舗装構成DBConnection().GetConnection())
            using (var prc = new 単価DBConnection().GetConnection())
            {
                // The initializers run top to bottom, one query at a time, so the DTO is only
                // assigned once every list has loaded. Each table is read in full and ordered by
                // ID, except M_03_消費税, which has no ORDER BY and comes back in whatever order the
                // database gives. M_15_舗装 keeps only rows whose 単価コード is neither NULL nor an empty
                // string. The M_10 table name needs square brackets because it contains full-width
                // parentheses.
                var 結果 = new MasterDTO
                {
                    舗装構成List = pave.Query<舗装構成EntityDataModel>("SELECT * FROM 舗装構成 ORDER BY ID").ToList(),
                    舗装構成詳細List = pave.Query<舗装構成詳細EntityDataModel>("SELECT * FROM 舗装構成_詳細 ORDER BY ID").ToList(),
                    舗装構成地区名List = pave.Query<舗装構成地区名EntityDataModel>("SELECT * FROM 舗装構成_地区名 ORDER BY ID").ToList(),
                    単価List = prc.Query<単価EntityDataModel>("SELECT * FROM 単価 ORDER BY ID").ToList(),
                    単価区分List = prc.Query<単価区分EntityDataModel>("SELECT * FROM 単価区分 ORDER BY ID").ToList(),
                    単価種別List = prc.Query<単価種別EntityDataModel>("SELECT * FROM 単価種別 ORDER BY ID").ToList(),
                    消費税List = mst.Query<消費税EntityDataModel>("SELECT * FROM M_03_消費税").ToList(),
                    Coこわし処分コードList = mst.Query<Coこわし処分コードEntityDataModel>("SELECT * FROM M_06_Coこわし処分コード ORDER BY ID").ToList(),
                    L形側溝List = mst.Query<L形側溝EntityDataModel>("SELECT * FROM M_07_L形側溝 ORDER BY ID").ToList(),
                    街きょList = mst.Query<街きょEntityDataModel>("SELECT * FROM M_08_街きょ ORDER BY ID").ToList(),
                    管List = mst.Query<管EntityDataModel>("SELECT * FROM M_09_管 ORDER BY ID").ToList(),
                    共通仮設費List = mst.Query<共通仮設費EntityDataModel>("SELECT * FROM [M_10_共通仮設費（率分）] ORDER BY ID").ToList(),
                    境界ブロックList = mst.Query<境界ブロックEntityDataModel>("SELECT * FROM M_11_境界ブロック ORDER BY ID").ToList(),
                    行政区別単価List = mst.Query<行政区別単価EntityDataModel>("SELECT * FROM M_12_行政区別単価 ORDER BY ID").ToList(),
                    取付管施工単価List = mst.Query<取付管施工単価EntityDataModel>("SELECT * FROM M_13_取付管施工単価 ORDER BY ID").ToList(),
                    植栽ブロックList = mst.Query<植栽ブロックEntityDataModel>("SELECT * FROM M_14_植栽ブロック ORDER BY ID").ToList(),
                    舗装List = mst.Query<舗装EntityDataModel>("SELECT * FROM M_15_舗装 WHERE [単価コード] IS NOT NULL AND [単価コード] <> '' ORDER BY ID").ToList(),
                    歩道止石List = mst.Query<歩道止石EntityDataModel>("SELECT * FROM M_16_歩道止石 ORDER BY ID").ToList(),
                    本復旧単独桝選択List = mst.Query<本復旧単独桝選択EntityDataModel>("SELECT * FROM M_17_本復旧単独桝選択 ORDER BY ID").ToList(),
                    桝List = mst.Query<桝EntityDataModel>("SELECT * FROM M_18_桝 ORDER BY ID").ToList(),
                    桝蓋材料List = mst.Query<桝蓋材料EntityDataModel>("SELECT * FROM M_19_桝蓋材料 ORDER BY ID").ToList(),
                    桝材料List = mst.Query<桝材料EntityDataModel>("SELECT * FROM M_20_桝材料 ORDER BY ID").ToList(),
                };
                return 結果;
            }
        }
    }
}
