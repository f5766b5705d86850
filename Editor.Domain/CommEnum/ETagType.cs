namespace Editor.Domain.CommEnum
{
    /// <summary>
    /// A row's local change not yet uploaded: None for a row with no local change.
    /// </summary>
    public enum ETagType
    {
        None,
        Add,
        AddDel
    }
}
