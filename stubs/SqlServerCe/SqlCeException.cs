// Stand-in for Microsoft's SQL Server Compact provider (System.Data.SqlServerCe):
// the provider's exception, made from a SQLite error (Mono.Data.Sqlite).
// A unique or primary key violation has NativeError 25016, which the program tests;
// any other SQLite error carries the SQLite result code.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        private readonly int nativeError;

        public SqlCeException(string message, int nativeError, Exception inner)
            : base(message, inner)
        {
            this.nativeError = nativeError;
        }

        public int NativeError
        {
            get { return nativeError; }
        }

        internal static SqlCeException From(DbException ex)
        {
            int code = ex is SqliteException ? (int)((SqliteException)ex).ErrorCode : ex.ErrorCode;
            if (ex.Message.IndexOf("UNIQUE constraint failed", StringComparison.Ordinal) >= 0)
                code = 25016;
            return new SqlCeException(ex.Message, code, ex);
        }
    }
}
