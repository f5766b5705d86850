/*
 * Holds string constants for user fields, each value spelled exactly like its field name.
 */
namespace Editor.Domain.EditorUser.TableColumn
{
    public class CUser
    {
        public const string ID = "ID";
        public const string AccountName = "AccountName";
        public const string LoginName = "LoginName";
        public const string LoginPassword = "LoginPassword";
        public const string AgentName = "AgentName";
        public const string AccessToken = "AccessToken";
        public const string RefreshToken = "RefreshToken";
        /// <summary>
        /// Carries the same string as CDBInfo.LastUpdateTime, so both classes yield one identical
        /// value.
        /// </summary>
        public const string LastUpdateTime = "LastUpdateTime";

        public CUser() { }
    }
}
