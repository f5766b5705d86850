using Editor.Domain.SQL.Enum;

namespace Editor.Domain.SQL.Model
{
    /// <summary>
    /// One condition on a column: equal to Value, or, when Value is a list, in it.
    /// </summary>
    public class SqlWhere
    {
        public ESqlConnectionSign Sign { get; set; }
        public string ColumnName { get; set; }
        public object Value { get; set; }
    }
}
