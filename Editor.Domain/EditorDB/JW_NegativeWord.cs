namespace Editor.Domain.EditorDB
{
	/// <summary>
	/// Base of MNegativeWord; no file names a field of it, so it holds none.
	/// </summary>
	public class JW_NegativeWord
	{
	}
}
