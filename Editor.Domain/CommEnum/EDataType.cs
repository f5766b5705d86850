namespace Editor.Domain.CommEnum
{
    /// <summary>
    /// The kinds of data in the account tree.
    /// </summary>
    public enum EDataType
    {
        Account,
        Plan,
        Group,
        Keyword,
        Idea
    }
}
