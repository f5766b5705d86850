namespace Editor.Domain.CommEnum
{
    /// <summary>
    /// Whether a keyword is reserved.
    /// </summary>
    public enum EIsParity
    {
        Yes,
        No
    }
}
