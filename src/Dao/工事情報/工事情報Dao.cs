/*
 * Reads the 工事情報 table with Dapper through a 工事データDBConnection connection.
 */
using Dapper;
using 精算システム_維持補修.Model.EntityDataModel.工事データ;
using 精算システム_維持補修.DbConnection;

namespace 精算システム_維持補修.Dao.工事情報
{
    public class 工事情報Dao : BaseDao
    {
        /// <summary>
        /// 工事情報の取得
        /// </summary>
        /// <exception cref="System.Exception">データ取得に失敗時</exception>
        public 工事情報EntityDataModel Select工事情報()
        {
            using (var conn = new 工事データDBConnection().GetConnection())
            {
                // QuerySingleOrDefault returns null when there are no rows and throws when there
                // is more than one.
                return conn.QuerySingleOrDefault<工事情報EntityDataModel>("SELECT * FROM 工事情報");
            }
        }
    }
}
