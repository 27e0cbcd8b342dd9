/*
 * Loads the device's misc configuration into the settings controls, and sends the edited
 * configuration back to the device as a chain of callbacks. uiSubmit checks the form and writes
 * the dugsCommands ui, thresholds and misc objects, then sends ui. For hub, AM801 and AM806
 * devices the reply goes to uiConfigSuccess, which sends misc. Other devices go through
 * uiSendThresholds, then uiSendMisc, then misc; each chain ends in deviceConfigSuccess. At every
 * stage a failure handler lowers that command's retries counter and resends, or calls
 * deviceConfigFailed once it reaches zero. The load-failure handlers use the same pattern with
 * request, ending in deviceLoadConfigFailed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.SQLite;
using System.Security.Cryptography;

namespace RensaTor
{
    // the main 'rensaTor" program
    public partial class rensaTor : Form
    {
        /// <summary>
        /// Receives the misc configuration reply. Off the UI thread it re-invokes itself through
        /// Invoke and then returns true, so the controls are only touched on the UI thread. It
        /// detaches the misc callbacks before filling the controls, so a later misc reply does not
        /// run this load handler.
        /// </summary>
        public bool miscLoadControls(object o)
        {
		if (this.InvokeRequired)
		{
			this.Invoke(new dugsCommandReceivedEventHandler(miscLoadControls), o);
		}
		else
		{
			// The body reads some values from this cast object and others from dugsCommands.misc,
			// so both must hold the loaded configuration.
			miscConfig misc = (miscConfig)o;
			dugsCommands.misc.dugsCommandReceived = null;
			dugsCommands.misc.dugsCommandFailed = null;
			// Fills the background-filter combo from the loaded filter time in seconds.
			setFilterDurrationComboBox(deviceBackGroundFilterDelayComboBox, misc.nonAlarmFilterTime_sec);
			serialNumberTextBox.Text = string.Format("{0}", dugsCommands.misc.serialNumber);

			devices.setCurrentDeviceSerialNumber(dugsCommands.misc.serialNumber);

			if (useSerialNumberAsDeviceName == true)
			{
				statusPanel_setName(dugsCommands.misc.serialNumber.ToString());
			}
			// show controls
			hideRelayControls();
			// Hub devices hide the radiation alarm properties; every other type shows them.
			if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
				radiationAlarmsPropertiesConfigGroupBox.Visible = false;
			else
				radiationAlarmsPropertiesConfigGroupBox.Visible = true;

			// Only these four ASE types get the confirm-alarm choice and relay controls. Which
			// relay layout appears depends on whether thresholdVersion reaches
			// versionNeedForNewRelaySetup.
			if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAse || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
				|| devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
			{
				enableConfirmAlarmRadioButton.Checked = dugsCommands.misc.confirmAudioEnabled;
				disableConfirmAlarmRadioButton.Checked = !dugsCommands.misc.confirmAudioEnabled;
				confirmAlarmGroupBox.Visible = true;

				if (thresholdVersion >= versionNeedForNewRelaySetup)
				{
					relaySelectAllCheckBox.Enabled = true;

					relayPort1LowCheckBox.Enabled = true;
					relayPort2LowCheckBox.Enabled = true;
					relayPort3LowCheckBox.Enabled = true;
					relayPort4LowCheckBox.Enabled = true;

					relayPort1MedCheckBox.Enabled = true;
					relayPort2MedCheckBox.Enabled = true;
					relayPort3MedCheckBox.Enabled = true;
					relayPort4MedCheckBox.Enabled = true;

					relayPort1HighCheckBox.Enabled = true;
					relayPort2HighCheckBox.Enabled = true;
					relayPort3HighCheckBox.Enabled = true;
					relayPort4HighCheckBox.Enabled = true;

					relayPort1VeryHighCheckBox.Enabled = true;
					relayPort2VeryHighCheckBox.Enabled = true;
					relayPort3VeryHighCheckBox.Enabled = true;
					relayPort4VeryHighCheckBox.Enabled = true;

					relayPort1FailureCheckBox.Enabled = true;
					relayPort2FailureCheckBox.Enabled = true;
					relayPort3FailureCheckBox.Enabled = true;
					relayPort4FailureCheckBox.Enabled = true;

					// Any of the low four bits of relaysEnabled set means the legacy per-level
					// relay flags are in use, and these are moved into the grid instead of reading
					// relayPortGrid.
					if ((misc.relaysEnabled & 0x0F) != 0)
					{
						//Load up old Setting from old Firmware into new Grid
						relaySelectAllCheckBox.Checked = false;

						// Legacy flags map onto one cell per port: Low goes to port 1 Medium,
						// Medium to port 2 High, High to port 3 Very High, and Failed to port 4
						// Failure.
						relayPort1MedCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayLow) == miscConfig.relayLow;
							
						relayPort2HighCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayMedium) == miscConfig.relayMedium;

						relayPort3VeryHighCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayHigh) == miscConfig.relayHigh;

						relayPort4FailureCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayFailed) == miscConfig.relayFailed;

						//Clear Old Settings
						dugsCommands.misc.setRelaysEnabled(false, false, false, false);
					}
					else
					{
						// Grid layout is four bits per level row, one bit per port: bit = level*4
						// + (port-1), with rows Low=0, Med=1, High=2, VeryHigh=3, Failure=4.
						// Example: port 3 High is 2*4+2 = bit 10 = 0x400.
						relayPort1LowCheckBox.Checked = (misc.relayPortGrid & 0x0001u) == 0x0001u;
						relayPort2LowCheckBox.Checked = (misc.relayPortGrid & 0x0002u) == 0x0002u;
						relayPort3LowCheckBox.Checked = (misc.relayPortGrid & 0x0004u) == 0x0004u;
						relayPort4LowCheckBox.Checked = (misc.relayPortGrid & 0x0008u) == 0x0008u;

						relayPort1MedCheckBox.Checked = (misc.relayPortGrid & 0x0010u) == 0x0010u;
						relayPort2MedCheckBox.Checked = (misc.relayPortGrid & 0x0020u) == 0x0020u;
						relayPort3MedCheckBox.Checked = (misc.relayPortGrid & 0x0040u) == 0x0040u;
						relayPort4MedCheckBox.Checked = (misc.relayPortGrid & 0x0080u) == 0x0080u;

						relayPort1HighCheckBox.Checked = (misc.relayPortGrid & 0x0100u) == 0x0100u;
						relayPort2HighCheckBox.Checked = (misc.relayPortGrid & 0x0200u) == 0x0200u;
						relayPort3HighCheckBox.Checked = (misc.relayPortGrid & 0x0400u) == 0x0400u;
						relayPort4HighCheckBox.Checked = (misc.relayPortGrid & 0x0800u) == 0x0800u;

						relayPort1VeryHighCheckBox.Checked = (misc.relayPortGrid & 0x1000u) == 0x1000u;
						relayPort2VeryHighCheckBox.Checked = (misc.relayPortGrid & 0x2000u) == 0x2000u;
						relayPort3VeryHighCheckBox.Checked = (misc.relayPortGrid & 0x4000u) == 0x4000u;
						relayPort4VeryHighCheckBox.Checked = (misc.relayPortGrid & 0x8000u) == 0x8000u;

						relayPort1FailureCheckBox.Checked = (misc.relayPortGrid & 0x10000u) == 0x10000u;
						relayPort2FailureCheckBox.Checked = (misc.relayPortGrid & 0x20000u) == 0x20000u;
						relayPort3FailureCheckBox.Checked = (misc.relayPortGrid & 0x40000u) == 0x40000u;
						relayPort4FailureCheckBox.Checked = (misc.relayPortGrid & 0x80000u) == 0x80000u;

						// Select-all shows as checked only when every bit of relayGridAllOn is set
						// in the grid.
						relaySelectAllCheckBox.Checked = (misc.relayPortGrid & miscConfig.relayGridAllOn) == miscConfig.relayGridAllOn;
					}

					// The grid controls are shown only in this newer-firmware branch;
					// hideRelayControls hid them first.
					relayPort1LowCheckBox.Show();
					relayPort2LowCheckBox.Show();
					relayPort3LowCheckBox.Show();
					relayPort4LowCheckBox.Show();

					relayPort1MedCheckBox.Show();
					relayPort2MedCheckBox.Show();
					relayPort3MedCheckBox.Show();
					relayPort4MedCheckBox.Show();

					relayPort1HighCheckBox.Show();
					relayPort2HighCheckBox.Show();
					relayPort3HighCheckBox.Show();
					relayPort4HighCheckBox.Show();

					relayPort1VeryHighCheckBox.Show();
					relayPort2VeryHighCheckBox.Show();
					relayPort3VeryHighCheckBox.Show();
					relayPort4VeryHighCheckBox.Show();

					relayPort1FailureCheckBox.Show();
					relayPort2FailureCheckBox.Show();
					relayPort3FailureCheckBox.Show();
					relayPort4FailureCheckBox.Show();

					relayPort1Label.Show();
					relayPort2Label.Show();
					relayPort3Label.Show();
					relayPort4Label.Show();

					relaySelectAllCheckBox.Show();
					sensorFailureLabel.Show();

					relayGridLabel.Show();
				}
				else
				{
					// Older firmware uses four plain per-level relay checkboxes that read straight
					// from the relaysEnabled bits.
					deviceTriggerRelayLabel.Show();
					deviceRelayNaLabel.Show();

					deviceRelayFailedCheckBox.Enabled = true;
					deviceRelayLowCheckBox.Enabled = true;
					deviceRelayMediumCheckBox.Enabled = true;
					deviceRelayHighCheckBox.Enabled = true;

					deviceRelayFailedCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayFailed) == miscConfig.relayFailed;
					deviceRelayLowCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayLow) == miscConfig.relayLow;
					deviceRelayMediumCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayMedium) == miscConfig.relayMedium;
					deviceRelayHighCheckBox.Checked = (misc.relaysEnabled & miscConfig.relayHigh) == miscConfig.relayHigh;

					deviceRelayFailedCheckBox.Show();
					deviceRelayLowCheckBox.Show();
					deviceRelayMediumCheckBox.Show();
					deviceRelayHighCheckBox.Show();
				}
			}
			else if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
			{
				// Non-ASE types hide confirm-alarm and force it off, so uiSubmit, which only reads
				// the radios for ASE types, leaves it disabled.
				confirmAlarmGroupBox.Visible = false;
				enableConfirmAlarmRadioButton.Checked = false;
				disableConfirmAlarmRadioButton.Checked = true;
			}
			else
			{
				confirmAlarmGroupBox.Visible = false;
				enableConfirmAlarmRadioButton.Checked = false;
				disableConfirmAlarmRadioButton.Checked = true;
			}
			// Only RASE devices get the top-screen alarm option, the configuration lock and the
			// two total-dose levels. The else branch hides these and forces them off.
			if (DugsDevice.DugsDeviceTypes.dugsDeviceRase == devices.getCurrentDeviceType())
			{
				raseDisplayAlarmLevelTopScreenCheckBox.Visible = true;
				raseDisplayAlarmLevelTopScreenCheckBox.Checked = dugsCommands.misc.raseAlarmTopScreenEnabled;

				devices.find(dugsCommands.misc.sourceId);
				// Records, per source id, whether the top-screen alarm levels are in use before
				// setMiniThresholdControls rebuilds the threshold controls.
				devices.setAlarmToUse(dugsCommands.misc.sourceId, dugsCommands.misc.raseAlarmTopScreenEnabled);
				setMiniThresholdControls();

				// The lock checkbox appears only when thresholdVersion reaches
				// miniVersionNeedForLockConfiguration. Otherwise it is hidden and unchecked, so
				// uiSubmit sends false.
				if (thresholdVersion >= miniVersionNeedForLockConfiguration)
				{
					deviceConfigurationLockCheckBox.Visible = true;
					deviceConfigurationLockCheckBox.Checked = dugsCommands.misc.lockConfiguration;
				}
				else
				{
					deviceConfigurationLockCheckBox.Visible = false;
					deviceConfigurationLockCheckBox.Checked = false;
				}

				totalDoseAlarmCheckbox.Visible = true;
				totalDoseAlarmCheckbox.Checked = dugsCommands.misc.totalDoseAlarmEnabled;
				// Calls the change handler directly, because setting Checked to its current value
				// raises no CheckedChanged event.
				totalDoseAlarmCheckBox_CheckedChanged(this, null);

				totalDoseAlarmCheckbox.Text = "Total Dose Alarm (" + ((mRemHrDeviceRadioButton.Checked) ? "mRem)" : "uSv)");
				// Divisor for the total-dose boxes. In uSv mode totalDoseDivisor is 100000.0 / 1000 = 100, so a
				// stored level of 5000 is shown as 50.
				double totalDoseDivisor = mRemHrDeviceRadioButton.Checked ? nRemTomRem : DugsDevice.nRemHrTouSvHr;
				// Total-dose values are kept 1000 times smaller than threshold values for the same
				// unit factor, so the divisor is the threshold factor divided by 1000.
				totalDoseDivisor = totalDoseDivisor / 1000;

				// Out-of-range stored levels are replaced before display: anything whose /1000
				// value exceeds mRemCumulativeMax becomes 1000000000. The negative branch cannot match an
				// unsigned value.
				for(int i = 0; i < 2; ++i)
				{
					if (misc.cumulativeAlarmLevels[i] / 1000.0 > DugsDevice.mRemCumulativeMax)
					{
						// The clamp writes back into misc.cumulativeAlarmLevels, so the loaded
						// object itself is changed, not only the display.
						misc.cumulativeAlarmLevels[i] = 1000000000;
					}
					else if (misc.cumulativeAlarmLevels[i] / 1000.0 < 0)
					{
						misc.cumulativeAlarmLevels[i] = 0;
					}
				}
				
				// The result is a double and is formatted with the current culture, so fractional
				// values keep their decimals in the text box.
				total1TextBox.Text = string.Format("{0}", (misc.cumulativeAlarmLevels[0] / totalDoseDivisor));
				total2TextBox.Text = string.Format("{0}", (misc.cumulativeAlarmLevels[1] / totalDoseDivisor));
			}
			else
			{
				deviceConfigurationLockCheckBox.Visible = false;
				deviceConfigurationLockCheckBox.Checked = false;
				raseDisplayAlarmLevelTopScreenCheckBox.Visible = false;
				raseDisplayAlarmLevelTopScreenCheckBox.Checked = false;
				totalDoseAlarmCheckbox.Visible = false;
				totalDoseAlarmCheckbox.Checked = false;
			}

			// display the configuration
			deviceConfigDstCheckBox.Checked = misc.daylightSavingsEnabled;
			// The time zone comes from the uiTimeZone field, not from the misc object.
			setComboBoxFromTimeZone(timeZoneComboBox, uiTimeZone);

			successfulLoadControls();
		}
		// Returns true on both the Invoke path and the direct path.
		return true;
        }

        /// <summary>
        /// Runs on submit. It disables the button, checks each input in turn and writes it into the
        /// command objects, then starts the send chain. Each rejected input shows a message,
        /// re-enables the button and returns before anything is sent. Values written before the
        /// rejection, such as the serial number and name, stay in the command objects.
        /// </summary>
        public void uiSubmit()
        {
            uint parsedValue;
            uint uiVeryHigh;
            double thresholdMultiplier;
            alertsSubmitButton.Enabled = false;
            // set default status message
            statusPanel_statusLabelClear();

            // parameters
            try
            {
                // Non-numeric, negative or too-large text throws, and any exception stops the
                // submit here.
                parsedValue = Convert.ToUInt32(serialNumberTextBox.Text);
            }
            catch (Exception)
            {
                parsedValue = 0;
                MessageBox.Show("Not a valid serial number.");
                alertsSubmitButton.Enabled = true;
                return;
            }

            // Reset first; only the ASE branch sets it from the radio button, so every other type
            // sends false.
            dugsCommands.misc.confirmAudioEnabled = false;
            dugsCommands.misc.serialNumber = parsedValue;
            devices.setCurrentDeviceSerialNumber(dugsCommands.misc.serialNumber);

            // Rejects a name with an apostrophe or double quote anywhere in it, before the name is
            // copied into the ui buffer.
            for (int i = 0; i < deviceNameConfigTextBox.Text.ToCharArray().Length; ++i)
            {
                if ((deviceNameConfigTextBox.Text.ToCharArray()[i] == '\'') ||(deviceNameConfigTextBox.Text.ToCharArray()[i] == '"'))
                {
                    MessageBox.Show(" ' and \" are not allowed in Device Names");
                    alertsSubmitButton.Enabled = true;
                    return;
                }
            }

            // Names shorter than 21 characters are padded with NULs. Only the first 21 bytes are
            // copied, so a longer name is cut. ASCII encoding turns non-ASCII characters into '?'.
            byte[] ar = System.Text.Encoding.ASCII.GetBytes(deviceNameConfigTextBox.Text.PadRight(uiConfig.uiDeviceNameSize, '\0'));
            // Copies exactly uiDeviceNameSize bytes into the ui buffer, overwriting the whole
            // previous name.
            Array.Copy(ar, 0, dugsCommands.ui.uiDeviceName, 0, uiConfig.uiDeviceNameSize);

            // turn off bits
            switch (devices.getCurrentDeviceType())
            {
                // Hub, AM801 and AM806 skip the display, threshold, relay and alarm settings.
                // Their ui display fields are zeroed and only email is handled; the send chain
                // later skips thresholds for these types.
                case DugsDevice.DugsDeviceTypes.dugsDeviceAM801:
                case DugsDevice.DugsDeviceTypes.dugsDeviceAM806:
                case DugsDevice.DugsDeviceTypes.dugsDeviceHub:
                    dugsCommands.misc.nonAlarmFilterTime_sec = 0;
                    dugsCommands.ui.uiScreenNumber = 0;
                    dugsCommands.ui.uiDisplayUnits = 0;
                    dugsCommands.ui.uiGraphSampleWindow = 0;
                    dugsCommands.ui.uiTouchScreenEnabled = 0;
                    dugsCommands.ui.uiAlarmVolume = 0;
                    dugsCommands.ui.uiTimeZone = 0;
                    // An invalid address blocks the submit. A missing email server below only
                    // warns and lets the submit go on.
                    if (alertEmailEnableCheckBox.Checked)
                    {
                        if (!devices.IsValidEmail(alertEmailTextBox.Text))
                        {
                            MessageBox.Show("Invalid Email");
                            alertsSubmitButton.Enabled = true;
                            return;
                        }
                    }
                    if (alertEmailEnableCheckBox.Checked && String.IsNullOrWhiteSpace(emailServerAddress))
                    {
                        MessageBox.Show("Warning - Email Server smtp address needs to be set in Setup Application tabs");
                    }
                    // The address is checked untrimmed but stored trimmed.
                    devices.setCurrentDeviceEmail(alertEmailEnableCheckBox.Checked, alertEmailTextBox.Text.Trim());
                    break;
                default:
                    // Each LCD checkbox sets or clears one flag bit and keeps the others. ~ on a
                    // byte gives a negative int, so unchecked((byte)…) keeps its low 8 bits for
                    // the AND mask.
                    if (clockLcdCheckBox.Checked == true)
                        dugsCommands.ui.uiScreenNumber |= uiConfig.screenFlag_time;
                    else
                        dugsCommands.ui.uiScreenNumber &= unchecked((byte)(~uiConfig.screenFlag_time));

                    if (doseRateLcdCheckBox.Checked == true)
                        dugsCommands.ui.uiScreenNumber |= uiConfig.screenFlag_dose;
                    else
                        dugsCommands.ui.uiScreenNumber &= unchecked((byte)(~uiConfig.screenFlag_dose));

                    if (graphLcdCheckBox.Checked == true)
                        dugsCommands.ui.uiScreenNumber |= uiConfig.screenFlag_graph;
                    else
                        dugsCommands.ui.uiScreenNumber &= unchecked((byte)(~uiConfig.screenFlag_graph));

                    if (calibrationLcdCheckBox.Checked == true)
                        dugsCommands.ui.uiScreenNumber |= uiConfig.screenFlag_calibration;
                    else
                        dugsCommands.ui.uiScreenNumber &= unchecked((byte)(~uiConfig.screenFlag_calibration));

                    // SelectedIndex is cast to byte directly. With nothing selected, -1 becomes
                    // 255 in the default unchecked context.
                    dugsCommands.ui.uiDisplayUnits = (byte)radiationUnitsComboBox.SelectedIndex;

                    dugsCommands.ui.uiGraphSampleWindow = (byte)graphSampleWindowComboBox.SelectedIndex;

                    dugsCommands.ui.uiTouchScreenEnabled = (byte)(enableTouchScreenRadioButton.Checked == true ? 1 : 0);

                    // Alarm volume is either 10 or 0; the radio gives no levels in between.
                    dugsCommands.ui.uiAlarmVolume = (byte)(enableAlarmVolumeRadioButton.Checked == true ? 10 : 0);
					 dugsCommands.ui.uiEnableMotor = (byte)(VibrateEnableRadioButton.Checked == true ? 1 : 0);

                    // get the time zone setting!
					 dugsCommands.ui.uiTimeZone = getTimeZoneFromComboBox(timeZoneComboBox);

					 dugsCommands.misc.daylightSavingsEnabled = deviceConfigDstCheckBox.Checked;

					 // Entered levels are multiplied by this factor and the uint cast drops any
					 // fraction. Example: with a factor of 1000, an entry of 2.9996 gives 2999.6,
					 // stored as 2999.
					 thresholdMultiplier = ((mRemHrDeviceRadioButton.Checked) ? nRemTomRem : DugsDevice.nRemHrTouSvHr);

                    // Empty or non-numeric alert text throws in Convert.ToDouble, and the submit
                    // stops with nothing sent.
                    try
                    {
                        if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase
                             && raseDisplayAlarmLevelTopScreenCheckBox.Checked)
                        {
                            if (alarm8TextBox.Text.LastIndexOf("-") > 0)
                            {
                                parsedValue = uint.MaxValue;
                            }
                            else
                            {
                                parsedValue = (uint)(Convert.ToDouble(alarm8TextBox.Text) * thresholdMultiplier);
                            }
                            if (alarm9TextBox.Text.LastIndexOf("-") > 0)
                            {
                                uiVeryHigh = uint.MaxValue;
                            }
                            else
                            {
                                uiVeryHigh = (uint)(Convert.ToDouble(alarm9TextBox.Text) * thresholdMultiplier);
                            }
							// The top-screen flag is set before the ordering check, so it stays
							// changed if the nine levels are then rejected.
							dugsCommands.misc.raseAlarmTopScreenEnabled = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
							// RASE with top-screen levels sends nine levels, where the last two
							// may be uint.MaxValue. A false return from the setter is reported as
							// an ordering error.
							if (dugsCommands.thresholds.setRadCountsPerSecondThreshold9Alarms((uint)(Convert.ToDouble(alarm1TextBox.Text) * thresholdMultiplier), (uint)(Convert.ToDouble(alarm2TextBox.Text) * thresholdMultiplier), (uint)(Convert.ToDouble(alarm3TextBox.Text) * thresholdMultiplier),
								(uint)(Convert.ToDouble(alarm4TextBox.Text) * thresholdMultiplier), (uint)(Convert.ToDouble(alarm5TextBox.Text) * thresholdMultiplier), (uint)(Convert.ToDouble(alarm6TextBox.Text) * thresholdMultiplier),
								(uint)(Convert.ToDouble(alarm7TextBox.Text) * thresholdMultiplier), parsedValue, uiVeryHigh) == false)
							{
								MessageBox.Show("Alerts need to be in ascending order");
								alertsSubmitButton.Enabled = true;
								return;
							}
                        }
                        else
                        {
							 dugsCommands.misc.raseAlarmTopScreenEnabled = false;
							 // All other devices, and RASE without top-screen levels, send only
							 // alarms 1 to 4.
							 if (dugsCommands.thresholds.setRadCountsPerSecondThreshold((uint)(Convert.ToDouble(alarm1TextBox.Text) * thresholdMultiplier), (uint)(Convert.ToDouble(alarm2TextBox.Text) * thresholdMultiplier), (uint)(Convert.ToDouble(alarm3TextBox.Text) * thresholdMultiplier),
                            (uint)(Convert.ToDouble(alarm4TextBox.Text) * thresholdMultiplier)) == false)
							 {
                                MessageBox.Show("Alerts need to be in ascending order");
                                alertsSubmitButton.Enabled = true;
                                return;
							 }
                        }

						// For non-RASE devices the load code hides and unchecks this box, so false
						// is sent.
						dugsCommands.misc.lockConfiguration = deviceConfigurationLockCheckBox.Checked;
                        if(devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                        {
							 // Thresholds use the full thresholdMultiplier, but total-dose levels use
							 // thresholdMultiplier/1000. This matches the divisor that miscLoadControls applies when
							 // displaying them.
							 double totalDoseMultiplier = thresholdMultiplier / 1000;
							 // Total-dose values are parsed inside the same try, so empty or
							 // non-numeric text also ends in the "need to be numbers" message.
							 dugsCommands.misc.totalDoseAlarmEnabled = totalDoseAlarmCheckbox.Checked;
							 dugsCommands.misc.cumulativeAlarmLevels[0] = (uint)(Convert.ToDouble(total1TextBox.Text) * totalDoseMultiplier);
							 dugsCommands.misc.cumulativeAlarmLevels[1] = (uint)(Convert.ToDouble(total2TextBox.Text) * totalDoseMultiplier);
							 // The level is unsigned, so the lower test matches only a level of 0, and
							 // 0 is accepted as "disabled". A nonzero level is rejected only when it
							 // is above mRemCumulativeMax after dividing by 1000.
							 if ((dugsCommands.misc.cumulativeAlarmLevels[0] / 1000.0 > DugsDevice.mRemCumulativeMax) || dugsCommands.misc.cumulativeAlarmLevels[0] / 1000.0 < DugsDevice.mRemCumulativeMin)
							 {
								 if( dugsCommands.misc.cumulativeAlarmLevels[0] != 0)
								 {
									 // The bounds shown depend on the unit radio; the range test
									 // itself always compares against the mRem limits.
									 MessageBox.Show(string.Format("Total Dose Caution needs to be in range of {0} to {1} {2}\n or 0 to disable.", (mRemHrDeviceRadioButton.Checked) ? DugsDevice.mRemCumulativeMin : 0.01, ((mRemHrDeviceRadioButton.Checked) ? DugsDevice.mRemCumulativeMax : 10000000), (mRemHrDeviceRadioButton.Checked) ? "mRem" : "uSv"));
									 alertsSubmitButton.Enabled = true;
									 return;
								 }
							 }
							 if ((dugsCommands.misc.cumulativeAlarmLevels[1] / 1000.0 > DugsDevice.mRemCumulativeMax) || dugsCommands.misc.cumulativeAlarmLevels[1] / 1000.0 < DugsDevice.mRemCumulativeMin)
							 {
								 if (dugsCommands.misc.cumulativeAlarmLevels[1] != 0)
								{
									MessageBox.Show(string.Format("Total Dose Alarm needs to be in range of {0} to {1} {2}\n or 0 to disable.", (mRemHrDeviceRadioButton.Checked) ? DugsDevice.mRemCumulativeMin : 0.01, (mRemHrDeviceRadioButton.Checked) ? DugsDevice.mRemCumulativeMax : 10000000, (mRemHrDeviceRadioButton.Checked) ? "mRem" : "uSv"));
									alertsSubmitButton.Enabled = true;
									return;
								}
							}
                            // Caution may equal but not exceed the alarm. Zero only means disabled
                            // in the range checks: caution 5 with alarm 0 is still rejected here
                            // because 5 > 0.
                            if (dugsCommands.misc.cumulativeAlarmLevels[0] > dugsCommands.misc.cumulativeAlarmLevels[1])
                            {
                                MessageBox.Show("Total Dose Alarms need to be in ascending order");
                                alertsSubmitButton.Enabled = true;
                                return;
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Alerts need to be numbers.");
                        alertsSubmitButton.Enabled = true;
                        return;
                    }
                    // The relay and confirm-alarm settings follow the same four ASE types and
                    // firmware split as miscLoadControls.
                    if (devices.getCurrentDeviceType() ==  DugsDevice.DugsDeviceTypes.dugsDeviceAse || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                        || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
                    {
                        dugsCommands.misc.confirmAudioEnabled = enableConfirmAlarmRadioButton.Checked;

		        					// On newer firmware the legacy flags are always cleared and
		        					// only the grid is sent, so a legacy setting moved into the
		        					// grid at load is not written back.
		        					if (thresholdVersion >= versionNeedForNewRelaySetup)
					        		{
                            uint selectRelaysByte_uInt32;

         	                  selectRelaysByte_uInt32 = 0;

				        		     dugsCommands.misc.setRelaysEnabled(false, false, false, false);// set the old settings to false

				        		     // convert check boxes into grid
				        		     if (relaySelectAllCheckBox.Checked == true)
				        		     {
				        			     // Select-all stores relayGridAllOn and ignores the
				        			     // individual boxes.
				        			     selectRelaysByte_uInt32 = miscConfig.relayGridAllOn;
				        		     }
				        		     else
				        		     {
				        			     // Bits are built with the same level*4 + (port-1) layout
				        			     // that miscLoadControls reads.
				        			     if (relayPort1LowCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0001u;
				        			     }
				        			     if (relayPort2LowCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0002u;
				        			     }
				        			     if (relayPort3LowCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0004u;
				        			     }
				        			     if (relayPort4LowCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0008u;
				        			     }

				        			     if (relayPort1MedCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0010u;
				        			     }
				        			     if (relayPort2MedCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0020u;
				        			     }
				        			     if (relayPort3MedCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0040u;
				        			     }
				        			     if (relayPort4MedCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0080u;
				        			     }

				        			     if (relayPort1HighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0100u;
				        			     }
				        			     if (relayPort2HighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0200u;
				        			     }
				        			     if (relayPort3HighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0400u;
				        			     }
				        			     if (relayPort4HighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x0800u;
				        			     }

				        			     if (relayPort1VeryHighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x1000u;
				        			     }
				        			     if (relayPort2VeryHighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x2000u;
				        			     }
				        			     if (relayPort3VeryHighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x4000u;
				        			     }
				        			     if (relayPort4VeryHighCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x8000u;
				        			     }

				        			     if (relayPort1FailureCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x10000u;
				        			     }
				        			     if (relayPort2FailureCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x20000u;
				        			     }
				        			     if (relayPort3FailureCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x40000u;
				        			     }
				        			     if (relayPort4FailureCheckBox.Checked == true)
				        			     {
				        				     selectRelaysByte_uInt32 |= 0x80000u;
				        			     }
				        		     }
				        		     dugsCommands.misc.setRelayGridEnabled(selectRelaysByte_uInt32);
					        		}
					        		else
					        		{
						        		// Older firmware sends an empty grid and takes the legacy
						        		// flags from the four checkboxes.
						        		dugsCommands.misc.setRelayGridEnabled(0);
					        			dugsCommands.misc.setRelaysEnabled(deviceRelayFailedCheckBox.Checked, deviceRelayLowCheckBox.Checked, deviceRelayMediumCheckBox.Checked, deviceRelayHighCheckBox.Checked);
					        		}
                    }
                    else
                    {
		               // Non-ASE devices send no relays in either form.
		               dugsCommands.misc.setRelayGridEnabled(0);
                        dugsCommands.misc.setRelaysEnabled(false, false, false, false);
                    }

		              // The background filter time is taken from its combo only on this path; hub
		              // types send 0.
		              dugsCommands.misc.setNonAlarmFilterTime_sec(getFilterDurrationFromComboBox(deviceBackGroundFilterDelayComboBox));

                    // email notification
                    if (alertEmailEnableCheckBox.Checked)
                    {
                        if (!devices.IsValidEmail(alertEmailTextBox.Text))
                        {
                            MessageBox.Show("Invalid Email");
                            alertsSubmitButton.Enabled = true;
                            return;
                        }
                    }
                    if (alertEmailEnableCheckBox.Checked && String.IsNullOrWhiteSpace(emailServerAddress))
                    {
                        MessageBox.Show("Warning - Email Server smtp address needs to be set in Setup Application tabs");
                    }
                    devices.setCurrentDeviceEmail(alertEmailEnableCheckBox.Checked, alertEmailTextBox.Text.Trim());
                    break;
            }

            // The ui command is sent first. Its success callback picks the next step: hub types go
            // straight to misc, and all others send thresholds before misc.
            statusPanel_message(statusMessages.sendConfigMsg);
            if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub ||
                devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 ||
                devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
            {
                dugsCommands.ui.dugsCommandReceived = uiConfigSuccess;
            }
            else
            {
                dugsCommands.ui.dugsCommandReceived = uiSendThresholds;
            }
            // Only the ui counter is reset here. The thresholds and misc counters are reset when
            // their own step starts.
            dugsCommands.ui.retries = dugsCommand.defaultRetries;
            dugsCommands.ui.dugsCommandFailed = uiSendDeviceConfigFailed;
            dugsCommands.ui.create(ref dugsUsb, 0);
        }

		/// <summary>
		/// Detaches its own ui callbacks, then sends misc with deviceConfigSuccess as the final
		/// step.
		/// </summary>
		public bool uiConfigSuccess(object o)
		{
			dugsCommands.ui.dugsCommandReceived -= uiConfigSuccess;
			dugsCommands.ui.dugsCommandFailed -= uiSendDeviceConfigFailed;
			dugsCommands.misc.dugsCommandReceived = deviceConfigSuccess;
			dugsCommands.misc.dugsCommandFailed = uiSendMiscConfigFailed;
			dugsCommands.misc.retries = dugsCommand.defaultRetries;
			dugsCommands.misc.create(ref dugsUsb, 0);
			return true;
		}

        /// <summary>
        /// Sends thresholds after ui succeeds. Unlike uiConfigSuccess it leaves the ui callbacks
        /// assigned.
        /// </summary>
        public bool uiSendThresholds(object o)
        {
            dugsCommands.thresholds.dugsCommandReceived = uiSendMisc;
            dugsCommands.thresholds.dugsCommandFailed = uiSendThresholdConfigFailed;
            dugsCommands.thresholds.retries = dugsCommand.defaultRetries;
            dugsCommands.thresholds.create(ref dugsUsb, 0);
            return true;
        }

        /// <summary>
        /// Clears the thresholds success callback (but not its failure callback) and sends misc.
        /// </summary>
        public bool uiSendMisc(object o)
        {
            dugsCommands.thresholds.dugsCommandReceived = null;
            dugsCommands.misc.dugsCommandReceived = deviceConfigSuccess;
            dugsCommands.misc.dugsCommandFailed = uiSendMiscConfigFailed;
            dugsCommands.misc.retries = dugsCommand.defaultRetries;
            dugsCommands.misc.create(ref dugsUsb, 0);
            return true;
        }

		/// <summary>
		/// Gives the same result as deviceConfigSuccess.
		/// </summary>
		public bool uiMiscConfigSuccess(object o)
		{
			return deviceConfigSuccess(o);
		}

        /// <summary>
        /// o must be a dugsCommand, or the cast throws. It clears both callbacks on the completed
        /// command, then reads the name from the ui command's buffer. The device list is renamed
        /// only when the string differs from the current name.
        /// </summary>
        public void updateName(object o)
        {
            ( (dugsCommand) o).dugsCommandReceived = null;
            ( (dugsCommand) o).dugsCommandFailed = null;
            string name = dugsCommands.ui.getDeviceName();
            if (string.Compare(name, devices.getCurrentDeviceName()) != 0)
            {
                devices.setName(devices.getCurrentDeviceId(), name);
            }

            if (useSerialNumberAsDeviceName == false)
			{
				// In serial-number mode the status panel keeps the serial number set at load and
				// is not renamed.
				statusPanel_setName(string.Format("{0}", name));
			}
        }

        /// <summary>
        /// Last step of both send chains: renames the device if needed, reports success and
        /// re-enables submit.
        /// </summary>
        public bool deviceConfigSuccess(object o)
        {
            updateName(o);
            statusPanel_message(statusMessages.configSuccessMsg);
            alertsSubmitButton.Enabled = true;
            return true;
        }

        /// <summary>
        /// Reached when any send stage runs out of retries; it re-enables submit so the user can
        /// try again.
        /// </summary>
        public bool deviceConfigFailed(object o)
        {
            statusPanel_message(statusMessages.configFailedMsg);
            alertsSubmitButton.Enabled = true;
            return true;
        }

        /// <summary>
        /// Ends a failed load: clears both loading flags, switches to the settings tab and shows a
        /// modal message.
        /// </summary>
        public void deviceLoadConfigFailed()
        {
			loadingSettings = false;
			loadedSettings = false;
			mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
			statusPanel_message(statusMessages.loadConfigFailedMsg);
            MessageBox.Show("Unable to load device configuration.");
         }


        public bool uiDeviceLoadConfigFailed(object o)
        {
            // Pre-decrement: with retries at 3, failures take it to 2 and 1 (each resent) and then
            // 0 (give up). So the counter's starting value is the total number of attempts.
            if (--dugsCommands.ui.retries > 0)
            {
                // Re-arms both callbacks before each reissue so the retry's reply reaches the same
                // handlers.
                dugsCommands.ui.dugsCommandFailed = uiDeviceLoadConfigFailed;
                dugsCommands.ui.dugsCommandReceived = uiLoadControls;
                dugsCommands.ui.request(devices.getCurrentDeviceId(), ref dugsUsb);
            }
            else
            {
                deviceLoadConfigFailed();
            }
            return true;
        }


        /// <summary>
        /// Same retry pattern for a failed thresholds load; the retry's success goes to
        /// thresholdsLoadControls.
        /// </summary>
        public bool thresholdDeviceLoadConfigFailed(object o)
        {
            if (--dugsCommands.thresholds.retries > 0)
            {

                dugsCommands.thresholds.dugsCommandReceived = thresholdsLoadControls;
                dugsCommands.thresholds.dugsCommandFailed = thresholdDeviceLoadConfigFailed;
                dugsCommands.thresholds.request(devices.getCurrentDeviceId(), ref dugsUsb);

            }
            else
            {
                deviceLoadConfigFailed();
            }
            return true;
        }

		/// <summary>
		/// Same retry pattern for a failed misc load; the retry's success goes to miscLoadControls.
		/// </summary>
		public bool miscDeviceLoadConfigFailed(object o)
		{
			
			if (--dugsCommands.misc.retries > 0)
			{

				dugsCommands.misc.dugsCommandReceived = miscLoadControls;
				dugsCommands.misc.dugsCommandFailed = miscDeviceLoadConfigFailed;
				dugsCommands.misc.request(devices.getCurrentDeviceId(), ref dugsUsb);

			}
			else
			{
				deviceLoadConfigFailed();
			}
			return true;
		}

        /// <summary>
        /// Resends ui with create and picks the next step by device type as uiSubmit does. It does
        /// not reset the counter, so uiSubmit's defaultRetries covers every attempt.
        /// </summary>
        public bool uiSendDeviceConfigFailed(object o)
        {
            if (--dugsCommands.ui.retries > 0)
            {
                if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub ||
                        devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 ||
                        devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
                {
					 dugsCommands.ui.dugsCommandReceived = uiConfigSuccess;
                }
                else
                {
					 dugsCommands.ui.dugsCommandReceived = uiSendThresholds;
                }
                dugsCommands.ui.dugsCommandFailed = uiSendDeviceConfigFailed;
                dugsCommands.ui.create(ref dugsUsb, 0);
            }
            else
            {
                deviceConfigFailed(o);
            }
            return true;
        }


        /// <summary>
        /// Resends thresholds with the same next step, uiSendMisc, until the thresholds counter
        /// reaches zero.
        /// </summary>
        public bool uiSendThresholdConfigFailed(object o)
        {
            if (--dugsCommands.thresholds.retries > 0)
            {
                dugsCommands.thresholds.dugsCommandReceived = uiSendMisc;
                dugsCommands.thresholds.dugsCommandFailed = uiSendThresholdConfigFailed;
                dugsCommands.thresholds.create(ref dugsUsb, 0);
            }
            else
            {
                deviceConfigFailed(o);
            }
            return true;
        }

        /// <summary>
        /// Resends misc with deviceConfigSuccess as the final step, until the misc counter reaches
        /// zero.
        /// </summary>
        public bool uiSendMiscConfigFailed(object o)
        {
            if (--dugsCommands.misc.retries > 0)
            {
                dugsCommands.misc.dugsCommandReceived = deviceConfigSuccess;
                dugsCommands.misc.dugsCommandFailed = uiSendMiscConfigFailed;
                dugsCommands.misc.create(ref dugsUsb, 0);
            }
            else
            {
                deviceConfigFailed(o);
            }
            return true;
        }


    }
}
