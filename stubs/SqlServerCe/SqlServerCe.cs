// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which no registry serves. It hands
// the work on to SQLite through Mono.Data.Sqlite: the .sdf file is an SQLite database, and the
// SQL of the read cache runs there as written. Only the members that the read cache calls are here.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public class SqlCeEngine : IDisposable
    {
        readonly string m_connectionString;

        public SqlCeEngine(string connectionString)
        {
            m_connectionString = connectionString;
        }

        /// <summary>Creates the database file; it fails when the file is already there.</summary>
        public void CreateDatabase()
        {
            string path = new SqliteConnectionStringBuilder(m_connectionString).DataSource;
            if (System.IO.File.Exists(path))
                throw new SqlCeException("The database file already exists.", null);
            SqliteConnection.CreateFile(path);
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection m_connection;

        public SqlCeConnection(string connectionString)
        {
            m_connection = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            m_connection.Open();
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(m_connection.CreateCommand());
        }

        public void Dispose()
        {
            m_connection.Dispose();
        }
    }

    public class SqlCeParameterCollection
    {
        readonly SqliteParameterCollection m_parameters;

        internal SqlCeParameterCollection(SqliteParameterCollection parameters)
        {
            m_parameters = parameters;
        }

        public void Clear()
        {
            m_parameters.Clear();
        }

        public DbParameter AddWithValue(string parameterName, object value)
        {
            return m_parameters.AddWithValue(parameterName, value);
        }
    }

    public class SqlCeCommand : IDisposable
    {
        readonly SqliteCommand m_command;
        readonly SqlCeParameterCollection m_parameters;

        internal SqlCeCommand(SqliteCommand command)
        {
            m_command = command;
            m_parameters = new SqlCeParameterCollection(command.Parameters);
        }

        public string CommandText
        {
            get { return m_command.CommandText; }
            set { m_command.CommandText = value; }
        }

        public SqlCeParameterCollection Parameters { get { return m_parameters; } }

        /// <summary>SQLite counts in 64 bits; SQL Server Compact answers COUNT(*) as an int.</summary>
        public object ExecuteScalar()
        {
            object result = Run(() => m_command.ExecuteScalar());
            return result is long ? (object)checked((int)(long)result) : result;
        }

        public int ExecuteNonQuery()
        {
            return (int)Run(() => m_command.ExecuteNonQuery());
        }

        static object Run(Func<object> statement)
        {
            try
            {
                return statement();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }

        public void Dispose()
        {
            m_command.Dispose();
        }
    }
}
