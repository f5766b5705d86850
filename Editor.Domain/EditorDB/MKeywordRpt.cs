/*
 * Subclasses JW_KeywordRpt with no added members; its empty constructor just runs the base one.
 */
namespace Editor.Domain.EditorDB
{
	public class MKeywordRpt : JW_KeywordRpt
	{
		public MKeywordRpt()
		{
		}
	}
}
