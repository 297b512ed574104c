// Stand-in for Microsoft's SQL Server Compact provider (System.Data.SqlServerCe):
// the data reader over a SQLite result (Mono.Data.Sqlite).
// The rows are read at once and the SQLite statement is finished before the caller reads,
// so a reader left open holds no lock or snapshot on the database.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : IDisposable
    {
        private readonly List<object[]> rows = new List<object[]>();
        private int position = -1;

        internal SqlCeDataReader(SqliteDataReader rdr)
        {
            while (rdr.Read())
            {
                var row = new object[rdr.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    try
                    {
                        row[i] = rdr.GetValue(i); // NULL comes back as DBNull.Value, DATETIME as DateTime
                    }
                    catch (FormatException)
                    {
                        row[i] = rdr.GetString(i); // a DATETIME cell whose text is no date
                    }
                }
                rows.Add(row);
            }
        }

        public bool Read()
        {
            if (position < rows.Count)
                position++;
            return position < rows.Count;
        }

        public object this[int ordinal]
        {
            get
            {
                if (position < 0 || position >= rows.Count)
                    throw new InvalidOperationException("No data exists for the row/column.");
                return rows[position][ordinal];
            }
        }

        public void Close()
        {
            position = rows.Count;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
