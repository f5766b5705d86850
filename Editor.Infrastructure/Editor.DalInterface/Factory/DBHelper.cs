/*
 * Opens a SQLite connection to the account's file and runs the embedded schema script on it before
 * exposing it through Conn.
 */
using System.Data.Common;
using System.IO;
using Editor.Domain.Common;
using Microsoft.Data.Sqlite;

namespace Editor.DalInterface.Factory
{
    /// <summary>
    /// Opens the account's database; a new file gets the schema, JW_Keyword.sql, first.
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Loaded once per process from the assembly resource named JW_Keyword.sql.
        /// </summary>
        private static readonly string schema =
            new StreamReader(typeof(DBHelper).Assembly.GetManifestResourceStream("JW_Keyword.sql")).ReadToEnd();

        public DbConnection Conn { get; private set; }

        public DBHelper(DBKey aKey)
        {
            SqliteConnection tConn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = aKey.DBFile }.ToString());
            tConn.Open();
            using (DbCommand tCom = tConn.CreateCommand())
            {
                // The script runs on every open, whether or not the file already existed.
                tCom.CommandText = schema;
                tCom.ExecuteNonQuery();
            }
            Conn = tConn;
        }
    }
}
