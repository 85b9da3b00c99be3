// Stands in for System.Data.OleDb.OleDbConnection with the Microsoft Jet 4.0 OLE DB provider
// (Mono's System.Data.OleDb throws "OleDb is not implemented"). The .mdb files here are SQLite
// files made at build time from src/DB/*.sql; this hands every call on to Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString;
        internal SqliteConnection Inner { get; private set; }

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>"Provider=…;Data Source=&lt;file&gt;;Jet OLEDB:Database Password=…": only Data Source is used;
        /// a missing file fails to open, as with Jet.</summary>
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                var jet = new DbConnectionStringBuilder { ConnectionString = value };
                var path = ((string)jet["Data Source"]).Replace('\\', '/');
                var sqlite = new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true };
                Inner?.Dispose();
                Inner = new SqliteConnection(sqlite.ConnectionString);
            }
        }

        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();

        public new OleDbTransaction BeginTransaction() => (OleDbTransaction)base.BeginTransaction();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
            => new OleDbTransaction(this, Inner.BeginTransaction());

        protected override DbCommand CreateDbCommand() => new OleDbCommand { Connection = this };

        /// <summary>"Columns" with {catalog, schema, table, column}: one row per matching column.</summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
            => Inner.GetSchema(collectionName, restrictionValues);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner?.Dispose();
            base.Dispose(disposing);
        }
    }
}
