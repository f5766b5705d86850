/*
 * Names a selected column; SQLiteKeyword reads only ColumnName.
 */
namespace Editor.Domain.SQL.Model
{
    public class SqlColumn
    {
        public string ColumnName { get; set; }
        public string TableName { get; set; }
    }
}
