namespace Editor.Domain.CommEnum
{
    /// <summary>
    /// A row's audit and effect status, as its small icon shows it.
    /// </summary>
    public enum ESmallIcon
    {
        STATUS_AUDIT_FIRST,
        STATUS_AUDIT_REJECT,
        STATUS_AUDIT_SUCCESS,
        STATUS_EFFECT,
        STATUS_NOT_EFFECT
    }
}
