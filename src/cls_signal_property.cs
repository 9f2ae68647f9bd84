using Microsoft.VisualBasic;

namespace GARVOVAN
{
    /// <summary>
    /// Class dung de luu cac thong so delay, slewrate
    /// cua cac input/output tren so do
    /// </summary>
	public class cls_signal_property
	{
		public string delay_on;
		public string delay_off;
		public string slewrate_on;
		public string slewrate_off;
		/// <summary>
		/// Only unit gets a default (""); the delay and slew-rate fields start null.
		/// </summary>
		public string unit;
		
		public cls_signal_property()
		{
			unit = "";
		}
	}
}
