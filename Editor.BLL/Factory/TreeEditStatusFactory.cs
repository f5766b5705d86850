using System.Collections.Generic;
using Editor.Domain.CommEnum;

namespace Editor.BLL.Factory
{
    /// <summary>
    /// The tree nodes whose data of a type has been edited.
    /// </summary>
    public class TreeEditStatusFactory
    {
        private readonly HashSet<KeyValuePair<EDataType, long>> edits = new HashSet<KeyValuePair<EDataType, long>>();

        public void Add(EDataType aType, long aUuid)
        {
            edits.Add(new KeyValuePair<EDataType, long>(aType, aUuid));
        }

        public bool Contains(EDataType aType, long aUuid)
        {
            return edits.Contains(new KeyValuePair<EDataType, long>(aType, aUuid));
        }
    }
}
