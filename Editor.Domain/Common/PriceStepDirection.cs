/*
 * Declares an enum with no named values.
 */
namespace Editor.Domain.Common
{
	public enum PriceStepDirection
	{
	}
}
