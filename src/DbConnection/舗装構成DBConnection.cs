/*
 * Builds the Jet OLE DB connection string for the 舗装構成 Access database under AppConfig.DBDirPath
 * once, at construction, so later AppConfig changes affect only new instances; GetConnection then
 * creates a new unopened OleDbConnection per call, which the caller disposes.
 */
using System.Data.OleDb;
using System.Text;

namespace 精算システム_維持補修.DbConnection
{
  public class 舗装構成DBConnection
  {
    private readonly string connectionString;

    public 舗装構成DBConnection()
    {
      var databasePath = $@"{AppConfig.DBDirPath}{AppConfig.舗装構成DBName}";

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
