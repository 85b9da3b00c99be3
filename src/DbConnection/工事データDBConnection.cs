/*
 * Points at the 工事データ Access database inside the current 工事名 folder under AppConfig.DataDirPath,
 * the same folder ExcelFileConnection writes its copies to; each GetConnection call returns a new
 * unopened connection.
 */
using System.Data.OleDb;
using System.Text;

namespace 精算システム_維持補修.DbConnection
{
  public class 工事データDBConnection
  {
    private readonly string connectionString;

    public 工事データDBConnection()
    {
      var databasePath = $@"{AppConfig.DataDirPath}{AppConfig.工事名}\{AppConfig.工事データDBName}";

      StringBuilder stringBuilder = new StringBuilder("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=");
      stringBuilder.Append(databasePath);
      stringBuilder.Append(";Jet OLEDB:Database Password=");
      stringBuilder.Append("YOUR_DB_PASSWORD");   // パスワード

      this.connectionString = stringBuilder.ToString();
    }

    public OleDbConnection GetConnection()
    {
      return new OleDbConnection(this.connectionString);
    }
  }
}
