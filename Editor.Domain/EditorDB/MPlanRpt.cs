/*
 * Inherits everything from JW_PlanRpt, adding nothing; construction runs only the base
 * constructor.
 */
namespace Editor.Domain.EditorDB
{
	public class MPlanRpt : JW_PlanRpt
	{
		public MPlanRpt()
		{
		}
	}
}
