using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using Dapper;

namespace 精算システム_維持補修.Dao.舗装構成
{
    using 精算システム_維持補修.DbConnection;
    using 精算システム_維持補修.Model.EntityDataModel.舗装構成;

    /// <summary>
    /// 舗装構成情報用Dao
    /// </summary>
    public class 舗装構成Dao : BaseDao
    {
        /// <summary>
        /// 舗装構成情報の新規登録
        /// </summary>
        public void Insert(舗装構成EntityDataModel 舗装構成edm, List<舗装構成詳細EntityDataModel> 舗装構成詳細edms, 舗装構成地区名EntityDataModel 舗装構成地区名edm = null)
        {
            // The header row goes in on its own connection and without a transaction, so if a
            // later detail insert fails this row stays in the table with no detail rows beneath
            // it.
            string sql = @"INSERT INTO 舗装構成 ([地区名], [識別番号], [舗装名称], [歩車道区分]) VALUES( @p1, @p2, @p3, @p4)";
            using (OleDbConnection conn = new 舗装構成DBConnection().GetConnection())
            {
                conn.Open();
                conn.Execute(sql, new
                {
                    p1 = 舗装構成edm.地区名,
                    p2 = 舗装構成edm.識別番号,
                    p3 = 舗装構成edm.舗装名称,
                    p4 = 舗装構成edm.歩車道区分
                });
            }

            // A fresh connection is opened here, so the lookup below sees the committed header row
            // but is not tied to the insert that created it.
            using (OleDbConnection conn = new 舗装構成DBConnection().GetConnection())
            {
                conn.Open();

                // 追加された舗装構成情報のIDを解析する
                int Id = 0;
                try
                {
                    // The new header's ID is taken as the largest ID in the table. This only
                    // matches the row just added if nothing else inserts into 舗装構成 between the two
                    // connections.
                    Id = conn.QuerySingleOrDefault<int>("SELECT MAX(ID) AS CNT FROM 舗装構成");
                }
                catch (System.Exception)
                {
                    // If the lookup throws, the ID falls back to 0 and every detail row below is
                    // stored under 舗装構成ID 0 instead of being rejected.
                    Id = 0;
                }

                // INSERT先の舗装構成情報IDとCODE付与作業
                foreach (var (value, index) in 舗装構成詳細edms.Select((value, index) => (value, index)))
                {
                    // Every detail row is tied to the header through this ID, and Update and
                    // Delete later find rows by that same column.
                    value.舗装構成ID = Id;
                    // 種別CODE is the row's zero-based position in the list, so the first entry gets
                    // 0, the second 1 and so on. Update matches rows by ID plus this code, so
                    // callers must keep the list in the same order when they edit it.
                    value.種別CODE = index;
                    // Each layer group has four columns in this order: 名称CODE, 厚, 転圧回数, 瀝青材CODE.
                    // @p3 to @p42 must follow the same sequence as the column list: 10 layers
                    // times 4 columns, plus the two keys, gives 42.
                    string sql2 = @"INSERT INTO [舗装構成_詳細] (
                                         [舗装構成ID], 
                                         [種別CODE], 
                                         [表層1_名称CODE], [表層1_厚], [表層1_転圧回数], [表層1_瀝青材CODE],
                                         [表層2_名称CODE], [表層2_厚], [表層2_転圧回数], [表層2_瀝青材CODE],
                                         [基層1_名称CODE], [基層1_厚], [基層1_転圧回数], [基層1_瀝青材CODE],
                                         [基層2_名称CODE], [基層2_厚], [基層2_転圧回数], [基層2_瀝青材CODE],
                                         [基層3_名称CODE], [基層3_厚], [基層3_転圧回数], [基層3_瀝青材CODE],
                                         [基層4_名称CODE], [基層4_厚], [基層4_転圧回数], [基層4_瀝青材CODE],
                                         [路盤1_名称CODE], [路盤1_厚], [路盤1_転圧回数], [路盤1_瀝青材CODE],
                                         [路盤2_名称CODE], [路盤2_厚], [路盤2_転圧回数], [路盤2_瀝青材CODE],
                                         [路盤3_名称CODE], [路盤3_厚], [路盤3_転圧回数], [路盤3_瀝青材CODE],
                                         [路盤4_名称CODE], [路盤4_厚], [路盤4_転圧回数], [路盤4_瀝青材CODE]
                                         ) VALUES (
                                         @p1,
                                         @p2,
                                         @p3,
                                         @p4,
                                         @p5,
                                         @p6,
                                         @p7,
                                         @p8,
                                         @p9,
                                         @p10,
                                         @p11,
                                         @p12,
                                         @p13,
                                         @p14,
                                         @p15,
                                         @p16,
                                         @p17,
                                         @p18,
                                         @p19,
                                         @p20,
                                         @p21,
                                         @p22,
                                         @p23,
                                         @p24,
                                         @p25,
                                         @p26,
                                         @p27,
                                         @p28,
                                         @p29,
                                         @p30,
                                         @p31,
                                         @p32,
                                         @p33,
                                         @p34,
                                         @p35,
                                         @p36,
                                         @p37,
                                         @p38,
                                         @p39,
                                         @p40,
                                         @p41,
                                         @p42
                                         )";
                    // Each detail row is its own statement with no transaction, so if one fails
                    // the rows inserted before it stay in the table.
                    conn.Execute(sql2, new
                    {
                        p1 = value.舗装構成ID,
                        p2 = value.種別CODE,
                        p3 = value.表層1_名称CODE,
                        p4 = value.表層1_厚,
                        p5 = value.表層1_転圧回数,
                        p6 = value.表層1_瀝青材CODE,
                        p7 = value.表層2_名称CODE,
                        p8 = value.表層2_厚,
                        p9 = value.表層2_転圧回数,
                        p10 = value.表層2_瀝青材CODE,
                        p11 = value.基層1_名称CODE,
                        p12 = value.基層1_厚,
                        p13 = value.基層1_転圧回数,
                        p14 = value.基層1_瀝青材CODE,
                        p15 = value.基層2_名称CODE,
                        p16 = value.基層2_厚,
                        p17 = value.基層2_転圧回数,
                        p18 = value.基層2_瀝青材CODE,
                        p19 = value.基層3_名称CODE,
                        p20 = value.基層3_厚,
                        p21 = value.基層3_転圧回数,
                        p22 = value.基層3_瀝青材CODE,
                        p23 = value.基層4_名称CODE,
                        p24 = value.基層4_厚,
                        p25 = value.基層4_転圧回数,
                        p26 = value.基層4_瀝青材CODE,
                        p27 = value.路盤1_名称CODE,
                        p28 = value.路盤1_厚,
                        p29 = value.路盤1_転圧回数,
                        p30 = value.路盤1_瀝青材CODE,
                        p31 = value.路盤2_名称CODE,
                        p32 = value.路盤2_厚,
                        p33 = value.路盤2_転圧回数,
                        p34 = value.路盤2_瀝青材CODE,
                        p35 = value.路盤3_名称CODE,
                        p36 = value.路盤3_厚,
                        p37 = value.路盤3_転圧回数,
                        p38 = value.路盤3_瀝青材CODE,
                        p39 = value.路盤4_名称CODE,
                        p40 = value.路盤4_厚,
                        p41 = value.路盤4_転圧回数,
                        p42 = value.路盤4_瀝青材CODE
                    });
                }

                // 地区名の新規作成ウィンドウから遷移してきた場合の設定
                if (舗装構成地区名edm != null)
                {
                    // The district name is added only when the caller passes it in, which happens
                    // when the entry is opened from the new-district window. No check for an
                    // existing name is made here.
                    string sql3 = @"INSERT INTO 舗装構成_地区名([地区名]) VALUES(@p1)";
                    conn.Execute(sql3, new
                    {
                        p1 = 舗装構成地区名edm.地区名
                    });
                }
            }
        }

        /// <summary>
        /// 舗装構成情報の削除
        /// </summary>
        public void Delete(int id)
        {
            using (OleDbConnection conn = new 舗装構成DBConnection().GetConnection())
            {
                conn.Open();
                // Both deletes run in one transaction, so a header is never removed while its
                // detail rows remain, and the reverse cannot happen either.
                using (OleDbTransaction transaction = conn.BeginTransaction())
                {
                    string sql = @"DELETE FROM 舗装構成 WHERE ID = @p1";
                    string sql2 = @"DELETE FROM 舗装構成_詳細 WHERE [舗装構成ID] = @p1";

                    try
                    {
                        // The header is deleted before the details. Because both statements share
                        // the transaction, this order only matters if the database enforces a
                        // constraint between the two tables.
                        conn.Execute(sql, new { p1 = id }, transaction);
                        conn.Execute(sql2, new { p1 = id }, transaction);

                        transaction.Commit();
                    }
                    catch (System.Exception)
                    {
                        transaction.Rollback();
                        // The original exception is dropped here; callers only receive this fixed
                        // message.
                        throw new System.Exception("舗装構成情報の削除に失敗しました。");
                    }
                }
            }
        }

        /// <summary>
        /// 舗装構成情報の更新
        /// </summary>
        public void Update(舗装構成EntityDataModel 舗装構成edm, List<舗装構成詳細EntityDataModel> 舗装構成詳細edms)
        {
            using (OleDbConnection conn = new 舗装構成DBConnection().GetConnection())
            {
                conn.Open();
                using (OleDbTransaction transaction = conn.BeginTransaction())
                {
                    string sql, sql2;
                    // Only the name and the sidewalk/roadway category can change. 地区名 and 識別番号
                    // stay as they were inserted.
                    sql = @"UPDATE 舗装構成 SET [舗装名称] = @p1, [歩車道区分] = @p2 WHERE ID = @p3";

                    try
                    {
                        conn.Execute(sql, new
                        {
                            p1 = 舗装構成edm.舗装名称,
                            p2 = 舗装構成edm.歩車道区分,
                            p3 = 舗装構成edm.ID
                        }, transaction);
                        // Detail rows are matched on 舗装構成ID and 種別CODE. An entry with no matching
                        // row updates nothing and raises no error, and no rows are added or
                        // removed here.
                        foreach (舗装構成詳細EntityDataModel value in 舗装構成詳細edms)
                        {
                            // The parameters run in the same four-per-layer order as Insert, but
                            // here the keys come last (@p41 and @p42) because they belong to the
                            // WHERE clause.
                            sql2 = @"UPDATE 舗装構成_詳細 
                                         SET 
                                         [表層1_名称CODE] = @p1, 
                                         [表層1_厚] = @p2, 
                                         [表層1_転圧回数] = @p3, 
                                         [表層1_瀝青材CODE] = @p4, 
                                         [表層2_名称CODE] = @p5, 
                                         [表層2_厚] = @p6, 
                                         [表層2_転圧回数] = @p7, 
                                         [表層2_瀝青材CODE] = @p8, 
                                         [基層1_名称CODE] = @p9, 
                                         [基層1_厚] = @p10, 
                                         [基層1_転圧回数] = @p11, 
                                         [基層1_瀝青材CODE] = @p12, 
                                         [基層2_名称CODE] = @p13, 
                                         [基層2_厚] = @p14, 
                                         [基層2_転圧回数] = @p15, 
                                         [基層2_瀝青材CODE] = @p16, 
                                         [基層3_名称CODE] = @p17, 
                                         [基層3_厚] = @p18,  
                                         [基層3_転圧回数] = @p19, 
                                         [基層3_瀝青材CODE] = @p20, 
                                         [基層4_名称CODE] = @p21, 
                                         [基層4_厚] = @p22, 
                                         [基層4_転圧回数] = @p23, 
                                         [基層4_瀝青材CODE] = @p24, 
                                         [路盤1_名称CODE] = @p25, 
                                         [路盤1_厚] = @p26, 
                                         [路盤1_転圧回数] = @p27, 
                                         [路盤1_瀝青材CODE] = @p28, 
                                         [路盤2_名称CODE] = @p29, 
                                         [路盤2_厚] = @p30, 
                                         [路盤2_転圧回数] = @p31, 
                                         [路盤2_瀝青材CODE] = @p32, 
                                         [路盤3_名称CODE] = @p33, 
                                         [路盤3_厚] = @p34, 
                                         [路盤3_転圧回数] = @p35, 
                                         [路盤3_瀝青材CODE] = @p36, 
                                         [路盤4_名称CODE] = @p37, 
                                         [路盤4_厚] = @p38, 
                                         [路盤4_転圧回数] = @p39, 
                                         [路盤4_瀝青材CODE] = @p40
                                          WHERE 
                                             [舗装構成ID] = @p41 
                                             AND [種別CODE] = @p42";
                            conn.Execute(sql2, new
                            {
                                p1 = value.表層1_名称CODE,
                                p2 = value.表層1_厚,
                                p3 = value.表層1_転圧回数,
                                p4 = value.表層1_瀝青材CODE,
                                p5 = value.表層2_名称CODE,
                                p6 = value.表層2_厚,
                                p7 = value.表層2_転圧回数,
                                p8 = value.表層2_瀝青材CODE,
                                p9 = value.基層1_名称CODE,
                                p10 = value.基層1_厚,
                                p11 = value.基層1_転圧回数,
                                p12 = value.基層1_瀝青材CODE,
                                p13 = value.基層2_名称CODE,
                                p14 = value.基層2_厚,
                                p15 = value.基層2_転圧回数,
                                p16 = value.基層2_瀝青材CODE,
                                p17 = value.基層3_名称CODE,
                                p18 = value.基層3_厚,
                                p19 = value.基層3_転圧回数,
                                p20 = value.基層3_瀝青材CODE,
                                p21 = value.基層4_名称CODE,
                                p22 = value.基層4_厚,
                                p23 = value.基層4_転圧回数,
                                p24 = value.基層4_瀝青材CODE,
                                p25 = value.路盤1_名称CODE,
                                p26 = value.路盤1_厚,
                                p27 = value.路盤1_転圧回数,
                                p28 = value.路盤1_瀝青材CODE,
                                p29 = value.路盤2_名称CODE,
                                p30 = value.路盤2_厚,
                                p31 = value.路盤2_転圧回数,
                                p32 = value.路盤2_瀝青材CODE,
                                p33 = value.路盤3_名称CODE,
                                p34 = value.路盤3_厚,
                                p35 = value.路盤3_転圧回数,
                                p36 = value.路盤3_瀝青材CODE,
                                p37 = value.路盤4_名称CODE,
                                p38 = value.路盤4_厚,
                                p39 = value.路盤4_転圧回数,
                                p40 = value.路盤4_瀝青材CODE,
                                p41 = value.舗装構成ID,
                                p42 = value.種別CODE
                            }, transaction);
                        }
                        transaction.Commit();
                    }
                    catch (System.Exception e)
                    {
                        transaction.Rollback();
                        // Unlike Delete, this keeps the original exception as the inner exception.
                        throw new System.Exception("舗装構成情報の更新に失敗しました。", e);
                    }
                }
            }
        }
    }
}
