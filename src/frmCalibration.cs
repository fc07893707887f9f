/*
 * Drives a live-reading and five-point pressure calibration screen. A background worker thread
 * talks to objZennoRex over Modbus and to objMensor, while a UI timer only copies shared state
 * into the labels. The two sides never call each other: they share CURRENT_VALUES,
 * UI_DISPLAY_STATUS and a few flags. SOFTWARE_LOOP_ACTION is the command code the worker switches
 * on each pass. Buttons and the Closing handler request work by setting that code, and the worker
 * answers through UI_EVERYTHING_IS_DISCONNECTED or UI_CLOSE_WINDOW, which the timer acts on.
 * Calibration writes each scaled target into a pair of holding registers, then re-applies every
 * point and logs pass/fail rows to a CSV file named after the serial number.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Drawing;

namespace CyleTia
{
	public partial class frmCalibration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created by the worker thread, not the constructor, so it is null until that thread's
		/// first statement runs.
		/// </summary>
		public ZennoRex objZennoRex { get; set; }
		public Mensor objMensor { get; set; }
		
		/// <summary>
		/// Marked IsBackground when started, so a worker stuck in a Sleep or serial call does not
		/// keep the process alive after the forms close.
		/// </summary>
		public Thread MAIN_THREAD;
		/// <summary>
		/// Worker command code: 1 is admin live reading, 2 is a calibration run, 98 disconnects and
		/// closes, 99 only disconnects, 101 is user live reading, and 100 idles. The initial 0
		/// matches no case, so the worker idles until frmCalibration_Shown picks a mode.
		/// </summary>
		public int SOFTWARE_LOOP_ACTION { get; set; } = 0;

		/// <summary>
		/// Set only by the worker after both ports are closed; the timer reacts by showing the main
		/// menu and closing this form.
		/// </summary>
		public bool UI_EVERYTHING_IS_DISCONNECTED { get; set; } = false;

		/// <summary>
		/// Cleared by the worker once the log form is disposed, which lets btnOutputLog_Click open
		/// a fresh one.
		/// </summary>
		public frmCalibrationOutputLog FORM_OUTPUTLOG;
		/// <summary>
		/// False means the next logToFile call writes a header row first; the worker resets it when
		/// the log form's file path changes.
		/// </summary>
		public bool CSV_STARTED { get; set; } = false;
		public string SOFTWARE_LOG_FILE { get; set; } = "";
		/// <summary>
		/// Seconds between log rows, copied from the output-log form on every worker pass.
		/// </summary>
		public int SOFTWARE_LOG_INTERVAL { get; set; } = 10;

        public Enums.enumMensorChannel CALIBRATION_MENSOR_CHANNEL { get; set; }
		/// <summary>
		/// 1 is logged as Gauge and 2 as Absolute, and 2 is passed to setup_Mensor as true. The
		/// worker overwrites this default from GlobalVars before using it.
		/// </summary>
		public int CALIBRATION_MENSOR_PRESSURETYPE { get; set; } = 1;
		public int CALIBRATION_MENSOR_CHANNEL_COUNT { get; set; } = 1;
		public int CALIBRATION_TARGET_ZERO { get; set; }
		public int CALIBRATION_TARGET_SPAN { get; set; } 
		public int CALIBRATION_DWELL_TIME { get; set; } = 5;
		/// <summary>
		/// Points 1 to 5 are the five calibration targets in order. Point 1 is logged as the zero
		/// pressure and point 5 as the full-scale pressure, and their difference is the span used
		/// for the accuracy percentage.
		/// </summary>
		public int CALIBRATION_CALC_POINT_1 { get; set; }
		public int CALIBRATION_CALC_POINT_2 { get; set; }
		public int CALIBRATION_CALC_POINT_3 { get; set; }
		public int CALIBRATION_CALC_POINT_4 { get; set; }
		public int CALIBRATION_CALC_POINT_5 { get; set; }
		/// <summary>
		/// Maximum allowed error as a percentage of span, compared against the absolute value of
		/// each point's accuracy.
		/// </summary>
		public double CALIBRATION_TEST_ACCURACY { get; set; } = 0.1d;
		public string CALIBRATION_SERIAL_NUMBER { get; set; } = "";
		public string CALIBRATION_NOMINAL_RANGE { get; set; } = "";
		/// <summary>
		/// A relative folder name, so results land under the process's current working directory.
		/// </summary>
		public string CALIBRATION_RESULTS_LOC { get; set; } = "CALIBRATIONS";

		public bool MODEL_CHECKED { get; set; } = false;
		/// <summary>
		/// Chooses which temperature key the timer displays and whether readValues reads the
		/// external sensor; set by checkModel.
		/// </summary>
		public bool DISPLAY_EXTERNAL { get; set; } = false;

        /// <summary>
        /// Written by the worker and read by the timer and logToFile. The key order is also the CSV
        /// column order. checkModel may remove the external temperature key, which drops that
        /// column from the log.
        /// </summary>
        public Dictionary<string, string> CURRENT_VALUES { get; set; } = new Dictionary<string, string>
		{
			{ "Timestamp", "" },
			{ "Temperature (Internal)", ""},
			{ "Temperature (External)", ""},
			{ "APT Pressure", ""},
			{ "Mensor Pressure", ""},
			{ "Voltage", ""}
		};

		/// <summary>
		/// Written only by the worker and the disconnect button, and shown by the timer with a
		/// "Status: " prefix on every tick.
		/// </summary>
		public string UI_DISPLAY_STATUS { get; set; } = "Connecting...";

		public bool SOFTWARE_LOG_ENABLED { get; set; } = false;
		/// <summary>
		/// Starts at construction time, so the first log row waits one full interval after logging
		/// is enabled.
		/// </summary>
		public DateTime LAST_LOG_TIME { get; set; } = DateTime.Now;

		/// <summary>
		/// Gates frmCalibration_Closing. While false, a close request is turned into a disconnect
		/// command, so ports are shut before the form really closes.
		/// </summary>
		public bool UI_CLOSE_WINDOW { get; set; } = false;
		
		public frmCalibration()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Admin mode shows the calibration layout, and other users get a read-only live display
		/// with the reference pressure and Start button disabled.
		/// </summary>
		private void frmCalibration_Shown(System.Object sender, System.EventArgs e)
		{
			if (GlobalVars.ADMIN_MODE)
			{
				Text = "Calibration - ACU1000";
				lblTitle.Text = "Calibration";
				lblDisplayMensorPressureTitle.Enabled = true;
				lblDisplayMensorPressure.Enabled = true;
				btnStartCal.Enabled = true;
			}
			else
			{
				Text = "Live Display - ACU1000";
				lblTitle.Text = "Live Display";
				lblDisplayMensorPressureTitle.Enabled = false;
				lblDisplayMensorPressure.Enabled = false;
				btnStartCal.Enabled = false;
			}

			// Appends to the designer text, so the footer reads like "ACU1000 - Version: x".
			lblFooter.Text += " - Version: " + GlobalVars.SOFTWARE_VERSION;

			// Without saved port settings there is nothing to connect to. Setting UI_CLOSE_WINDOW
			// before Close lets frmCalibration_Closing pass instead of cancelling, and the worker
			// is never started.
			if (!GlobalVars.loadComSettings())
			{
				System.Windows.Forms.MessageBox.Show("ERROR: Port Settings have not been set up yet. Please navigate to the 'Port Settings' page & save some settings first.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				GlobalVars.MAIN_MENU_FORM.Show();
				UI_CLOSE_WINDOW = true;
				this.Close();
				return;
			}

            // The worker starts before SOFTWARE_LOOP_ACTION is set below, so its first passes may
            // see 0 and do nothing.
            MAIN_THREAD = new Thread(mainSoftwareThread) { IsBackground = true };
            MAIN_THREAD.Start();

			// Admin mode gets live readings that include the reference pressure (1), and everyone
			// else gets APT-only readings (101).
			SOFTWARE_LOOP_ACTION = GlobalVars.ADMIN_MODE ? 1 : 101;
            
        }


		private void btnStartCal_Click(object sender, EventArgs e)
		{
			// The external-temperature model is turned away here, before the configuration dialog
			// opens.
			if (GlobalVars.APT_MODEL == GlobalVars.AptModel.APT1000_EXT_TEMP)
			{
                MessageBox.Show("Single sensor calibration is not supported for this model. Please use the full calibration page in Utilities.", "Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
			}

            // The dialog is modal and is given this form through setParent, then disposed once it
            // closes.
            frmConfigCalibration form = new frmConfigCalibration();

			form.setParent(this);
			form.ShowDialog();
			form.Dispose();

		}
		/// <summary>
		/// Refreshes CURRENT_VALUES in order: decimal point, pressure, optional reference pressure,
		/// internal temperature, optional external temperature, then voltage. Any failed read sets
		/// the status, pauses one second and returns, so values already stored this pass stay and
		/// later ones keep their previous text.
		/// </summary>
		private void readValues(bool mensor)
		{
			// A bool result marks a failed read throughout this file. Register 28 holds the
			// decimal-point count that scales the pressure register.
			object x = objZennoRex.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28);

			if (x is bool)
			{
				UI_DISPLAY_STATUS = "FAILED READING DECIMAL...";
				System.Threading.Thread.Sleep(1000);
				return;
			}
			else
			{
				int decimalPoint = System.Convert.ToInt32((short)x);

				// The decimal-point count is passed along with register 4, and the result is
				// stored with ToString without further scaling.
				x = objZennoRex.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 4, decimalPoint);

				if (x is bool)
				{
					UI_DISPLAY_STATUS = "FAILED READING...";
					System.Threading.Thread.Sleep(1000);
					return;
				}
				else
				{
					CURRENT_VALUES["APT Pressure"] = x.ToString();

					if (mensor)
					{
						// The -99999.99 placeholder is shown when the reference port is
						// "DISABLED", so the label still gets a number.
						double mensorReading = -99999.99d;
						if(GlobalVars.MENSOR_COM_PORT != "DISABLED")
						{
							mensorReading = objMensor.getReading(CALIBRATION_MENSOR_CHANNEL);
							
						}

						CURRENT_VALUES["Mensor Pressure"] = mensorReading.ToString();
					}
					else
					{
						CURRENT_VALUES["Mensor Pressure"] = "N/A";
					}

					x = objZennoRex.getCurrentTemperature(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);

                    // -999.0 is the failure value checked for both temperature reads.
                    if ((double)x == -999.0d)
                    {
                        UI_DISPLAY_STATUS = "FAILED READING...";
                        System.Threading.Thread.Sleep(1000);
                        return;
                    }
                    else
                    {
                        CURRENT_VALUES["Temperature (Internal)"] = x.ToString() + " °C";

                        // The else branch only marks the external value N/A while the key still
                        // exists, because checkModel may have removed it.
                        if (DISPLAY_EXTERNAL)
                        {
                            x = objZennoRex.getCurrentTemperature(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, true);

                            if ((double)x == -999.0d)
                            {
                                UI_DISPLAY_STATUS = "FAILED READING...";
                                System.Threading.Thread.Sleep(1000);
                                return;
                            }
                            else
                            {
                                CURRENT_VALUES["Temperature (External)"] = x.ToString() + " °C";
                            }

                        }
                        else if (CURRENT_VALUES.ContainsKey("Temperature (External)"))   // not once checkModel has dropped the column
                        {
                            CURRENT_VALUES["Temperature (External)"] = "N/A";

                        }

						// Only the external-temperature model has the voltage register.
						x = GlobalVars.APT_MODEL == GlobalVars.AptModel.APT1000_EXT_TEMP ? objZennoRex.readAndValidate(clsModbusParameter.types.Float, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 1044) : "N/A";
						// The "N/A" string for other models is not a bool, so it falls through and
						// is stored as the voltage text.
						if (x is bool)
						{
							UI_DISPLAY_STATUS = "FAILED READING...";
							System.Threading.Thread.Sleep(1000);
							return;
						}
						else
						{
							CURRENT_VALUES["Voltage"] = x.ToString();

                        }


                    }
                }

            }
		}

		/// <summary>
		/// Runs the command loop until case 98 returns. Every pass waits 100 ms, copies settings
		/// from the output-log form, then runs the branch chosen by SOFTWARE_LOOP_ACTION. Any
		/// exception is logged and the loop carries on.
		/// </summary>
		private void mainSoftwareThread()
		{
			
			// Created on this thread, so the UI timer can see objZennoRex as null for a moment; it
			// checks for that.
			objZennoRex = new ZennoRex();
			// The saved Port Settings give the Mensor's channels and pressure type.
			CALIBRATION_MENSOR_CHANNEL_COUNT = GlobalVars.MENSOR_CHANNEL_COUNT;
			CALIBRATION_MENSOR_PRESSURETYPE = (int)GlobalVars.MENSOR_PRESSURE_TYPE;
			objMensor = new Mensor(CALIBRATION_MENSOR_CHANNEL_COUNT);

            
			// Only case 98 leaves this loop.
			while (true)
			{
				System.Threading.Thread.Sleep(100);

				try
				{
					// The log form is read directly from this thread. Its settings replace the
					// local copies on every pass, so changes in that form apply within about 100
					// ms.
					if (FORM_OUTPUTLOG != null)
					{
						if (FORM_OUTPUTLOG.IsDisposed)
						{
							FORM_OUTPUTLOG = null;
						}
						else
						{
							if (SOFTWARE_LOG_FILE != "")
							{
								// A new file path restarts the header, so each log file begins
								// with its own column row.
								if(SOFTWARE_LOG_FILE != FORM_OUTPUTLOG.logFileLocation)
								{
									this.CSV_STARTED = false;
								}
							}

							this.SOFTWARE_LOG_ENABLED = FORM_OUTPUTLOG.logEnabled;
							this.SOFTWARE_LOG_FILE = FORM_OUTPUTLOG.logFileLocation;
							this.SOFTWARE_LOG_INTERVAL = FORM_OUTPUTLOG.softwareLogInterval;

                        }
					}

					// A value with no matching case, such as the initial 0, does nothing and the
					// loop sleeps again.
					switch (SOFTWARE_LOOP_ACTION)
					{

						case 1: // ADMIN MODE: FORCE CONNECT & CALIBR LOOP
							{
								if (objZennoRex.isConnected())
								{
									if (!MODEL_CHECKED)
									{
										// The model is checked once per connection attempt. A
										// failed check skips the rest of the pass, and the check
										// is retried next pass because MODEL_CHECKED stays false.
										if (!checkModel())
										{
											continue;
										}

									}

                                    // With the reference port set to "DISABLED" no connection is
                                    // attempted, and readValues then stores the placeholder
                                    // reading.
                                    if (!objMensor.isConnected() & GlobalVars.MENSOR_COM_PORT != "DISABLED")
                                    {
                                        UI_DISPLAY_STATUS = "CONNECTING TO MENSOR...";
                                        objMensor.openSerialPort(GlobalVars.MENSOR_COM_PORT);
                                        System.Threading.Thread.Sleep(2000);
                                        UI_DISPLAY_STATUS = "SETTING UP MENSOR...";
                                        objMensor.setup_Mensor(CALIBRATION_MENSOR_PRESSURETYPE == 2, CALIBRATION_MENSOR_CHANNEL);
                                        System.Threading.Thread.Sleep(1000);
                                    }

                                    UI_DISPLAY_STATUS = "LIVE READING...";
									readValues(true);

									if (SOFTWARE_LOG_ENABLED)
									{
										// Example: a 10 s interval and a last log at 12:00:00
										// means the next row is written on the first pass after
										// 12:00:10.
										if (LAST_LOG_TIME.AddSeconds((double)SOFTWARE_LOG_INTERVAL) < DateTime.Now)
										{
											if (!this.logToFile(true))
											{
												UI_DISPLAY_STATUS = "ERROR: Failed to store log";
												System.Threading.Thread.Sleep(2000);
											}
										}

									}
                                    

								}
								else
								{
									// After a failed or lost connection, this retries every pass
									// with a two-second pause, until isConnected reports true.
									UI_DISPLAY_STATUS = "CONNECTING TO APT...";
									objZennoRex.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
									System.Threading.Thread.Sleep(2000);
								}
								break;
							}


						// Runs the whole calibration in a single pass. It first connects, then
						// writes the CSV header, enters manufacturing mode and reads the decimal
						// point. Next it writes five scaled targets, then re-applies each target
						// and checks its accuracy. A failed read or failed point switches to 98,
						// which closes the form.
						case 2: // START CALIBRATION
							{
								CURRENT_VALUES["APT Pressure"] = "CAL...";
								CURRENT_VALUES["Mensor Pressure"] = "CAL...";

								if (!objZennoRex.isConnected())
								{
									UI_DISPLAY_STATUS = "CONNECTING TO APT...";
									objZennoRex.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
									System.Threading.Thread.Sleep(2000);
								}
								if (!objMensor.isConnected() & GlobalVars.MENSOR_COM_PORT != "DISABLED")
								{
									UI_DISPLAY_STATUS = "CONNECTING TO MENSOR...";
									objMensor.openSerialPort(GlobalVars.MENSOR_COM_PORT);
									System.Threading.Thread.Sleep(2000);
								}

								UI_DISPLAY_STATUS = "SETTING UP MENSOR...";
								if (GlobalVars.MENSOR_COM_PORT != "DISABLED")
								{
									objMensor.setup_Mensor(CALIBRATION_MENSOR_PRESSURETYPE == 2, CALIBRATION_MENSOR_CHANNEL);
                                }
									

								// The first line is written with append false, so a new run
								// replaces any earlier results file for the same serial number.
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "--- START NEW CALIBRATION ---", false);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Start time:," + DateAndTime.Now.ToShortDateString() + " " + DateAndTime.Now.ToShortTimeString(), true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Serial Number:," + CALIBRATION_SERIAL_NUMBER, true);

								if (CALIBRATION_MENSOR_PRESSURETYPE == 1)
								{
									outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Sensor Type:,Gauge", true);
								}
								else if (CALIBRATION_MENSOR_PRESSURETYPE == 2)
								{
									outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Sensor Type:,Absolute", true);
								}
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Nominal Range:," + CALIBRATION_NOMINAL_RANGE, true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Zero Pressure:," + CALIBRATION_CALC_POINT_1, true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Full-Scale Pressure:," + CALIBRATION_CALC_POINT_5, true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, " ", true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "--- RESULTS ---", true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "#,Target,Actual,Accuracy(%),Result", true);


								UI_DISPLAY_STATUS = "SETTING MANUFACTURING MODE...";
								// Waits GlobalVars.SOLVODOR_WRITE_DELAY after entering
								// manufacturing mode, before the first register read.
								objZennoRex.enterManufacturingMode(GlobalVars.SOLVODOR_MODBUS_ID_BYTES);
								System.Threading.Thread.Sleep(GlobalVars.SOLVODOR_WRITE_DELAY);
								UI_DISPLAY_STATUS = "READING DECIMAL POINT REGISTER...";

								object x;

								System.Threading.Thread.Sleep(1000);

								x = objZennoRex.readAndValidate(clsModbusParameter.types.Int16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 28);

								if (x is bool)
								{
									UI_DISPLAY_STATUS = "FAILED READING DECIMAL...";
									System.Threading.Thread.Sleep(1000);
									// Ends the run like a failed point, rather than repeating it
									// over the results file.
									SOFTWARE_LOOP_ACTION = 98;
									continue;
								}

								// Taken from register 28 as on the live screen. It scales each
								// target before writing and each reading in the accuracy test.
								int decimalPoint = System.Convert.ToInt32((short)x);

								System.Threading.Thread.Sleep(1000);

								// Index i of calPoints pairs with index i of modbusAddresses. Each
								// target takes two consecutive registers, which is why the
								// addresses step by 2.
								int[] calPoints = new int[] 
								{
									CALIBRATION_CALC_POINT_1,
									CALIBRATION_CALC_POINT_2,
									CALIBRATION_CALC_POINT_3,
									CALIBRATION_CALC_POINT_4,
									CALIBRATION_CALC_POINT_5
								};

								int[] modbusAddresses = new int[]
								{
									442,
									444,
									446,
									448,
									450
								};

								UI_DISPLAY_STATUS = "CALIBRATION STARTING...";
								System.Threading.Thread.Sleep(1000);

								for (int i = 0; i < 5; i++)
								{
									UI_DISPLAY_STATUS = "["+(i+1)+" / 5] APPLYING PRESSURE...";
									System.Threading.Thread.Sleep(500);
									if(GlobalVars.MENSOR_COM_PORT != "DISABLED")
									{
										objMensor.apply_pressure(calPoints[i], CALIBRATION_MENSOR_CHANNEL);

									}
									
									UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] DWELL TIME, WAITING...";
									// CALIBRATION_DWELL_TIME is in seconds. The default 5 gives a
									// 5000 ms wait for the pressure to settle before the value is
									// written.
									System.Threading.Thread.Sleep(CALIBRATION_DWELL_TIME * 1000);

									

									UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] WRITING TO APT...";
									

									// Converts the target into the device's fixed-point integer.
									// Example: target 25 with decimalPoint 2 gives 25 * 100 =
									// 2500.
									int value = calPoints[i] * (int) Math.Pow(10, decimalPoint);
									int[] writingValue = objZennoRex.int32ToWordArray(value);
									int writingAddress = modbusAddresses[i];

									// The 32-bit value is split into two words by int32ToWordArray
									// and written to address and address+1, in the order that
									// method returns them.
									objZennoRex.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, writingAddress, writingValue[0]);
									System.Threading.Thread.Sleep(100);

									objZennoRex.writeHoldingRegister(GlobalVars.SOLVODOR_MODBUS_ID_BYTES, writingAddress+1, writingValue[1]);
									System.Threading.Thread.Sleep(4000);




                                }

								UI_DISPLAY_STATUS = "ACCURACY TEST STARTING...";
								System.Threading.Thread.Sleep(4000);

								bool doBreak = false;
								// The second loop re-applies the same five targets to check the
								// new calibration. It stops at the first failed read or the first
								// point out of tolerance.
								for (int i = 0; i < 5; i++)
								{
									UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] APPLYING PRESSURE...";
									System.Threading.Thread.Sleep(500);
									if (GlobalVars.MENSOR_COM_PORT != "DISABLED")
									{
										objMensor.apply_pressure(calPoints[i], CALIBRATION_MENSOR_CHANNEL);

									}

									UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] DWELL TIME, WAITING...";
									System.Threading.Thread.Sleep(CALIBRATION_DWELL_TIME * 1000);

									UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] READING APT PRESSURE...";

									System.Threading.Thread.Sleep(1000);

									// Read without a decimal-point argument; the scaling is
									// applied by applyDecimalPlaces on the next branch.
									x = objZennoRex.readAndValidate(clsModbusParameter.types.Int32, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 4);

									if (x is bool)
									{
                                        if (GlobalVars.MENSOR_COM_PORT != "DISABLED")
                                        {
                                            objMensor.vent_mensor();
                                        }

                                        SOFTWARE_LOOP_ACTION = 98;
										doBreak = true;
										break;

									}
									else
									{
										// The scaled text is stored for display, then parsed back
										// to a double for the accuracy maths.
										CURRENT_VALUES["APT Pressure"] = objZennoRex.applyDecimalPlaces(x, decimalPoint);
										double aptReading = double.Parse(CURRENT_VALUES["APT Pressure"]);

										double mensorReading = -99999.99d;
										if (GlobalVars.MENSOR_COM_PORT != "DISABLED")
										{
											mensorReading = objMensor.getReading(CALIBRATION_MENSOR_CHANNEL);
										}
										
										CURRENT_VALUES["Mensor Pressure"] = mensorReading.ToString();

										bool pass = false;
										double targetReading = calPoints[i];
                                        string passedOrFailed = "";

										// Error as a percent of span. Example: points 0..100,
										// target 50, reading 50.08 gives 100 * 0.08 / 100 = 0.08%,
										// which passes the default 0.1 limit. Equal zero and
										// full-scale values divide by zero here, giving infinity
										// or NaN, and that point then fails the comparison.
										double accuracy = 100 * (aptReading - targetReading) / (calPoints[calPoints.Length - 1] - calPoints[0]);

										if (Math.Abs(accuracy) <= CALIBRATION_TEST_ACCURACY)
										{
											UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] TEST PASSED! ...";
											pass = true;
											passedOrFailed = "Passed";
										}
										else
										{
											UI_DISPLAY_STATUS = "[" + (i + 1) + " / 5] TEST FAILED, ACCURACY: " + accuracy + "%";
											pass = false;
											passedOrFailed = "Failed";
										}

										System.Threading.Thread.Sleep(2000);

										// Writes one row under the header
										// "#,Target,Actual,Accuracy(%),Result", with values
										// rounded to two places.
										outputToCalFile(CALIBRATION_SERIAL_NUMBER, (i + 1).ToString() + "," + Math.Round(targetReading,2) + "," + Math.Round(aptReading, 2) + "," + Math.Round(accuracy, 2) + "," + passedOrFailed, true);

										// A failed point vents the reference pressure and ends the
										// run through 98, so the remaining points are not tested.
										if (!pass)
										{
                                            if (GlobalVars.MENSOR_COM_PORT != "DISABLED")
                                            {
                                                objMensor.vent_mensor();
                                            }
                                            SOFTWARE_LOOP_ACTION = 98;
											doBreak = true;
											break;

                                        }


                                    }

								}

								// Skips the success footer after a failure, and the next pass
								// handles 98.
								if (doBreak)
								{
									continue;
								}

								// Reached only when all five points passed.
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "--- END RESULTS ---", true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, " ", true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "Finish time:," + DateAndTime.Now.ToShortDateString() + " " + DateAndTime.Now.ToShortTimeString(), true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, " ", true);
								outputToCalFile(CALIBRATION_SERIAL_NUMBER, "--- END CALIBRATION ---", true);

								UI_DISPLAY_STATUS = "CALIBRATION SUCCESSFUL! ...";

								if (GlobalVars.MENSOR_COM_PORT != "DISABLED")
								{
									objMensor.vent_mensor();
								}

								// Back to live readings, unless a close was asked for meanwhile.
								if (SOFTWARE_LOOP_ACTION == 2)
									SOFTWARE_LOOP_ACTION = 1;
								
								System.Threading.Thread.Sleep(2000);

								break;
							}

						// Closes both ports and signals the timer to show the main menu and close
						// this form. The return ends the worker thread.
						case 98: // DISCONNECT & CLOSE WINDOW
							{
								UI_DISPLAY_STATUS = "DISCONNECTING...";

								if (objZennoRex.isConnected())
								{
									objZennoRex.closeSerialPort();


								}
                                if (objMensor.isConnected() & GlobalVars.MENSOR_COM_PORT != "DISABLED")
                                {
                                    objMensor.vent_mensor();
                                    objMensor.closeSerialPort();
                                }

                                UI_EVERYTHING_IS_DISCONNECTED = true;
								UI_CLOSE_WINDOW = true;
								return;
							}

						// Closes the ports like case 98 but leaves the thread looping and the
						// window open.
						case 99: // DISCONNECT
							{
								UI_DISPLAY_STATUS = "DISCONNECTING...";

								if (objZennoRex.isConnected())
								{
									objZennoRex.closeSerialPort();


								}
                                if (objMensor.isConnected() & GlobalVars.MENSOR_COM_PORT != "DISABLED")
                                {
                                    objMensor.vent_mensor();
                                    objMensor.closeSerialPort();
                                }

                                UI_EVERYTHING_IS_DISCONNECTED = true;
								break;
							}

                        // The same as case 1 but without the reference device: no connection or
                        // setup for it, and readValues(false) marks its value N/A.
                        case 101: // USER MODE
							{
								if (objZennoRex.isConnected())
								{
									if (!MODEL_CHECKED)
									{
										if (!checkModel())
										{
											continue;
										}

									}

                                    UI_DISPLAY_STATUS = "LIVE READING...";
									// logToFile(false) below also drops the reference column from
									// the CSV.
									readValues(false);

                                    if (SOFTWARE_LOG_ENABLED)
                                    {
                                        if (LAST_LOG_TIME.AddSeconds((double)SOFTWARE_LOG_INTERVAL) < DateTime.Now)
                                        {
                                            if (!this.logToFile(false))
                                            {
                                                UI_DISPLAY_STATUS = "ERROR: Failed to store log";
                                                System.Threading.Thread.Sleep(2000);
                                            }
                                        }

                                    }


                                }
								else
								{
									UI_DISPLAY_STATUS = "CONNECTING TO APT...";
									objZennoRex.openSerialPort(GlobalVars.MAIN_COM_PORT, GlobalVars.MAIN_COM_BAUD, GlobalVars.MAIN_COM_PARITY, GlobalVars.MAIN_COM_DATA_BITS, GlobalVars.MAIN_COM_STOP_BITS);
									System.Threading.Thread.Sleep(2000);
								}
								break;
							}
						// An idle state: the loop keeps syncing the log form settings but does no
						// device I/O.
						case 100:
							{
                                // DO NOTHING
								break;
							}
                    }
				}
				catch (Exception ex)
				{
					try
					{
						// Appends to ERROR_LOG.txt in the working directory. If that write throws,
						// the fault is only shown on the status line.
						string writingToFile = DateTime.Now + ": ERROR IN MAIN THREAD: " + ex.Message + "\r\n";
						My.MyProject.Computer.FileSystem.WriteAllText("ERROR_LOG.txt", writingToFile, true);
					}
					catch (Exception)
					{
						UI_DISPLAY_STATUS = "ERROR: Failed to store error log";
						System.Threading.Thread.Sleep(2000);
					}

					// A five-second backoff, so a repeated fault does not flood the error log.
					System.Threading.Thread.Sleep(5000);
					// A fault in a calibration run ends it like a failed point, rather than
					// restarting it over the results file.
					if (SOFTWARE_LOOP_ACTION == 2)
						SOFTWARE_LOOP_ACTION = 98;
				}
			}
		}

		/// <summary>
		/// Sets DISPLAY_EXTERNAL and the temperature title from the device's sensor-location
		/// register, and removes the external-temperature key when it will not be used. It returns
		/// false only when that register cannot be read.
		/// </summary>
		private bool checkModel()
		{
			if (GlobalVars.APT_MODEL == GlobalVars.AptModel.APT1000_EXT_TEMP)
			{
                // Register 1034 is read only for the external-temperature model; every other model
                // takes the else branch without any device read.
                object x = objZennoRex.readAndValidate(clsModbusParameter.types.UInt16, GlobalVars.SOLVODOR_MODBUS_ID_BYTES, 1034);

                if (x is bool)
                {
                    System.Threading.Thread.Sleep(2000);
                    return false;
                }
                else
                {
                    // The raw register value is cast straight to the enum and also stored in
                    // GlobalVars for other screens.
                    GlobalVars.SENSOR_LOCATION_COMP = (GlobalVars.sensorLocationCompensation)(ushort)x;

                    // A value matching none of the four cases leaves DISPLAY_EXTERNAL and the
                    // title unchanged, but the model still counts as checked.
                    switch (GlobalVars.SENSOR_LOCATION_COMP)
                    {
                        case GlobalVars.sensorLocationCompensation.DISABLED_INTERNAL:
                        case GlobalVars.sensorLocationCompensation.ENABLED_INTERNAL:
                            // Invoke is needed because this runs on the worker thread and the
                            // label belongs to the UI thread.
                            lblDisplayTemperatureTitle.Invoke(new MethodInvoker(() => lblDisplayTemperatureTitle.Text = "APT Temperature (Internal):"));
                            this.CURRENT_VALUES.Remove("Temperature (External)");
                            DISPLAY_EXTERNAL = false;
                            break;
                        case GlobalVars.sensorLocationCompensation.DISABLED_EXTERNAL:
                        case GlobalVars.sensorLocationCompensation.ENABLED_EXTERNAL:
                            lblDisplayTemperatureTitle.Invoke(new MethodInvoker(() => lblDisplayTemperatureTitle.Text = "APT Temperature (External):"));
                            DISPLAY_EXTERNAL = true;
                            break;
                    }
                }


            }
			else
			{
                // Removing the key also removes the column from any CSV header written afterwards.
                // If the timer reads the key meanwhile, its lookup throws and is caught in
                // tmrUI_Tick.
                this.CURRENT_VALUES.Remove("Temperature (External)");
                DISPLAY_EXTERNAL = false;
            }






            // Set only after success, so a failed read makes the caller try again.
            MODEL_CHECKED = true;
            return true;


        }



        /// <summary>
        /// Writes one CRLF-terminated line to CALIBRATION_&lt;serialNumber&gt;.csv inside
        /// CALIBRATION_RESULTS_LOC, creating the folder if needed. append false truncates the file.
        /// Any I/O error is swallowed, so a calibration continues even if nothing is written.
        /// </summary>
        public void outputToCalFile(string serialNumber, string line, bool append = true)
		{
			try
			{
				if (!System.IO.Directory.Exists(CALIBRATION_RESULTS_LOC))
				{
					My.MyProject.Computer.FileSystem.CreateDirectory(CALIBRATION_RESULTS_LOC);
				}
				string writingToFile = line + "\r\n";
				// Example: serial "A123" writes to CALIBRATIONS\CALIBRATION_A123.csv.
				My.MyProject.Computer.FileSystem.WriteAllText(CALIBRATION_RESULTS_LOC + "\\CALIBRATION_" + serialNumber + ".csv", writingToFile, append);
			}
			catch (Exception)
			{

				// DO NOTHING
			}
		}

		/// <summary>
		/// Runs on the UI thread, every 100 ms by default since the designer sets no interval. It
		/// copies shared values into the labels, sets the button states, keeps the log form docked,
		/// and completes closes the worker asked for.
		/// </summary>
		private void tmrUI_Tick(object sender, System.EventArgs e)
		{
			
			// Catches exceptions so that a missing key or a null objZennoRex on an early tick
			// cannot stop the UI refresh.
			try
			{
				// A missing key throws here and skips the rest of this first try block, including
				// the disconnect and button handling below, until the key exists again.
				lblDisplayPressure.Text = CURRENT_VALUES["APT Pressure"];
				lblDisplayMensorPressure.Text = CURRENT_VALUES["Mensor Pressure"];

				if (DISPLAY_EXTERNAL)
				{
                    lblDisplayTemperature.Text = CURRENT_VALUES["Temperature (External)"];
                }
				else
				{
                    lblDisplayTemperature.Text = CURRENT_VALUES["Temperature (Internal)"];
                }


				lblStatus.Text = "Status: " + UI_DISPLAY_STATUS;

				// Disabling the timer first keeps later ticks from showing the main menu again
				// while the form closes.
				if (UI_EVERYTHING_IS_DISCONNECTED)
				{
					tmrUI.Enabled = false;

					GlobalVars.MAIN_MENU_FORM.Show();
                    this.Close();
				}

				// During a calibration run, all three buttons stay disabled until the worker
				// leaves state 2.
				if (SOFTWARE_LOOP_ACTION == 2)
				{
					btnDisconnect.Enabled = false;
					btnStartCal.Enabled = false;
					btnOutputLog.Enabled = false;
				}
				else if (objZennoRex != null && objZennoRex.isConnected() && SOFTWARE_LOOP_ACTION != 99)
				{
					btnDisconnect.Enabled = true;
					// Start stays enabled only in admin mode, matching frmCalibration_Shown.
					btnStartCal.Enabled = GlobalVars.ADMIN_MODE;
					btnOutputLog.Enabled = true;
				}
			}
			catch(Exception)
			{
				// DO NOTHING
			}

			try
			{
				if (FORM_OUTPUTLOG != null)
				{
					// Places the log form against the right edge of this window on every tick, so
					// it follows when this window is moved.
					FORM_OUTPUTLOG.Location = new Point(this.Location.X + Size.Width, Location.Y);
				}

			}
			catch(Exception)
			{
                // DO NOTHING
            }

			// Set by the worker in case 98 or by the failed-settings path in frmCalibration_Shown.
			// Because it is true, frmCalibration_Closing lets this close go through.
			if(UI_CLOSE_WINDOW == true)
			{
				tmrUI.Enabled = false;
				Close();
			}
			
		}

		/// <summary>
		/// Appends one row of CURRENT_VALUES to SOFTWARE_LOG_FILE, writing a header first if
		/// CSV_STARTED is false. It returns false on any I/O error, and CSV_STARTED is then left
		/// unset, so the header is tried again next time.
		/// </summary>
		private bool logToFile(bool includeMensor)
		{
			// Updated before the write, so a failing write is also retried only after a full
			// interval.
			LAST_LOG_TIME = DateTime.Now;

			try
			{
				if (!CSV_STARTED)
				{
					// The header and the row both enumerate the same dictionary, so their columns
					// line up. When includeMensor is false, the reference column is dropped from
					// both.
					List<string> keys = CURRENT_VALUES.Keys.ToList();
					if(!includeMensor)
					{
						keys.Remove("Mensor Pressure");
					}

					string headerLine = string.Join(",", keys) + "\r\n";
					My.MyProject.Computer.FileSystem.WriteAllText(this.SOFTWARE_LOG_FILE, headerLine, true);
				}

				// The timestamp is taken at write time rather than from the dictionary, and the "
				// °C" suffix is stripped so the temperatures stay numeric in the CSV.
				List<string> currentValues = new List<string>();
				foreach(var entry in CURRENT_VALUES)
				{
					switch (entry.Key)
					{
                        case "Timestamp":
                            currentValues.Add(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString());
                            break;
                        case "Temperature (Internal)":
                        case "Temperature (External)":
                            currentValues.Add(entry.Value.Replace(" °C", ""));
                            break;
                        case "Mensor Pressure":
							if(!includeMensor)
							{
								// This continue applies to the foreach, so no empty field is
								// written for the dropped column.
								continue;
							}
							currentValues.Add(entry.Value);
							break;
                        case "APT Pressure":
                        case "Voltage":
                            currentValues.Add(entry.Value);
                            break;
                    }
					
				}

                string valuesLine = string.Join(",", currentValues) + "\r\n";
                My.MyProject.Computer.FileSystem.WriteAllText(this.SOFTWARE_LOG_FILE, valuesLine, true);
            }
			catch(Exception)
			{
                // The error is swallowed here, and the worker shows "Failed to store log" and
                // pauses.
                return false;
            }

			// Only after a full successful write is the header considered done.
			this.CSV_STARTED = true;
			return true;

        }


        /// <summary>
        /// Disables the buttons at once, and the worker's case 98 does the actual disconnect and
        /// close.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
		{
			btnDisconnect.Enabled = false;
			btnStartCal.Enabled = false;
			btnOutputLog.Enabled = false;
			UI_DISPLAY_STATUS = "DISCONNECTING...";
			SOFTWARE_LOOP_ACTION = 98;

		}

		/// <summary>
		/// Opens at most one log form. A new one is seeded with the current settings, and after
		/// that the worker reads the settings back from it on every pass.
		/// </summary>
		private void btnOutputLog_Click(object sender, EventArgs e)
		{
			if(this.FORM_OUTPUTLOG == null)
			{
				frmCalibrationOutputLog form = new frmCalibrationOutputLog();
				FORM_OUTPUTLOG = form;
				FORM_OUTPUTLOG.logEnabled = this.SOFTWARE_LOG_ENABLED;
				FORM_OUTPUTLOG.logFileLocation = this.SOFTWARE_LOG_FILE;
				FORM_OUTPUTLOG.softwareLogInterval = this.SOFTWARE_LOG_INTERVAL;
				form.Show();
			}

		}

		/// <summary>
		/// Cancels the first close request and hands it to the worker as command 98. The form
		/// really closes only once UI_CLOSE_WINDOW is true, after the ports have been shut.
		/// </summary>
		private void frmCalibration_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (UI_CLOSE_WINDOW == false)
			{
                SOFTWARE_LOOP_ACTION = 98;

                e.Cancel = true;
				return;
			}
			// The log form is closed with this window, and the main menu is shown again.
			if (FORM_OUTPUTLOG != null)
			{
				FORM_OUTPUTLOG.Close();
			}
			GlobalVars.MAIN_MENU_FORM.Show();
		}
	}
}
