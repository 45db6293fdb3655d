// Stand-in for Vici.CoolStorage: the database connection (CSConfig.SetDB) and transactions,
// over one Microsoft.Data.Sqlite connection that all threads share, one command at a time.
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.Sqlite;

namespace Vici.CoolStorage
{
    public static class CSConfig
    {
        /// <summary>
        /// Opens the SQLite file that every entity reads and writes from now on.
        /// </summary>
        public static void SetDB(string fileName)
        {
            CSDatabase.Open(fileName);
        }
    }

    /// <summary>
    /// A transaction on the shared connection: commands of every thread take part in it until it
    /// is committed or, when disposed without Commit, rolled back. A transaction begun while
    /// another is open joins that one.
    /// </summary>
    public class CSTransaction : IDisposable
    {
        SqliteTransaction transaction;

        public CSTransaction(IsolationLevel isolationLevel)
        {
            transaction = CSDatabase.Begin(isolationLevel);
        }

        public void Commit()
        {
            CSDatabase.End(ref transaction, true);
        }

        public void Dispose()
        {
            CSDatabase.End(ref transaction, false);
        }
    }

    internal static class CSDatabase
    {
        static readonly object locker = new object();
        static SqliteConnection connection;
        static SqliteTransaction transaction;

        internal static void Open(string fileName)
        {
            lock (locker)
            {
                if (connection != null)
                    connection.Dispose();
                transaction = null;
                var builder = new SqliteConnectionStringBuilder { DataSource = fileName, Pooling = false };
                connection = new SqliteConnection(builder.ToString());
                connection.Open();
            }
        }

        internal static SqliteTransaction Begin(IsolationLevel isolationLevel)
        {
            lock (locker)
            {
                if (transaction != null)
                    return null;
                transaction = Connection.BeginTransaction(isolationLevel);
                return transaction;
            }
        }

        internal static void End(ref SqliteTransaction own, bool commit)
        {
            lock (locker)
            {
                if (own != null && own == transaction)
                {
                    if (commit)
                        own.Commit();
                    else
                        own.Rollback();
                    own.Dispose();
                    transaction = null;
                }
                own = null;
            }
        }

        static SqliteConnection Connection
        {
            get
            {
                if (connection == null)
                    throw new InvalidOperationException("No database: CSConfig.SetDB was not called");
                return connection;
            }
        }

        static SqliteCommand Command(string sql, IDictionary<string, object> parameters)
        {
            SqliteCommand command = Connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters)
                    command.Parameters.AddWithValue(p.Key, CSObject.Normalize(p.Value) ?? DBNull.Value);
            return command;
        }

        internal static int Execute(string sql, IDictionary<string, object> parameters)
        {
            lock (locker)
                using (SqliteCommand command = Command(sql, parameters))
                    return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs an INSERT and returns the rowid it gave.
        /// </summary>
        internal static long Insert(string sql, IDictionary<string, object> parameters)
        {
            lock (locker)
            {
                using (SqliteCommand command = Command(sql, parameters))
                    command.ExecuteNonQuery();
                using (SqliteCommand command = Command("SELECT last_insert_rowid()", null))
                    return (long)command.ExecuteScalar();
            }
        }

        internal static object Scalar(string sql, IDictionary<string, object> parameters)
        {
            lock (locker)
                using (SqliteCommand command = Command(sql, parameters))
                    return command.ExecuteScalar();
        }

        /// <summary>
        /// Reads every row into a column-to-value map (NULL becomes null).
        /// </summary>
        internal static List<Dictionary<string, object>> Query(string sql, IDictionary<string, object> parameters)
        {
            var rows = new List<Dictionary<string, object>>();
            lock (locker)
                using (SqliteCommand command = Command(sql, parameters))
                using (SqliteDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
            return rows;
        }
    }
}
