/*
 * Holds, as string constants, the column titles that batch files use for group, idea and keyword
 * fields.
 */
namespace Editor.BLL.ImportExport.Batch
{
    /// <summary>
    /// The column titles of batch files, as the user sees them.
    /// </summary>
    public class BatchConst
    {
        public const string GroupStatus = "推广单元状态";
        public const string GroupName = "推广单元名称";
        public const string GroupMaxPrice = "单元出价";
        public const string GroupPriceNormal = "单元CPM出价";
        public const string IdeaStatus = "创意状态";
        public const string IdeaTitle = "创意标题";
        public const string IdeaDescA = "创意描述1";
        public const string IdeaDescB = "创意描述2";
        /// <summary>
        /// IdeaPcDestinationUrl and KeywordPcUrl have the same text, as do IdeaMobileDestinationUrl
        /// and KeywordMobileUrl. A title alone therefore cannot tell an idea column from a keyword
        /// column; BatchColumnItem pairs each title with its DataType.
        /// </summary>
        public const string IdeaPcDestinationUrl = "计算机访问URL";
        public const string IdeaPcDisplayUrl = "计算机显示URL";
        public const string IdeaMobileDestinationUrl = "移动访问URL";
        public const string IdeaMobileDisplayUrl = "移动显示URL";
        public const string IdeaPhone = "电话";
        public const string KeywordStatus = "关键词状态";
        public const string KeywordWord = "关键词名称";
        public const string KeywordLocalize = "关键词定位";
        public const string KeywordPrice = "关键词出价";
        public const string KeywordPcUrl = "计算机访问URL";
        public const string KeywordMobileUrl = "移动访问URL";
        public const string KeywordType = "匹配方式";
    }
}
