/*
 * Holds a price value with its bounds, unit and step direction.
 */
namespace Editor.Domain.Common
{
	public class PriceEditModel
	{
		public PriceStepDirection Direction;
		public double MaxValue;
		public double MinValue;
		public PriceUnit Unit;
		public double Value;

		public PriceEditModel()
		{
			// All three numbers start at -1 rather than zero.
			MaxValue = -1;
			MinValue = -1;
			Value = -1;
		}
	}
}
