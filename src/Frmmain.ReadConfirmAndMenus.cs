/*
 * Drives the main form's hardware actions and menus: writing, reading back and confirming chip
 * registers through whichever adapter is present, plus file, help and dialog commands. Each
 * hardware routine follows one pattern: it checks and sets the shared Usbs.I2CRunning flag, shows
 * a status text, picks the FT232 adapter if connected or else tries to open the USB device, and
 * then reports success or failure in the status strip. Routines suffixed Current act only on
 * Globals.TileInstanceCurrent, while the others act on every instance or device group of
 * Globals.Die. The Ex/Mark methods at the end write or read explicit BRegister lists, merging
 * masked bits into existing byte values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GARVOVAN.My;
using GARVOVAN.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GARVOVAN
{
	public partial class Frmmain : Form
	{
		/// <summary>
		/// Temporarily changes two cached bytes and their hardware registers around a full filter
		/// write, then restores both. Example: if byte 26 of instance 3 is 0x05, register 27 gets
		/// 0x25 during the write and 0x05 again afterwards. flag2 holds the result of the last full
		/// filter write and sets the final status.
		/// </summary>
		public void AA85_WriteFilter()
		{
			// The flag is a reentrancy guard: Application.DoEvents below processes pending UI
			// messages, so a second click could otherwise start another bus transfer mid-sequence.
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			Tsstatus.ForeColor = Color.Blue;
			Tsstatus.Text = "Writing";
			Application.DoEvents();
			// The original values are saved so the cached model can be put back after the filter
			// write; otherwise later writes would keep the temporary values.
			byte b = Globals.Die.instances.Item[3].ByteValue[26];
			byte value = Globals.Die.instances.Item[0].ByteValue[30];
			Globals.Die.instances.Item[3].ByteValue[26] = (byte)(b | 0x20);
			Globals.Die.instances.Item[0].ByteValue[30] = 64;
			if (Mfunction.FT232DEVICE.Connected)
			{
				Mfunction.FT232DEVICE.FT232_WriteByte(72, 254, 64);
				Mfunction.FT232DEVICE.FT232_WriteByte(76, 254, 64);
				// The FT232 path addresses register 27 with a fixed device address, while the USB
				// path below uses the device group stored on instance 3.
				Mfunction.FT232DEVICE.FT232_WriteByte(74, 27, (byte)(b | 0x20));
			}
			else if (Mfunction.USBDEVICE.Connected)
			{
				Usbs.Usb.eWriteByte(72, 254, 64);
				Usbs.Usb.eWriteByte(76, 254, 64);
				Usbs.Usb.eWriteByte(27, (byte)(b | 0x20), Globals.Die.instances.Item[3].tileDeviceGroup);
			}
			if (Mfunction.FT232DEVICE.Connected)
			{
				Mfunction.FT232DEVICE.FT232_WritesAllFilter();
			}
			else if (Usbs.Usb.OpenDeviceUSB())
			{
				Usbs.WritesAllFilter();
			}
			bool flag2;
			if (Mfunction.FT232DEVICE.Connected)
			{
				flag2 = Mfunction.FT232DEVICE.FT232_WritesAllFilter();
			}
			else
			{
				flag2 = (Usbs.Usb.OpenDeviceUSB() ? Usbs.WritesAllFilter() : false);
			}
			// Restores the cached bytes before the hardware register is reset, so memory and chip
			// agree once the method ends.
			Globals.Die.instances.Item[3].ByteValue[26] = b;
			Globals.Die.instances.Item[0].ByteValue[30] = value;
			script_modul.delayms(5);
			if (Mfunction.FT232DEVICE.Connected)
			{
				Mfunction.FT232DEVICE.FT232_WriteByte(74, 27, b);
			}
			else if (Mfunction.USBDEVICE.Connected)
			{
				Usbs.Usb.eWriteByte(27, b, Globals.Die.instances.Item[3].tileDeviceGroup);
			}
			if (flag2)
			{
				Tsstatus.ForeColor = Color.Blue;
				Tsstatus.Text = "Write Success";
			}
			else
			{
				Tsstatus.ForeColor = Color.Red;
				Tsstatus.Text = "Write Failure";
			}
			Usbs.I2CRunning = false;
		}

		public void Readback()
		{
			// Same guard as the write routines; a busy bus makes the call a silent no-op.
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			Tsstatus.ForeColor = Color.Blue;
			Tsstatus.Text = "Reading";
			Application.DoEvents();
			bool flag;
			// Adapter priority: a connected FT232 wins; otherwise the USB device must open, and if
			// neither is available the readback counts as failed.
			if (Mfunction.FT232DEVICE.Connected)
			{
				flag = Mfunction.FT232DEVICE.FT232_ReadbackAll();
			}
			else if (Usbs.Usb.OpenDeviceUSB())
			{
				flag = Usbs.ReadbackAll();
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				Tsstatus.ForeColor = Color.Blue;
				Tsstatus.Text = "Readback Success";
			}
			else
			{
				Tsstatus.ForeColor = Color.Red;
				Tsstatus.Text = "Readback Failure";
			}
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// With isCMI the comparison report appears in a message box and the status is cleared;
		/// otherwise the string from ConfirmAll becomes the status text directly.
		/// </summary>
		public void Confirm(bool isCMI = false)
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			Tsstatus.Text = "Confirming";
			Application.DoEvents();
			if (isCMI)
			{
				string text = Usbs.CompareCMIAll();
				MessageBox.Show(text);
				Tsstatus.Text = "";
			}
			else
			{
				Tsstatus.Text = Usbs.ConfirmAll(false);
			}
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// Returns false both when the bus is busy and when the comparison report contains "Fail"
		/// (case-sensitive). The flag is released before the message box so the modal dialog does
		/// not keep the bus locked.
		/// </summary>
		public bool ConfirmWriting(List<BRegister> lstReg)
		{
			if (Usbs.I2CRunning)
			{
				return false;
			}
			Usbs.I2CRunning = true;
			Tsstatus.Text = "Confirming";
			Application.DoEvents();
			string text = Usbs.CompareCMIAll();
			Usbs.I2CRunning = false;
			if (text.Contains("Fail"))
			{
				text = "Writing is failed! " + text;
				MessageBox.Show(text);
				Tsstatus.Text = "";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Resets Mfunction.Confirm_Status so this run starts from an empty status, then confirms
		/// each device group in turn through the first I2C address in its list.
		/// </summary>
		public void ConfirmAllbit()
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			Tsstatus.Text = "Confirming";
			Application.DoEvents();
			Mfunction.Confirm_Status = "";
			int num = Globals.Die.DeviceGroups.Item.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				Usbs.GroupIDConfirmAllBit(Globals.Die.DeviceGroups.Item[i].I2CAddresses[0]);
			}
			Tsstatus.Text = "Confirming done!";
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// Same loop as ConfirmAllbit, but calls the group confirm variant that leaves out trim
		/// bits.
		/// </summary>
		public void ConfirmAllbitExceptTrim()
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			Tsstatus.Text = "Confirming";
			Application.DoEvents();
			Mfunction.Confirm_Status = "";
			int num = Globals.Die.DeviceGroups.Item.Length - 1;
			for (int i = 0; i <= num; i++)
			{
				Usbs.GroupIDConfirmAllBitExceptTrim(Globals.Die.DeviceGroups.Item[i].I2CAddresses[0]);
			}
			Tsstatus.Text = "Confirming done!";
			Usbs.I2CRunning = false;
		}

		public void AA83_Confirm()
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			Tsstatus.Text = "Confirming";
			Application.DoEvents();
			MessageBox.Show(Usbs.AA83_CompareCMIAll());
			Tsstatus.Text = "";
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// Versions 2 and 3 enable the dongle menu; any other version disables it and closes the
		/// dongle form.
		/// </summary>
		public void SetVersionDongle()
		{
			Usbs.Usb.SetVersion();
			if (Usbs.Usb.Version == 2 || Usbs.Usb.Version == 3)
			{
				SetMenuByVersionDongle(true);
			}
			else
			{
				SetMenuByVersionDongle(false);
			}
		}

		public void SetMenuByVersionDongle(bool Enable)
		{
			MnuDongleII.Enabled = Enable;
			try
			{
				// Any exception from closing the dongle form is recorded and cleared, so a failed
				// close does not stop the menu update.
				if (!Enable)
				{
					MyProject.Forms.Frmdongle.Close();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				_ = ex;
				ProjectData.ClearProjectError();
			}
		}

		private void Tsopen_Click(object sender, EventArgs e)
		{
			Tsstatus.Text = "Loading";
			Files.Open();
			Tsstatus.Text = "";
		}

		private void Tssave_Click(object sender, EventArgs e)
		{
			ReleaseBus();
			Files.save();
		}

		/// <summary>
		/// For each standard bus flagged with EnableFreeBus == 1 that lacks either input or output
		/// signal names, frees the bus in the tile buffer with the "NC" label. Runs before saving
		/// and writing so half-connected buses are not stored or sent.
		/// </summary>
		public void ReleaseBus()
		{
			if (Globals.Die.stdBuses.Item != null)
			{
				int num = Globals.Die.stdBuses.Item.Length - 1;
				for (int i = 0; i <= num; i++)
				{
					if (Globals.Die.stdBuses.Item[i].EnableFreeBus == 1 && (Globals.Die.stdBuses.Item[i].signalInputName.Count == 0 || Globals.Die.stdBuses.Item[i].signalOutputName.Count == 0))
					{
						Globals.Die.stdBuses.Item[i].FreedupInTiles(ref Globals.TileBuf, ref Globals.Die.stdBuses, "NC");
					}
				}
			}
		}

		private void Tswrite_Click(object sender, EventArgs e)
		{
			ReleaseBus();
			// Instrument 0 selects the plain full write; any other value selects the filter write.
			if (Globals.Instrument == 0)
			{
				Write();
			}
			else
			{
				WriteFilter();
			}
		}

		private void Tsreadback_Click(object sender, EventArgs e)
		{
			Readback();
		}

		private void TsAbout_Click(object sender, EventArgs e)
		{
			Frmabout form = new Frmabout();
			form.ShowDialog();
			// Unlocks display only on the first About close at display level 0. Setting
			// SelectedIndex to -1 and back forces the list's selection-change handling to run even
			// though the index ends up unchanged, so the current die's view is rebuilt with the
			// new display level.
			if (Globals.glbDisplayLevel == 0 && !Globals.glb_stt_unlock)
			{
				Globals.glb_stt_unlock = true;
				setGUIdisplay(Globals.glbDisplayLevel);
				int selectedIndex = LstDie.SelectedIndex;
				LstDie.SelectedIndex = -1;
				LstDie.SelectedIndex = selectedIndex;
				ToolStrip2.Enabled = true;
			}
		}

		/// <summary>
		/// The getter reads lbstatus while the setter writes Tsstatus, so a value set here is not
		/// what a later get returns.
		/// </summary>
		public string Lb
		{
			get
			{
				return lbstatus.Text;
			}
			set
			{
				Tsstatus.Text = value;
			}
		}

		/// <summary>
		/// Write-only property that applies one color to all five status labels at once.
		/// </summary>
		public Color lbForeColor
		{
			set
			{
				Tsstatus.ForeColor = value;
				lbstatus.ForeColor = value;
				TsSettingStatus.ForeColor = value;
				TsInputStatus.ForeColor = value;
				TsoutputStatus.ForeColor = value;
			}
		}

		/// <summary>
		/// An empty address list for the current tile releases the flag and clears the status
		/// without touching hardware.
		/// </summary>
		public void WriteCurrentMainFilter()
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			if (Globals.TileInstanceCurrent.ByteAddress.Count <= 0)
			{
				Lb = "";
				Usbs.I2CRunning = false;
				return;
			}
			Lb = "Writing";
			Application.DoEvents();
			bool flag;
			if (Mfunction.FT232DEVICE.Connected)
			{
				flag = Mfunction.FT232DEVICE.FT232_WritesCurrentFilter();
			}
			else if (Usbs.Usb.OpenDeviceUSB())
			{
				flag = Usbs.WritescurrentFilter();
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				lbForeColor = Color.Blue;
				Lb = "Write Success";
			}
			else
			{
				lbForeColor = Color.Red;
				Lb = "Write Failure";
			}
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// Same flow as WriteCurrentMainFilter but calls the non-filter current-tile write on each
		/// adapter.
		/// </summary>
		public void WriteCurrentMain()
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			if (Globals.TileInstanceCurrent.ByteAddress.Count <= 0)
			{
				Lb = "";
				Usbs.I2CRunning = false;
				return;
			}
			Lb = "Writing";
			Application.DoEvents();
			bool flag;
			if (Mfunction.FT232DEVICE.Connected)
			{
				flag = Mfunction.FT232DEVICE.FT232_WritesCurrent();
			}
			else if (Usbs.Usb.OpenDeviceUSB())
			{
				flag = Usbs.Writescurrent();
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				lbForeColor = Color.Blue;
				Lb = "Write Success";
			}
			else
			{
				lbForeColor = Color.Red;
				Lb = "Write Failure";
			}
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// Reads the current tile's registers back; an empty address list returns before any
		/// transfer.
		/// </summary>
		public void ReadbackCurrentMain()
		{
			if (Usbs.I2CRunning)
			{
				return;
			}
			Usbs.I2CRunning = true;
			if (Globals.TileInstanceCurrent.ByteAddress.Count <= 0)
			{
				Lb = "";
				Usbs.I2CRunning = false;
				return;
			}
			Lb = "Reading";
			Application.DoEvents();
			bool flag;
			if (Mfunction.FT232DEVICE.Connected)
			{
				flag = Mfunction.FT232DEVICE.FT232_ReadbackCurrent();
			}
			else if (Usbs.Usb.OpenDeviceUSB())
			{
				flag = Usbs.ReadbackCurrent();
			}
			else
			{
				flag = false;
			}
			if (flag)
			{
				lbForeColor = Color.Blue;
				Lb = "Readback Success";
			}
			else
			{
				lbForeColor = Color.Red;
				Lb = "Readback Failure";
			}
			Usbs.I2CRunning = false;
		}

		/// <summary>
		/// The status shows whatever string the adapter's confirm returns, or "False" when no
		/// adapter is available.
		/// </summary>
		public void ConfirmCurrentMain()
		{
			if (!Usbs.I2CRunning)
			{
				Usbs.I2CRunning = true;
				if (Globals.TileInstanceCurrent.ByteAddress.Count <= 0)
				{
					Lb = "";
					Usbs.I2CRunning = false;
					return;
				}
				Lb = "Reading";
				Application.DoEvents();
				if (Mfunction.FT232DEVICE.Connected)
				{
					Lb = Mfunction.FT232DEVICE.FT232_ConfirmCurrent();
				}
				else if (Usbs.Usb.OpenDeviceUSB())
				{
					Lb = Usbs.ConfirmCurrent();
				}
				else
				{
					Lb = "False";
				}
				Usbs.I2CRunning = false;
			}
		}

		/// <summary>
		/// The tile, setting, input and output toolbars below map their buttons onto the same three
		/// current-tile routines.
		/// </summary>
		private void ToolStripButton1_Click(object sender, EventArgs e)
		{
			WriteCurrentMain();
		}

		private void ToolStripButton2_Click(object sender, EventArgs e)
		{
			WriteCurrentMainFilter();
		}

		private void ReadbackCurrentTile_Click(object sender, EventArgs e)
		{
			ReadbackCurrentMain();
		}

		private void TsSettingWrite_Click(object sender, EventArgs e)
		{
			WriteCurrentMain();
		}

		private void TsSettingupdate_Click(object sender, EventArgs e)
		{
			WriteCurrentMainFilter();
		}

		private void TsSettingreadback_Click(object sender, EventArgs e)
		{
			ReadbackCurrentMain();
		}

		private void TsInputWrite_Click(object sender, EventArgs e)
		{
			WriteCurrentMain();
		}

		private void TsInputread_Click(object sender, EventArgs e)
		{
			WriteCurrentMainFilter();
		}

		private void TsInputreadback_Click(object sender, EventArgs e)
		{
			ReadbackCurrentMain();
		}

		private void TsoutputWrite_Click(object sender, EventArgs e)
		{
			WriteCurrentMain();
		}

		private void TsOutputWriteFilter_Click(object sender, EventArgs e)
		{
			WriteCurrentMainFilter();
		}

		private void Tsoutputreadback_Click(object sender, EventArgs e)
		{
			ReadbackCurrentMain();
		}

		private void MnuOpen_Click(object sender, EventArgs e)
		{
			Files.Open();
		}

		private void MnuExport_Click(object sender, EventArgs e)
		{
			Files.SavePDIDiablog();
		}

		private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Files.save();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void MnuExit_Click(object sender, EventArgs e)
		{
			Button1_Click(sender, e);
		}

		private void MnuRead_Click(object sender, EventArgs e)
		{
			WriteFilter();
		}

		/// <summary>
		/// Right-click opens the I2C context menu at the click point relative to the coding matrix
		/// grid; any other button hides it.
		/// </summary>
		private void CodingMatrix_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				MnuAllI2C.Show(Globals.CodingMatrix, new Point(e.X, e.Y));
			}
			else
			{
				MnuAllI2C.Hide();
			}
		}

		/// <summary>
		/// The context-menu handlers below run their action and then hide the menu.
		/// </summary>
		private void MnuWriteAll_Click(object sender, EventArgs e)
		{
			Write();
			MnuAllI2C.Hide();
		}

		private void MnuReadbackAll_Click(object sender, EventArgs e)
		{
			Readback();
			MnuAllI2C.Hide();
		}

		private void MnuConfirmAll_Click(object sender, EventArgs e)
		{
			Confirm();
			MnuAllI2C.Hide();
		}

		private void MnuConfirmIACT_Click(object sender, EventArgs e)
		{
			ConfirmAllbit();
			MnuAllI2C.Hide();
		}

		private void ConfirmAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ConfirmAllbitExceptTrim();
			MnuAllI2C.Hide();
		}

		/// <summary>
		/// Skips adding the template when no die is loaded.
		/// </summary>
		private void MnuViewCodingTemplateAll_Click(object sender, EventArgs e)
		{
			if (Globals.Die != null)
			{
				Globals.Die.AddTemplateToCodingMatrix();
			}
			MnuAllI2C.Hide();
		}

		private void DongleIIToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Frmdongle form = new Frmdongle();
			form.ShowDialog();
		}

		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Frmabout form = new Frmabout();
			form.ShowDialog();
		}

		/// <summary>
		/// Lowercases and trims both filter and extension, then returns the path of the first file
		/// in the startup folder, in the order Directory.GetFiles returns, whose extension matches
		/// exactly and whose trimmed lowercase name contains the filter. Returns "" when nothing
		/// matches. The extension must include the dot, since Path.GetExtension returns it, e.g.
		/// ".chm". Example: "MyUserGuide.chm" gives name "myuserguide", which contains "userguide".
		/// </summary>
		public string FilterFile(string FilterStr, string extension)
		{
			FilterStr = Strings.LCase(Mfunction.trimall(FilterStr));
			extension = Strings.LCase(Mfunction.trimall(extension));
			string text = "";
			string[] files = Directory.GetFiles(Application.StartupPath + "\\");
			string[] array = files;
			foreach (string path in array)
			{
				string extension2 = Path.GetExtension(path);
				string text2 = Path.GetFileNameWithoutExtension(path);
				text2 = Strings.LCase(Mfunction.trimall(text2));
				if (Operators.CompareString(Strings.LCase(extension2), extension, TextCompare: false) == 0 && Strings.InStr(text2, FilterStr, CompareMethod.Binary) > 0)
				{
					text = path;
					break;
				}
			}
			return text;
		}

		/// <summary>
		/// Tries CHM before PDF, and for each the spellings "UserGuide" and "UsersGuide"; the
		/// second spelling is needed because "usersguide" does not contain "userguide". The first
		/// match is opened by the shell's file association, and any exception is swallowed.
		/// </summary>
		public void UserGuide()
		{
			try
			{
				string text = FilterFile("UserGuide", ".chm");
				if (Operators.CompareString(text, "", TextCompare: false) == 0)
				{
					text = FilterFile("UsersGuide", ".chm");
				}
				if (Operators.CompareString(text, "", TextCompare: false) == 0)
				{
					text = FilterFile("UserGuide", ".pdf");
				}
				if (Operators.CompareString(text, "", TextCompare: false) == 0)
				{
					text = FilterFile("UsersGuide", ".pdf");
				}
				if (Operators.CompareString(text, "", TextCompare: false) != 0)
				{
					Process.Start(text);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				_ = ex;
				ProjectData.ClearProjectError();
			}
		}

		private void MnuUserGuide_Click(object sender, EventArgs e)
		{
			UserGuide();
		}

		private void DownloadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Usbs.Usb.DownloadDialog();
		}

		/// <summary>
		/// DoEvents lets the new status text paint while a long operation continues on the UI
		/// thread.
		/// </summary>
		public void UpdateStatus(string v)
		{
			Tsstatus.Text = v;
			Application.DoEvents();
		}

		private void ImportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ImportDatabase.ImportDatabaseDialog();
		}

		/// <summary>
		/// The three scroll handlers invalidate the scrolled control so it repaints fully after
		/// each scroll step.
		/// </summary>
		private void plnSetting_Scroll(object sender, ScrollEventArgs e)
		{
			Panel panel = (Panel)sender;
			panel.Invalidate();
		}

		private void DatagridTileCurrent_Scroll(object sender, ScrollEventArgs e)
		{
			MyDataGridView myDataGridView = (MyDataGridView)sender;
			myDataGridView.Invalidate();
		}

		private void CodingMatrix_Scroll(object sender, ScrollEventArgs e)
		{
			MyDataGridView myDataGridView = (MyDataGridView)sender;
			myDataGridView.Invalidate();
		}

		/// <summary>
		/// The coding matrix form gets the current die's template before it is shown modally.
		/// </summary>
		private void MnuCodingMatrix_Click(object sender, EventArgs e)
		{
			FrmCodingMatrix frmCodingMatrix = new FrmCodingMatrix();
			frmCodingMatrix.LoadTemplate(Globals.Die);
			frmCodingMatrix.ShowDialog();
		}

		private void ConfigServerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmFTPCMISetting frmFTPCMISetting = new FrmFTPCMISetting();
			frmFTPCMISetting.SetGUI(false);
			frmFTPCMISetting.ShowDialog();
		}

		/// <summary>
		/// Stores the message and arms Timer1 with the given interval in milliseconds, cast down to
		/// int; messageSuccess does not affect what is shown.
		/// </summary>
		public void StartTimeOut(long timeoutValue, string message, string messageSuccess = "Sucess")
		{
			timeoutMessage = message;
			Timer1.Interval = (int)timeoutValue;
			Timer1.Enabled = true;
		}

		/// <summary>
		/// Disabling the timer first makes the message appear once per StartTimeOut call rather
		/// than on every tick.
		/// </summary>
		public void TimeOutEvent()
		{
			Timer1.Enabled = false;
			Tsstatus.Text = timeoutMessage;
		}

		private void Timer1_Tick(object sender, EventArgs e)
		{
			TimeOutEvent();
		}

		/// <summary>
		/// Writes each register's value unchanged to the given device address. On USB, a frame
		/// beginning with 0 carrying I2CAddr precedes frames beginning with 1 that carry register
		/// address and value, and ReadNormal runs after each frame before the next is sent. The
		/// return value reports only which path ran; the outcomes of the individual writes are not
		/// inspected.
		/// </summary>
		public bool WriteEx(byte I2CAddr, List<BRegister> register, bool progress = false)
		{
			if (Mfunction.FT232DEVICE.Connected)
			{
				int num = register.Count - 1;
				for (int i = 0; i <= num; i++)
				{
					Mfunction.FT232DEVICE.FT232_WriteByte(I2CAddr, register[i].Address, register[i].Value);
				}
				return true;
			}
			if (Usbs.Usb.OpenDeviceUSB())
			{
				Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 0, I2CAddr, 0 });
				Usbs.Usb.ReadNormal();
				int num2 = register.Count - 1;
				for (int j = 0; j <= num2; j++)
				{
					Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 1, register[j].Address, register[j].Value });
					Usbs.Usb.ReadNormal();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the cached byte for a register address from the first instance of Globals.Die
		/// whose address list contains it, or 0 when no instance does or any exception occurs. It
		/// reads the in-memory model, not the chip.
		/// </summary>
		private byte GetValueAtAddress(byte addr)
		{
			try
			{
				int count = Globals.Die.instances.count - 1;
				for (int index = 0; index <= count; index++)
				{
					if (Globals.Die.instances.Item[index].ByteAddress.Contains(addr))
					{
						return Globals.Die.instances.Item[index].ByteValue[Globals.Die.instances.Item[index].ByteAddress.IndexOf(addr)];
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				_ = ex;
				ProjectData.ClearProjectError();
			}
			return 0;
		}

		/// <summary>
		/// Read-modify-write using cached values: bits set in Mark take Value's bits, the rest keep
		/// the cached byte. Example: cached 0xAC, Mark 0x0F, Value 0x03 gives (0xAC &amp; 0xF0) |
		/// 0x03 = 0xA3. Returns false if no chip address is detected on either adapter.
		/// </summary>
		public bool WriteMark(List<BRegister> register, bool progress = false)
		{
			byte I2CAddr = 0;
			if (Mfunction.FT232DEVICE.Connected)
			{
				// FT232_DetectI2c fills I2CAddr with the detected device address used for every
				// write in the loop.
				if (Mfunction.FT232DEVICE.FT232_DetectI2c(ref I2CAddr))
				{
					int num = register.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						byte b = GetValueAtAddress(register[i].Address);
						b = (byte)(b & (register[i].Mark ^ 0xFF));
						b = (byte)(b | (register[i].Mark & register[i].Value));
						Mfunction.FT232DEVICE.FT232_WriteByte(I2CAddr, register[i].Address, b);
					}
					return true;
				}
				return false;
			}
			if (Usbs.Usb.OpenDeviceUSB())
			{
				// Selects the die's chip, as the FT232 path does, before writing.
				if (!Usbs.Usb.DetectI2C())
				{
					return false;
				}
				int num2 = register.Count - 1;
				for (int j = 0; j <= num2; j++)
				{
					byte b2 = GetValueAtAddress(register[j].Address);
					b2 = (byte)(b2 & (register[j].Mark ^ 0xFF));
					b2 = (byte)(b2 | (register[j].Mark & register[j].Value));
					Mfunction.USBDEVICE.WriteToBulk(new byte[3]
					{
						1,
						register[j].Address,
						b2
					});
					Usbs.Usb.ReadNormal();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Like WriteMark, but detects the device separately for each register from the I2C
		/// addresses of the register's own GroupID group. The first failed lookup or detection
		/// returns false, leaving the registers already written in place.
		/// </summary>
		public bool WriteMarkID(List<BRegister> register, bool progress = false)
		{
			byte I2CAddr = 0;
			if (Mfunction.FT232DEVICE.Connected)
			{
				int num = register.Count - 1;
				for (int i = 0; i <= num; i++)
				{
					devicegroup deviceGroupByGroupID = Globals.Die.GetDeviceGroupByGroupID(register[i].GroupID);
					if (deviceGroupByGroupID.I2CAddresses == null)
					{
						return false;
					}
					if (!Mfunction.FT232DEVICE.FT232_DetectI2c(ref I2CAddr, deviceGroupByGroupID.I2CAddresses.ToArray()))
					{
						return false;
					}
					byte b = GetValueAtAddress(register[i].Address);
					b = (byte)(b & (register[i].Mark ^ 0xFF));
					b = (byte)(b | (register[i].Mark & register[i].Value));
					Mfunction.FT232DEVICE.FT232_WriteByte(I2CAddr, register[i].Address, b);
				}
				return true;
			}
			if (Usbs.Usb.OpenDeviceUSB())
			{
				int num2 = register.Count - 1;
				for (int j = 0; j <= num2; j++)
				{
					devicegroup deviceGroupByGroupID2 = Globals.Die.GetDeviceGroupByGroupID(register[j].GroupID);
					if (deviceGroupByGroupID2 == null)
					{
						return false;
					}
					if (deviceGroupByGroupID2.I2CAddresses == null)
					{
						return false;
					}
					// The USB path passes the group's ScanAddress as well as its address list for
					// detection.
					if (!Usbs.Usb.DetectI2C(deviceGroupByGroupID2.ScanAddress, deviceGroupByGroupID2.I2CAddresses.ToArray()))
					{
						return false;
					}
					byte b2 = GetValueAtAddress(register[j].Address);
					b2 = (byte)(b2 & (register[j].Mark ^ 0xFF));
					b2 = (byte)(b2 | (register[j].Mark & register[j].Value));
					Mfunction.USBDEVICE.WriteToBulk(new byte[3]
					{
						1,
						register[j].Address,
						b2
					});
					Usbs.Usb.ReadNormal();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same bit merge as WriteMark, but the starting byte is read from the chip rather than
		/// from the cache, so bits changed on the hardware outside the model are kept. A failed
		/// read stops with false after earlier registers have been written.
		/// </summary>
		public bool WriteBitEX(byte I2CAddr, List<BRegister> register, bool progress = false)
		{
			byte Value = 0;
			if (Mfunction.FT232DEVICE.Connected)
			{
				int num = register.Count - 1;
				for (int i = 0; i <= num; i++)
				{
					if (!Mfunction.FT232DEVICE.FT232_ReadSingleByte(I2CAddr, register[i].Address, ref Value))
					{
						return false;
					}
					Value = (byte)(Value & (register[i].Mark ^ 0xFF));
					Value = (byte)(Value | (register[i].Mark & register[i].Value));
					Mfunction.FT232DEVICE.FT232_WriteByte(I2CAddr, register[i].Address, Value);
				}
				return true;
			}
			if (Usbs.Usb.OpenDeviceUSB())
			{
				// Selects the device with a 0-prefixed frame, then each eReadByte reads from that
				// selected device.
				Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 0, I2CAddr, 0 });
				Usbs.Usb.ReadNormal();
				int num2 = register.Count - 1;
				for (int j = 0; j <= num2; j++)
				{
					if (!Usbs.Usb.eReadByte(register[j].Address, ref Value))
					{
						return false;
					}
					Value = (byte)(Value & (register[j].Mark ^ 0xFF));
					Value = (byte)(Value | (register[j].Mark & register[j].Value));
					Mfunction.USBDEVICE.WriteToBulk(new byte[3]
					{
						1,
						register[j].Address,
						Value
					});
					Usbs.Usb.ReadNormal();
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads each listed register; the values are not stored, only shown when progress is true.
		/// Conversion.Hex does not pad, so address 0x1A holding 5 shows as "0x1A is 0x5". Any
		/// failed read returns false at once.
		/// </summary>
		public bool ReadByteEx(byte I2CAddr, List<BRegister> register, bool progress = false)
		{
			byte Value = 0;
			if (Mfunction.FT232DEVICE.Connected)
			{
				int num = register.Count - 1;
				for (int i = 0; i <= num; i++)
				{
					if (!Mfunction.FT232DEVICE.FT232_ReadSingleByte(I2CAddr, register[i].Address, ref Value))
					{
						return false;
					}
					if (progress)
					{
						MessageBox.Show("Register Value at address 0x" + Conversion.Hex(register[i].Address) + " is 0x" + Conversion.Hex(Value));
					}
				}
				return true;
			}
			if (Usbs.Usb.OpenDeviceUSB())
			{
				Mfunction.USBDEVICE.WriteToBulk(new byte[3] { 0, I2CAddr, 0 });
				Usbs.Usb.ReadNormal();
				int num2 = register.Count - 1;
				for (int j = 0; j <= num2; j++)
				{
					if (!Usbs.Usb.eReadByte(register[j].Address, ref Value))
					{
						return false;
					}
					if (progress)
					{
						MessageBox.Show("Register Value at address 0x" + Conversion.Hex(register[j].Address) + " is 0x" + Conversion.Hex(Value));
					}
				}
				return true;
			}
			return false;
		}
	}
}
