/*
 * Extends JW_LogRpt without new members; construction only invokes the base parameterless
 * constructor.
 */
namespace Editor.Domain.EditorDB
{
	public class MLogRpt : JW_LogRpt
	{
		public MLogRpt()
		{
		}
	}
}
