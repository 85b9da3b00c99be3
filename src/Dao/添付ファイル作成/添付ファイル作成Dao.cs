/*
 * Replaces the whole contents of the 使用単価 table with the given list inside one OleDb transaction.
 * All rows are deleted, each item is then inserted with Dapper, and the commit happens only after
 * the last insert succeeds.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using Dapper;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.使用単価;

namespace 精算システム_維持補修.Dao.添付ファイル作成
{
    public class 添付ファイル作成Dao : BaseDao
    {
        /// <summary>
        /// 使用単価情報の登録
        /// </summary>
        public void Insert使用単価(List<使用単価EntityDataModel> dataList)
        {
            using (OleDbConnection conn = new 使用単価DBConnection().GetConnection())
            {
                // The connection must be open before BeginTransaction can start a transaction on
                // it.
                conn.Open();
                using (OleDbTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        // The delete runs inside the same transaction as the inserts, so a failed
                        // insert brings back the old rows instead of leaving the table empty.
                        string deleteSql = @"DELETE FROM 使用単価";
                        conn.Execute(deleteSql, transaction: tran);

                        // An empty list commits just the delete and leaves the table empty. A null
                        // list throws inside the try block and is rolled back.
                        foreach (var data in dataList)
                        {
                            // The fifteen bracketed columns and the fifteen placeholders are
                            // listed in the same order, with p1 for CIVILコード through p15 for 形状.
                            string sql = @"INSERT INTO 使用単価 (
                                [CIVILコード]
                               ,[年度]
                               ,[出張所]
                               ,[工事番号]
                               ,[施工会社]
                               ,[会社番号]
                               ,[数量_小数第三位]
                               ,[清算値]
                               ,[数量_小数第一位]
                               ,[単価]
                               ,[金額]
                               ,[単価区分]
                               ,[施工区分]
                               ,[名称]
                               ,[形状]
                               ) VALUES( @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)";
                            conn.Execute(sql, new
                            {
                                p1 = data.CIVILコード,
                                p2 = data.年度,
                                p3 = data.出張所,
                                p4 = data.工事番号,
                                p5 = data.施工会社,
                                p6 = data.会社番号,
                                p7 = data.数量_小数第三位,
                                p8 = data.清算値,
                                p9 = data.数量_小数第一位,
                                p10 = data.単価,
                                p11 = data.金額,
                                p12 = data.単価区分,
                                p13 = data.施工区分,
                                p14 = data.名称,
                                p15 = data.形状
                            }, transaction: tran);
                        }
                        tran.Commit();
                    }
                    catch (System.Exception)
                    {
                        // Rollback undoes both the delete and any inserts already made. The bare
                        // throw then passes the original exception and its stack trace on to the
                        // caller.
                        tran.Rollback();
                        throw;
                    }
                }
            }
        }
    }
}
