/*
 * Derives from JW_NegativeWord unchanged; the empty public constructor defers entirely to the
 * base.
 */
namespace Editor.Domain.EditorDB
{
	public class MNegativeWord : JW_NegativeWord
	{
		public MNegativeWord()
		{
		}
	}
}
