namespace GARVOVAN
{
	/// <summary>
	/// Die ACT27110 of the charge controller (ACT27110_Chg).
	/// </summary>
	public class ACT27110
	{
		/// <summary>
		/// The inputs the charger's ADC measures, in the order of the values of its channel field.
		/// </summary>
		public enum ADCChannel
		{
			VIN,
			VBAT,
			IBAT,
			TEMP
		}
	}
}
