/*
 * Carries five numbered description-and-URL pairs for a sublink preview, plus its post.
 */
namespace Editor.Domain.Common
{
	public class SublinkPreviewModel
	{
		public string Des1;
		public string Des1URL;
		public string Des2;
		public string Des2URL;
		public string Des3;
		public string Des3URL;
		public string Des4;
		public string Des4URL;
		public string Des5;
		public string Des5URL;
		public IdeaPreviewPost Post;

		public SublinkPreviewModel()
		{
			// Every description and URL starts empty, while Post is left null.
			Des1 = "";
			Des1URL = "";
			Des2 = "";
			Des2URL = "";
			Des3 = "";
			Des3URL = "";
			Des4 = "";
			Des4URL = "";
			Des5 = "";
			Des5URL = "";
		}
	}
}
