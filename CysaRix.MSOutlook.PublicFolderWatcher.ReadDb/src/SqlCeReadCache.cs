/*
 * Keeps a persistent set of item identifiers in a SQL Server Compact database file inside the
 * given data folder. Init creates the file and its read_items table when the file does not exist
 * yet. AddItem, AddRange and CheckItem then insert or look up identifiers through the @id
 * parameter. Each call opens and disposes its own connection, so no connection state is shared
 * between calls. The public members are reachable only through IReadDb.
 */
using System;
using System.Data.SqlServerCe;
using System.Collections;
using System.IO;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;

namespace CysaRix.MSOutlook.PublicFolderWatcher.ReadDb
{
    public class SqlCeReadCache : IReadDb
    {
        /// <summary>
        /// The primary key on id makes the database reject a second row with the same identifier;
        /// the insert paths below rely on that rejection.
        /// </summary>
        public const string DEF_CREATE_TABLE = "CREATE TABLE [read_items] ([id] NCHAR(250) NOT NULL CONSTRAINT [pkid] PRIMARY KEY)";
        /// <summary>
        /// The class's own queries use the parameterized PARAM_ versions below, not these format
        /// strings.
        /// </summary>
        public const string DEF_INSERT_ITEM = "INSERT INTO [read_items] ( [id] ) VALUES ('{0}')";
        public const string DEF_CHECK_CONTAINS = "SELECT COUNT(*) FROM [read_items] WHERE [id]='{0}'";
        private const string PARAM_INSERT_ITEM = "INSERT INTO [read_items] ( [id] ) VALUES (@id)";
        private const string PARAM_CHECK_CONTAINS = "SELECT COUNT(*) FROM [read_items] WHERE [id]=@id";
        private string m_pfwDbPath;
        private static Type s_sqlType = typeof(SqlCeEngine);

        public SqlCeReadCache(string sDataFolder)
        {
            // The file name is fixed, so every instance given the same folder works on the same
            // database.
            m_pfwDbPath = Path.Combine(sDataFolder, "pfw_v2_0.sdf");
        }

        private string SqlCeDbPath
        {
            get
            {
                return m_pfwDbPath;
            }
        }

        private string SqlCeDbConnection
        {
            get
            {
                return String.Format("Data Source={0};", SqlCeDbPath);
            }
        }

        private static void SetIdParameter(SqlCeCommand sqlCmd, string id)
        {
            // Clearing first keeps a reused command from carrying an earlier @id along with the
            // new one. A null id is stored as an empty string, so null and "" refer to the same
            // row.
            sqlCmd.Parameters.Clear();
            sqlCmd.Parameters.AddWithValue("@id", id ?? String.Empty);
        }

        private bool CheckItem(string id)
        {
            using (SqlCeConnection sqlCon = new SqlCeConnection(SqlCeDbConnection))
            {
                sqlCon.Open();
                using (SqlCeCommand sqlCmd = sqlCon.CreateCommand())
                {
                    sqlCmd.CommandText = PARAM_CHECK_CONTAINS;
                    SetIdParameter(sqlCmd, id);
                    // Because id is the primary key, the count can only be 0 or 1.
                    int count = (int)sqlCmd.ExecuteScalar();
                    return count > 0;
                }
            }
        }

        private void AddRange(IEnumerable items)
        {
            using (SqlCeConnection sqlCon = new SqlCeConnection(SqlCeDbConnection))
            {
                sqlCon.Open();
                using (SqlCeCommand sqlCmd = sqlCon.CreateCommand())
                {
                    // One connection and one command serve the whole batch.
                    foreach (string id in items)
                    {
                        // Any failure for one identifier, such as a duplicate-key rejection, is
                        // swallowed so that the remaining identifiers are still inserted.
                        try
                        {
                            sqlCmd.CommandText = PARAM_INSERT_ITEM;
                            SetIdParameter(sqlCmd, id);
                            sqlCmd.ExecuteNonQuery();
                        }
                        catch (Exception) { }
                    }
                }
            }
        }

        private void AddItem(string id)
        {
            using (SqlCeConnection sqlCon = new SqlCeConnection(SqlCeDbConnection))
            {
                sqlCon.Open();
                using (SqlCeCommand sqlCmd = sqlCon.CreateCommand())
                {
                    // проверяем, что такого идентификатора в нашений таблице нету
                    sqlCmd.CommandText = PARAM_CHECK_CONTAINS;
                    SetIdParameter(sqlCmd, id);
                    int count = (int)sqlCmd.ExecuteScalar();
                    // The row is inserted only when the lookup found nothing. The catch below
                    // covers the case where the row appears between the lookup and the insert.
                    if (count == 0)
                    {
                        using (SqlCeCommand sqlAddCmd = sqlCon.CreateCommand())
                        {
                            // если айтема нету, тогда добавляем
                            sqlAddCmd.CommandText = PARAM_INSERT_ITEM;
                            SetIdParameter(sqlAddCmd, id);
                            try
                            {
                                sqlAddCmd.ExecuteNonQuery();
                            }
                            catch (SqlCeException)
                            {
                                // skip duplicate item insert
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the file was missing and has just been created; an existing file
        /// is left untouched.
        /// </summary>
        private bool CreateDb()
        {
            bool creatingNew = false;
            if (!File.Exists(SqlCeDbPath))
            {
                string db = SqlCeDbConnection;
                using (SqlCeEngine en = new SqlCeEngine(db))
                {
                    en.CreateDatabase();
                    creatingNew = true;
                }
            }
            return creatingNew;
        }
        private bool CreateTable()
        {
            bool creatingNew = CreateDb();
            bool tableCreated = false;
            using (SqlCeConnection sqlCon = new SqlCeConnection(SqlCeDbConnection))
            {
                sqlCon.Open();
                using (SqlCeCommand sqlCmd = sqlCon.CreateCommand())
                {
                    // The table is created only in a freshly created file; an existing file is
                    // assumed to already hold it.
                    if (creatingNew)
                    {
                        try
                        {
                            sqlCmd.CommandText = DEF_CREATE_TABLE;
                            sqlCmd.ExecuteNonQuery();
                            tableCreated = true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            // The result therefore always equals creatingNew, even when CREATE TABLE failed. Init
            // ignores it.
            if (creatingNew)
                return true;
            return tableCreated;
        }
        /// <summary>
        /// Must run before the other members on a folder with no database file yet, because they
        /// expect the file and table to exist.
        /// </summary>
        void IReadDb.Init()
        {
            CreateTable();
        }

        void IReadDb.AddItem(string id)
        {
            AddItem(id);
        }

        void IReadDb.AddRange(IEnumerable items)
        {
            AddRange(items);
        }

        bool IReadDb.CheckItem(string id)
        {
            return CheckItem(id);
        }
    }
}
