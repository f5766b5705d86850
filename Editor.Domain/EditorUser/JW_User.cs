using System;

namespace Editor.Domain.EditorUser
{
    /// <summary>
    /// A row of the JW_User table: one property per column that CUser names.
    /// </summary>
    public class JW_User
    {
        public long ID { get; set; }
        public string AccountName { get; set; }
        public string LoginName { get; set; }
        public string LoginPassword { get; set; }
        public string AgentName { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime LastUpdateTime { get; set; }
    }
}
