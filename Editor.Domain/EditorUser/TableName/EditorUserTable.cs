/*
 * Holds two name constants whose strings equal the JW_DBInfo and JW_User type names.
 */
namespace Editor.Domain.EditorUser.TableName
{
    public class EditorUserTable
    {
        public const string JW_DBInfo = "JW_DBInfo";
        public const string JW_User = "JW_User";

        public EditorUserTable() { }
    }
}
