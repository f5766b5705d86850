namespace Editor.Domain.SQL.Enum
{
    /// <summary>
    /// How a condition joins the ones before it.
    /// </summary>
    public enum ESqlConnectionSign
    {
        And
    }
}
