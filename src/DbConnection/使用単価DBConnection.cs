/*
 * Connects to the 使用単価 Access database kept in the 添付ファイル subfolder of the current 工事名 folder, so
 * its path follows AppConfig.工事名.
 */
using System.Data.OleDb;
using System.Text;

namespace 精算システム_維持補修.DbConnection
{
  internal class 使用単価DBConnection
  {
    private readonly string connectionString;

    public 使用単価DBConnection()
    {
      var databasePath = $@"{AppConfig.DataDirPath}{AppConfig.工事名}\添付ファイル\{AppConfig.使用単価DBName}";

      StringBuilder stringBuilder = new StringBuilder("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=");
      stringBuilder.Append(databasePath);
      stringBuilder.Append(";Jet OLEDB:Database Password=");
      stringBuilder.Append("YOUR_DB_PASSWORD");   // パスワード

      this.connectionString = stringBuilder.ToString();
    }

    public OleDbConnection GetConnection()
    {
      // Each call returns a new unopened connection that the caller owns and disposes.
      return new OleDbConnection(this.connectionString);
    }
  }
}
