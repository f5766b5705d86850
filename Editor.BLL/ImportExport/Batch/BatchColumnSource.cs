/*
 * Holds fixed column catalogues for batch import and export of groups, ideas and keywords. Each
 * entry pairs a data type, a camelCase column key and a display title from BatchConst. The Select
 * lists hold each type's own fields. The Contain lists hold the same fields with a status column
 * in front and, for ideas and keywords, a groupName column after it. All six are static fields
 * built once and read directly by callers.
 */
using System.Collections.Generic;
using Editor.Domain.CommEnum;

namespace Editor.BLL.ImportExport.Batch
{
    /// <summary>
    /// Has no instance members and serves only to hold the shared lists.
    /// </summary>
    public class BatchColumnSource
    {
        /// <summary>
        /// Every item is tagged EDataType.Group so that mixed lists can still be split by type. The
        /// field is a public static reference to a single List, so any caller that adds, removes or
        /// reorders items changes what every later reader sees.
        /// </summary>
        public static List<BatchColumnItem> Select_Group_Source
            = new List<BatchColumnItem>()
        {
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "groupName", Title = BatchConst.GroupName},
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "maximumCPC", Title = BatchConst.GroupMaxPrice},
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "groupCpmPrice", Title = BatchConst.GroupPriceNormal}
        };

        /// <summary>
        /// The pcDestinationUrl and mobileDestinationUrl keys also appear in the keyword lists with
        /// different titles. A column key alone therefore does not identify a field; the DataType
        /// has to be checked as well.
        /// </summary>
        public static List<BatchColumnItem> Select_Idea_Source
            = new List<BatchColumnItem>()
        {
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "title", Title = BatchConst.IdeaTitle},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "description1", Title = BatchConst.IdeaDescA},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "description2", Title = BatchConst.IdeaDescB},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "pcDestinationUrl", Title = BatchConst.IdeaPcDestinationUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "pcDisplayUrl", Title = BatchConst.IdeaPcDisplayUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "mobileDestinationUrl", Title = BatchConst.IdeaMobileDestinationUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "mobileDisplayUrl", Title = BatchConst.IdeaMobileDisplayUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "phone", Title = BatchConst.IdeaPhone},
        };

        /// <summary>
        /// The key and title names differ here: physicalId is titled by BatchConst.KeywordLocalize
        /// and matchType by BatchConst.KeywordType.
        /// </summary>
        public static List<BatchColumnItem> Select_Keyword_Source
            = new List<BatchColumnItem>()
        {
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "word", Title = BatchConst.KeywordWord},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "physicalId", Title = BatchConst.KeywordLocalize},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "price", Title = BatchConst.KeywordPrice},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "pcDestinationUrl", Title = BatchConst.KeywordPcUrl},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "mobileDestinationUrl", Title = BatchConst.KeywordMobileUrl},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "matchType", Title = BatchConst.KeywordType},
        };

        /// <summary>
        /// This is Select_Group_Source with status in front, giving 4 items instead of 3. groupName
        /// is already present, so no extra column is added for it.
        /// </summary>
        public static List<BatchColumnItem> Contain_Group_Source
            = new List<BatchColumnItem>()
        {
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "status", Title = BatchConst.GroupStatus},
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "groupName", Title = BatchConst.GroupName},
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "maximumCPC", Title = BatchConst.GroupMaxPrice},
            new BatchColumnItem(){ DataType =  EDataType.Group, Column = "groupCpmPrice", Title = BatchConst.GroupPriceNormal}
        };

        /// <summary>
        /// This is Select_Idea_Source with status and groupName in front, giving 8 + 2 = 10 items.
        /// The groupName entry is tagged Idea but uses BatchConst.GroupName, the same title as the
        /// group lists.
        /// </summary>
        public static List<BatchColumnItem> Contain_Idea_Source
            = new List<BatchColumnItem>()
        {
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "status", Title = BatchConst.IdeaStatus},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "groupName", Title = BatchConst.GroupName},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "title", Title = BatchConst.IdeaTitle},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "description1", Title = BatchConst.IdeaDescA},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "description2", Title = BatchConst.IdeaDescB},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "pcDestinationUrl", Title = BatchConst.IdeaPcDestinationUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "pcDisplayUrl", Title = BatchConst.IdeaPcDisplayUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "mobileDestinationUrl", Title = BatchConst.IdeaMobileDestinationUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "mobileDisplayUrl", Title = BatchConst.IdeaMobileDisplayUrl},
            new BatchColumnItem(){ DataType =  EDataType.Idea, Column = "phone", Title = BatchConst.IdeaPhone}
        };

        /// <summary>
        /// Status and groupName come before the six Select_Keyword_Source fields, for 8 items in
        /// total. Adding a keyword field to one list does not add it to the other.
        /// </summary>
        public static List<BatchColumnItem> Contain_Keyword_Source
            = new List<BatchColumnItem>()
        {
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "status", Title = BatchConst.KeywordStatus},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "groupName", Title = BatchConst.GroupName},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "word", Title = BatchConst.KeywordWord},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "physicalId", Title = BatchConst.KeywordLocalize},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "price", Title = BatchConst.KeywordPrice},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "pcDestinationUrl", Title = BatchConst.KeywordPcUrl},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "mobileDestinationUrl", Title = BatchConst.KeywordMobileUrl},
            new BatchColumnItem(){ DataType =  EDataType.Keyword, Column = "matchType", Title = BatchConst.KeywordType}
        };
    }
}
