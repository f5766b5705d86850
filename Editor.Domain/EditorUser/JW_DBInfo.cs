using System;

namespace Editor.Domain.EditorUser
{
    /// <summary>
    /// A row of the JW_DBInfo table: one property per column that CDBInfo names.
    /// </summary>
    public class JW_DBInfo
    {
        public string Version { get; set; }
        public DateTime LastUpdateTime { get; set; }
    }
}
