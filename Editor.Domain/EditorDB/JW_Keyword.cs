/*
 * Gives the keyword table's name and its column names as constants for building SQL.
 */
namespace Editor.Domain.EditorDB
{
	/// <summary>
	/// The keyword table: its name and its column names, one column each.
	/// </summary>
	public class JW_Keyword
	{
		/// <summary>
		/// SQLiteKeyword collects every literal field except the one named TableName as its column
		/// list. Any constant added here is therefore treated as a real table column, and renaming
		/// this field would make the table name count as a column.
		/// </summary>
		public const string TableName = "JW_Keyword";
		public const string UUID = "UUID";
		public const string PlanUUID = "PlanUUID";
		public const string PlanID = "PlanID";
		public const string GroupUUID = "GroupUUID";
		public const string GroupID = "GroupID";
		public const string Keyword = "Keyword";
		public const string PriceType = "PriceType";
		public const string PVgTypeValue = "PVgTypeValue";
		public const string Device = "Device";
		public const string LandingPageValue = "LandingPageValue";
		public const string AllUrl = "AllUrl";
		public const string ShowUrl = "ShowUrl";
		public const string DestinationUrl = "DestinationUrl";
		public const string IsExcludeUuid = "IsExcludeUuid";
		public const string PhrashType = "PhrashType";
		public const string AuditStatus = "AuditStatus";
		public const string Status = "Status";
		public const string Pause = "Pause";
		public const string IsParity = "IsParity";
		public const string Tag = "Tag";
		public const string LastUpdateTime = "LastUpdateTime";
		public const string CustomKwgType = "CustomKwgType";
		public const string Field1 = "Field1";
	}
}
