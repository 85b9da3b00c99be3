/*
 * Replaces the whole contents of the 集計表_修正 table in the project's 工事データ database with a given
 * list, inside one transaction.
 */
using System.Collections.Generic;
using Dapper;
using 精算システム_維持補修.DbConnection;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.Util.Extension;

namespace 精算システム_維持補修.Dao.集計表作成
{
  public class 集計表作成Dao : BaseDao
  {
    /// <summary>
    /// データベース登録
    /// </summary>
    public void Insert集計表(List<集計表_修正EntityDataModel> insertList)
    {
      using (var cnDb = new 工事データDBConnection().GetConnection())
      {
        // Opened explicitly because BeginTransaction needs an open connection.
        cnDb.Open();
        using (var transaction = cnDb.BeginTransaction())
        {
          try
          {
            // All existing rows are removed first, so an empty list leaves the table empty.
            cnDb.Execute("DELETE FROM 集計表_修正", null, transaction);

            foreach (var m in insertList)
            {
              string query = @"INSERT INTO 集計表_修正 (
                               [CIVILコード], [施工区分], [単価区分], [清算値], [備考]) VALUES( @p1, @p2, @p3, @p4, @p5)";
              // OleDb binds parameters by position, so p1 to p5 must stay in the same order as the
              // columns in the SQL.
              cnDb.Execute(query, new
              {
                p1 = m.CIVILコード,
                p2 = m.施工区分,
                p3 = m.単価区分,
                p4 = m.清算値,
                p5 = m.備考,
              }, transaction);
            }
            transaction.Commit();
          }
          catch (System.Exception ex)
          {
            // Rollback also undoes the delete, so the previous rows remain when the exception is
            // rethrown.
            transaction.Rollback();
            throw ex;
          }
        }
      }
    }
  }
}
