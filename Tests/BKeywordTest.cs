/*
 * Tests BKeyword's jobs against a fresh database file for each test. Insert writes JW_Keyword
 * rows, a test runs one BKeyword job, and Rows reads the table back so assertions can check it.
 * Dedup wraps the duplicate-removal call with fixed settings, and TagOf picks out one row's tag.
 * Depending on a row's earlier tag, a deletion shows either as the row now tagged AddDel or as the
 * row gone from the table.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Editor.BLL.EditorDB;
using Editor.BLL.Factory;
using Editor.DalInterface.Factory;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Common.Report;
using Editor.Domain.EditorDB;
using Editor.Domain.Kill;
using Editor.Domain.SQL.Model;
using Pro.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BKeyword's jobs on a new account database file.
    /// </summary>
    public class BKeywordTest
    {
        /// <summary>
        /// A new GUID file name is made for each instance, and xUnit builds one instance per test,
        /// so no test sees another test's rows.
        /// </summary>
        private readonly DBKey key = new DBKey { DBFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db") };

        private void Insert(long aUuid, long aGroupUuid, string aKeyword, int aDevice, EMatchType aPhrash, bool aPause, ETagType aTag)
        {
            using (DbConnection tConn = new DBHelper(key).Conn)
            using (DbCommand tCom = tConn.CreateCommand())
            {
                // PlanUUID is fixed at 1 in the SQL, so every row inserted here belongs to the
                // same plan.
                tCom.CommandText = "INSERT INTO JW_Keyword (UUID, PlanUUID, GroupUUID, Keyword, Device, PhrashType, Pause, Tag) "
                    + "VALUES (@UUID, 1, @GroupUUID, @Keyword, @Device, @PhrashType, @Pause, @Tag)";
                // Values are paired with tNames by index, so the two arrays must keep the same
                // order; the enums are stored as their int values.
                object[] tValues = { aUuid, aGroupUuid, aKeyword, aDevice, (int)aPhrash, aPause, (int)aTag };
                string[] tNames = { "@UUID", "@GroupUUID", "@Keyword", "@Device", "@PhrashType", "@Pause", "@Tag" };
                for (int i = 0; i < tNames.Length; i++)
                {
                    DbParameter tPar = tCom.CreateParameter();
                    tPar.ParameterName = tNames[i];
                    tPar.Value = tValues[i];
                    tCom.Parameters.Add(tPar);
                }
                tCom.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each row as UUID, PlanUUID, GroupUUID, Keyword, Tag.
        /// </summary>
        private List<object[]> Rows()
        {
            List<object[]> tRows = new List<object[]>();
            using (DbConnection tConn = new DBHelper(key).Conn)
            using (DbCommand tCom = tConn.CreateCommand())
            {
                // ORDER BY UUID keeps the row order stable, which the tests rely on when they
                // compare UUID lists without sorting them.
                tCom.CommandText = "SELECT UUID, PlanUUID, GroupUUID, Keyword, Tag FROM JW_Keyword ORDER BY UUID";
                using (DbDataReader tReader = tCom.ExecuteReader())
                {
                    while (tReader.Read())
                    {
                        tRows.Add(new object[] { tReader.GetInt64(0), tReader.GetInt64(1), tReader.GetInt64(2), tReader.GetString(3), (ETagType)tReader.GetInt32(4) });
                    }
                }
            }
            return tRows;
        }

        private ETagType TagOf(long aUuid)
        {
            // Single throws unless exactly one row has this UUID, so a missing or duplicated row
            // fails the test here.
            return (ETagType)Rows().Single(p => (long)p[0] == aUuid)[4];
        }

        private AdvEditResult Dedup(EDataType aTarget, bool aSamePhrash)
        {
            List<SqlWhere> tUuidWheres;
            // IsSameMode is always on; only the target level and IsSamePhrash vary between
            // callers.
            DelRepeatKeywordSetting tSetting = new DelRepeatKeywordSetting { TargetType = aTarget, IsSameMode = true, IsSamePhrash = aSamePhrash };
            AdvEditResult tRes = BKeyword.DelKeywordByFilter(new TaskCommand(), key, new GridReportFilter(), new List<SqlWhere>(),
                EDelRepeatKeywordType.pause, tSetting, out tUuidWheres);
            // The job hands back its UUID conditions through the out list, and every caller
            // expects exactly one.
            Assert.Single(tUuidWheres);
            return tRes;
        }

        [Fact]
        public void GetListUuidsReturnsTheUuidsOfTheConditionAndNullWhenCancelled()
        {
            // Rows 1 and 3 share group 10, and row 2 does not.
            Insert(1, 10, "a", 0, EMatchType.None, false, ETagType.None);
            Insert(2, 20, "b", 0, EMatchType.None, false, ETagType.None);
            Insert(3, 10, "c", 0, EMatchType.None, false, ETagType.None);
            List<SqlWhere> tWheres = new List<SqlWhere> { new SqlWhere { ColumnName = JW_Keyword.GroupUUID, Value = 10L } };

            // The result is sorted before the comparison, so the order GetListUuids returns does
            // not matter; the report filter on or off must give the same UUIDs.
            Assert.Equal(new long[] { 1, 3 }, BKeyword.GetListUuids(new TaskCommand(), key, new GridReportFilter(), tWheres).OrderBy(p => p));
            Assert.Equal(new long[] { 1, 3 }, BKeyword.GetListUuids(new TaskCommand(), key, new GridReportFilter { IsShowReport = true }, tWheres).OrderBy(p => p));
            // A command that is already cancelled before the call yields null, not an empty list.
            Assert.Null(BKeyword.GetListUuids(new TaskCommand { IsCancel = true }, key, new GridReportFilter(), tWheres));
        }

        /// <summary>
        /// A keyword with no live copy beside it (c, d) is no duplicate and stays.
        /// </summary>
        [Fact]
        public void DelKeywordByFilterDeletesTheOnePausedCopyOfAGroup()
        {
            // Keyword a has live rows 1 and 3 and paused row 2, so row 2 is the one paused copy
            // and gets tagged AddDel. Keyword b has two paused copies (4, 5), and neither is
            // tagged. For c, live row 7 already has AddDel, which leaves row 8 with no live copy.
            // Keyword d stands alone.
            Insert(1, 10, "a", 0, EMatchType.None, false, ETagType.None);
            Insert(2, 10, "a", 0, EMatchType.None, true, ETagType.None);
            Insert(3, 10, "a", 0, EMatchType.None, false, ETagType.None);
            Insert(4, 10, "b", 0, EMatchType.None, true, ETagType.None);
            Insert(5, 10, "b", 0, EMatchType.None, true, ETagType.None);
            Insert(6, 10, "b", 0, EMatchType.None, false, ETagType.None);
            Insert(7, 10, "c", 0, EMatchType.None, false, ETagType.AddDel);
            Insert(8, 10, "c", 0, EMatchType.None, true, ETagType.None);
            Insert(9, 10, "d", 0, EMatchType.None, true, ETagType.None);

            AdvEditResult tRes = Dedup(EDataType.Group, false);

            Assert.True(tRes.Result);
            // SuccessCount counts only row 2; row 7 appears among the AddDel rows because it was
            // inserted with that tag.
            Assert.Equal(1, tRes.SuccessCount);
            Assert.Equal(new[] { 2L, 7L }, Rows().Where(p => (ETagType)p[4] == ETagType.AddDel).Select(p => (long)p[0]));
        }

        /// <summary>
        /// With IsSamePhrash, phrase-matched copies on other devices are one group, the rest one
        /// group a device; a picked row tagged Add is deleted.
        /// </summary>
        [Fact]
        public void DelKeywordByFilterKeysOnlyNonPhraseRowsByDevice()
        {
            // Both a rows are BroadWord, on devices 1 and 2, so they form one group. The b rows
            // are not phrase-matched, so their devices keep them apart and neither has a copy.
            Insert(1, 10, "a", 1, EMatchType.BroadWord, true, ETagType.Add);
            Insert(2, 10, "a", 2, EMatchType.BroadWord, false, ETagType.None);
            Insert(3, 10, "b", 1, EMatchType.None, true, ETagType.None);
            Insert(4, 10, "b", 2, EMatchType.None, false, ETagType.None);

            AdvEditResult tRes = Dedup(EDataType.Account, true);

            Assert.Equal(1, tRes.SuccessCount);
            // Row 1, paused and tagged Add, is removed outright rather than tagged; row 3 stays
            // with its tag unchanged.
            Assert.Equal(new[] { 2L, 3L, 4L }, Rows().Select(p => (long)p[0]));
            Assert.Equal(ETagType.None, TagOf(3));
        }

        [Fact]
        public void ParentDeleteReAddCopiesTheGroupsKeywordsUnderTheNewParents()
        {
            // Group 10 holds a (Add), b (None) and d (AddDel); c sits in group 20 and must stay
            // untouched.
            Insert(1, 10, "a", 0, EMatchType.None, false, ETagType.Add);
            Insert(2, 10, "b", 0, EMatchType.None, false, ETagType.None);
            Insert(3, 20, "c", 0, EMatchType.None, false, ETagType.None);
            Insert(4, 10, "d", 0, EMatchType.None, false, ETagType.AddDel);
            GridIndexFactory tGrid = new GridIndexFactory();
            TreeEditStatusFactory tTree = new TreeEditStatusFactory();

            bool tRes;
            using (DbConnection tConn = new DBHelper(key).Conn)
            {
                // The caller opens the connection and disposes it after the call. Group 10 is the
                // source, and the copies are later checked for PlanUUID 7 and GroupUUID 70.
                tRes = BKeyword.ParentDeleteReAdd(new TaskCommand(), tConn, key, tGrid, tTree, 10, 7, 70);
            }

            Assert.True(tRes);
            List<object[]> tCopies = Rows().Where(p => (long)p[2] == 70).ToList();
            // Row d, already tagged AddDel, is not copied, so only a and b arrive under group 70.
            Assert.Equal(new[] { "a", "b" }, tCopies.Select(p => (string)p[3]).OrderBy(p => p));
            // UUIDs above 3 show that the copies are new rows, not moved ones, and each copy is
            // tagged Add.
            Assert.All(tCopies, p => { Assert.True((long)p[0] > 3); Assert.Equal(7L, p[1]); Assert.Equal(ETagType.Add, p[4]); });
            // tGrid must record exactly the new copies' UUIDs for Keyword under 70.
            Assert.Equal(tCopies.Select(p => (long)p[0]).OrderBy(p => p), tGrid.GetUuids(EDataType.Keyword, 70).OrderBy(p => p));
            // The old Add row is removed, while the old None row b is tagged AddDel instead.
            Assert.DoesNotContain(Rows(), p => (long)p[0] == 1);
            Assert.Equal(ETagType.AddDel, TagOf(2));
            Assert.Equal(ETagType.None, TagOf(3));
            // The tree status must record group 10 for Keyword.
            Assert.True(tTree.Contains(EDataType.Keyword, 10));
        }
    }
}
