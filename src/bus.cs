/*
 * Holds a bus's name, its kind of bus and whether it is an input or an output.
 */
namespace GARVOVAN
{
	public class bus
	{
		public enum Direction_Bus
		{
			None,
			Input,
			Output
		}

		public enum Type_Bus
		{
			None,
			Db,
			GB_SUVLO,
			GB_SLEEP,
			GB_DPSL,
			GB_AUXIN,
			GB_PBIN,
			GB_RSTO
		}

		public string BusName;
		public Type_Bus TypeBus;
		public Direction_Bus DirectionBus;
	}
}
