/*
 * Moves the keywords of one group into another and removes duplicate keywords, working on the
 * keyword table through KeywordDal. ParentDeleteReAdd copies each live row of an old group into a
 * new plan and group under a fresh id, drops or marks the source row, keeps the grid index and
 * tree edit status in step, then may run a repeat check. DelKeywordByFilter loads keywords by
 * filter and groups copies by a key that depends on the target level and mode. PickSingleMatch
 * picks the one row per group that meets the chosen status, and those rows go to Delete.
 * GetListUuids returns only the UUIDs a filter selects.
 */
using Editor.Domain.Kill;
using Editor.DalInterface.Factory;
using Pro.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Editor.DalInterface.EditorDB;
using Editor.Domain.EditorDB;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Editor.BLL.Factory;
using Editor.Domain.SQL.Model;
using System.Data.Common;
using Editor.Domain.Config;
using Editor.Domain.Setting;
using Editor.Domain.Common.Report;
using System.Threading.Tasks;
using Editor.Domain.SQL.Enum;
using System.Collections.Concurrent;

namespace Editor.BLL.EditorDB
{
    public partial class BKeyword
    {
        /// <summary>
        /// 清空树结构数据，将删除的单元重新添加到数据库，同时将重复删除
        /// </summary>
        /// <param name="aOldGroupUUID"></param>
        /// <param name="aNewPlanUUID"></param>
        /// <param name="aNewGroupUUID"></param>
        /// <returns></returns>
        public static bool ParentDeleteReAdd(TaskCommand aComm, DbConnection aConn, DBKey aKey, GridIndexFactory aGridAgent, 
            TreeEditStatusFactory aTreeStatus,
            long aOldGroupUUID, long aNewPlanUUID, long aNewGroupUUID)
        {
            // Any exception from loading, writing or the repeat check is logged and turned into
            // false; rows handled before the failure keep their changes.
            try
            {
                // Cancel is checked before any command is built, so a task cancelled up front
                // touches no rows.
                if (aComm.IsCancel) { return false; }
                //要同步的字段
                SqlColumn[] tSyncs = new SqlColumn[]{
                new SqlColumn {  ColumnName = JW_Keyword.UUID, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.GroupUUID, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.Tag, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.CustomKwgType, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.Field1, TableName = JW_Keyword.TableName  }   };
                // Marking a row instead of deleting it writes only these two columns; comTag later
                // takes their values from the model's Tag and LastUpdateTime.
                string[] updSyncs = new string[] { JW_Keyword.Tag, JW_Keyword.LastUpdateTime };

                // 检测哪些单元被重复删除
                ConcurrentDictionary<long, long> repeatGroupUuids = new ConcurrentDictionary<long, long>();
              
                //添加本次待删除的单元
                List<SqlWhere> tWhere = new List<SqlWhere>();
                // Only rows whose GroupUUID equals aOldGroupUUID are loaded, and each model is
                // filled from just the tSyncs columns.
                SqlWhere tGroupUUIDWhere = KeywordDal.GetWhereEqual(ESqlConnectionSign.And, JW_Keyword.GroupUUID, aOldGroupUUID);
                tWhere.Add(tGroupUUIDWhere); 
                                      
                //语句
                using DbCommand comLoad = KeywordDal.GetSelectCommand(aConn, tWhere, null, null, tSyncs);
                using DbCommand comTag = KeywordDal.GetUpdateCommand(aConn, 0, updSyncs);
                using DbCommand comDel = KeywordDal.GetDeleteCommand(aConn, 0);

                //读取数据添加的单元的数据
                using (DbDataReader tReader = KeywordDal.ExecuteReader(comLoad))
                {
                    // comTag and comDel are built once and reused for every row, each use first
                    // setting the UUID parameter; with a null reader nothing is moved and the
                    // method still returns true.
                    if (tReader != null)
                    {
                        while (tReader.Read())
                        {
                            // Cancel is also checked per row; rows already moved stay moved and
                            // the method returns false.
                            if (aComm.IsCancel) { return false; }
                            MKeyword tModel = new MKeyword();
                            ReaderToModel(tReader, tModel, tSyncs);
                            // A row tagged AddDel is already deleted, so it is not moved.
                            if (tModel.Tag == ETagType.AddDel) { continue; }
                            // Each moved row gets a new id from GuidFactory for aKey; the same id
                            // goes to the insert and to the grid index so both refer to the new
                            // row.
                            long tGuid = GuidFactory.GetGuid(aKey);

                            //AddNew
                            using DbCommand addComm = KeywordDal.GetDeleteReAddCommand(aConn, tModel.UUID,
                                aNewPlanUUID, 0, aNewGroupUUID, 0L, tGuid);
                            // The insert command is built from the source row's UUID, not from the
                            // loaded model, together with the new plan, new group and new id.
                            KeywordDal.ExecuteNonQuery(addComm);
                            // The grid index records the new row under the new group right after
                            // its insert has run.
                            aGridAgent.Add(EDataType.Keyword, aNewGroupUUID, tGuid);

                            //Tag
                            if (tModel.Tag == ETagType.Add)
                            {
                                // A source row still tagged Add is removed outright, from the grid
                                // index and then from the table, by its old UUID.
                                aGridAgent.Delete(EDataType.Keyword, tModel.UUID);
                                KeywordDal.SetParameter(comDel, JW_Keyword.UUID, tModel.UUID);
                                KeywordDal.ExecuteNonQuery(comDel);
                            }
                            else
                            {
                                // Any other tag (AddDel rows were skipped above) keeps the row in
                                // the table but marks it AddDel with the current time, so later
                                // loads in this class skip it as deleted.
                                tModel.Tag = ETagType.AddDel;
                                tModel.LastUpdateTime = DateTime.Now;
                                // The UUID parameter selects the row; SetParameter with updSyncs
                                // then copies Tag and LastUpdateTime from the model into the
                                // command.
                                KeywordDal.SetParameter(comTag, JW_Keyword.UUID, tModel.UUID);
                                KeywordDal.SetParameter(comTag, tModel, updSyncs);
                                KeywordDal.ExecuteNonQuery(comTag);
                            }

                            // The dictionary serves as a set of touched group UUIDs: assigning a
                            // key again does not add a second entry. Under the equality filter
                            // above, the value read here is the old group's UUID.
                            repeatGroupUuids[tModel.GroupUUID] = tModel.GroupUUID;
                            // The tree edit status is told the source group changed; this runs
                            // once per moved row, with the same group each time.
                            aTreeStatus.Add(EDataType.Keyword, tModel.GroupUUID);
                        }
                    }
                }

                //检查重复性
                if (EditorConfig.IgnoreRepeatCheck == 0 && repeatGroupUuids.Count > 0)
                {
                    // The repeat check runs once, after every row has been handled, only when
                    // IgnoreRepeatCheck is 0 and at least one row was moved; its return value is
                    // not used.
                    RepeatValid(aConn, repeatGroupUuids.Keys.ToList());
                }
           
                //返回
                return true;
            }
            catch (Exception tE)
            {
                // Errors and cancels both come back as false, so the caller cannot tell them apart
                // from the result.
                ServiceHost.LogManager.GetInstance().Print.Error(tE);
                return false;
            }
        }




        /// <summary>
        /// 根据条件删除重复单元
        /// </summary>
        /// <param name="aComm"></param>
        /// <param name="aKey"></param>
        /// <param name="aReportFilter"></param>
        /// <param name="aWhere"></param>
        /// <param name="aType"></param>
        /// <returns>编辑结果</returns>
        public static AdvEditResult DelKeywordByFilter(
            TaskCommand aComm,
            DBKey aKey,
            GridReportFilter aReportFilter, 
            List<SqlWhere> aWhere,
            EDelRepeatKeywordType aType,
            DelRepeatKeywordSetting aSetting,
            out List<SqlWhere> aUuidWheres)
        {
            // SuccessCount on tRes is set only on the path where Delete succeeds.
            AdvEditResult tRes = new AdvEditResult();
            try
            {
                // On an early cancel the out list is null rather than empty.
                if (aComm.IsCancel) { aUuidWheres = null; tRes.Result = false; return tRes;}

                //定义返回
                aUuidWheres = new List<SqlWhere>();
                // Collects one UUID per group of copies; the parallel branches below add to it
                // under a lock, because List<T> does not support concurrent writers.
                List<long> tKeywordUuids = new List<long>();
                    
                //定义字段                
                SqlColumn[] tSyncs = new SqlColumn[]{
                new SqlColumn {  ColumnName = JW_Keyword.Keyword, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.PriceType, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.Tag, TableName = JW_Keyword.TableName  },
                new SqlColumn {  ColumnName = JW_Keyword.AllUrl, TableName = JW_Keyword.TableName },
                new SqlColumn {  ColumnName = JW_Keyword.ShowUrl, TableName = JW_Keyword.TableName },
                new SqlColumn {  ColumnName = JW_Keyword.DestinationUrl, TableName = JW_Keyword.TableName },
                new SqlColumn {  ColumnName = JW_Keyword.Device, TableName = JW_Keyword.TableName },
                new SqlColumn {  ColumnName = JW_Keyword.IsExcludeUuid, TableName = JW_Keyword.TableName }
                };

                #region 删除重复单元
                // With no setting nothing is grouped, tKeywordUuids stays empty and the method
                // returns success with an empty aUuidWheres.
                if (aSetting != null)
                {
                    //查询需要的记录
                    List<MKeyword> tLoadAll = new List<MKeyword>();
                    // The plain view loads through GetListUnion; the report view loads through
                    // GetListFull, which also takes the report filter.
                    if (!aReportFilter.IsShowReport)
                    {
                        tLoadAll = GetListUnion(aKey, aWhere, null, null, tSyncs);
                    }
                    else
                    {
                        tLoadAll = GetListFull(aKey, aWhere, aReportFilter, null, null, tSyncs);
                    }

                    //转为Match
                    List<long> tUuids = tLoadAll.Select(p => p.UUID).ToList();
                    // The UUID filter handed back to the caller covers every loaded row, AddDel
                    // rows included, because it is built before they are removed.
                    SqlWhere tUuidWhere = KeywordDal.GetWhereContain(ESqlConnectionSign.And, JW_Keyword.UUID, tUuids);
                    aUuidWheres.Add(tUuidWhere);
                    // Rows tagged AddDel are already deleted and are no copy of a live keyword.
                    tLoadAll.RemoveAll(p => p.Tag == ETagType.AddDel);

                    // Rows whose PhrashType is one of these three go to the phrase list, whose key
                    // leaves out the extra field (Device or LandingPageValue) that the other list
                    // adds.
                    List<EMatchType> phrashType = new List<EMatchType>() { EMatchType.BroadDestination, EMatchType.AccurateDestination, EMatchType.BroadWord };

                    //根据设置处理表
                    switch (aSetting.TargetType)
                    { 
                        // Account and Group use the same keys in all three branches; only the Plan
                        // case differs.
                        case EDataType.Account:
                            
                            // IsSameMode selects the finer keys; when it is false, copies are
                            // matched on Keyword and IsExcludeUuid alone.
                            if (aSetting.IsSameMode)
                            {
                                // IsSamePhrash splits rows by phrase type and groups each part
                                // with its own key, both parts in parallel.
                                if (aSetting.IsSamePhrash)
                                {
                                    // Grouping on a bool gives at most two groups; a part with no
                                    // rows leaves its list empty, and its ForEach then does
                                    // nothing.
                                    var tPhrashGroups = tLoadAll.GroupBy(p => phrashType.Contains(p.PhrashType));
                                    List<MKeyword> _PhrashList = new List<MKeyword>();
                                    List<MKeyword> _NotPhrashList = new List<MKeyword>();
                                    foreach (var item in tPhrashGroups)
                                    {
                                        if (item.Key)//true的
                                        {
                                            _PhrashList = item.ToList();
                                            continue;
                                        }
                                        _NotPhrashList = item.ToList();
                                    }
                                    // Parallel.Invoke returns only after both parts finish, so
                                    // tKeywordUuids is complete before the count check below; the
                                    // order of UUIDs in it can differ between runs.
                                    Parallel.Invoke(() =>
                                    {
                                        //词组匹配：高&&低&&匹配方式
                                        Parallel.ForEach(_PhrashList.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue), item =>
                                        {
                                            // Fields are joined by string concatenation into one
                                            // key. For example, two rows with the same Keyword,
                                            // PriceType and PVgTypeValue form one group of two; a
                                            // group of one has no copies and is skipped.
                                            var tCopies = item.ToList();

                                            if (tCopies != null && tCopies.Count > 1)
                                            {
                                                // Example: in a group of three copies with aType
                                                // AuditReject, if exactly one has the reject status
                                                // it is picked and later passed to Delete; if none
                                                // or two do, the group adds nothing.
                                                MKeyword tPick = PickSingleMatch(tCopies, aType);

                                                //取唯一符合条件的
                                                if (tPick != null)
                                                {
                                                    // Both parallel parts and the ForEach workers within
                                                    // them may add at once, hence the lock on the shared
                                                    // list.
                                                    lock (tKeywordUuids)
                                                    {
                                                        tKeywordUuids.Add(tPick.UUID);
                                                    }
                                                }
                                            }
                                        });

                                    }, () =>
                                    {
                                        //非词组有 ：高&&低&&匹配方式&&设备
                                        Parallel.ForEach(_NotPhrashList.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue + p.Device), item =>
                                        {
                                            var tCopies = item.ToList();

                                            if (tCopies != null && tCopies.Count > 1)
                                            {
                                                MKeyword tPick = PickSingleMatch(tCopies, aType);

                                                //取唯一符合条件的
                                                if (tPick != null)
                                                {
                                                    lock (tKeywordUuids)
                                                    {
                                                        tKeywordUuids.Add(tPick.UUID);
                                                    }
                                                }
                                            }
                                        });

                                    }
                                   );
                                }
                                else
                                {
                                    // Without the phrase split all rows share one key that
                                    // includes Device, and this loop runs on one thread, so it
                                    // adds without a lock.
                                    foreach (var item in tLoadAll.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue + p.Device))
                                    {
                                        var tCopies = item.ToList();
                                        if (tCopies != null && tCopies.Count > 1)
                                        {
                                            MKeyword tPick = PickSingleMatch(tCopies, aType);

                                            //取唯一符合条件的
                                            if (tPick != null)
                                            {
                                                tKeywordUuids.Add(tPick.UUID);
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Rows with the same keyword text but a different IsExcludeUuid
                                // fall into different groups and are not treated as copies.
                                foreach (var item in tLoadAll.GroupBy(p => p.Keyword + p.IsExcludeUuid))
                                {
                                    var tCopies = item.ToList();
                                    if (tCopies != null && tCopies.Count > 1)
                                    {
                                        MKeyword tPick = PickSingleMatch(tCopies, aType);

                                        //取唯一符合条件的
                                        if (tPick != null)
                                        {
                                            tKeywordUuids.Add(tPick.UUID);
                                        }
                                    }
                                }
                            }

                            break;


                        // Plan keeps the same phrase-list key but uses LandingPageValue instead of
                        // Device as the extra field, and outside same mode it groups on Keyword,
                        // PVgTypeValue and DestinationUrl.
                        case EDataType.Plan:
                            if (aSetting.IsSameMode)
                            {
                                if (aSetting.IsSamePhrash)
                                {
                                    var tPhrashGroups = tLoadAll.GroupBy(p => phrashType.Contains(p.PhrashType));
                                    List<MKeyword> _PhrashList = new List<MKeyword>();
                                    List<MKeyword> _NotPhrashList = new List<MKeyword>();
                                    foreach (var item in tPhrashGroups)
                                    {
                                        if (item.Key)//true的
                                        {
                                            _PhrashList = item.ToList();
                                            continue;
                                        }
                                        _NotPhrashList = item.ToList();
                                    }
                                    Parallel.Invoke(() =>
                                    {
                                        //词组匹配：高&&低&&匹配方式
                                        Parallel.ForEach(_PhrashList.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue), item =>
                                        {
                                            var tCopies = item.ToList();
                                            if (tCopies != null && tCopies.Count > 1)
                                            {
                                                MKeyword tPick = PickSingleMatch(tCopies, aType);

                                                //取唯一符合条件的
                                                if (tPick != null)
                                                {
                                                    lock (tKeywordUuids)
                                                    {
                                                        tKeywordUuids.Add(tPick.UUID);
                                                    }
                                                }
                                            }
                                        });

                                    }, () =>
                                    {
                                        //非词组有 ：最后访问页&&高&&低&&匹配方式
                                        Parallel.ForEach(_NotPhrashList.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue + p.LandingPageValue), item =>
                                        {
                                            var tCopies = item.ToList();
                                            if (tCopies != null && tCopies.Count > 1)
                                            {
                                                MKeyword tPick = PickSingleMatch(tCopies, aType);

                                                //取唯一符合条件的
                                                if (tPick != null)
                                                {
                                                    lock (tKeywordUuids)
                                                    {
                                                        tKeywordUuids.Add(tPick.UUID);
                                                    }
                                                }
                                            }
                                        });

                                    }
                                   );
                                }
                                else
                                {
                                    // Without the phrase split every row uses the LandingPageValue
                                    // key, on one thread, so no lock is taken.
                                    foreach (var item in tLoadAll.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue + p.LandingPageValue))
                                    {
                                        var tCopies = item.ToList();
                                        if (tCopies != null && tCopies.Count > 1)
                                        {
                                            MKeyword tPick = PickSingleMatch(tCopies, aType);

                                            //取唯一符合条件的
                                            if (tPick != null)
                                            {
                                                tKeywordUuids.Add(tPick.UUID);
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // Example: two rows with the same Keyword and PVgTypeValue but
                                // different DestinationUrl values land in separate groups of one
                                // and are both skipped.
                                foreach (var item in tLoadAll.GroupBy(p => p.Keyword + p.PVgTypeValue + p.DestinationUrl))
                                {
                                    var tCopies = item.ToList();
                                    if (tCopies != null && tCopies.Count > 1)
                                    {
                                        MKeyword tPick = PickSingleMatch(tCopies, aType);

                                        //取唯一符合条件的
                                        if (tPick != null)
                                        {
                                            tKeywordUuids.Add(tPick.UUID);
                                        }
                                    }
                                }
                            }

                            break;


                        // Group repeats the Account keys exactly, including the IsExcludeUuid key
                        // outside same mode.
                        case EDataType.Group:
                            if (aSetting.IsSameMode)
                            {
                                if (aSetting.IsSamePhrash)
                                {
                                    var tPhrashGroups = tLoadAll.GroupBy(p => phrashType.Contains(p.PhrashType));
                                    List<MKeyword> _PhrashList = new List<MKeyword>();
                                    List<MKeyword> _NotPhrashList = new List<MKeyword>();
                                    foreach (var item in tPhrashGroups)
                                    {
                                        if (item.Key)//true的
                                        {
                                            _PhrashList = item.ToList();
                                            continue;
                                        }
                                        _NotPhrashList = item.ToList();
                                    }
                                    Parallel.Invoke(() =>
                                    {
                                        //词组匹配：高&&低&&匹配方式
                                        Parallel.ForEach(_PhrashList.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue), item =>
                                        {
                                            var tCopies = item.ToList();
                                            if (tCopies != null && tCopies.Count > 1)
                                            {
                                                MKeyword tPick = PickSingleMatch(tCopies, aType);

                                                //取唯一符合条件的
                                                if (tPick != null)
                                                {
                                                    lock (tKeywordUuids)
                                                    {
                                                        tKeywordUuids.Add(tPick.UUID);
                                                    }
                                                }
                                            }
                                        });

                                    }, () =>
                                    {
                                        //非词组有 ：高&&低&&匹配方式&&设备
                                        Parallel.ForEach(_NotPhrashList.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue + p.Device), item =>
                                        {
                                            var tCopies = item.ToList();
                                            if (tCopies != null && tCopies.Count > 1)
                                            {
                                                MKeyword tPick = PickSingleMatch(tCopies, aType);

                                                //取唯一符合条件的
                                                if (tPick != null)
                                                {
                                                    lock (tKeywordUuids)
                                                    {
                                                        tKeywordUuids.Add(tPick.UUID);
                                                    }
                                                }
                                            }
                                        });

                                    }
                                   );
                                }
                                else
                                {
                                    foreach (var item in tLoadAll.GroupBy(p => p.Keyword + p.PriceType + p.PVgTypeValue + p.Device))
                                    {
                                        var tCopies = item.ToList();
                                        if (tCopies != null && tCopies.Count > 1)
                                        {
                                            MKeyword tPick = PickSingleMatch(tCopies, aType);

                                            //取唯一符合条件的
                                            if (tPick != null)
                                            {
                                                tKeywordUuids.Add(tPick.UUID);
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                foreach (var item in tLoadAll.GroupBy(p => p.Keyword + p.IsExcludeUuid))
                                {
                                    var tCopies = item.ToList();
                                    if (tCopies != null && tCopies.Count > 1)
                                    {
                                        MKeyword tPick = PickSingleMatch(tCopies, aType);

                                        //取唯一符合条件的
                                        if (tPick != null)
                                        {
                                            tKeywordUuids.Add(tPick.UUID);
                                        }
                                    }
                                }
                            }         
                            break;
                        // Any other target level collects nothing, so the method returns success
                        // without deleting.
                        default:
                            break;
                    }


                }


                #endregion

                //检查是否为空
                if (tKeywordUuids.Count <= 0)
                {
                    // No picks counts as success with nothing deleted; SuccessCount is not set on
                    // this path.
                    tRes.Result = true;
                    return tRes;
                }

                //检查取消命令
                if (aComm.IsCancel)
                {
                    // A cancel after grouping stops before Delete is called; aUuidWheres keeps the
                    // filter already built.
                    tRes.Result = false;
                    return tRes;
                }

                // The picked rows, one from each group of copies where exactly one row matched, are
                // passed to Delete. If Delete fails, the result reports failure and no count is set.
                if (!Delete(aComm, aKey, tKeywordUuids))
                {
                    tRes.Result = false;
                    return tRes;
                }

                // SuccessCount is the number of UUIDs passed to Delete, not a count reported back
                // by it.
                tRes.SuccessCount = tKeywordUuids.Count;
                tRes.Result = true;
                return tRes;
            }
            catch (Exception tE)
            {
                ServiceHost.LogManager.GetInstance().Print.Error(tE);
                // On error the out list is reset to null even if it had already been filled.
                aUuidWheres = null;
                tRes.Result = false;
                return tRes;
            }
        }

        /// <summary>
        /// 查询关键词UUIDS
        /// </summary>
        /// <param name="aComm"></param>
        /// <param name="aKey"></param>
        /// <param name="aReportFilter"></param>
        /// <param name="aWheres"></param>
        /// <returns></returns>
        public static List<long> GetListUuids(TaskCommand aComm, DBKey aKey, 
            GridReportFilter aReportFilter, List<SqlWhere> aWheres)
        {
            List<long> tUuids = new List<long>();
            try
            {
                // A cancel returns null, the same as an error, while a query with no rows returns
                // an empty list; callers must tell null from empty.
                if (aComm.IsCancel) { return null; }

                //查询部分字段
                SqlColumn[] tSyncs = new SqlColumn[]{
                new SqlColumn {  ColumnName = JW_Keyword.UUID, TableName = JW_Keyword.TableName  }};

                //查询
                DBHelper tDBH = new DBHelper(aKey);
                // The command is not wrapped in a using here; only the reader below is disposed
                // when the read ends.
                DbCommand tCom = null;
                // The plain view reads the union select, the report view the keyword table.
                if (!aReportFilter.IsShowReport)
                {
                    tCom = KeywordDal.GetSelectUnionCommand(tDBH.Conn, aWheres, null, null, tSyncs);
                }
                else
                {
                    tCom = KeywordDal.GetSelectCommand(tDBH.Conn, aWheres, null, null, tSyncs);
                }

                //返回
                using (DbDataReader tReader = KeywordDal.ExecuteReader(tCom))
                {
                    if (tReader != null)
                    {
                        while (tReader.Read())
                        {
                            // UUID is the only column selected, and each value is converted with
                            // ToLong before it is added.
                            long tUuid = tReader[JW_Keyword.UUID].ToLong();
                            tUuids.Add(tUuid);
                        }
                    }
                }
                return tUuids;
            }
            catch (Exception tE)
            {
                ServiceHost.LogManager.GetInstance().Print.Error("获取关键词UUIDS出错：" + tE);
                // Null here also means failure, matching the cancel path at the top.
                return null;
            }
        }

        /// <summary>
        /// 按条件挑出唯一符合的一个
        /// </summary>
        /// <param name="aSourceList"></param>
        /// <returns></returns>
        private static MKeyword PickSingleMatch(List<MKeyword> aSourceList, EDelRepeatKeywordType aDelType)
        {
            MKeyword tPick = null;
            // Null or empty input gives null at once, without entering the try.
            if (aSourceList == null || aSourceList.Count == 0) { return tPick; }
            try
            {
                List<MKeyword> tMatches = new List<MKeyword>();
                // Each case filters on one property of the copies; a type with no case leaves
                // tMatches as the empty list and so picks nothing.
                switch (aDelType)
                {
                    case EDelRepeatKeywordType.AuditFirst:
                        tMatches = aSourceList.FindAll(p => p.AuditStatus == ESmallIcon.STATUS_AUDIT_FIRST);
                        break;
                    case EDelRepeatKeywordType.AuditReject:
                        tMatches = aSourceList.FindAll(p => p.AuditStatus == ESmallIcon.STATUS_AUDIT_REJECT);
                        break;
                    case EDelRepeatKeywordType.AuditSuccess:
                        tMatches = aSourceList.FindAll(p => p.AuditStatus == ESmallIcon.STATUS_AUDIT_SUCCESS);
                        break;
                    // pause and Running split the copies on the Pause flag, true and false.
                    case EDelRepeatKeywordType.pause:
                        tMatches = aSourceList.FindAll(p => p.Pause == true);
                        break;
                    case EDelRepeatKeywordType.Running:
                        tMatches = aSourceList.FindAll(p => p.Pause == false);
                        break;
                    // These two cases test Status against the effect and not-effect values.
                    case EDelRepeatKeywordType.ThisStatusIsNow:
                        tMatches = aSourceList.FindAll(p => p.Status == ESmallIcon.STATUS_EFFECT);
                        break;
                    case EDelRepeatKeywordType.ThisStatusIsPre:
                        tMatches = aSourceList.FindAll(p => p.Status == ESmallIcon.STATUS_NOT_EFFECT );
                        break;
                    // Reserve keeps the copies whose IsParity is Yes.
                    case EDelRepeatKeywordType.Reserve:
                        tMatches = aSourceList.FindAll(p => p.IsParity == EIsParity.Yes);
                        break;

                }

                // Only an exact single match is chosen. Example: five copies with aType pause and
                // two of them paused give null, as do five with none paused; one paused copy is
                // returned.
                if (tMatches != null && tMatches.Count == 1)
                {
                    tPick = tMatches[0];
                }
                return tPick;
            }
            catch (Exception tE)
            {
                ServiceHost.LogManager.GetInstance().Print.Error("获取唯一关键词UUIDS：" + tE);
                // On an exception the group yields no pick, the same as when no single match
                // exists.
                return null;
            }
        }
    }
}
