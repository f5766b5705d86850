namespace Editor.Domain.EditorDB
{
	/// <summary>
	/// Base of MTag; no file names a field of it, so it holds none.
	/// </summary>
	public class JW_Tag
	{
	}
}
