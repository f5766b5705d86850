/*
 * Serializable data holder pairing an area name with level, code and parent code numbers, all
 * settable.
 */
namespace Editor.Domain.Common
{
    using System;

    [Serializable]
    public class RegionItem
    {
        public string areaname { get; set; }
        public long arealevel { get; set; }
        public long areacode { get; set; }
        public long parentareacode { get; set; }
    }
}
