/*
 * Adds missing columns to the 工事情報 table in the database that 工事データDBConnection connects to. Do is
 * the entry point and runs each patch step in turn. P001Do opens a single OleDb connection and
 * handles each column the same way: ColumnExists asks the provider's "Columns" schema whether the
 * column is there, and AddColumn runs an ALTER TABLE through Dapper's Execute only when it is not.
 * Because of that check, running the patch again leaves the table unchanged.
 */
using Dapper;
using 精算システム_維持補修.DbConnection;

namespace 精算システム_維持補修.Util.DataPatch
{
    /// <summary>
    /// リリース時にDBのデータ更新が必要な時だけ使う
    /// </summary>
    public class DataBasePatch
    {
        public DataBasePatch()
        {
        }

        /// <summary>
        /// Patch steps are called here in the order they must run, and each shares nothing with the
        /// others.
        /// </summary>
        public static void Do()
        {
            P001Do();
        }

        public static void P001Do()
        {

            using (var connection = new 工事データDBConnection().GetConnection())
            {
                try
                {
                    // The connection must be open before GetSchema and Execute are called on it.
                    connection.Open();
                    // テーブル名
                    string tableName = "工事情報";
                    // カラム名
                    string newColumnName = "汚水上部ます_打ち消し";
                    // カラムの型
                    string columnType = "NUMERIC";

                    // カラムが存在するかチェック
                    if (!ColumnExists(connection, tableName, newColumnName))
                    {
                        // カラムが存在しない場合は追加
                        AddColumn(connection, tableName, newColumnName, columnType);
                    }

                    // テーブル名
                    string tableName2 = "工事情報";
                    // カラム名
                    string newColumnName2 = "他企業復旧調整費を使用する";
                    // カラムの型
                    string columnType2 = "YESNO";

                    // カラムが存在するかチェック
                    if (!ColumnExists(connection, tableName2, newColumnName2))
                    {
                        // カラムが存在しない場合は追加
                        AddColumn(connection, tableName2, newColumnName2, columnType2);
                    }



                }
                catch (System.Exception)
                {
                    // Rethrowing keeps the original stack trace, and the using block still
                    // disposes the connection.
                    throw;
                }
            }
        }

        static bool ColumnExists(System.Data.OleDb.OleDbConnection connection, string tableName, string columnName)
        {
            // The restriction array follows the OLE DB Columns order: catalog, schema, table,
            // column. The nulls leave catalog and schema unrestricted, so any returned row means
            // the column exists.
            var schema = connection.GetSchema("Columns", new[] { null, null, tableName, columnName });
            return schema.Rows.Count > 0;
        }

        static void AddColumn(System.Data.OleDb.OleDbConnection connection, string tableName, string columnName, string columnType)
        {
            // The table and column names are bracketed so that Japanese characters in names parse.
            // The type string is inserted as given, such as NUMERIC or YESNO.
            string query = $"ALTER TABLE [{tableName}] ADD COLUMN [{columnName}] {columnType}";
            connection.Execute(query);
        }
    }
}
