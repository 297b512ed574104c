// Stand-in for Microsoft's SQL Server Compact provider (System.Data.SqlServerCe):
// the command and its parameters, handing the work on to SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// Returns nothing, whereas SQL Server Compact's AddWithValue returns the added
        /// SqlCeParameter. Here the values are only kept as name/value pairs until a command runs.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }

    public class SqlCeCommand : IDisposable
    {
        // one fixed, fixed-width text form for every date, so that bound and stored dates
        // compare equal and sort in time order
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        private readonly string commandText;
        private readonly SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        private SqliteCommand Build()
        {
            var cmd = new SqliteCommand(commandText, connection.Inner);
            foreach (var p in parameters.Items)
            {
                object value = p.Value ?? DBNull.Value;
                if (value is DateTime)
                    value = ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
                cmd.Parameters.AddWithValue(p.Key, value);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            try
            {
                using (var cmd = Build())
                    return cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                throw SqlCeException.From(ex);
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            try
            {
                using (var cmd = Build())
                using (var rdr = cmd.ExecuteReader())
                    return new SqlCeDataReader(rdr);
            }
            catch (DbException ex)
            {
                throw SqlCeException.From(ex);
            }
        }

        /// <summary>
        /// Empty here, whereas SQL Server Compact's command frees its resources. Each run here
        /// builds and disposes its own SQLite command.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
