/*
 * Mirrors the I2C settings held in Mfunction: the Load handler fills the lists and selects the
 * saved values, and each SelectedIndexChanged handler writes a choice back. Because the Load
 * handler sets selections in code, those same handlers run during loading and rewrite the settings
 * with what the form now shows. The ID1 and ID2 mode boxes share one handler, which always
 * rebuilds the combined "ID1/ID2" string from both boxes.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	public partial class FrmI2CSetting : Form
	{
		private void cbxUSBSpeedMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is "Slow Mode" and index 1 is "Quick Mode".
			if (cbxUSBSpeedMode.SelectedIndex > 0)
			{
				Mfunction.I2CQuickMode = true;
			}
			else
			{
				Mfunction.I2CQuickMode = false;
			}
		}

		private void cbxI2CClockMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Globals.glb_stt_unlock)
			{
				// The list text itself, e.g. "400 Khz", is passed to the adapter.
				string freq = cbxI2CClockMode.Text;
				Mfunction.FT232DEVICE.SetI2CFreq(freq);
			}

			// A rate above 100 Khz is stored by its place in the list, so the form shows it again;
			// the FX2 dongle runs every such rate at 400 Khz. The exact rate reaches the adapter
			// only through SetI2CFreq when unlocked.
			if (cbxI2CClockMode.SelectedIndex > 0)
			{
				Mfunction.I2CFrequency = (Mfunction.I2CClock)cbxI2CClockMode.SelectedIndex;
			}
			else
			{
				// Covers index 0 and also -1 when nothing is selected.
				Mfunction.I2CFrequency = Mfunction.I2CClock._100Khz;
			}
		}

		private void FrmI2CSetting_Load(object sender, EventArgs e)
		{
			cbxI2CMode.Items.Clear();
			CbbI2CMode2.Items.Clear();

			cbxI2CMode.Visible = true;
			Label3.Visible = true;

			// I2CConfig holds the ID1 modes, then a "/", then the ID2 modes, each comma-separated;
			// with no "/", only ID1 is shown.
			string[] sMode = Strings.Split(Globals.Die.I2CConfig, "/");
			string[] sMode0 = Strings.Split(sMode[0], ",");
			cbxI2CMode.Items.AddRange(sMode0);

			if ((sMode.Length > 1))
			{
				string[] sMode1 = Strings.Split(sMode[1], ",");
				CbbI2CMode2.Items.AddRange(sMode1);

				CbbI2CMode2.Visible = true;
				Label4.Visible = true;
			}
			else
			{
				CbbI2CMode2.Visible = false;
				Label4.Visible = false;
			}

			// The saved value has the same "ID1/ID2" shape that cbxI2CMode_SelectedIndexChanged
			// builds.
			sMode = Strings.Split(Mfunction.I2C_Addresses_Sel_Setting, "/");
			try
			{
				cbxI2CMode.SelectedItem = sMode[0];
			}
			catch (Exception)
			{

				cbxI2CMode.SelectedIndex = 0;

			}

			// With no "/" in the saved value, sMode[1] throws and the first ID2 entry is chosen,
			// if there is one.
			try
			{
				CbbI2CMode2.SelectedItem = sMode[1];
			}
			catch (Exception)
			{
				if (CbbI2CMode2.Items.Count > 0)
				{
					CbbI2CMode2.SelectedIndex = 0;
				}

			}

			if (Mfunction.I2CQuickMode)
			{
				cbxUSBSpeedMode.SelectedIndex = 1;
			}
			else
			{
				cbxUSBSpeedMode.SelectedIndex = 0;
			}

			//freq
			cbxI2CClockMode.Items.Clear();
			if (Mfunction.FT232DEVICE.Connected)
			{
				cbxI2CClockMode.Items.AddRange(new object[] { "100 Khz", "400 Khz", "1000 Khz", "2000 Khz", "4000 Khz", "5000 Khz", "6670 Khz", "10000 Khz" });
			}
			else
			{
				cbxI2CClockMode.Items.AddRange(new object[] { "100 Khz", "400 Khz" });
			}
			// Each I2CClock value is its position in this list; without the FT232 a faster rate
			// shows as 400 Khz.
			cbxI2CClockMode.SelectedIndex = Math.Min((int)Mfunction.I2CFrequency, cbxI2CClockMode.Items.Count - 1);
			// When locked, the pull-up controls stay hidden as set in the designer.
			if (Globals.glb_stt_unlock)
			{
				cbxUSBSpeedMode.Enabled = true;
				cbxI2CClockMode.Enabled = true;

				Cb_internalPU.Visible = true;
				Lb_internalPU.Visible = true;
				// Stored as an index: 0 is Disable, 1 is Enable.
				Cb_internalPU.SelectedIndex = Mfunction.FT232_EnableIntenalPU;

			}
			else
			{
				cbxUSBSpeedMode.Enabled = false;
				cbxI2CClockMode.Enabled = false;
			}
		}

		private void cbxI2CMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				Mfunction.I2C_Addresses_Sel_Setting = cbxI2CMode.SelectedItem.ToString();
				if (CbbI2CMode2.Items.Count > 0)
				{
					// Saved as "ID1/ID2", e.g. "A" and "B" give "A/B".
					Mfunction.I2C_Addresses_Sel_Setting = Mfunction.I2C_Addresses_Sel_Setting + "/" + CbbI2CMode2.SelectedItem.ToString();
				}

			}
			catch (Exception)
			{
				// Reached when either box has no selection, so SelectedItem is null.
				Mfunction.I2C_Addresses_Sel_Setting = "AutoScan";
			}
		}

		private void Cb_internalPU_SelectedIndexChanged(object sender, EventArgs e)
		{
			Mfunction.FT232_EnableIntenalPU = Cb_internalPU.SelectedIndex;
		}
	}
}
