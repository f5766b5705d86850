using System.Collections.Generic;
using System.Data.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.DalInterface.EditorDB
{
    /// <summary>
    /// Data access of the keyword table. A select returns the row's identity and state columns
    /// besides the columns asked for; update and delete commands are keyed by UUID.
    /// </summary>
    public interface IKeyword
    {
        SqlWhere GetWhereEqual(ESqlConnectionSign aSign, string aColumn, object aValue);

        SqlWhere GetWhereContain(ESqlConnectionSign aSign, string aColumn, List<long> aValues);

        DbCommand GetSelectCommand(DbConnection aConn, List<SqlWhere> aWheres, string aGroupBy, string aOrderBy, SqlColumn[] aColumns);

        DbCommand GetSelectUnionCommand(DbConnection aConn, List<SqlWhere> aWheres, string aGroupBy, string aOrderBy, SqlColumn[] aColumns);

        DbCommand GetUpdateCommand(DbConnection aConn, long aUuid, string[] aColumns);

        DbCommand GetDeleteCommand(DbConnection aConn, long aUuid);

        /// <summary>
        /// Copies the row aOldUuid under its new plan and group as a new row aNewUuid, tagged Add.
        /// </summary>
        DbCommand GetDeleteReAddCommand(DbConnection aConn, long aOldUuid, long aNewPlanUUID, long aNewPlanID,
            long aNewGroupUUID, long aNewGroupID, long aNewUuid);

        void SetParameter(DbCommand aCom, string aColumn, object aValue);

        void SetParameter(DbCommand aCom, MKeyword aModel, string[] aColumns);

        /// <summary>
        /// Null for a null command.
        /// </summary>
        DbDataReader ExecuteReader(DbCommand aCom);

        int ExecuteNonQuery(DbCommand aCom);
    }
}
