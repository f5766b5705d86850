/*
 * Hands out long UUIDs built from the clock's ticks. A static counter keeps them rising within the
 * process, and a lookup in the keyword table of the given account database skips any value a row
 * already holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Editor.DalInterface.EditorDB;
using Editor.DalInterface.Factory;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;

namespace Editor.BLL.Factory
{
    public class GuidFactory
    {
        private static readonly object guidLock = new object();

        private static long lastGuid;

        /// <summary>
        /// A new UUID: the clock's ticks, above every UUID given before, and held by no keyword of
        /// the account's database.
        /// </summary>
        public static long GetGuid(DBKey aKey)
        {
            // The lock keeps two threads from reading and raising lastGuid at the same time, and
            // it also holds the database check inside one caller's turn; it covers only this
            // process.
            lock (guidLock)
            {
                IKeyword tDal = DalFactory.CreateKeyword();
                using (DbConnection tConn = new DBHelper(aKey).Conn)
                {
                    while (true)
                    {
                        // Takes the larger of the previous value plus one and the current ticks,
                        // so two calls within the same tick T give T and then T+1.
                        lastGuid = Math.Max(lastGuid + 1, DateTime.Now.Ticks);
                        List<SqlWhere> tWhere = new List<SqlWhere> { tDal.GetWhereEqual(ESqlConnectionSign.And, JW_Keyword.UUID, lastGuid) };
                        using (DbDataReader tReader = tDal.ExecuteReader(tDal.GetSelectCommand(tConn, tWhere, null, null, new SqlColumn[0])))
                        {
                            // No row means no keyword holds this UUID, so it is returned;
                            // otherwise the loop tries the next value.
                            if (!tReader.Read())
                            {
                                return lastGuid;
                            }
                        }
                    }
                }
            }
        }
    }
}
