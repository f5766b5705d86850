/*
 * Carries the text fields of an idea preview and its post; the constructor empties every string
 * but leaves Post null.
 */
namespace Editor.Domain.Common
{
	public class IdeaPreviewModel
	{
		public string Desc1;
		public string Desc2;
		public IdeaPreviewPost Post;
		public string ShowUrl;
		public string Title;
		public string VisitUrl;

		public IdeaPreviewModel()
		{
			Desc1 = "";
			Desc2 = "";
			ShowUrl = "";
			Title = "";
			VisitUrl = "";
		}
	}
}
