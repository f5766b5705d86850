using System.Collections.Generic;
using System.Linq;
using Editor.Domain.CommEnum;

namespace Editor.BLL.Factory
{
    /// <summary>
    /// The grid's index of rows: which rows stand under each parent, by data type.
    /// </summary>
    public class GridIndexFactory
    {
        /// <summary>
        /// Each row's parent UUID, by data type and row UUID.
        /// </summary>
        private readonly Dictionary<EDataType, Dictionary<long, long>> parents = new Dictionary<EDataType, Dictionary<long, long>>();

        public void Add(EDataType aType, long aParentUuid, long aUuid)
        {
            if (!parents.ContainsKey(aType))
            {
                parents[aType] = new Dictionary<long, long>();
            }
            parents[aType][aUuid] = aParentUuid;
        }

        public void Delete(EDataType aType, long aUuid)
        {
            if (parents.ContainsKey(aType))
            {
                parents[aType].Remove(aUuid);
            }
        }

        public List<long> GetUuids(EDataType aType, long aParentUuid)
        {
            if (!parents.ContainsKey(aType))
            {
                return new List<long>();
            }
            return parents[aType].Where(p => p.Value == aParentUuid).Select(p => p.Key).ToList();
        }
    }
}
