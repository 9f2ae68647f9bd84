using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARVOVAN
{
	public partial class FrmCodingReport
	{
		/// <summary>
		/// Shows the title, product and DID above the rows (byte name, address, bit 7 to bit 0).
		/// A later call replaces the earlier report.
		/// </summary>
		public void loaddata(List<string>[] data, string productName, string did, string title)
		{
			this.Text = title;
			LbHeader.Text = title + "\r\nProduct: " + productName + "\r\nDID: " + did;
			DGreport.Rows.Clear();
			foreach (List<string> row in data)
			{
				DGreport.Rows.Add(row.ToArray());
			}
		}
	}
}
