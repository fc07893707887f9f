/*
 * Reads and edits a device's fault settings over a serial link: three alarm enable bits and a
 * tolerance percentage. Once port settings load, the Shown handler starts a background loop that
 * connects and then reads the current values. The UI timer polls the shared fields to refresh the
 * status label, enable or lock the controls and pop up the result of a write. Save checks the
 * entered tolerance, stores the new values in fields and sets the loop to its write state, so the
 * thread does the actual device I/O.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace CyleTia;

public partial class frmAPTAlarmSettings : Form
{
	/// <summary>
	/// Used by the worker loop for every read and write, and closed again from FormClosing.
	/// </summary>
	public ZennoRex ZENNOREX = new ZennoRex();

	public Thread MAIN_THREAD;

	/// <summary>
	/// Shown sets this to 1, Save sets it to 3, and the timer returns 98 to 0. The worker sets
	/// every other value.
	/// </summary>
	public int SOFTWARE_LOOP_ACTION;

	// Set when the form closes: the worker ends and closes the port.
	private bool STOP_THREAD;

	/// <summary>
	/// Written by the worker and copied into lblStatus on each timer tick.
	/// </summary>
	public string CURRENT_TEXT_STATUS = "Ready...";

	/// <summary>
	/// Set to 0 when a write starts and to 1 only when both registers are written. The timer shows
	/// the error box only when it reads 0.
	/// </summary>
	public int RESULT_SUCCESS = -1;

	/// <summary>
	/// A one-shot flag. The timer copies the three current alarm flags into the checkboxes and then
	/// clears it, so the user's ticks are not overwritten on later ticks.
	/// </summary>
	public bool GUI_UPDATE_ALARMS;

	public bool GUI_CURRENT_ALARM1;

	public bool GUI_CURRENT_ALARM2;

	public bool GUI_CURRENT_ALARM3;

	/// <summary>
	/// Captured from the checkboxes by Save. The worker writes them as bits 1, 3 and 5 of register
	/// 31.
	/// </summary>
	public bool GUI_NEW_ALARM1;

	public bool GUI_NEW_ALARM2;

	public bool GUI_NEW_ALARM3;

	/// <summary>
	/// Held in percent. The register stores hundredths, so raw 1250 is 12.5.
	/// </summary>
	public double GUI_CURRENT_TOLERANCE_VALUE;

	public double GUI_NEW_TOLERANCE_VALUE;

	public frmAPTAlarmSettings()
	{
		InitializeComponent();
	}

	private void frmAPTAlarmSettings_Shown(object sender, EventArgs e)
	{
		// If the settings fail to load, the method returns before the worker starts, so nothing
		// touches the port.
		if (!GlobalVars.loadComSettings())
		{
			MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			GlobalVars.MAIN_MENU_FORM.Show();
			Close();
			return;
		}
		lblFooter.Text += " - Version: " + GlobalVars.SOFTWARE_VERSION;
		Label10.Text += " - ID: " + GlobalVars.SOLVODOR_MODBUS_ID;
		AcceptButton = btnSave;
		// Action 1 connects and then moves on to a read, so the form opens showing the device's
		// current values.
		SOFTWARE_LOOP_ACTION = 1;
		MAIN_THREAD = new Thread(mainSoftwareThread)
		{
			IsBackground = true
		};
		MAIN_THREAD.Start();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void frmAPTAlarmSettings_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Raised first so the worker loop exits. The worker also closes the port once it leaves
		// the loop.
		STOP_THREAD = true;
		try
		{
			ZENNOREX.closeSerialPort();
		}
		catch (Exception)
		{
		}
		GlobalVars.MAIN_MENU_FORM.Show();
	}

	private void tmrUI_Tick(object sender, EventArgs e)
	{
		lblStatus.Text = "Status: " + CURRENT_TEXT_STATUS;
		// Every control stays locked while the worker is busy. Only the idle state 0 lets the user
		// edit or save.
		if (SOFTWARE_LOOP_ACTION == 0)
		{
			CheckBox1.Enabled = true;
			CheckBox2.Enabled = true;
			CheckBox3.Enabled = true;
			numCurrentValue.Enabled = true;
			numNewValue.Enabled = true;
			btnSave.Enabled = true;
		}
		else
		{
			CheckBox1.Enabled = false;
			CheckBox2.Enabled = false;
			CheckBox3.Enabled = false;
			numCurrentValue.Enabled = false;
			numNewValue.Enabled = false;
			btnSave.Enabled = false;
		}
		if (SOFTWARE_LOOP_ACTION == 98)
		{
			// Reset before the message box so the result is reported only once, even though the
			// box blocks further ticks.
			SOFTWARE_LOOP_ACTION = 0;
			if (RESULT_SUCCESS == 0)
			{
				MessageBox.Show("ERROR: Writing the new target's to the APT has failed, please make sure the sensor is connected & try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				MessageBox.Show("The new target's have been written to the APT successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		if (GUI_UPDATE_ALARMS)
		{
			GUI_UPDATE_ALARMS = false;
			CheckBox1.Checked = GUI_CURRENT_ALARM1;
			CheckBox2.Checked = GUI_CURRENT_ALARM2;
			CheckBox3.Checked = GUI_CURRENT_ALARM3;
		}
		// This is refreshed on every tick. A device value outside the control's range shows at
		// the nearest limit.
		numCurrentValue.Value = Math.Max(numCurrentValue.Minimum, Math.Min(numCurrentValue.Maximum, (decimal)GUI_CURRENT_TOLERANCE_VALUE));
	}

	/// <summary>
	/// This is a background state loop driven by SOFTWARE_LOOP_ACTION. 0 is idle, 1 connects, 2
	/// reads, 3 writes, 98 reports a write result, and 99 closes the port. The UI thread and this
	/// thread share these fields without locking. The loop ends, closing the port, once the form
	/// closes.
	/// </summary>
	private void mainSoftwareThread()
	{
		while (!STOP_THREAD)
		{
			try
			{
				if (SOFTWARE_LOOP_ACTION == 1)
				{
					if (!ZENNOREX.isConnected())
					{
						// At most three attempts, each waiting 1 s before checking and 1 s more
						// after a failure. A dead port gives up after about 6 s and goes idle.
						for (int i = 0; i < 3; i++)
						{
							CURRENT_TEXT_STATUS = "Connecting...";
							ZENNOREX.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
							Thread.Sleep(1000);
							if (ZENNOREX.isConnected())
							{
								break;
							}
							CURRENT_TEXT_STATUS = "Error: Failed to connect, re-trying...";
							Thread.Sleep(1000);
						}
						if (!ZENNOREX.isConnected())
						{
							CURRENT_TEXT_STATUS = "Error: Failed to connect, aborted.";
							SOFTWARE_LOOP_ACTION = 0;
							continue;
						}
					}
					CURRENT_TEXT_STATUS = "Connected";
					SOFTWARE_LOOP_ACTION = 2;
					continue;
				}
				if (SOFTWARE_LOOP_ACTION == 2)
				{
					if (!ZENNOREX.isConnected())
					{
						SOFTWARE_LOOP_ACTION = 1;
						continue;
					}
					CURRENT_TEXT_STATUS = "Starting read...";
					Thread.Sleep(500);
					GUI_UPDATE_ALARMS = false;
					GUI_CURRENT_TOLERANCE_VALUE = 0.0;
					GUI_CURRENT_ALARM1 = false;
					GUI_CURRENT_ALARM2 = false;
					GUI_CURRENT_ALARM3 = false;
					CURRENT_TEXT_STATUS = "Reading alarm tolerance...";
					Thread.Sleep(500);
					// A bool return marks a failed read, so the value is used only when it is not
					// a bool.
					object tolerance = ZENNOREX.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 42);
					if (tolerance is bool)
					{
						CURRENT_TEXT_STATUS = "Error encountered whilst reading values";
						SOFTWARE_LOOP_ACTION = 0;
						continue;
					}
					GUI_CURRENT_TOLERANCE_VALUE = double.Parse(tolerance.ToString()) / 100.0;
					Thread.Sleep(50);
					CURRENT_TEXT_STATUS = "Reading alarm outputs...";
					Thread.Sleep(500);
					object alarmBits = ZENNOREX.readAndValidate(clsModbusParameter.types.UInt16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 31);
					if (alarmBits is bool)
					{
						CURRENT_TEXT_STATUS = "Error encountered whilst reading values";
						SOFTWARE_LOOP_ACTION = 0;
						continue;
					}
					// Bit 1 has weight 2, bit 3 weight 8 and bit 5 weight 32, so a raw 42 reads as
					// all three alarms enabled.
					BitArray bitArray = new BitArray(BitConverter.GetBytes((ushort)alarmBits));
					GUI_CURRENT_ALARM1 = bitArray[1];
					GUI_CURRENT_ALARM2 = bitArray[3];
					GUI_CURRENT_ALARM3 = bitArray[5];
					GUI_UPDATE_ALARMS = true;
					CURRENT_TEXT_STATUS = "Read successful";
					Thread.Sleep(100);
					SOFTWARE_LOOP_ACTION = 0;
					CURRENT_TEXT_STATUS = "Ready...";
					continue;
				}
				if (SOFTWARE_LOOP_ACTION == 3)
				{
					if (!ZENNOREX.isConnected())
					{
						SOFTWARE_LOOP_ACTION = 1;
						continue;
					}
					CURRENT_TEXT_STATUS = "Starting write...";
					Thread.Sleep(1000);
					// Called before any register write. The configured delay follows each write
					// step.
					ZENNOREX.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
					Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
					RESULT_SUCCESS = 0;
					CURRENT_TEXT_STATUS = "Writing alarm tolerance...";
					Thread.Sleep(500);
					// Percent is scaled back to hundredths and truncated by the int cast, so 12.5
					// becomes 1250.
					if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 42, (int)(GUI_NEW_TOLERANCE_VALUE * 100.0), readBackCheck: true))
					{
						CURRENT_TEXT_STATUS = "Error encountered whilst writing values";
						RESULT_SUCCESS = 0;
						SOFTWARE_LOOP_ACTION = 98;
						continue;
					}
					Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
					CURRENT_TEXT_STATUS = "Writing alarm outputs...";
					Thread.Sleep(500);
					// Every bit other than 1, 3 and 5 is sent as zero. For example, alarms 1 and 3
					// alone give 2 + 8 = 10.
					BitArray newBits = new BitArray(16);
					for (int j = 0; j < 16; j++)
					{
						newBits[j] = false;
					}
					newBits[1] = GUI_NEW_ALARM1;
					newBits[3] = GUI_NEW_ALARM2;
					newBits[5] = GUI_NEW_ALARM3;
					byte[] alarmBytes = new byte[2];
					newBits.CopyTo(alarmBytes, 0);
					ushort value = BitConverter.ToUInt16(alarmBytes, 0);
					if (!ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 31, value, readBackCheck: true))
					{
						CURRENT_TEXT_STATUS = "Error encountered whilst writing values";
						RESULT_SUCCESS = 0;
						SOFTWARE_LOOP_ACTION = 98;
						continue;
					}
					RESULT_SUCCESS = 1;
					CURRENT_TEXT_STATUS = "Write successful";
					Thread.Sleep(1000);
					// The shown values come from what was written rather than from a fresh read.
					// GUI_UPDATE_ALARMS then pushes them into the checkboxes.
					GUI_CURRENT_TOLERANCE_VALUE = GUI_NEW_TOLERANCE_VALUE;
					GUI_CURRENT_ALARM1 = GUI_NEW_ALARM1;
					GUI_CURRENT_ALARM2 = GUI_NEW_ALARM2;
					GUI_CURRENT_ALARM3 = GUI_NEW_ALARM3;
					GUI_UPDATE_ALARMS = true;
					SOFTWARE_LOOP_ACTION = 98;
					CURRENT_TEXT_STATUS = "Ready...";
					continue;
				}
				if (SOFTWARE_LOOP_ACTION == 99)
				{
					try
					{
						ZENNOREX.closeSerialPort();
					}
					catch (Exception)
					{
					}
					SOFTWARE_LOOP_ACTION = 0;
					continue;
				}
			}
			catch (Exception)
			{
				CURRENT_TEXT_STATUS = "ERROR, WAITING 2 SECONDS";
				Thread.Sleep(2000);
				// The step is not retried: a write reports its failure, anything else goes idle.
				SOFTWARE_LOOP_ACTION = (SOFTWARE_LOOP_ACTION == 3) ? 98 : 0;
			}
			Thread.Sleep(50);
		}
		try
		{
			ZENNOREX.closeSerialPort();
		}
		catch (Exception)
		{
		}
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		GUI_NEW_ALARM1 = CheckBox1.Checked;
		GUI_NEW_ALARM2 = CheckBox2.Checked;
		GUI_NEW_ALARM3 = CheckBox3.Checked;
		double num = (double)numNewValue.Value;
		// Out-of-range values keep the loop idle. The checkbox states are still stored in the
		// new-alarm fields before the check.
		if (num < -100.0 || num > 100.0)
		{
			MessageBox.Show("ERROR: The new target you've entered for Alarm Tolerance is invalid, it must be between -100.0 and 100.0. Please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		GUI_NEW_TOLERANCE_VALUE = num;
		// The worker picks this up on its next pass, about 50 ms later. Until then the timer has
		// not locked the controls.
		SOFTWARE_LOOP_ACTION = 3;
	}
}
