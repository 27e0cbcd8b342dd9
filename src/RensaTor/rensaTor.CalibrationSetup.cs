/*
 * Calibration-tab logic for the form, in three stages. First it lists connected devices that match
 * the chosen device type and collects the target field strength of each checked calibration point.
 * Then it runs one timed exposure, or soak, per point: each device calls back with readings, and
 * per-device running totals and averages are shown in the list view. Last, the results go to the
 * upload step. soakIndex, soaking, unitsToCalibrate and the parallel field_* lists are shared by
 * all these methods, and calibrateDisplayMode switches the controls between the setup, points and
 * upload views.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RensaTor
{
	public partial class rensaTor : System.Windows.Forms.Form
	{
        #region properties
        /// <summary>
        /// Rebuilds the device checklist from devices.deviceList, keeping only devices with a
        /// non-negative status whose type matches deviceTypeToCalibrate. The device that
        /// devices.getCurrentDeviceId() reports starts out checked.
        /// </summary>
        private void calibrateCheckBoxSetup()
		{
			// Both controls are emptied first. The matching loop below therefore only sees items
			// added during this pass, and the results view (columns included) is rebuilt later by
			// buildUnitsToCalibrate.
			devicesToCalibrateCheckedListBox.Items.Clear();
			listViewCalculateCalibration.Clear();

            bool found;
            string itemTest, idTest;
            int i;
            string listItem;

            // This must stay in sync with the label format used in buildUnitsToCalibrate. Checked
            // items are mapped back to devices only by comparing their full label text.
            foreach (DugsDevice d in devices.deviceList)
			{
				if (d.status >= 0)
				{
                    // The radDX choice accepts both Ase variants, radDXER accepts both high-dose
                    // Ase variants, and miniDX accepts only Rase. Any other combination is
                    // skipped.
                    if ((deviceTypeToCalibrate == CalibrateDevice.radDX && (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAse ||
                                                                            d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse)) ||
                        (deviceTypeToCalibrate == CalibrateDevice.radDXER && (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse ||
                                                                              d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)) ||
                        (deviceTypeToCalibrate == CalibrateDevice.miniDX && d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase))
                    {
                        found = false;
                        // Labels look like "0000001A:name". The id is written as 8 hex digits and
                        // followed by the serial number or the name, depending on
                        // useSerialNumberAsDeviceName.
                        itemTest = string.Format("{0:X8}:{1}", d.id, useSerialNumberAsDeviceName ? d.serialNumber : d.name);
                        idTest = string.Format("{0:X8}:", d.id);
						// The loop stops at the first match. A device is either matched to an
						// existing line or added as a new one, so each id appears at most once.
						for (i = 0; i < devicesToCalibrateCheckedListBox.Items.Count && !found; i++)
						{
							listItem = devicesToCalibrateCheckedListBox.Items[i].ToString();
							found = string.Equals(listItem, itemTest, StringComparison.CurrentCulture);
							if (!found)
							{
								// The same id with a different suffix means a second entry for one
								// device. The existing line is relabelled with the new text rather
								// than duplicated.
								if (String.Compare(listItem,0,idTest,0, idTest.Length) == 0)
								{
                                    found = true;
                                    devicesToCalibrateCheckedListBox.Items[i] = itemTest;
								}
							}
							else
							{
								// An exact label match only re-checks the line for the current
								// device. The line's existing check state is not cleared for other
								// devices.
								if (d.id == devices.getCurrentDeviceId())
								{
									devicesToCalibrateCheckedListBox.SetItemChecked(i, true);
								}
							}
						}
						// When no line matched, the device is added and checked only if it is the
						// current device.
						if (!found)
						{
							devicesToCalibrateCheckedListBox.Items.Add(itemTest, d.id == devices.getCurrentDeviceId());
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates one CalibrationInfo and one list-view row for each checked device that is not
		/// already in unitsToCalibrate. Each device's updateCalibration callback is pointed at
		/// updateCalibrationCalculation. When reset is true, the units are flagged for factory
		/// values and the device does not start calculating.
		/// </summary>
		private void buildUnitsToCalibrate(bool reset)
		{
			// ListView.Clear removes columns as well as rows. The column header is therefore added
			// again with the first new unit, and callers use Columns.Count > 0 to test whether any
			// unit was added.
			listViewCalculateCalibration.Clear();
			for (int idx = 0; idx < devicesToCalibrateCheckedListBox.Items.Count; idx++)
			{
				if (devicesToCalibrateCheckedListBox.GetItemChecked(idx))
				{
					string name = devicesToCalibrateCheckedListBox.Items[idx].ToString();
					foreach(DugsDevice device in this.devices.deviceList)
					{
                        // The checked label is matched back to a device by rebuilding the same
                        // "{id:X8}:{name}" string used in calibrateCheckBoxSetup.
                        if (string.Equals(name, string.Format("{0:X8}:{1}", device.id, useSerialNumberAsDeviceName ? device.serialNumber : device.name), StringComparison.CurrentCulture))
						{
							// Units are keyed by device id stored in the row's Tag, so a device
							// already queued is not added twice.
							if (unitsToCalibrate.Find(item => (uint)item.unit.Tag == device.id) == null)
							{
								// The column set and its unit titles are fixed when the first unit
								// is added, using the uSv/mRem radio button state at that moment.
								if (listViewCalculateCalibration.Columns.Count <= 0)
								{
									listViewCalculateCalibration.Columns.Add("Device", -2, HorizontalAlignment.Left);
									listViewCalculateCalibration.Columns.Add("", -2, HorizontalAlignment.Left);
									listViewCalculateCalibration.Columns.Add((calibrateUSvHrRadioButton.Checked) ? "Ave uSv" : "Ave mRem", -2, HorizontalAlignment.Center);
									listViewCalculateCalibration.Columns.Add("Ave CPS", -2, HorizontalAlignment.Center);
									listViewCalculateCalibration.Columns.Add((calibrateUSvHrRadioButton.Checked) ? "uSv" : "mRem", -2, HorizontalAlignment.Center);
									listViewCalculateCalibration.Columns.Add("CPS", -2, HorizontalAlignment.Center);
									listViewCalculateCalibration.Columns.Add("% Dif", -2, HorizontalAlignment.Center);
									listViewCalculateCalibration.Columns.Add("Count", -2, HorizontalAlignment.Center);
								}
                                CalibrationInfo info = new CalibrationInfo();
                                info.updateFileName = "";
                                info.device = device;
                                // The row gets the label, one blank cell and then numFieldsPerSoak
                                // - 1 more blank cells. This gives enough sub-items for the last
                                // numFieldsPerSoak columns to be written by index.
                                info.unit = new ListViewItem(string.Format("{0:X8}:{1}", device.id, useSerialNumberAsDeviceName ? device.serialNumber : device.name));
								info.unit.SubItems.Add("");
								for (int subItem = 1; subItem < CalibrationInfo.numFieldsPerSoak; subItem++)
								{
									info.unit.SubItems.Add("");
								}
								info.highDoseUnit = (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse);
								// From here on the device sends its readings to
								// updateCalibrationCalculation. Those readings are ignored until
								// soaking is set.
								device.updateCalibration = updateCalibrationCalculation;
								// For a factory reset (reset == true) the device is not put into
								// calculating mode, and setToFactoryValues marks the unit for the
								// factory path.
								device.calculatingCalibration = !reset;
								info.setToFactoryValues = reset;
								info.unit.Tag = device.id;
								info.wifiEnabled = false;
								info.getWifiSettings = true;
								listViewCalculateCalibration.Items.Add(info.unit);
								listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
								listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                                unitsToCalibrate.Add(info);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Device callback that folds one reading into the current soak's totals for the unit whose
		/// Tag equals id and refreshes that row. Readings arriving while not soaking, or for
		/// unknown ids, are dropped.
		/// </summary>
		public void updateCalibrationCalculation(ulong sensorValue, ulong sensor3Value, ulong nRemSensorValue, uint id)
		{
			// Columns.Count > 0 means buildUnitsToCalibrate has added at least one unit, so the
			// row and column layout exist.
			if (soaking && listViewCalculateCalibration.Columns.Count > 0)
			{
				// The per-soak fields occupy the last numFieldsPerSoak columns. colIndex is the
				// first of them, and each CalibrationInfo index constant is an offset from it.
				int colIndex = listViewCalculateCalibration.Columns.Count - CalibrationInfo.numFieldsPerSoak;
				CalibrationInfo info = unitsToCalibrate.Find(item => (uint)item.unit.Tag == id);
				if (info != null && colIndex >= 0)
				{
                    ListViewItem li = info.unit;

                    // For radDXER points above radDXERextendRange1_mRem, the third sensor's value
                    // replaces both the count and the dose reading.
                    if (info.field_mRem[soakIndex] > radDXERextendRange1_mRem && deviceTypeToCalibrate == CalibrateDevice.radDXER)
                    {
                        sensorValue = sensor3Value;
                        nRemSensorValue = sensor3Value;
                    }

                    // The overload marker is shown as text and never summed.
                    li.SubItems[colIndex + CalibrationInfo.cpsIndex].Text = (sensorValue == DugsDevice.overload) ? "overload" : sensorValue.ToString();

                    // The dose reading arrives in nRem and is divided by nRemTomRem to get
                    // mRem/hr. In uSv mode it is further scaled by mRemHrTouSvHr.
                    double rate = (double)(nRemSensorValue)/nRemTomRem;
                    if (calibrateUSvHrRadioButton.Checked)
                        rate = ((double)(nRemSensorValue) * mRemHrTouSvHr)/ nRemTomRem;
                    li.SubItems[colIndex + CalibrationInfo.mRemIndex].Text = (nRemSensorValue == DugsDevice.overload) ? "overload" : rate.ToString("F3");

                    // Only positive, non-overload counts are accumulated. Zero or overload
                    // readings still update the raw CPS and dose cells above but change no totals
                    // or sample counts.
                    if (sensorValue > 0 && sensorValue !=DugsDevice.overload)
					{
                        // CPS and dose have separate sample counters, so an overloaded dose does
                        // not bias the dose average while the CPS average still advances.
                        if (nRemSensorValue != DugsDevice.overload)
                        {
                            info.totalnRem[soakIndex] += nRemSensorValue;
                            info.numnRemSamples[soakIndex]++;
                        }
                        info.totalCps[soakIndex] += sensorValue;
                        
						info.numSamples[soakIndex]++;

						//numSamples
						li.SubItems[colIndex + CalibrationInfo.numSamplesIndex].Text = info.numSamples[soakIndex].ToString();

						//Ave CPS
						if (info.numSamples[soakIndex] > 0)
                            li.SubItems[colIndex + CalibrationInfo.cpsAvgIndex].Text = ((double)info.totalCps[soakIndex] / info.numSamples[soakIndex]).ToString("N1");
						else
                            li.SubItems[colIndex + CalibrationInfo.cpsAvgIndex].Text = " ";
                        
						//Ave uSv
						if (info.numnRemSamples[soakIndex] > 0)
                        {
                            // The average is taken in mRem/hr before converting for display, e.g.
                            // totalnRem 3000 over 3 samples with nRemTomRem 1000 gives 1.000.
                            rate = ((double)info.totalnRem[soakIndex] / info.numnRemSamples[soakIndex])/nRemTomRem;
                            double displayRate = rate;
                            if (calibrateUSvHrRadioButton.Checked)
                                displayRate = rate*mRemHrTouSvHr;
                            li.SubItems[colIndex + CalibrationInfo.mRemAveIndex].Text = displayRate.ToString("F3");

                            // The percent difference is measured against the point's target in
                            // mRem/hr. For example, an average of 1.05 against a target of 1.0
                            // gives (1.05 - 1.0) / 1.0 * 100 = 5.0.
                            rate =(rate - field_mRem[soakIndex]) / field_mRem[soakIndex] * 100.0;
                            li.SubItems[colIndex + CalibrationInfo.percentError].Text = rate.ToString("N1");
                        }
						else
						{
                            li.SubItems[colIndex + CalibrationInfo.mRemAveIndex].Text = " ";
                            li.SubItems[colIndex + CalibrationInfo.percentError].Text = " ";
                        }
					}

					listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
					listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
				}
			}
		}

		/// <summary>
		/// Sets every active calibration-point NumericUpDown's range for the device type and unit.
		/// The int[] decimal form uses 196608 as the flags word, which is scale 3:
		/// {100000,0,0,196608} is 100.000 and {1,0,0,196608} is 0.001.
		/// </summary>
		private void setMinMaxValue(){
            // radDX and miniDX allow up to 100, radDXER allows up to 50000. The minimum is 0.001,
            // except miniDX, which uses 0.002.
            decimal maximum = deviceTypeToCalibrate == CalibrateDevice.radDX ? new Decimal(new int[] { 100000, 0, 0, 196608 }) :
                    deviceTypeToCalibrate == CalibrateDevice.radDXER ? new Decimal(new int[] { 50000000, 0, 0, 196608 }) : new Decimal(new int[] { 100000, 0, 0, 196608 });
            decimal minimum = deviceTypeToCalibrate == CalibrateDevice.radDX ? new Decimal(new int[] { 1, 0, 0, 196608 }) :
                    deviceTypeToCalibrate == CalibrateDevice.radDXER ? new Decimal(new int[] { 1, 0, 0, 196608 }) : new Decimal(new int[] { 2, 0, 0, 196608 });

            // {10000,...} at scale 3 is 10. In uSv mode both limits are multiplied by 10, so radDX
            // becomes 0.01 to 1000.
            maximum = calibratemRemHrRadioButton.Checked ? maximum : new Decimal(new int[] { 10000, 0, 0, 196608 }) * maximum;
            minimum = calibratemRemHrRadioButton.Checked ? minimum : new Decimal(new int[] { 10000, 0, 0, 196608 }) * minimum;

			// Only the first numCalibrationPoints controls are adjusted. That count is set by the
			// device-type radio handlers.
			for(int i = 0; i < numCalibrationPoints; i++)
			{
                calibrationPtValue[i].Maximum = maximum;
                calibrationPtValue[i].Minimum = minimum;
            }
		}

		/// <summary>
		/// Shows and enables controls for the given mode, refreshes the point ranges and stores the
		/// mode in calibrationCurrentMode. In setup mode it also resets the tenth point, button
		/// enablement, radio texts and the status labels.
		/// </summary>
		private void calibrateDisplayMode(CalibrateDisplayModes mode)
		{
			devicesToCalibrateCheckedListBox.Visible = ((mode == CalibrateDisplayModes.calibrationSetup) || (mode == CalibrateDisplayModes.calibrationUpload));
			labelCalculateCalibrationDevices.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
			radDXRadioButton.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
			radDXERRadioButton.Visible = false;
			miniDXRadioButton.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
			buttonCallibration.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
			buttonFactoryCalibration.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
			buttonExitCalibration.Visible = (mode == CalibrateDisplayModes.calibrationPoints);
			buttonRestartCalibration.Visible = (mode == CalibrateDisplayModes.calibrationPoints);
			calibratePointGroupBox.Enabled = (mode == CalibrateDisplayModes.calibrationSetup);
			labelSoakDurrationToExpire.Visible = (mode == CalibrateDisplayModes.calibrationPoints);
			listViewCalculateCalibration.Visible = (mode == CalibrateDisplayModes.calibrationPoints);
			calibrationPointInfoLabel.Visible = (false);
			mustBeUsbToUpgradeCheckBox.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
			calibrateClearSetAllButton.Visible = (mode == CalibrateDisplayModes.calibrationSetup);
            calibrateStatus.Visible = (mode == CalibrateDisplayModes.calibrationPoints || mode == CalibrateDisplayModes.calibrationUpload);
            // Called on every mode change, so the point ranges always follow the current device
            // type and unit buttons.
            setMinMaxValue();
			if (mode == CalibrateDisplayModes.calibrationSetup)
			{
                // The tenth point is shown only when neither radDX nor miniDX is selected, and it
                // is always unchecked on entering setup.
                bool custom = !(radDXRadioButton.Checked || miniDXRadioButton.Checked);

                calibrationPt10NumericUpDown.Visible = (custom);
				calibrationPt10NumericUpDown.Enabled = (custom);
				calibrationPt10StatusLabel.Enabled = custom;
				calibrationPt10StatusLabel.Visible = (custom);
				calibratePt10CheckBox.Visible = custom;
				calibratePt10CheckBox.Enabled = custom;
				calibratePt10CheckBox.Checked = false;

                // Both start buttons need at least one checked device.
                buttonCallibration.Enabled = (devicesToCalibrateCheckedListBox.CheckedItems.Count > 0);
                buttonFactoryCalibration.Enabled = (devicesToCalibrateCheckedListBox.CheckedItems.Count > 0);
                
				radDXRadioButton.Text = devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAse);
                radDXERRadioButton.Text = devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse) + "-ER";
                miniDXRadioButton.Text = devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceRase);

                // Only points 1 through 9 have their status text cleared here.
                for (CalibrationPointLabels p = CalibrationPointLabels.calibrationPt1; p <= CalibrationPointLabels.calibrationPt9; p++)
				{
					setCalibrationPtStatusLabel(p, "");
				}
			}
			progressBarCalculateCalibration.Visible = (mode == CalibrateDisplayModes.calibrationUpload);
			labelCalulateCalibrateUpgrade.Visible = (mode == CalibrateDisplayModes.calibrationUpload);
			labelCalculateCalibrationDoNotUnplug.Visible = (mode == CalibrateDisplayModes.calibrationUpload);
			updateWarningTextBox.Visible = (mode == CalibrateDisplayModes.calibrationUpload);

			// The mode is recorded last, after all controls reflect it.
			calibrationCurrentMode = mode;
		}

        private void buttonFactoryTestPoints_Click(object sender, System.EventArgs e)
        {
            setFactoryTestPoints();
        }

        /// <summary>
        /// Loads the factory table row for deviceTypeToCalibrate into the point controls, scaled to
        /// the selected unit.
        /// </summary>
        private void setFactoryTestPoints()
        {
            // {10000,...} and {1000,...} at scale 3 are 10 and 1. The table values are thus taken
            // as mRem/hr and multiplied by 10 for uSv/hr.
            decimal multiplier = calibrateUSvHrRadioButton.Checked ? new Decimal(new int[] { 10000, 0, 0, 196608 }) : new Decimal(new int[] { 1000, 0, 0, 196608 });

            // Ranges must be widened or narrowed before the values are assigned. Setting a
            // NumericUpDown Value outside its Minimum..Maximum throws.
            setMinMaxValue();
            for (int i = 0; i < numCalibrationPoints; i++)
            {
                calibrationPtValue[i].Value = multiplier * factoryDefaultCalibrationPoints[(int)deviceTypeToCalibrate, i];
            }
            calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
        }

        /// <summary>
        /// Rescales every point's value when the unit changes. multiplier is 10 for mRem to uSv and
        /// 0.1 for uSv to mRem.
        /// </summary>
        private void setCalibratePointsUnits(decimal multiplier)
        {
            // Scaled values are captured before the ranges change and written back afterwards, so
            // each new value is checked against the new unit's limits.
            decimal[] radiationBuff = new decimal[numCalibrationPoints];

            for (int i = 0; i < numCalibrationPoints; i++)
            {
                radiationBuff[i] = calibrationPtValue[i].Value * multiplier;
            }

            // For example, radDX at 100 mRem becomes 1000 uSv. That only fits once the maximum has
            // been raised from 100 to 1000.
            setMinMaxValue();
            for (int i = 0; i < numCalibrationPoints; i++)
            {
                calibrationPtValue[i].Value = radiationBuff[i];
            }

            calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);

        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so only the newly checked
        /// button converts. This stops the values from being scaled twice.
        /// </summary>
        private void calibrateUSvHrRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (calibrateUSvHrRadioButton.Checked)
			{
                setCalibratePointsUnits(new Decimal(new int[] { 10000, 0, 0, 196608 }));
                setCalibrationPointInfoLabel();
            }
		}

		/// <summary>
		/// {100,...} at scale 3 is 0.100, the reverse of the factor 10 used when switching to uSv.
		/// </summary>
		private void calibratemRemHrRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (calibratemRemHrRadioButton.Checked)
			{
                setCalibratePointsUnits(new Decimal(new int[] { 100, 0, 0, 196608 }));
                setCalibrationPointInfoLabel();
            }
		}

		/// <summary>
		/// Switches the whole tab to radDX. The point count and type are set first, because
		/// setFactoryTestPoints and calibrateCheckBoxSetup read them.
		/// </summary>
		private void radDXRadioButton_CheckedChanged(object sender, EventArgs e)
		{
            if (radDXRadioButton.Checked)
			{
                // numCalibrationPoints bounds every loop over calibrationPtValue and must be set
                // before any of them run.
                numCalibrationPoints = radDxNumCalibrationPoints;
				deviceTypeToCalibrate = CalibrateDevice.radDX;
				interpolateAt = radDxInterpolateAt;
				interpolateValue = radDxInterpolateValue;
				setFactoryTestPoints();
				calibrateCheckBoxSetup();
                setCalibrationPointInfoLabel();
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
			}
		}

		private void radDXERRadioButton_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Same sequence as the radDX handler, using the miniDX point count and interpolation
		/// settings.
		/// </summary>
		private void miniDXRadioButton_CheckedChanged(object sender, EventArgs e)
		{
            if (miniDXRadioButton.Checked)
			{
                numCalibrationPoints = miniDxNumCalibrationPoints;
                deviceTypeToCalibrate = CalibrateDevice.miniDX;
				interpolateAt = miniDxInterpolateAt;
				interpolateValue = miniDxInterpolateValue;
				setFactoryTestPoints();
				calibrateCheckBoxSetup();
                setCalibrationPointInfoLabel();
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
            }
		}

		/// <summary>
		/// Queues the checked devices for a reset to factory calibration and goes straight to
		/// calculateCalibrationFiles with no soak.
		/// </summary>
		private void buttonFactoryCalibration_Click(object sender, EventArgs e)
		{
			unitsToCalibrate.Clear();
			// The list is cleared first so every checked device is rebuilt with reset = true.
			buildUnitsToCalibrate(true);
            maxSoakStrength_mRem = 0;
            // A non-zero column count is the sign that at least one checked device matched and was
            // added.
            if (listViewCalculateCalibration.Columns.Count > 0)
			{
				loadingFactoryCalibration = true;
				stopAfterLoadingFactoryCalibration = true;
                calculateCalibrationFiles();
			}
            else
            {
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
                MessageBox.Show("Please select a device or devices to reset to factory calibration.", "Calibration exposure", MessageBoxButtons.OK);
            }
		}

		/// <summary>
		/// Prompts for and starts the soak at soakIndex, or repeats the previous one, or stops. It
		/// also grows every unit's per-soak lists by one entry.
		/// </summary>
		private void startSoak()
		{
            // field_mRem holds mRem/hr. In uSv mode it is divided back by uSvHrTomRemHr, the
            // factor getFieldStrength multiplied by, to show the value the user entered.
            soakStrength = calibratemRemHrRadioButton.Checked ? field_mRem[soakIndex] : (field_mRem[soakIndex]) / uSvHrTomRemHr;

			// Any open restart/exit confirmation is closed with a No result, so it cannot act on
			// the soak being started.
			if (restartOrExitDialog != null && restartOrExitDialog.Visible)
			{
				restartOrExitDialog.result = System.Windows.Forms.DialogResult.No;
				restartOrExitDialog.Close();
			}

			System.Windows.Forms.DialogResult result;
            
            // The first soak has nothing to repeat, so it only offers OK or Cancel.
            if (soakIndex == 0)
			{
                result = MessageBox.Show("Press OK to start " + ((soakDurration_ms / msToMinutes).ToString()) + " minutes calibration exposure of " + soakStrength.ToString()+soakUnits, "Calibration exposure", MessageBoxButtons.OKCancel);
            }
			else
			{
				// The previous point's strength is shown in the repeat option in the same unit as
				// the new one.
				double prevRadiation = calibratemRemHrRadioButton.Checked ? field_mRem[soakIndex - 1] : (field_mRem[soakIndex - 1]) / uSvHrTomRemHr;
				using (calibrationPrompt repeatPrompt = new calibrationPrompt("Start " + (soakDurration_ms / msToMinutes).ToString() + " minutes calibration exposure of " + soakStrength.ToString()+soakUnits,
                                                                        "Repeat " + (soakDurration_ms / msToMinutes).ToString() + " minutes calibration exposure of " + prevRadiation.ToString()+soakUnits,
                                                                        "Stop"))
				{
					repeatPrompt.ShowDialog();
					result = repeatPrompt.result;
				}
			}

            // OK comes from the message box and Yes from the three-way prompt. Both mean start the
            // soak at soakIndex.
            if (result == System.Windows.Forms.DialogResult.OK || result == System.Windows.Forms.DialogResult.Yes)
			{
				calibrateStatus.Text = "Calibration Pt " + (field_calibrationPoint[soakIndex]) + ": " + soakStrength.ToString() + soakUnits;
                calibrateStatus.TextAlign = ContentAlignment.MiddleCenter;
                int colIndex = listViewCalculateCalibration.Columns.Count - CalibrationInfo.numFieldsPerSoak;
				// The soak is counted in timer ticks. For example, 300000 ms with a 500 ms
				// interval gives 600 ticks.
				soakTickCount = (int)(soakDurration_ms / iconToggleTimer.Interval);
                calibrateDisplayMode(CalibrateDisplayModes.calibrationPoints);
				updateSoakInterval();
				field_status[soakIndex].Text = runningMessage;

				// Each per-unit list must hold exactly soakIndex entries before these Adds. The
				// new entry then sits at soakIndex, which is the index the next lines and the
				// callback write to.
				foreach (CalibrationInfo i in unitsToCalibrate)
				{
					// minCps starts at 0xffff and maxCps at 0, so any real sample will replace
					// them.
					i.field_mRem.Add(0.0);
					i.minCps.Add(0xffff);
					i.maxCps.Add(0);
					i.totalCps.Add(0);
					i.totalnRem.Add(0);
					i.numSamples.Add(0);
					i.numnRemSamples.Add(0);
					
                    for (int j = 1; j < CalibrationInfo.numFieldsPerSoak; j++)
					{
                        i.unit.SubItems[colIndex + j].Text = "";
					}

                    // The target is copied per unit because updateCalibrationCalculation reads
                    // info.field_mRem to choose the radDXER sensor.
                    i.field_mRem[soakIndex] = field_mRem[soakIndex];
                    i.device.calculatingCalibration = true;
				}

				listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
				listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
				// soaking is set last, so device callbacks start accumulating only after the
				// totals and cells have been reset.
				soaking = true;
			}
			else if (result == System.Windows.Forms.DialogResult.No)
			{
				// A repeat steps back one point and restarts it without a second prompt.
				soakIndex--;
				restartSoak(false);
			}
			else
			{
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
				cleanupNextDevice();
			}
		}

		/// <summary>
		/// Clears the current soak's totals and cells for every unit and starts it again. If prompt
		/// is true, the user is asked first and a Cancel returns to setup.
		/// </summary>
		private void restartSoak(bool prompt)
		{
			// Clearing soaking first stops device callbacks from adding to totals while they are
			// being zeroed.
			soaking = false;
			soakTickCount = 0;
			updateSoakInterval();
            calibrateDisplayMode(CalibrateDisplayModes.calibrationPoints);
			field_status[soakIndex].Text = waitingMessage;

			System.Windows.Forms.DialogResult result;
            int colIndex = listViewCalculateCalibration.Columns.Count - CalibrationInfo.numFieldsPerSoak; 
            calibrateDisplayMode(CalibrateDisplayModes.calibrationPoints);

			// Existing entries at soakIndex are reset in place rather than added. This requires
			// startSoak to have created them already.
			foreach (CalibrationInfo i in unitsToCalibrate)
            {

                i.field_mRem[soakIndex] = 0.0;
                i.totalCps[soakIndex] = 0;
                i.totalnRem[soakIndex] = 0;
                i.numSamples[soakIndex] = 0;
                i.numnRemSamples[soakIndex] = 0;
                i.minCps[soakIndex] = 0xffff;
                i.maxCps[soakIndex] = 0;

                for (int j = 1; j < CalibrationInfo.numFieldsPerSoak; j++)
				{
                    i.unit.SubItems[colIndex + j].Text = "";
				}

                i.field_mRem[soakIndex] = field_mRem[soakIndex];
                i.device.calculatingCalibration = true;
            }

			listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			listViewCalculateCalibration.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

			// A restart from the button asks first. A repeat chosen in startSoak passes false and
			// starts at once.
			if (prompt)
			{
                result = MessageBox.Show("Press OK to start " + ((soakDurration_ms / msToMinutes).ToString()) + " minutes calibration exposure of " + soakStrength.ToString()+ soakUnits, "Calibration exposure", MessageBoxButtons.OKCancel);
            }
			else
			{
                result = System.Windows.Forms.DialogResult.OK;
			}

            // Starting again recomputes the full tick count, so a restarted soak always runs its
            // whole duration.
            if (result == System.Windows.Forms.DialogResult.OK)
			{
				soakTickCount = (int)(soakDurration_ms / iconToggleTimer.Interval);
				soaking = true;
				updateSoakInterval();
				field_status[soakIndex].Text = runningMessage;
			}
			else
			{
				soakTickCount = 0;
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
				cleanupNextDevice();
			}
		}

		/// <summary>
		/// The dialog is kept in restartOrExitDialog so that startSoak can close it if it is still
		/// visible.
		/// </summary>
		private void buttonRestartCalibration_Click(object sender, EventArgs e)
		{
            // The prompt shows soakStrength, the value of the soak currently running, in the
            // current units.
            restartOrExitDialog = new calibrationStepPrompt("Restart calibation exposure","Are you sure you want to restart calibration of " + soakStrength.ToString()+ soakUnits);
			restartOrExitDialog.ShowDialog();
			if (restartOrExitDialog.result == System.Windows.Forms.DialogResult.Yes)
			{
				restartSoak(true);
			}
		}

		/// <summary>
		/// Asks for confirmation, then drops all queued units and returns to setup.
		/// </summary>
		private void buttonExitCalibration_Click(object sender, EventArgs e)
		{
            restartOrExitDialog = new calibrationStepPrompt("Calibration exposure","Are you sure you want to exit calibration mode - all data will be lost.");
			restartOrExitDialog.ShowDialog();
			if (restartOrExitDialog.result == System.Windows.Forms.DialogResult.Yes)
			{
				soakTickCount = 0;
                // Clearing unitsToCalibrate means a later buildUnitsToCalibrate re-creates every
                // checked unit.
                unitsToCalibrate.Clear();
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
				cleanupNextDevice();
			}
		}

		/// <summary>
		/// Appends one calibration point to the parallel lists field_mRem, field_status and
		/// field_calibrationPoint. Their indices line up with soakIndex.
		/// </summary>
		private void getFieldStrength(CheckBox calibratePoint, System.Windows.Forms.NumericUpDown radiation, Label status, int whichOne)
		{
			// Points that are unchecked or hidden are skipped and their status is blanked, so the
			// lists hold only the points to be run.
			if (calibratePoint.Checked && calibratePoint.Visible)
			{
				status.Text = waitingMessage;
                soakStrength = (double)(radiation.Value);
                // Targets are stored in mRem/hr. A uSv entry is multiplied by uSvHrTomRemHr, and
                // startSoak divides by the same factor to display it.
                field_mRem.Add((calibratemRemHrRadioButton.Checked) ?  soakStrength : soakStrength*uSvHrTomRemHr);
                field_status.Add(status);
                field_calibrationPoint.Add(whichOne);
            }
			else
			{
				status.Text = "";
			}
		}

        /// <summary>
        /// Sets the six radDXER range limits for the selected unit.
        /// </summary>
        private void calulateLimits()
        {
            if (calibratemRemHrRadioButton.Checked)
            {
                // In mRem mode each limit is the matching nRem constant divided by nRemTomRem.
                double multiplier = nRemTomRem;

                radDXERLowRangeLow = radDxERLowLow_nRem / multiplier;
                radDXERLowRangeHigh = radDxERLowHigh_nRem / multiplier;
                radDXERHighRangeLow = radDxERHighLow_nRem / multiplier;
                radDXERHighRangeHigh = radDxERHighHigh_nRem / multiplier;
                radDXERPolynomialRangeLow = radDXERPolynomialLow_nRem / multiplier;
                radDXERPolynomialRangeHigh = radDXERPolynomialHigh_nRem / multiplier;
            }
            else
            {
                // In uSv mode the limits are fixed literals rather than being derived from the
                // nRem constants.
                radDXERLowRangeLow = 1000.0;
                radDXERLowRangeHigh = 2000.0;
                radDXERHighRangeLow = 5000.0;
                radDXERHighRangeHigh = 500000.0;
                radDXERPolynomialRangeLow = 160.0;
                radDXERPolynomialRangeHigh = 880.0;
            }
        }
#endregion
    }
}
