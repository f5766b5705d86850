using Editor.Domain.CommEnum;

namespace Editor.Domain.Kill
{
    /// <summary>
    /// How duplicate keywords are found: at which level, and whether the match type and phrase
    /// type must be the same.
    /// </summary>
    public class DelRepeatKeywordSetting
    {
        public EDataType TargetType { get; set; }
        public bool IsSameMode { get; set; }
        public bool IsSamePhrash { get; set; }
    }
}
