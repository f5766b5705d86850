/*
 * Subclasses JW_Tag with no new members; its constructor only runs the base constructor.
 */
namespace Editor.Domain.EditorDB
{
	public class MTag : JW_Tag
	{
		public MTag()
		{
		}
	}
}
