/*
 * Supplies the keyword data access as a new SQLite-backed instance.
 */
using Editor.DalInterface.EditorDB;
using Editor.DalSQLite.EditorDB;

namespace Editor.DalInterface.Factory
{
    public class DalFactory
    {
        public static IKeyword CreateKeyword()
        {
            return new SQLiteKeyword();
        }
    }
}
