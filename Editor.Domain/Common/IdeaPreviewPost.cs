/*
 * Declares an empty class; it has no members to carry data.
 */
namespace Editor.Domain.Common
{
	public class IdeaPreviewPost
	{
	}
}
