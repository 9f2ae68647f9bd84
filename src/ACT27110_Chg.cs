using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	/// <summary>
	/// Charge controller of die ACT27110. Each UserCombobox is one register field (addr, on the
	/// primary or secondary I2C device); the connection box sets which input turns the charger
	/// on (ON), which qualifies it (QUAL) and where its OK status goes, each a field named in the
	/// combo's Tag. Read and Write move all fields through ModuleACT27110 and the dongle.
	/// </summary>
	public partial class ACT27110_Chg : Form
	{
		private void ACT27110_Chg_Load(object sender, EventArgs e)
		{
			UcADC.sValuesText = new List<string>(Enum.GetNames(typeof(ACT27110.ADCChannel)));
			foreach (UserCombobox uc in Fields())
			{
				uc.Label1.Text = uc.sName;
				uc.MyComboBox1.Items.AddRange(uc.sValuesText.ToArray());
			}
			foreach (byte adr in ModuleACT27110.arrI2CAdr)
			{
				CbbPri.Items.Add("0x" + Mfunction.Hexval(adr));
				CbbSec.Items.Add("0x" + Mfunction.Hexval(adr));
			}
			// The first two addresses of the list, unless addresses were chosen before.
			CbbPri.SelectedIndex = Math.Max(Array.IndexOf(ModuleACT27110.arrI2CAdr, ModuleACT27110.PriI2C_Addr), 0);
			CbbSec.SelectedIndex = Math.Max(Array.IndexOf(ModuleACT27110.arrI2CAdr, ModuleACT27110.SecI2C_Addr), 1);
		}

		private UserCombobox[] Fields()
		{
			return new UserCombobox[] { UcChgEnable, UcChgCurrent, UcChgVoltage, UcInputLimit, UcADC };
		}

		private ComboBox[] Connections()
		{
			return new ComboBox[] { SelCharger.CbbON, SelCharger.CbbQUAL, SelCharger.CbbOK };
		}

		private void CbbPri_SelectedIndexChanged(object sender, EventArgs e)
		{
			ModuleACT27110.PriI2C_Addr = ModuleACT27110.arrI2CAdr[CbbPri.SelectedIndex];
		}

		private void CbbSec_SelectedIndexChanged(object sender, EventArgs e)
		{
			ModuleACT27110.SecI2C_Addr = ModuleACT27110.arrI2CAdr[CbbSec.SelectedIndex];
		}

		private void BtnRead_Click(object sender, EventArgs e)
		{
			bool ok = true;
			foreach (UserCombobox uc in Fields())
			{
				ok = uc.ReadCombo() & ok;
			}
			foreach (ComboBox cbb in Connections())
			{
				uint value = 0;
				if (ModuleACT27110.ReadNByte(ModuleACT27110.TypeDev.Pri, Conversions.ToString(cbb.Tag), ref value))
				{
					cbb.SelectedIndex = (int)value;
				}
				else
				{
					ok = false;
				}
			}
			LbStatus.Text = ok ? "Read Success" : "Read Failure";
		}

		/// <summary>
		/// Writes every field that has a value; each write keeps the other bits of its register.
		/// </summary>
		private void BtnWrite_Click(object sender, EventArgs e)
		{
			bool ok = true;
			foreach (UserCombobox uc in Fields())
			{
				if (uc.MyComboBox1.SelectedIndex >= 0)
				{
					ok = !Equals(ModuleACT27110.WriteNByte(uc.sDevice, uc.addr, (uint)uc.MyComboBox1.SelectedIndex), false) & ok;
				}
			}
			foreach (ComboBox cbb in Connections())
			{
				if (cbb.SelectedIndex >= 0)
				{
					ok = !Equals(ModuleACT27110.WriteNByte(ModuleACT27110.TypeDev.Pri, Conversions.ToString(cbb.Tag), (uint)cbb.SelectedIndex), false) & ok;
				}
			}
			LbStatus.Text = ok ? "Write Success" : "Write Failure";
		}
	}
}
