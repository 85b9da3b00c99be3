// Stands in for System.Data.OleDb.OleDbCommand (Jet 4.0 OLE DB provider), the command Dapper
// gets from OleDbConnection.CreateCommand. It hands on to a Mono.Data.Sqlite command and turns the
// two pieces of Jet SQL the program uses that SQLite reads otherwise: the YESNO column type and
// SELECT @@IDENTITY.
// Parameters are SQLite's, bound by name (@p1 … in the program's SQL, in the order Jet binds them).
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private OleDbConnection connection;
        private OleDbTransaction transaction;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }

        protected override DbConnection DbConnection
        {
            get => connection;
            set { connection = (OleDbConnection)value; inner.Connection = connection?.Inner; }
        }

        protected override DbTransaction DbTransaction
        {
            get => transaction;
            set { transaction = (OleDbTransaction)value; inner.Transaction = transaction?.Inner; }
        }

        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }
        public override int ExecuteNonQuery() { Translate(); return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { Translate(); return inner.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { Translate(); return inner.ExecuteReader(behavior); }

        /// <summary>Jet's YESNO holds no Null: a column added to rows already there reads False.
        /// Jet's @@IDENTITY is the last AutoNumber made on this connection, SQLite's last_insert_rowid().</summary>
        private void Translate()
        {
            inner.CommandText = Regex.IsMatch(CommandText, @"^\s*SELECT\s+@@IDENTITY\s*$", RegexOptions.IgnoreCase) ? "SELECT last_insert_rowid()"
                : !Regex.IsMatch(CommandText, @"^\s*(ALTER|CREATE)\s+TABLE\b", RegexOptions.IgnoreCase) ? CommandText
                : Regex.Replace(CommandText, @"\bYESNO\b", "BOOLEAN NOT NULL DEFAULT 0", RegexOptions.IgnoreCase);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
