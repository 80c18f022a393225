// Stand-in for the OLE DB provider, which Mono does not implement: each call is handed on to SQLite
// through Mono.Data.Sqlite, on the file that the connection string's Data Source names.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal sealed class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite = new SqliteConnection();
        private string connectionString;
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value;
                // Only the Data Source key reaches SQLite; Provider and every other key are
                // dropped, whereas the real OleDbConnection uses Provider to choose its driver.
                Sqlite.ConnectionString = new SqliteConnectionStringBuilder { DataSource = (string)builder["Data Source"] }.ToString();
            }
        }
        public void Open() { Sqlite.Open(); }
        public void Close() { Sqlite.Close(); }
    }

    internal sealed class OleDbCommand
    {
        internal readonly SqliteCommand Sqlite;
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            Sqlite = new SqliteCommand(cmdText, connection.Sqlite);
        }
        public int ExecuteNonQuery() { return Sqlite.ExecuteNonQuery(); }
    }

    internal sealed class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter adapter;
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            adapter = new SqliteDataAdapter(selectCommand.Sqlite);
        }
        public int Fill(DataSet dataSet, string srcTable) { return adapter.Fill(dataSet, srcTable); }
    }
}
