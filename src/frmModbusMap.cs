/*
 * Shows a device's Modbus register map in a list and reads, edits, writes, raw-reads and exports
 * it over a serial link. The UI thread and one background worker share state only through public
 * fields. Handlers set SOFTWARE_LOOP_ACTION to a step number, and the worker loop in
 * mainSoftwareThread runs that step and sets it back to 0. A timer on the UI thread copies
 * UI_STATUS to the status label, rebuilds the list when UI_READ_READYTODISPLAY is raised and
 * closes the form once UI_CLOSE_WINDOW is set. Showing the form starts the worker at step 1, which
 * connects and then reads the whole map; a normal close goes through step 99 so the port is closed
 * before the window goes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CyleTia.My;

namespace CyleTia
{
	public partial class frmModbusMap: System.Windows.Forms.Form
	{
		/// <summary>
		/// Step for the worker loop: 0 idle, 1 connect, 2 read map, 3 write every value, 4 write
		/// changed values, 5 read one raw register, 6 export CSV, 99 disconnect and end the thread.
		/// Both threads write it; the read, write, raw-read and export steps reset it to 0 at their
		/// end only if it has not become 99 in the meantime.
		/// </summary>
		public int SOFTWARE_LOOP_ACTION = 1;
		public ZennoRex ZENNOREX = new ZennoRex();
		/// <summary>
		/// Written by the worker and shown by tmrUI_Tick after "Status: ".
		/// </summary>
		public string UI_STATUS = "Connecting...";

		public Thread MAIN_THREAD;
		/// <summary>
		/// The parameters being shown; the worker fills in value on each read and clears
		/// changedValue after each successful write, while the double-click editor sets both.
		/// </summary>
		public List<clsModbusParameter> UI_MODBUS_MAP;
		/// <summary>
		/// Raised by the worker after a full read and by the editor after a change; tmrUI_Tick
		/// clears it and rebuilds the list once per raise.
		/// </summary>
		public bool UI_READ_READYTODISPLAY = false;
		/// <summary>
		/// Set by step 99 after the port is closed; it lets frmModbusMap_Closing pass instead of
		/// cancelling.
		/// </summary>
		public bool UI_CLOSE_WINDOW = false;

		/// <summary>
		/// Shared with step 5: the address says which register to read, and the worker sets the
		/// value and then UI_READRAW_DISPLAY once the value is valid.
		/// </summary>
		public ushort UI_READRAW_VALUE = 0;
		public int UI_READRAW_ADDRESS = 1;
		public bool UI_READRAW_DISPLAY = false;

		/// <summary>
		/// Target file of step 6, set by btnExportCSV_Click before it starts that step.
		/// </summary>
		public string UI_EXPORTCSV_FILENAME = "";

		public frmModbusMap()
		{
			InitializeComponent();
		}

		private void frmModbusMap_Load(object sender, System.EventArgs e)
		{
			// The footer keeps its designer text and gets the software version appended.
			lblFooter.Text = lblFooter.Text + " - Version: " + GlobalVars.SOFTWARE_VERSION;
		}

		private void frmModbusMap_Shown(object sender, System.EventArgs e)
		{
			// The worker is only started when port settings load; the header gets the Modbus ID,
			// and the map list is chosen by map type before the thread reads it.
			if (GlobalVars.loadComSettings())
			{
				lblHeader.Text += GlobalVars.SOLVODOR_MODBUS_ID;
				SOFTWARE_LOOP_ACTION = 1;

				if (GlobalVars.MODBUS_MAP_TYPE == GlobalVars.ModbusMapType.TEMPERATURE)
				{
					UI_MODBUS_MAP = GlobalVars.generateTemperatureModbusParameterList();
				}
				else
				{
					UI_MODBUS_MAP = GlobalVars.generateModbusParameterList();
				}

				// Background thread, so it does not keep the process alive on its own; it runs
				// until step 99 returns.
				MAIN_THREAD = new Thread(mainSoftwareThread);
				MAIN_THREAD.IsBackground = true;
				MAIN_THREAD.Start();
			}
			else
			{
				MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				GlobalVars.MAIN_MENU_FORM.Show();
				UI_CLOSE_WINDOW = true;     // No worker runs to set it, so let the close through.
				Close();
			}
		}

		private void frmModbusMap_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A first close request is cancelled and turned into step 99; once the worker has
			// closed the port it sets UI_CLOSE_WINDOW and the timer calls Close again, which then
			// passes and shows the form to return to: the main menu for pressure maps, the
			// temperature utilities otherwise.
			if (UI_CLOSE_WINDOW)
			{
				if (GlobalVars.MODBUS_MAP_TYPE == GlobalVars.ModbusMapType.PRESSURE)
				{
					GlobalVars.MAIN_MENU_FORM.Show();
				}
				else
				{
					MyProject.Forms.frmAPTTempUtilities.Show();
				}
			}
			else
			{
				SOFTWARE_LOOP_ACTION = 99;
				e.Cancel = true;
			}
		}

		private void tmrUI_Tick(object sender, System.EventArgs e)
		{
			// Controls only work while the worker is idle, so no new step or edit can start while
			// a read, write or export is running.
			if (SOFTWARE_LOOP_ACTION == 0)
			{
				GroupBox1.Enabled = true;
				GroupBox2.Enabled = true;
			}
			else
			{
				GroupBox1.Enabled = false;
				GroupBox2.Enabled = false;
			}

			lblStatus.Text = "Status: " + UI_STATUS;

			if (UI_READ_READYTODISPLAY)
			{
				UI_READ_READYTODISPLAY = false;

				// Scroll position is saved so a rebuild keeps the view; TopItem is null on an
				// empty list, which lands in the catch and uses 0.
				int TOPINDEX;
				try
				{
					TOPINDEX = lstTable.TopItem.Index;
				}
				catch (Exception ex)
				{
					TOPINDEX = 0;
				}

				lstTable.BeginUpdate();
				lstTable.Items.Clear();

				ListViewItem TEMP;

				foreach (clsModbusParameter param in UI_MODBUS_MAP)
				{
					// The item's own text stays empty and fills the zero-width first column;
					// sub-items follow in column order Addr., Size, R/W, Name, Functionality, Min,
					// Max, Data Type, Value.
					TEMP = new ListViewItem();

					// Grey marks the rows that the selection handlers refuse: addresses 0 and 1,
					// and protected registers outside admin mode.
					if (param.address == 0 || param.address == 1)
					{
						TEMP.BackColor = Color.LightGray;
					}
                    if (GlobalVars.ADMIN_MODE == false && param.protectedRegister == true)
                    {
                        TEMP.BackColor = Color.LightGray;
                    }

                    // The address in Tag is how the selection and double-click handlers find the
                    // parameter again.
                    TEMP.Tag = param.address;
					TEMP.SubItems.Add(param.address.ToString());
					TEMP.SubItems.Add(param.wordLength.ToString());
					

					// Outside admin mode a protected register shows P instead of its access.
					if (GlobalVars.ADMIN_MODE == false &&
						 param.protectedRegister == true)
					{
						TEMP.SubItems.Add("P");
					}
					else
					{
						switch (param.rwAccess)
						{
							case clsModbusParameter.rw.RW:
								TEMP.SubItems.Add("R+W");
								break;

							case clsModbusParameter.rw.RO:
								TEMP.SubItems.Add("R");
								break;

							case clsModbusParameter.rw.WO:
								TEMP.SubItems.Add("W");
								break;
						}
					}

					TEMP.SubItems.Add(param.name);
					TEMP.SubItems.Add(param.functionality);
					TEMP.SubItems.Add(param.strMin);
					TEMP.SubItems.Add(param.strMax);

					switch (param.varType)
					{
                        case clsModbusParameter.types.Int16:
                            TEMP.SubItems.Add("Signed 16-Bit");
							break;

                        case clsModbusParameter.types.UInt16:
                            TEMP.SubItems.Add("Unsigned 16-Bit");
							break;
						
						case clsModbusParameter.types.Int32:
							TEMP.SubItems.Add("Signed 32-Bit");
							break;

                        case clsModbusParameter.types.UInt32:
                            TEMP.SubItems.Add("Unsigned 32-bit");
							break;

						case clsModbusParameter.types.StatusBits:
                            TEMP.SubItems.Add("Bits");
							break;

                        case clsModbusParameter.types.ASCII:
                            TEMP.SubItems.Add("Chars");
							break;
						
						case clsModbusParameter.types.SingleBit:
							TEMP.SubItems.Add("Bit");
							break;
						
						case clsModbusParameter.types.Float:
							TEMP.SubItems.Add("Float");
							break;
						
						default:
							TEMP.SubItems.Add("Unknown");
							break;
					}

					try
					{
						// A null value throws here and shows ERROR instead.
						TEMP.SubItems.Add(param.value.ToString());
					}
					catch (Exception ex)
					{
						TEMP.SubItems.Add("ERROR");
					}

					lstTable.Items.Add(TEMP);
				}

				lstTable.EndUpdate();

				try
				{
					// Throws if the list now has fewer rows than the old top index; the view then
					// stays at the start.
					lstTable.TopItem = lstTable.Items[TOPINDEX];
				}
				catch (Exception ex)
				{
				}
			}

			if (UI_CLOSE_WINDOW)
			{
				tmrUI.Enabled = false;
				Close();
			}
		}

		/// <summary>
		/// Each pass runs the step in SOFTWARE_LOOP_ACTION, then sleeps 50 ms. An exception that
		/// escapes a step shows an error, waits 2 s and leaves the step unchanged, so the same step
		/// runs again on the next pass. Only step 99 ends the loop.
		/// </summary>
		void mainSoftwareThread()
		{
			object tempVal;
			bool abortFlag;

			while (true)
			{
				try
				{
					switch (SOFTWARE_LOOP_ACTION)
					{
						case 1:                                 // connect to SOLVODOR
							// Retries opening the port every second until it reports connected,
							// then moves straight on to reading the map, which gives the first
							// display.
							if (ZENNOREX.isConnected() == false)
							{
								ZENNOREX.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY,
														  GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
								Thread.Sleep(1000);
							}
							else
							{
								UI_STATUS = "Connected";
								SOFTWARE_LOOP_ACTION = 2;
							}

							break;

						case 2:                                 // read modbus map

							// In admin mode manufacturing mode is entered before each read or
							// write pass.
							if (GlobalVars.ADMIN_MODE == true)
							{
								UI_STATUS = "Entering manufacture mode...";
								ZENNOREX.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
								Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
							}

							UI_STATUS = "Reading modbus map...";

							abortFlag = false;

							foreach (clsModbusParameter param in UI_MODBUS_MAP)
							{
								// A close request stops the pass; the break leaves the step at 99,
								// so the next pass disconnects, and the partial values are not
								// displayed.
								if (SOFTWARE_LOOP_ACTION == 99)
								{
									abortFlag = true;
									break;
								}

								UI_STATUS = "Reading register " + param.address + " (length: " + param.wordLength + ")...";

								try
								{
									// A failed read leaves the parameter's earlier value in place;
									// exceptions are swallowed the same way.
									tempVal = ZENNOREX.readAndValidate(param.varType, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address);

									if (tempVal is bool)                        // bool value returned = error
									{
										continue;
									}

										param.value = tempVal.ToString();       // else convert to string
								}
								catch (Exception ex)
								{
								}

								Thread.Sleep(50);
							}

							if (abortFlag == false)
							{
								UI_STATUS = "Finished reading";
								UI_READ_READYTODISPLAY = true;
								// The 2 s pause keeps "Finished reading" visible before the
								// controls come back.
								Thread.Sleep(2000);

								if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;               // restart (but don't disconnect)
							}

							break;

						case 3:                                 // ALL values && save
						case 4:                                 // only 'changed' values && save

							if (GlobalVars.ADMIN_MODE == true)
							{
								UI_STATUS = "Entering manufacture mode...";
								ZENNOREX.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
								Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
							}

							UI_STATUS = "Writing modbus map...";

							abortFlag = false;
							ushort tempUShort;
							int[] wordArray;
							BitArray newBits;
							byte[] tempBArray;

							foreach (clsModbusParameter param in UI_MODBUS_MAP)
							{
								if (SOFTWARE_LOOP_ACTION == 99)
								{
									abortFlag = true;
									break;
								}

								// In "changed only" mode, unchanged registers are skipped, and
								// registers never read hold no value to write in either mode.
								// Read-only, reserved (0 and 1) and protected registers are always
								// skipped, even in "write all" mode.
								if ((SOFTWARE_LOOP_ACTION == 4 && param.changedValue == false) || param.value.Length == 0)
								{
									Thread.Sleep(1);
								}
								else if ((param.rwAccess == clsModbusParameter.rw.RO || param.address == 0 || param.address == 1) ||
                                         (GlobalVars.ADMIN_MODE == false && param.protectedRegister == true))
								{
									Thread.Sleep(10);
								}
								else
								{
									UI_STATUS = "Writing register " + param.address + " (length: " + param.wordLength + ")...";

									bool worked = false;

									try
									{
										switch (param.varType)
										{
                                            case clsModbusParameter.types.Int16:
                                            case clsModbusParameter.types.UInt16:
												// A 16-bit value goes out as one register; text that
												// does not parse throws, worked stays false and the
												// pass stops with an error.
												worked = ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address, Int32.Parse(param.value), param.readBackCheck);
													Thread.Sleep(param.sleepAfter);
												break;

											case clsModbusParameter.types.Int32:
											case clsModbusParameter.types.UInt32:
											case clsModbusParameter.types.Float:

												// 32-bit values are split into two words written to
												// address and address + 1, 100 ms apart; worked is
												// ANDed so both writes must succeed. A float is sent
												// as the bit pattern of the single, e.g. 1.0 gives
												// 0x3F800000, before the split.
												if (param.varType == clsModbusParameter.types.Int32)
												{
													wordArray = ZENNOREX.int32ToWordArray(Int32.Parse(param.value));
												}
												else
												{
													uint tempUInt;
													if (param.varType == clsModbusParameter.types.Float)
													{
														tempUInt = BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(param.value)), 0);
													}
													else
													{
														tempUInt = UInt32.Parse(param.value);
													}
													wordArray = ZENNOREX.uint32ToWordArray(tempUInt, true);
												}

												worked = ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address, wordArray[0], param.readBackCheck);
													Thread.Sleep(100);
												worked &= ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address + 1, wordArray[1], param.readBackCheck);
													Thread.Sleep(param.sleepAfter);
												break;

											case clsModbusParameter.types.StatusBits:
												// The value must be a 16-character string of 0s and
												// 1s; character i becomes bit i, counting from the
												// least significant bit on a little-endian machine.
												// For example "0100000000000001" sets bits 1 and 15,
												// so 2 + 32768 = 32770 is written. A shorter string
												// throws in Substring and the write counts as
												// failed.
												newBits = new BitArray(16);

												for (int i = 0; i < 16; i++)
												{
													newBits[i] = (param.value.Substring(i, 1) == "1");
												}

												tempBArray = new byte[2];
												newBits.CopyTo(tempBArray, 0);
												tempUShort = BitConverter.ToUInt16(tempBArray, 0);

												worked = ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address, tempUShort, param.readBackCheck);
													Thread.Sleep(param.sleepAfter);
												break;

											case clsModbusParameter.types.ASCII:
												// Only the first two characters are sent, the first
												// in the low byte on a little-endian machine: "AB"
												// gives 65 + 66 × 256 = 16961. Fewer than two
												// characters throw and fail the write.
												tempBArray = new byte[2] { (byte) param.value[0], (byte) param.value[1] };
												tempUShort = BitConverter.ToUInt16(tempBArray, 0);
												
												worked = ZENNOREX.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address, tempUShort, param.readBackCheck);
													Thread.Sleep(param.sleepAfter);
													break;

											case clsModbusParameter.types.SingleBit:
												// The bit is written as on only for the exact text
												// "1".
												worked = ZENNOREX.writeDiscreteCoil(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address, param.value == "1", param.readBackCheck);
													Thread.Sleep(param.sleepAfter);
													break;
										}
									}
									catch (Exception ex)
									{
									}

									// Extra pause after every attempted write, before its result
									// is checked.
									Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);

									// The first failed write stops the whole pass and leaves its
									// error on screen for 2 s; later parameters are not written,
									// while earlier ones keep changedValue cleared.
									if (worked == false)
									{
										UI_STATUS = "ERROR: Failed to write: " + param.address;
										Thread.Sleep(2000);

										if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;           // restart (but don't disconnect)
										abortFlag = true;
										break;
									}
									else
									{
										// Clearing the flag makes a later "changed only" write
										// skip this register until it is edited again.
										param.changedValue = false;
									}
								}
							}

							if (abortFlag == false)
							{
								UI_STATUS = "Save complete";
								Thread.Sleep(2000);

								if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;               // restart (but don't disconnect)
							}

							break;

						case 5:                                     // read RAW modbus register
							UI_READRAW_DISPLAY = false;
							UI_STATUS = "Reading single register...";

							try
							{
								// The address is read as one 16-bit register unless the map lists
								// it as a single bit, in which case the SingleBit type is used.
								clsModbusParameter tempParam = GlobalVars.getModbusParamByAddress(UI_MODBUS_MAP, UI_READRAW_ADDRESS);
								clsModbusParameter.types tempType = clsModbusParameter.types.UInt16;
                                if (tempParam != null && tempParam.varType == clsModbusParameter.types.SingleBit)
                                {
                                    tempType = clsModbusParameter.types.SingleBit;
                                }

								tempVal = ZENNOREX.readAndValidate(tempType, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, UI_READRAW_ADDRESS);

								if (tempVal is bool)                            // bool value returned = error
								{
									// A failed read is reported and ends the request, which
									// frees the dialog again.
									UI_STATUS = "ERROR: Failed to read register " + UI_READRAW_ADDRESS;
									if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;
									// continue skips the "Finished reading" status below, so the
									// error stays visible.
									continue;
								}

								// Both a string and a ushort result become a 16-bit value; a
								// string outside 0 to 65535 throws, leaving UI_READRAW_DISPLAY
								// false.
								if (tempVal is string)
								{
									UI_READRAW_VALUE = UInt16.Parse((string) tempVal);
								}
								else
								{
									UI_READRAW_VALUE = (ushort) tempVal;
								}

								UI_READRAW_DISPLAY = true;

								Thread.Sleep(100);
							}
							catch (Exception ex)
							{
							}

							UI_STATUS = "Finished reading";
							if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;               // restart (but don't disconnect)
							break;

						case 6:                         // export to CSV
							// Each word of every parameter is read as its own register and
							// appended as "address,value". The file is appended to rather than
							// overwritten, so an existing file keeps its old rows. A row that
							// cannot be written is reported once the export ends.
							bool exportFailed = false;
							foreach (clsModbusParameter param in UI_MODBUS_MAP)
							{
								for (int i = 0; i < param.wordLength; i++)
								{
									UI_STATUS = "Exporting register " + (param.address + i) + " (length: 1)...";

									try
									{
										string fixedVal;

										clsModbusParameter.types tempType = clsModbusParameter.types.UInt16;
                                        if (param != null && param.varType == clsModbusParameter.types.SingleBit)
                                        {
                                            tempType = clsModbusParameter.types.SingleBit;
                                        }

										// Each word is read at address + i, so a 32-bit parameter
										// at 100 gives rows for 100 and 101.
										tempVal = ZENNOREX.readAndValidate(tempType, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, param.address + i);

										if (tempVal is bool)                                        // bool value returned = error
										{
											// A failed read skips that row without flagging the
											// export, and continue also skips the 50 ms pause.
											continue;
										}

										if (tempVal is string)
										{
											fixedVal = (string) tempVal;
										}
										else
										{
											fixedVal = ((ushort) tempVal).ToString();
										}

										MyProject.Computer.FileSystem.WriteAllText(UI_EXPORTCSV_FILENAME, ((param.address + i) + "," + fixedVal) + "\r\n", true);
									}
									catch (Exception ex)
									{
										// Any exception in the row, from the read or from the file
										// write, sets this flag.
										exportFailed = true;
									}

									Thread.Sleep(50);
								}
							}

							UI_STATUS = exportFailed ? "ERROR: Failed to write " + UI_EXPORTCSV_FILENAME : "Finished exporting";
							Thread.Sleep(1000);

							if (SOFTWARE_LOOP_ACTION != 99) SOFTWARE_LOOP_ACTION = 0;               // restart (but don't disconnect)
							break;

						case 99:                                // disconnect
							UI_STATUS = "Disconnecting...";

							Thread.Sleep(1000);

							try
							{
								// A failure to close the port is ignored so the window can still
								// close.
								ZENNOREX.closeSerialPort();
							}
							catch (Exception ex)
							{
							}

							// The timer sees this, stops itself and closes the form, which
							// frmModbusMap_Closing now lets through.
							UI_CLOSE_WINDOW = true;
							return;

						default:
							// Idle step 0 also lands here and stays 0; any unknown step is turned
							// into idle.
							SOFTWARE_LOOP_ACTION = 0;
							break;
					}
				}
				catch (Exception ex)
				{
					UI_STATUS = "ERROR, WAITING 2 SECONDS";
					Thread.Sleep(2000);
				}

				Thread.Sleep(50);
			}
		}

		private void btnDisconnect_Click(System.Object sender, System.EventArgs e)
		{
			// Read and write passes check for 99 between parameters and stop early; raw reads and
			// exports run to their end first.
			SOFTWARE_LOOP_ACTION = 99;
		}

		private void btnReadMap_Click(System.Object sender, System.EventArgs e)
		{
			SOFTWARE_LOOP_ACTION = 2;
		}

		private void btnSaveChanges_Click(System.Object sender, System.EventArgs e)
		{
			DialogResult answer;
			answer = MessageBox.Show("Should the entire modbus map be written to the APT?\r\n\r\nClick YES below to write the entire modbus map to the APT.\r\n\r\nOR\r\n\r\nClick NO to only write values that have changed to the APT.", "Write entire map?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

			// Yes writes every writable value (step 3), No only edited ones (step 4), and Cancel
			// starts nothing.
			if (answer == DialogResult.No)
			{
				SOFTWARE_LOOP_ACTION = 4;
			}
			else if (answer == DialogResult.Yes)
			{
				SOFTWARE_LOOP_ACTION = 3;
			}
		}

		private void lstTable_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				ListViewItem tempItem = lstTable.Items[lstTable.SelectedIndices[0]];
				int selAddress = System.Convert.ToInt32(tempItem.Tag.ToString());
				clsModbusParameter selParam = GlobalVars.getModbusParamByAddress(UI_MODBUS_MAP, selAddress);

				// Reserved and protected rows are deselected instead of edited; with no selection
				// SelectedIndices[0] throws and the catch makes the double-click a no-op.
				if (selAddress == 0 || selAddress == 1 ||
                    (GlobalVars.ADMIN_MODE == false && selParam.protectedRegister == true))
				{
					tempItem.Selected = false;
				}
				else
				{
					frmModbusMapValue newValue = new frmModbusMapValue();

					newValue.txtAddress.Text = selAddress.ToString();

					try
					{
						newValue.txtValue.Text = selParam.value.ToString();
					}
					catch (Exception ex)
					{
					}

					// The label shows the range for the parameter's type; the switch has no
					// default, so other types keep the dialog's own label.
					switch (selParam.varType)
					{
                        case clsModbusParameter.types.Int16:
                            newValue.lblValue.Text = "Value [−32768 to 32767]: ";
							break;
						
						case clsModbusParameter.types.UInt16:
							newValue.lblValue.Text = "Value [0 to 65535]: ";
							break;
						
						case clsModbusParameter.types.Int32:
							newValue.lblValue.Text = "Value [−2147483648 to 2147483647]: ";
							break;
						
						case clsModbusParameter.types.UInt32:
							newValue.lblValue.Text = "Value [0 to 4294967295]: ";
							break;
						
						case clsModbusParameter.types.StatusBits:
							newValue.lblValue.Text = "Value [16 Bits]: ";
							break;
						
						case clsModbusParameter.types.ASCII:
							newValue.lblValue.Text = "Value [2 ASCII Characters]: ";
							break;
						
						case clsModbusParameter.types.SingleBit:
							newValue.lblValue.Text = "Value [BIT ONLY: 0 or 1]: ";
							break;
						
						case clsModbusParameter.types.Float:
							newValue.lblValue.Text = "Value [float]: ";
							break;
					}

					// On OK the new text is marked changed for step 4 and the list is redrawn on
					// the next tick.
					if (newValue.ShowDialog() == DialogResult.OK)
					{
						selParam.changedValue = true;
						selParam.value = newValue.NEW_VALUE;
						UI_READ_READYTODISPLAY = true;
					}
					newValue.Dispose();
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void btnReadRegister_Click(System.Object sender, System.EventArgs e)
		{
			var readerForm = new frmModbusMapReadRaw();
			// The raw-read dialog is handed this form, whose UI_READRAW fields step 5 uses;
			// ShowDialog blocks until the dialog closes.
			readerForm.setParent(this);

			readerForm.ShowDialog();
			readerForm.Dispose();
		}

		private void btnExportCSV_Click(System.Object sender, System.EventArgs e)
		{
			DialogResult answer;
			answer = this.SaveFileDialog1.ShowDialog();

			if (answer == DialogResult.Cancel | answer == DialogResult.Abort)
			{
				return;
			}

			// The file name is set before the step so the worker exports to the chosen file; names
			// of three characters or fewer start nothing.
			if (this.SaveFileDialog1.FileName.Length > 3)
			{
				UI_EXPORTCSV_FILENAME = this.SaveFileDialog1.FileName;
				SOFTWARE_LOOP_ACTION = 6;
			}
		}

		private void lstTable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps reserved and protected rows from staying selected, matching the grey rows
			// drawn by the timer.
			try
			{
				ListViewItem tempItem = lstTable.Items[lstTable.SelectedIndices[0]];
				int selAddress = System.Convert.ToInt32(tempItem.Tag.ToString());
				clsModbusParameter selParam = GlobalVars.getModbusParamByAddress(UI_MODBUS_MAP, selAddress);
				
                if (selAddress == 0 || selAddress == 1 ||
                    (GlobalVars.ADMIN_MODE == false && selParam.protectedRegister == true))
				{
					tempItem.Selected = false;
				}
			}
			catch (Exception ex)
			{
			}
		}
	}
}
