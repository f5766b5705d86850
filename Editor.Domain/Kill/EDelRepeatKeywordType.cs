namespace Editor.Domain.Kill
{
    /// <summary>
    /// Which row of a group of duplicate keywords is deleted: the one row in that state.
    /// </summary>
    public enum EDelRepeatKeywordType
    {
        AuditFirst,
        AuditReject,
        AuditSuccess,
        pause,
        Running,
        ThisStatusIsNow,
        ThisStatusIsPre,
        Reserve
    }
}
