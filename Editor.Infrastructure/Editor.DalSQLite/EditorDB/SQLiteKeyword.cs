/*
 * Builds and runs parameterized SQL on the JW_Keyword table. Selects join conditions made by
 * GetWhereEqual and GetWhereContain and always return the state columns plus the ones requested.
 * Update and delete commands are keyed on a UUID parameter that callers can overwrite before each
 * run. GetDeleteReAddCommand copies a row with INSERT ... SELECT. SetParameter reuses a parameter
 * of the same name, so one command can run many times with new values.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Editor.DalInterface.EditorDB;
using Editor.Domain.CommEnum;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalSQLite.EditorDB
{
    /// <summary>
    /// The keyword table on the account's SQLite database; every value goes in as a parameter
    /// named after its column.
    /// </summary>
    public class SQLiteKeyword : IKeyword
    {
        /// <summary>
        /// Every column of the table: the constants of JW_Keyword.
        /// </summary>
        private static readonly string[] columns = typeof(JW_Keyword).GetFields()
            .Where(p => p.IsLiteral && p.Name != "TableName").Select(p => (string)p.GetValue(null)).ToArray();

        /// <summary>
        /// The row's identity and state columns, which every select returns.
        /// </summary>
        private static readonly string[] stateColumns = new string[] { JW_Keyword.UUID, JW_Keyword.PlanUUID,
            JW_Keyword.PVgTypeValue, JW_Keyword.PhrashType, JW_Keyword.LandingPageValue,
            JW_Keyword.AuditStatus, JW_Keyword.Status, JW_Keyword.Pause, JW_Keyword.IsParity };

        public SqlWhere GetWhereEqual(ESqlConnectionSign aSign, string aColumn, object aValue)
        {
            return new SqlWhere { Sign = aSign, ColumnName = aColumn, Value = aValue };
        }

        /// <summary>
        /// The value is stored as a List&lt;long&gt;, and GetSelectCommand tells the two kinds of
        /// condition apart only by that type.
        /// </summary>
        public SqlWhere GetWhereContain(ESqlConnectionSign aSign, string aColumn, List<long> aValues)
        {
            return new SqlWhere { Sign = aSign, ColumnName = aColumn, Value = aValues };
        }

        public DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWheres, string aGroupBy, string aOrderBy, SqlColumn[] aColumns)
        {
            DbCommand tCom = aConn.CreateCommand();
            // Union drops repeats, so a requested column that is already a state column appears
            // once; for example, asking for Tag and Keyword gives the state columns followed by
            // Tag, Keyword. aColumns must be non-null, and an empty array selects only the state
            // columns.
            StringBuilder tSql = new StringBuilder("SELECT " + string.Join(", ", stateColumns.Union(aColumns.Select(p => p.ColumnName)))
                + " FROM " + JW_Keyword.TableName);
            for (int i = 0; aWheres != null && i < aWheres.Count; i++)
            {
                // The first condition opens WHERE; each later one is joined by its Sign in upper
                // case, for example AND.
                tSql.Append(i == 0 ? " WHERE " : " " + aWheres[i].Sign.ToString().ToUpper() + " ");
                List<long> tValues = aWheres[i].Value as List<long>;
                if (tValues == null)
                {
                    tSql.Append(aWheres[i].ColumnName + " = " + AddParameter(tCom, aWheres[i].Value));
                }
                else
                {
                    // Each list element gets its own parameter, so [5, 9] with no earlier
                    // parameters becomes IN (@W0, @W1), and an empty list yields IN ().
                    tSql.Append(aWheres[i].ColumnName + " IN (" + string.Join(", ", tValues.Select(p => AddParameter(tCom, p))) + ")");
                }
            }
            // GroupBy and OrderBy are appended as raw text, not as parameters.
            if (aGroupBy != null) { tSql.Append(" GROUP BY " + aGroupBy); }
            if (aOrderBy != null) { tSql.Append(" ORDER BY " + aOrderBy); }
            tCom.CommandText = tSql.ToString();
            return tCom;
        }

        /// <summary>
        /// The keywords stand in one table, so the union select reads that table.
        /// </summary>
        public DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWheres, string aGroupBy, string aOrderBy, SqlColumn[] aColumns)
        {
            return GetSelectCommand(aConn, aWheres, aGroupBy, aOrderBy, aColumns);
        }

        public DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, string[] aColumns)
        {
            DbCommand tCom = aConn.CreateCommand();
            // For example, the columns [Tag, LastUpdateTime] give UPDATE JW_Keyword SET Tag =
            // @Tag, LastUpdateTime = @LastUpdateTime WHERE UUID = @UUID.
            tCom.CommandText = "UPDATE " + JW_Keyword.TableName + " SET " + string.Join(", ", aColumns.Select(p => p + " = @" + p))
                + " WHERE " + JW_Keyword.UUID + " = @" + JW_Keyword.UUID;
            // The UUID parameter is created here; Remove passes 0 and then sets the real UUID for
            // each row.
            SetParameter(tCom, JW_Keyword.UUID, aUuid);
            return tCom;
        }

        public DbCommand GetDeleteCommand(DbConnection aConn, long aUuid)
        {
            DbCommand tCom = aConn.CreateCommand();
            tCom.CommandText = "DELETE FROM " + JW_Keyword.TableName + " WHERE " + JW_Keyword.UUID + " = @" + JW_Keyword.UUID;
            SetParameter(tCom, JW_Keyword.UUID, aUuid);
            return tCom;
        }

        public DbCommand GetDeleteReAddCommand(DbConnection aConn, long aOldUuid, long aNewPlanUUID, long aNewPlanID,
            long aNewGroupUUID, long aNewGroupID, long aNewUuid)
        {
            string[] tSets = new string[] { JW_Keyword.UUID, JW_Keyword.PlanUUID, JW_Keyword.PlanID, JW_Keyword.GroupUUID, JW_Keyword.GroupID, JW_Keyword.Tag };
            // Every other column is copied unchanged from the old row. Because the column list
            // comes from JW_Keyword's constants, each constant there must be a column of the
            // table.
            string tCopies = string.Join(", ", columns.Except(tSets));
            DbCommand tCom = aConn.CreateCommand();
            // The old row stays in place and only the copy is inserted; when no row has aOldUuid,
            // nothing is inserted.
            tCom.CommandText = "INSERT INTO " + JW_Keyword.TableName + " (" + string.Join(", ", tSets) + ", " + tCopies + ") SELECT "
                + string.Join(", ", tSets.Select(p => "@" + p)) + ", " + tCopies + " FROM " + JW_Keyword.TableName
                + " WHERE " + JW_Keyword.UUID + " = @OldUUID";
            SetParameter(tCom, JW_Keyword.UUID, aNewUuid);
            SetParameter(tCom, JW_Keyword.PlanUUID, aNewPlanUUID);
            SetParameter(tCom, JW_Keyword.PlanID, aNewPlanID);
            SetParameter(tCom, JW_Keyword.GroupUUID, aNewGroupUUID);
            SetParameter(tCom, JW_Keyword.GroupID, aNewGroupID);
            SetParameter(tCom, JW_Keyword.Tag, ETagType.Add);
            SetParameter(tCom, "OldUUID", aOldUuid);
            return tCom;
        }

        public void SetParameter(DbCommand aCom, string aColumn, object aValue)
        {
            string tName = "@" + aColumn;
            // An existing parameter of this name is reused, which lets one command run for many
            // rows with changing values.
            if (!aCom.Parameters.Contains(tName))
            {
                DbParameter tPar = aCom.CreateParameter();
                tPar.ParameterName = tName;
                aCom.Parameters.Add(tPar);
            }
            // A null value becomes DBNull.Value, the ADO.NET marker for SQL NULL.
            aCom.Parameters[tName].Value = aValue ?? DBNull.Value;
        }

        public void SetParameter(DbCommand aCom, MKeyword aModel, string[] aColumns)
        {
            foreach (string tColumn in aColumns)
            {
                // Each name must be an MKeyword property; otherwise GetProperty returns null and
                // the GetValue call throws.
                SetParameter(aCom, tColumn, typeof(MKeyword).GetProperty(tColumn).GetValue(aModel, null));
            }
        }

        public DbDataReader ExecuteReader(DbCommand aCom)
        {
            return aCom == null ? null : aCom.ExecuteReader();
        }

        public int ExecuteNonQuery(DbCommand aCom)
        {
            return aCom.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds a condition's value under the next free name and returns that name.
        /// </summary>
        private string AddParameter(DbCommand aCom, object aValue)
        {
            // Names follow the command's current parameter count, so the first condition value
            // added is @W0, the next @W1, and so on.
            string tName = "W" + aCom.Parameters.Count;
            SetParameter(aCom, tName, aValue);
            return "@" + tName;
        }
    }
}
