/*
 * Builds one Jet 4.0 OLE DB connection string for the master Access database and returns a fresh,
 * unopened OleDbConnection on each GetConnection call; callers dispose it.
 */
using System.Data.OleDb;
using System.Text;

namespace 精算システム_維持補修.DbConnection
{
  public class MasterDBConnection
  {
    private readonly string connectionString;

    public MasterDBConnection()
    {
      // DBDirPath is joined without a separator, so it has to end with one.
      var databasePath = $@"{AppConfig.DBDirPath}{AppConfig.MasterDBName}";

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
