/*
 * Builds a connection string for the 単価 Access database under AppConfig.DBDirPath; GetConnection
 * returns a new unopened OleDbConnection each time, owned by the caller.
 */
using System.Data.OleDb;
using System.Text;

namespace 精算システム_維持補修.DbConnection
{
  public class 単価DBConnection
  {
    private readonly string connectionString;

    public 単価DBConnection()
    {
      var databasePath = $@"{AppConfig.DBDirPath}{AppConfig.単価DBName}";

      // The Jet 4.0 provider loads only in 32-bit processes.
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
