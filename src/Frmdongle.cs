using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	/// <summary>
	/// Dongle II tool: the switches, supply and programming voltages and ID pins of the FX2
	/// dongle (Usbs.Usb). Every change goes through DongleII, whose guards may refuse it, so the
	/// boxes are always shown again from the dongle's state.
	/// </summary>
	public partial class Frmdongle : Form
	{
		private bool Updating;

		private void Frmdongle_Load(object sender, EventArgs e)
		{
			NudVDD.Value = (decimal)Usbs.Usb.VDD;
			ShowState();
		}

		private void ShowState()
		{
			Updating = true;
			var withBlock = Usbs.Usb;
			ChkExternalI2C.Checked = withBlock.SW_ExternalI2C;
			ChkInternalI2C.Checked = withBlock.SW_InternalI2C;
			ChkErase.Checked = withBlock.SW_Erase;
			ChkFlash.Checked = withBlock.SW_Flash;
			ChkFEtoSCL.Checked = withBlock.SW_FEtoSCL;
			ChkTMtoSDA.Checked = withBlock.SW_TMtoSDA;
			ChkTestMode.Checked = withBlock.SW_TestMode;
			CheckBox[] ids = new CheckBox[] { ChkID0, ChkID1, ChkID2, ChkID3, ChkID4, ChkID5 };
			for (int i = 0; i <= 5; i++)
			{
				// The pins are read back live, since set_ID does not update the cached port bytes.
				ids[i].Checked = withBlock.ReadID(i) == 1;
			}
			LbPins.Text = "FE pin: " + Conversions.ToString(withBlock.VFEpin) + " V   TM pin: " + Conversions.ToString(withBlock.VTMpin) + " V";
			LbVersion.Text = "Version " + Conversions.ToString(withBlock.Version);
			Updating = false;
		}

		private void ChkSwitch_CheckedChanged(object sender, EventArgs e)
		{
			if (Updating)
			{
				return;
			}
			var withBlock = Usbs.Usb;
			if (sender == ChkExternalI2C)
			{
				withBlock.SW_ExternalI2C = ChkExternalI2C.Checked;
			}
			else if (sender == ChkInternalI2C)
			{
				withBlock.SW_InternalI2C = ChkInternalI2C.Checked;
			}
			else if (sender == ChkErase)
			{
				withBlock.SW_Erase = ChkErase.Checked;
			}
			else if (sender == ChkFlash)
			{
				withBlock.SW_Flash = ChkFlash.Checked;
			}
			else if (sender == ChkFEtoSCL)
			{
				withBlock.SW_FEtoSCL = ChkFEtoSCL.Checked;
			}
			else if (sender == ChkTMtoSDA)
			{
				withBlock.SW_TMtoSDA = ChkTMtoSDA.Checked;
			}
			else if (sender == ChkTestMode)
			{
				withBlock.SW_TestMode = ChkTestMode.Checked;
			}
			ShowState();
		}

		private void ChkID_CheckedChanged(object sender, EventArgs e)
		{
			if (Updating)
			{
				return;
			}
			CheckBox chk = (CheckBox)sender;
			Usbs.Usb.set_ID(Conversions.ToInteger(chk.Text.Substring(2)), chk.Checked);
			ShowState();
		}

		private void BtnVDD_Click(object sender, EventArgs e)
		{
			Usbs.Usb.VDD = (double)NudVDD.Value;
			ShowState();
		}

		/// <summary>
		/// A positive voltage puts the erase level on FE, a negative one the flash level, 0 opens
		/// both.
		/// </summary>
		private void BtnFE_Click(object sender, EventArgs e)
		{
			Usbs.Usb.SetFEpin((double)NudFE.Value);
			ShowState();
		}

		private void BtnTM_Click(object sender, EventArgs e)
		{
			Usbs.Usb.SetTMpin((double)NudTM.Value);
			ShowState();
		}

		private void BtnReset_Click(object sender, EventArgs e)
		{
			Usbs.Usb.Reset();
			NudVDD.Value = (decimal)Usbs.Usb.VDD;
			ShowState();
		}
	}
}
