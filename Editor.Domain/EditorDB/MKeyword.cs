using System;
using Editor.Domain.CommEnum;

namespace Editor.Domain.EditorDB
{
	/// <summary>
	/// A row of JW_Keyword; each property is read from the column of its own name.
	/// </summary>
	public class MKeyword
	{
		public long UUID { get; set; }
		public long GroupUUID { get; set; }
		public string Keyword { get; set; }
		public int PriceType { get; set; }
		public int PVgTypeValue { get; set; }
		public int Device { get; set; }
		public string LandingPageValue { get; set; }
		public string DestinationUrl { get; set; }
		public long IsExcludeUuid { get; set; }
		public EMatchType PhrashType { get; set; }
		public ESmallIcon AuditStatus { get; set; }
		public ESmallIcon Status { get; set; }
		public bool Pause { get; set; }
		public EIsParity IsParity { get; set; }
		public ETagType Tag { get; set; }
		public DateTime LastUpdateTime { get; set; }
	}
}
