/*
 * Command-line front end. It reads a command name, and for most commands an account database path,
 * then runs one keyword job from Editor.BLL: listing UUIDs, removing duplicates, re-adding
 * keywords under a new group, or importing a batch file. It prints the result and returns 0; an
 * unknown command or a wrong argument count prints the usage line and returns 1.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.BLL.ImportExport.Batch;
using Editor.DalInterface.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Common.Import;
using Editor.Domain.Common.Report;
using Editor.Domain.EditorDB;
using Editor.Domain.Kill;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;

namespace Editor.Example
{
    /// <summary>
    /// Runs one Editor.BLL job per command, as the editor's screens call it, and prints its result.
    /// </summary>
    public class Program
    {
        public static int Main(string[] aArgs)
        {
            string tCommand = aArgs.Length > 0 ? aArgs[0] : "";
            TaskCommand tComm = new TaskCommand();
            // aArgs[1] is the database file for uuids, dedup and readd, while import reads it as
            // the batch file path; tKey is null only when there is no second argument.
            DBKey tKey = aArgs.Length > 1 ? new DBKey { DBFile = aArgs[1] } : null;
            if (tCommand == "uuids" && aArgs.Length >= 2)
            {
                List<SqlWhere> tWheres = new List<SqlWhere>();
                // A third argument limits the list to one group; for example, "uuids a.db 42"
                // selects only rows whose GroupUUID is 42.
                if (aArgs.Length > 2)
                {
                    tWheres.Add(DalFactory.CreateKeyword().GetWhereEqual(ESqlConnectionSign.And, JW_Keyword.GroupUUID, long.Parse(aArgs[2])));
                }
                List<long> tUuids = BKeyword.GetListUuids(tComm, tKey, new GridReportFilter(), tWheres);
                Console.WriteLine(string.Join(Environment.NewLine, tUuids));
                return 0;
            }
            if (tCommand == "dedup" && aArgs.Length == 6)
            {
                // aArgs[2] must name an EDataType member and aArgs[5] an EDelRepeatKeywordType
                // member, or Enum.Parse throws; each flag is true only for the exact text "1".
                DelRepeatKeywordSetting tSetting = new DelRepeatKeywordSetting
                {
                    TargetType = (EDataType)Enum.Parse(typeof(EDataType), aArgs[2]),
                    IsSameMode = aArgs[3] == "1",
                    IsSamePhrash = aArgs[4] == "1"
                };
                List<SqlWhere> tUuidWheres;
                AdvEditResult tRes = BKeyword.DelKeywordByFilter(tComm, tKey, new GridReportFilter(), new List<SqlWhere>(),
                    (EDelRepeatKeywordType)Enum.Parse(typeof(EDelRepeatKeywordType), aArgs[5]), tSetting, out tUuidWheres);
                Console.WriteLine("Result: " + tRes.Result + ", SuccessCount: " + tRes.SuccessCount);
                return 0;
            }
            if (tCommand == "readd" && aArgs.Length == 5)
            {
                GridIndexFactory tGrid = new GridIndexFactory();
                long tNewGroupUUID = long.Parse(aArgs[4]);
                using (DbConnection tConn = new DBHelper(tKey).Conn)
                {
                    // Takes the old group UUID, then the new plan UUID, then the new group UUID.
                    // tGrid is passed in and afterwards queried for the keyword UUIDs it holds
                    // under the new group.
                    Console.WriteLine("Result: " + BKeyword.ParentDeleteReAdd(tComm, tConn, tKey, tGrid, new TreeEditStatusFactory(),
                        long.Parse(aArgs[2]), long.Parse(aArgs[3]), tNewGroupUUID));
                }
                Console.WriteLine(string.Join(Environment.NewLine, tGrid.GetUuids(EDataType.Keyword, tNewGroupUUID)));
                return 0;
            }
            if (tCommand == "import" && aArgs.Length == 2)
            {
                foreach (BatchColumnItem tItem in BatchColumnSource.Contain_Keyword_Source)
                {
                    Console.WriteLine(tItem.Column + "\t" + tItem.Title);
                }
                // The handler is attached after the column list is printed, so only the import's
                // progress appears, as value/max.
                tComm.ValueReported += (aValue, aMax, aMessage) => Console.WriteLine(aValue + "/" + aMax);
                StringBuilder tSB = new StringBuilder();
                ImportResult tRes = new BatchImportHelper().Import(tComm, aArgs[1], ref tSB);
                // On failure only Message is printed; on success, the text Import wrote into tSB.
                Console.WriteLine(tRes.Result ? tSB.ToString() : tRes.Message);
                return 0;
            }
            Console.WriteLine("uuids <account.db> [groupUUID] | dedup <account.db> <Account|Plan|Group> <sameMode 0|1> <samePhrash 0|1> <EDelRepeatKeywordType>"
                + " | readd <account.db> <oldGroupUUID> <newPlanUUID> <newGroupUUID> | import <file>");
            return 1;
        }
    }
}
