using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Editor.DalInterface.EditorDB;
using Editor.DalInterface.Factory;
using Editor.Domain.Common;
using Editor.Domain.Common.Report;
using Editor.Domain.CommEnum;
using Editor.Domain.EditorDB;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;

namespace Editor.BLL.EditorDB
{
    public partial class BKeyword
    {
        /// <summary>
        /// The keyword table's data access.
        /// </summary>
        private static readonly IKeyword KeywordDal = DalFactory.CreateKeyword();

        /// <summary>
        /// Fills the model from every column the reader holds: aColumns and the row's identity and
        /// state columns. A column the model has no property for is passed over.
        /// </summary>
        private static void ReaderToModel(DbDataReader aReader, MKeyword aModel, SqlColumn[] aColumns)
        {
            for (int i = 0; i < aReader.FieldCount; i++)
            {
                PropertyInfo tProperty = typeof(MKeyword).GetProperty(aReader.GetName(i));
                if (tProperty == null || aReader.IsDBNull(i)) { continue; }
                Type tType = tProperty.PropertyType;
                object tValue = aReader.GetValue(i);
                tProperty.SetValue(aModel, tType.IsEnum ? Enum.ToObject(tType, tValue)
                    : Convert.ChangeType(tValue, tType, CultureInfo.InvariantCulture), null);
            }
        }

        /// <summary>
        /// The keywords that meet the conditions, read through the union select.
        /// </summary>
        private static List<MKeyword> GetListUnion(DBKey aKey, List<SqlWhere> aWheres, string aGroupBy, string aOrderBy, SqlColumn[] aColumns)
        {
            using (DbConnection tConn = new DBHelper(aKey).Conn)
            {
                return ReadList(KeywordDal.GetSelectUnionCommand(tConn, aWheres, aGroupBy, aOrderBy, aColumns), aColumns);
            }
        }

        /// <summary>
        /// The report view's keywords: GridReportFilter names no condition beyond IsShowReport, so
        /// they are the rows of the same conditions.
        /// </summary>
        private static List<MKeyword> GetListFull(DBKey aKey, List<SqlWhere> aWheres, GridReportFilter aReportFilter,
            string aGroupBy, string aOrderBy, SqlColumn[] aColumns)
        {
            return GetListUnion(aKey, aWheres, aGroupBy, aOrderBy, aColumns);
        }

        private static List<MKeyword> ReadList(DbCommand aCom, SqlColumn[] aColumns)
        {
            List<MKeyword> tRes = new List<MKeyword>();
            using (aCom)
            using (DbDataReader tReader = KeywordDal.ExecuteReader(aCom))
            {
                while (tReader.Read())
                {
                    MKeyword tModel = new MKeyword();
                    ReaderToModel(tReader, tModel, aColumns);
                    tRes.Add(tModel);
                }
            }
            return tRes;
        }

        /// <summary>
        /// Removes the keywords as ParentDeleteReAdd does; false when cancelled.
        /// </summary>
        private static bool Delete(TaskCommand aComm, DBKey aKey, List<long> aUuids)
        {
            if (aComm.IsCancel) { return false; }
            SqlColumn[] tSyncs = new SqlColumn[]{
                new SqlColumn {  ColumnName = JW_Keyword.Tag, TableName = JW_Keyword.TableName  }};
            using (DbConnection tConn = new DBHelper(aKey).Conn)
            {
                List<SqlWhere> tWhere = new List<SqlWhere> { KeywordDal.GetWhereContain(ESqlConnectionSign.And, JW_Keyword.UUID, aUuids) };
                Remove(tConn, ReadList(KeywordDal.GetSelectCommand(tConn, tWhere, null, null, tSyncs), tSyncs));
            }
            return true;
        }

        /// <summary>
        /// 检查重复性: in each group, a keyword whose text repeats among the rows not tagged AddDel
        /// is removed as Delete does; the first, by UUID, is kept.
        /// </summary>
        private static void RepeatValid(DbConnection aConn, List<long> aGroupUuids)
        {
            SqlColumn[] tSyncs = new SqlColumn[]{
                new SqlColumn {  ColumnName = JW_Keyword.GroupUUID, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.Tag, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.Keyword, TableName = JW_Keyword.TableName  }};
            List<SqlWhere> tWhere = new List<SqlWhere> { KeywordDal.GetWhereContain(ESqlConnectionSign.And, JW_Keyword.GroupUUID, aGroupUuids) };
            List<MKeyword> tRows = ReadList(KeywordDal.GetSelectCommand(aConn, tWhere, null, JW_Keyword.UUID, tSyncs), tSyncs);
            Remove(aConn, tRows.Where(p => p.Tag != ETagType.AddDel)
                .GroupBy(p => new { p.GroupUUID, p.Keyword }).SelectMany(p => p.Skip(1)).ToList());
        }

        /// <summary>
        /// A row only added locally (Tag Add) is deleted; any other is tagged AddDel, so that the
        /// upload deletes it.
        /// </summary>
        private static void Remove(DbConnection aConn, List<MKeyword> aModels)
        {
            string[] tUpdSyncs = new string[] { JW_Keyword.Tag, JW_Keyword.LastUpdateTime };
            using DbCommand tComTag = KeywordDal.GetUpdateCommand(aConn, 0, tUpdSyncs);
            using DbCommand tComDel = KeywordDal.GetDeleteCommand(aConn, 0);
            foreach (MKeyword tModel in aModels)
            {
                DbCommand tCom = tComDel;
                if (tModel.Tag != ETagType.Add)
                {
                    tModel.Tag = ETagType.AddDel;
                    tModel.LastUpdateTime = DateTime.Now;
                    KeywordDal.SetParameter(tComTag, tModel, tUpdSyncs);
                    tCom = tComTag;
                }
                KeywordDal.SetParameter(tCom, JW_Keyword.UUID, tModel.UUID);
                KeywordDal.ExecuteNonQuery(tCom);
            }
        }
    }
}
