/*
 * Holds one fixed set of per-call upper limits on how many plans, groups, keywords, ideas and
 * templates a single upload may add, update or delete.
 */
namespace Editor.Domain.Setting
{
    public class UploadSetting
    {
        /// <summary>
        /// These are plain public fields, so any holder of an instance can overwrite a limit after
        /// the constructor has set it.
        /// </summary>
        public int PlanAddCount;

        public int PlanUpdateCount;

        public int PlanDeleteCount;

        public int GroupAddCount;

        public int GroupUpdateCount;

        public int GroupDeleteCount;

        public int KeywordAddCount;

        public int KeywordUpdateCount;

        public int KeywordDeleteCount;

        public int IdeaAddCount;

        public int IdeaUpdateCount;

        public int IdeaDeleteCount;

        public int TemplateAddCount;

        public int TemplateUpdateCount;

        public int TemplateDeleteCount;

        /// <summary>
        /// Every new instance starts from the same values. Deletes get the highest limits for
        /// groups, keywords, ideas and templates (8000, against 2000 to 4000 for adds and updates).
        /// Plans run the other way: 10 deletes against 80 adds or updates.
        /// </summary>
        public UploadSetting()
        {
            // 推广计划单次最多能增加个数
            this.PlanAddCount = 80;
            // 推广计划单次最多能修改个数
            this.PlanUpdateCount = 80;
            // 推广计划单次最多能删除个数
            this.PlanDeleteCount = 10;
            // 推广单元单次最多能增加个数
            this.GroupAddCount = 3000;
            // 推广单元单次最多能修改个数
            this.GroupUpdateCount = 3000;
            // 推广单元单次最多能删除个数
            this.GroupDeleteCount = 8000;
            // 关键词单次最多能增加个数
            this.KeywordAddCount = 4000;
            // 关键词单次最多能修改个数
            this.KeywordUpdateCount = 4000;
            // 关键词单次最多能删除个数
            this.KeywordDeleteCount = 8000;
            // 推广创意单次最多能增加个数
            this.IdeaAddCount = 2000;
            // 推广创意单次最多能修改个数
            this.IdeaUpdateCount = 2000;
            // 推广创意单次最多能删除个数
            this.IdeaDeleteCount = 8000;
            // 创意模板单次最多能增加个数
            this.TemplateAddCount = 2000;
            // 创意模板单次最多能修改个数
            this.TemplateUpdateCount = 2000;
            // 创意模板单次最多能删除个数
            this.TemplateDeleteCount = 8000;
        }
    }
}
