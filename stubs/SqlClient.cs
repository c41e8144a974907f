// Stand-in for SQL Server's client: runs the service's SQL on SQLite, in the file named after the
// Initial Catalog, made from its schema when missing.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection
    {
        internal readonly SqliteConnection inner;
        readonly string catalog;

        public SqlConnection(string connectionString)
        {
            // Only Initial Catalog is read here, unlike the real SqlConnection, which connects to
            // the server and database named by the whole connection string; this stub opens a
            // local SQLite file instead.
            catalog = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Initial Catalog"];
            inner = new SqliteConnection("Data Source=" + catalog + ".db");
        }
        public void Open()
        {
            bool fresh = !File.Exists(catalog + ".db");
            inner.Open();
            if (fresh)
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, catalog + ".sql")), inner))
                    cmd.ExecuteNonQuery();
        }
        public void Close()
        {
            inner.Close();
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        readonly SqliteCommand inner;
        public readonly SqliteParameterCollection Parameters;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            inner = new SqliteCommand(cmdText, connection.inner);
            Parameters = inner.Parameters;
        }
        public int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }
        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(inner.ExecuteReader());
        }
        public void Dispose()
        {
            inner.Dispose();
        }
    }

    public sealed class SqlDataReader : IDisposable
    {
        readonly SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader reader)
        {
            inner = reader;
        }
        public bool Read()
        {
            return inner.Read();
        }
        public object this[int i]
        {
            get { return inner[i]; }
        }
        public void Dispose()
        {
            inner.Dispose();
        }
    }
}
