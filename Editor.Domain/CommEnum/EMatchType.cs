namespace Editor.Domain.CommEnum
{
    /// <summary>
    /// A keyword's phrase match type; None for a row of none of them.
    /// </summary>
    public enum EMatchType
    {
        None,
        BroadDestination,
        AccurateDestination,
        BroadWord
    }
}
