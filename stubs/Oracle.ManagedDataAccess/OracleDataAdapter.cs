// Stand-in for Oracle's ODP.NET provider and the Oracle server: runs the given SQL on the
// SQLite database that the connection string names, through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter(string selectCommandText, string connectionString)
        {
            SelectCommand = new SqliteCommand(selectCommandText, new SqliteConnection(connectionString));
        }
    }
}
