// Stand-in for Microsoft's SQL Server Compact provider (System.Data.SqlServerCe):
// the connection, handing the work on to SQLite through Mono.Data.Sqlite.
// The file named by "Data Source=<path>" is a SQLite database.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        private readonly string connectionString;
        internal SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            try
            {
                // opening never creates a missing database file; WAL lets one connection
                // write while another reads (Mono.Data.Sqlite would otherwise set journal_mode=Delete)
                Inner = new SqliteConnection(connectionString.TrimEnd(';', ' ') + ";FailIfMissing=True;Journal Mode=WAL");
                Inner.Open();
                using (var pragma = new SqliteCommand("PRAGMA busy_timeout=5000;", Inner))
                    pragma.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                Close();
                throw SqlCeException.From(ex);
            }
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
