/*
 * Checks the user's chosen calibration exposure points, gets every selected device ready for a
 * sequence of soaks, and puts device wifi back afterward. A run starts in the calibration button
 * handler, which validates the points through getCalibrationPoints. setupNextDevice then handles
 * the units one at a time: for each non-miniDX unit it reads the wifi config and, if wifi is on,
 * turns it off, and the load and set callbacks call setupNextDevice again until no unit is pending
 * and startSoak runs. After each soak, updateSoakStatus moves soakIndex along field_mRem and
 * finally offers to finish, repeat or stop. cleanupNextDevice mirrors the setup chain: it turns
 * wifi back on for each unit still flagged wifiEnabled, then calls justSetCalibrationDate(0). All
 * callbacks share the single dugsCommands.wifi object, its sourceId and its retry counter, so only
 * one wifi command is in flight at a time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.XPath;
using RensaTor;

namespace RensaTor
{
    public partial class rensaTor : Form
    {
		// Checks calibration points.  State which is the calibration point valid, invalid
		// or has the most calibration points selected
		bool getCalibrationPoints()
		{
			// Returns true only when every range has enough points and, where a prompt is shown,
			// the user confirms. The counters are locals that start at zero on each call.
			int lowRangePointsCnt = 0;
			int upperRangePointsCnt = 0;
			int midRangePointsCnt = 0;
			// The extended counters are fields, so they are reset here before counting; otherwise
			// a count left over from an earlier call would skew the radDXER checks below.
			extendedLowRange = extendedHighRange = extendedPolynomialRange = 0;
			// Called before calibrationRanges and numPointsRequired are read below, so any limits
			// it sets are in place for this check.
			calulateLimits();

			// The three lists are cleared so that they hold only what getFieldStrength adds on
			// this pass and not points from an earlier attempt.
			field_status.Clear();
			field_mRem.Clear();
			field_calibrationPoint.Clear();

			// Each call passes the checkbox, the value control, the status label and the 1-based
			// point number; the range loop below reads whatever this step puts into field_mRem.
			getFieldStrength(calibratePt1CheckBox, calibrationPt1NumericUpDown, calibrationPt1StatusLabel, 1);
			getFieldStrength(calibratePt2CheckBox, calibrationPt2NumericUpDown, calibrationPt2StatusLabel, 2);
			getFieldStrength(calibratePt3CheckBox, calibrationPt3NumericUpDown, calibrationPt3StatusLabel, 3);
			getFieldStrength(calibratePt4CheckBox, calibrationPt4NumericUpDown, calibrationPt4StatusLabel, 4);
			getFieldStrength(calibratePt5CheckBox, calibrationPt5NumericUpDown, calibrationPt5StatusLabel, 5);
			getFieldStrength(calibratePt6CheckBox, calibrationPt6NumericUpDown, calibrationPt6StatusLabel, 6);
			getFieldStrength(calibratePt7CheckBox, calibrationPt7NumericUpDown, calibrationPt7StatusLabel, 7);
			getFieldStrength(calibratePt8CheckBox, calibrationPt8NumericUpDown, calibrationPt8StatusLabel, 8);
			getFieldStrength(calibratePt9CheckBox, calibrationPt9NumericUpDown, calibrationPt9StatusLabel, 9);
			getFieldStrength(calibratePt10CheckBox, calibrationPt10NumericUpDown, calibrationPt10StatusLabel, 10);

			// maxSoakStrength_mRem is reset here and then tracks the largest collected value,
			// which the confirmation prompt reports.
			maxSoakStrength_mRem = 0.0;
			for (int index = 0; index < field_mRem.Count; index++)
			{
				if (field_mRem[index] > maxSoakStrength_mRem)
				{
					maxSoakStrength_mRem = field_mRem[index];
				}
				// Buckets follow the device's range table: v < low counts as low, low <= v <=
				// medium as mid, and medium < v <= high as upper; a value above high is in no
				// bucket. A point exactly at the low limit therefore counts as mid-range.
				if (field_mRem[index] < calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_low])
				{
					++lowRangePointsCnt;
				}
				else if (field_mRem[index] <= calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_medium])
				{
					++midRangePointsCnt;
				}
				else if (field_mRem[index] <= calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_high])
				{
					++upperRangePointsCnt;
				}

				// radDXER points are also counted in fixed mRem windows, apart from the main
				// buckets: 50 counts only in extendedPolynomialRange, 150 only in extendedLowRange
				// and 1000 only in extendedHighRange; 100 is in the low window but not the
				// polynomial one, which ends at 88.
				if (deviceTypeToCalibrate == CalibrateDevice.radDXER)
				{
					if (field_mRem[index] <= 88.0 && field_mRem[index] > 16.0)
					{
						++extendedPolynomialRange;
					}
					if (field_mRem[index] <= 200.0 && field_mRem[index] >= 100.0)
					{
						++extendedLowRange;
					}
					if (field_mRem[index] <= 50000.0 && field_mRem[index] >= 500.0)
					{
						++extendedHighRange;
					}
				}
			}
			// An empty string means every check passed. Each failing range appends its own text,
			// and only the first failure adds the "Please select" header.
			string messageString = "";
			if (lowRangePointsCnt < numPointsRequired)
			{
				double testValue1 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_low];
				// The limits are converted only for display when the user works in uSv/Hr; the
				// counting above compares raw field_mRem values against the unconverted table.
				if (calibrateUSvHrRadioButton.Checked)
				{
					testValue1 *= mRemHrTouSvHr;
				}

				messageString += "Please select more calibration points, need " + System.Environment.NewLine + "    "
					+ numPointsRequired + " points < " + testValue1 + soakUnits;
			}
			// The mid-range text mirrors the bucket test: the bound printed with >= is the low
			// limit and the bound printed with <= is the medium limit.
			if (midRangePointsCnt < numPointsRequired)
			{
				double testValue2 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_medium];
				double testValue1 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_low];
				if (calibrateUSvHrRadioButton.Checked)
				{
					testValue2 *= mRemHrTouSvHr;
					testValue1 *= mRemHrTouSvHr;
				}
				if (messageString.Equals(""))
					messageString += "Please select more calibration points, need ";

				messageString += System.Environment.NewLine + "    " + numPointsRequired + " points >= "
					+ testValue1 + soakUnits + " and <= " + testValue2 + soakUnits;
			}
			// The upper range text uses a strict > on the medium limit, matching the else-if order
			// above, where values equal to medium were already counted as mid.
			if (upperRangePointsCnt < numPointsRequired)
			{
				double testValue3 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_high];
				double testValue2 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_medium];
				if (calibrateUSvHrRadioButton.Checked)
				{
					testValue3 *= mRemHrTouSvHr;
					testValue2 *= mRemHrTouSvHr;
				}

				if (messageString.Equals(""))
				{
					messageString += "Please select more calibration points, need ";
				}

				messageString += System.Environment.NewLine + "    " + numPointsRequired + " points > "
					+ testValue2 + soakUnits + " and <= " + testValue3 + soakUnits;
			}
			// radDXER -  Low range 100-200 mRem
			if (deviceTypeToCalibrate == CalibrateDevice.radDXER && extendedLowRange < extendedRangePointsRequired)
			{
				// The extended windows are enforced only after the user has picked a point in at
				// least one of them; with none in either, a radDXER is handled like the other
				// types. For example, two points in 100-200 and none in 500-50000 still raise the
				// high-window message below if extendedRangePointsRequired is above zero.
				if (!(extendedLowRange == 0 && extendedHighRange == 0))
				{
					// The extended messages join the existing text with " and " on the same line
					// instead of starting a new indented line.
					if (messageString.Equals(""))
					{
						messageString += "Please select more calibration points, ";
					}
					else
					{
						messageString += " and ";
					}
					messageString += "need " + extendedRangePointsRequired + " points > " + radDXERLowRangeLow + soakUnits
						+ " and < " + radDXERLowRangeHigh + soakUnits;
				}
			}
			// radDXER -  High range 500-50000 mRem
			if (deviceTypeToCalibrate == CalibrateDevice.radDXER && extendedHighRange < extendedRangePointsRequired)
			{
				if (!(extendedLowRange == 0 && extendedHighRange == 0))
				{
					if (messageString.Equals(""))
					{
						messageString += "Please select more calibration points, ";
					}
					else
					{
						messageString += " and ";
					}
					messageString += "need " + extendedRangePointsRequired + " points > " + radDXERHighRangeLow + soakUnits
						+ " and < " + radDXERHighRangeHigh + soakUnits;
				}
			}
			// Any message ends the check with false, and the button handler then goes back to
			// setup mode.
			if (!messageString.Equals(""))
			{
				MessageBox.Show(messageString, "More calibration points needed", MessageBoxButtons.OK);
				return false;
			}
			// The confirmation appears for every non-radDXER device and for a radDXER with no
			// points in the extended windows; a radDXER that passed the extended checks returns
			// true with no prompt. For uSv/Hr the maximum is divided by uSvHrTomRemHr for display,
			// and Cancel gives false.
			if (deviceTypeToCalibrate != CalibrateDevice.radDXER || (deviceTypeToCalibrate == CalibrateDevice.radDXER
				&& extendedLowRange == 0 && extendedHighRange == 0))
			{
				DialogResult res = MessageBox.Show("Device will be calibrated to "
					+ (calibratemRemHrRadioButton.Checked ? maxSoakStrength_mRem : maxSoakStrength_mRem/uSvHrTomRemHr) + soakUnits,
					"Calibration exposure", MessageBoxButtons.OKCancel);
				return res == DialogResult.OK;
			}
			return true;
		}

        private void buttonCalibration_Click(object sender, EventArgs e)
        {
			// Cleared before buildUnitsToCalibrate refills it, so units from an earlier run are
			// not carried into this one.
			unitsToCalibrate.Clear();
			// Put devices to calibrate in a list, get list of devices to calibrate
			buildUnitsToCalibrate(false);  

			maxSoakStrength_mRem = 0.0;
            // The column count serves as the test for whether any device is listed; with none, the
            // user is sent back to setup with a prompt.
            if (listViewCalculateCalibration.Columns.Count > 0)
            {
				// The decimal minutes are cast to UInt32 before scaling, so 2.5 minutes becomes 2
				// before it is multiplied by msToMinutes.
				soakDurration_ms = (UInt32)numericUpDownCalculateCalibration.Value * msToMinutes;
				// soakUnits must be set before getCalibrationPoints runs, because its messages
				// append it.
				soakUnits = calibratemRemHrRadioButton.Checked ? " mRem/Hr" : " uSv/Hr";
				// Checks the calibration point settings for each device
				if (getCalibrationPoints())
				{
					calibrateStatus.Text = "Setting up calibration";
					calibrateDisplayMode(CalibrateDisplayModes.calibrationPoints);
					// Soaking starts at the first collected point; updateSoakStatus moves
					// soakIndex forward after each soak.
					soakIndex = 0;
					loadingFactoryCalibration = false;
					stopAfterLoadingFactoryCalibration = false;
					// Every unit starts with wifi recorded as off. All but miniDX units are queued
					// for a wifi config read, which setupNextDevice handles one unit at a time.
					foreach (CalibrationInfo uut in unitsToCalibrate)
					{
						uut.setToFactoryValues = false;
						uut.getWifiSettings = (deviceTypeToCalibrate != CalibrateDevice.miniDX);
						uut.wifiEnabled = false;
					}
					// Passing 0 marks no unit as done; it starts the chain with the first unit
					// that still needs wifi settings, or goes straight to startSoak if none does.
					setupNextDevice(0);
				}
				else
				{
                    calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
				}
            }
            else
            {
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
                MessageBox.Show("Please select a device or devices to calibrate.", "Calibration exposure", MessageBoxButtons.OK);
            }
        }

        public void cleanupNextDevice()
        {
            // Each call handles at most one unit: the first unit still flagged wifiEnabled gets a
            // config read. The completion callbacks clear that flag before calling back here, so
            // each call reaches the next unit until none remain.
            bool cleanupWifi = false;

            foreach (CalibrationInfo uut in unitsToCalibrate)
            {
                if (true == uut.wifiEnabled)
                {
                    cleanupWifi = true;
                    // The retry count is reset for each unit because the counter lives on the
                    // shared wifi command object.
                    dugsCommands.wifi.retries = dugsCommand.defaultRetries;
                    dugsCommands.wifi.dugsCommandFailed =
                        new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadFailed);
                    dugsCommands.wifi.dugsCommandReceived =
                        new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadSuccess);
                    dugsCommands.wifi.sourceId = uut.device.id;
                    dugsCommands.wifi.request(uut.device.id, ref dugsUsb);
                    break;
                }
            }

            //If calibration points are being cleaned up and no Wifi Settings need to be cleared.
            if(calibrationCurrentMode == CalibrateDisplayModes.calibrationPoints && !cleanupWifi){
                justSetCalibrationDate(0);
            }
        }

        public bool calibrateCleanupSetWifiFailed(Object o)
        {
            System.Console.WriteLine("calibrate cleanup set wifi failed\n");
            // Both handlers are removed before deciding and are attached again only when another
            // attempt is sent, so giving up leaves neither attached.
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiSuccess);

            // retries is set only before the config read, not before this set, so the attempts are
            // shared. With defaultRetries 3 and one failed read, the set starts at 2: one failure
            // resends, and the next gives up.
            if (--dugsCommands.wifi.retries > 0)
            {
                dugsCommands.wifi.dugsCommandFailed =
                    new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiFailed);
                dugsCommands.wifi.dugsCommandReceived =
                    new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiSuccess);
                dugsCommands.wifi.create(ref dugsUsb, 0);
            }
            else
            {
                Console.WriteLine("Unable to get calibration wifi settings for device {0:X8}", dugsCommands.wifi.sourceId);
                // Clearing wifiEnabled when giving up is what lets cleanupNextDevice move on;
                // without it the same unit would be picked again.
                foreach (CalibrationInfo uut in unitsToCalibrate)
                {
                    if (dugsCommands.wifi.sourceId == uut.device.id)
                    {
                        uut.wifiEnabled = false;
                    }
                }
                cleanupNextDevice();
            }
            return true;
        }
        public bool calibrateCleanupSetWifiSuccess(Object o)
        {
            System.Console.WriteLine("calibrate cleanup set wifi Success\n");
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiSuccess);
            // Clears the flag for the unit whose wifi was just turned back on; cleanupNextDevice
            // then goes on to the next flagged unit.
            foreach (CalibrationInfo uut in unitsToCalibrate)
            {
                if (dugsCommands.wifi.sourceId == uut.device.id)
                {
                    uut.wifiEnabled = false;
                }
            }
            cleanupNextDevice();
            return true;
        }

        public bool calibrateCleanupWifiConfigLoadFailed(Object o)
        {
            System.Console.WriteLine("calibrate cleanup load wifi Success\n");
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadSuccess);

            // A retry reads the same unit again, using the sourceId saved before the first
            // request.
            if (--dugsCommands.wifi.retries > 0)
            {
                dugsCommands.wifi.dugsCommandFailed =
                    new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadFailed);
                dugsCommands.wifi.dugsCommandReceived =
                    new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadSuccess);
                dugsCommands.wifi.request(dugsCommands.wifi.sourceId, ref dugsUsb);
            }
            else
            {
                // When giving up, both flags are cleared for the unit, so its wifi is left as it
                // is and cleanupNextDevice moves on.
                foreach (CalibrationInfo uut in unitsToCalibrate)
                {
                    if (dugsCommands.wifi.sourceId == uut.device.id)
                    {
                        uut.getWifiSettings = false;
                        uut.wifiEnabled = false;
                    }
                }
                cleanupNextDevice();
            }
            return true;
        }

        public bool calibrateCleanupWifiConfigLoadSuccess(Object o)
        {
            System.Console.WriteLine("calibrate cleanup Wifi Success\n");
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateCleanupWifiConfigLoadSuccess);
            // The reply is cast to wifiConfig and matched to a unit by sourceId. The matching unit
            // is sent a config with enable set to 1, and calibrateCleanupSetWifiSuccess or
            // calibrateCleanupSetWifiFailed continue the chain.
            foreach (CalibrationInfo uut in unitsToCalibrate)
            {
                if (((wifiConfig)o).sourceId == uut.device.id)
                {
                    dugsCommands.wifi.enable = 1;
                    dugsCommands.wifi.sourceId = ((wifiConfig)o).sourceId;
                    dugsCommands.wifi.dugsCommandFailed =
                        new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiFailed);
                    dugsCommands.wifi.dugsCommandReceived =
                        new dugsCommandReceivedEventHandler(calibrateCleanupSetWifiSuccess);
                    dugsCommands.wifi.create(ref dugsUsb, 0);
                }
            }
            return true;
        }
        public void setupNextDevice(uint id)
        {
            // id names the unit whose wifi was just handled. It is marked done in the same pass,
            // before its getWifiSettings is tested, so it is skipped. With 0, used after callbacks
            // that already cleared the flag, nothing is marked unless a unit has device id 0.
            bool getWifiConfig = false;
            foreach (CalibrationInfo uut in unitsToCalibrate)
            {
                if (id == uut.device.id)
                {
                    uut.getWifiSettings = false;
                }
                // Only the first pending unit is requested before the loop stops; its callbacks
                // call this method again to reach the next unit.
                if (true == uut.getWifiSettings)
                {
                    getWifiConfig = true;
                    dugsCommands.wifi.retries = dugsCommand.defaultRetries;
                    dugsCommands.wifi.dugsCommandFailed =
                        new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadFailed);
                    dugsCommands.wifi.dugsCommandReceived =
                        new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadSuccess);
                    dugsCommands.wifi.sourceId = uut.device.id;
                    dugsCommands.wifi.request(uut.device.id, ref dugsUsb);
                    break;
                }
            }

            // startSoak runs only once no unit still has getWifiSettings set, so the wifi changes
            // for every unit finish before any exposure starts.
            if (!getWifiConfig)
            {
                startSoak();
            }
        }

        public bool calibrateSetWifiFailed(Object o)
        {
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateSetWifiFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateSetWifiSuccess);

            if (--dugsCommands.wifi.retries > 0)
            {
                dugsCommands.wifi.dugsCommandFailed =
                    new dugsCommandReceivedEventHandler(calibrateSetWifiFailed);
                dugsCommands.wifi.dugsCommandReceived =
                    new dugsCommandReceivedEventHandler(calibrateSetWifiSuccess);
                dugsCommands.wifi.create(ref dugsUsb, 0);
            }
            else
            {
                // When retries run out, only getWifiSettings is cleared. wifiEnabled stays true,
                // so cleanupNextDevice will still send this unit an enable.
                Console.WriteLine("Unable to get calibration wifi settings for device {0:X8}", dugsCommands.wifi.sourceId);
                foreach (CalibrationInfo uut in unitsToCalibrate)
                {
                    if (dugsCommands.wifi.sourceId == uut.device.id)
                    {
                        uut.getWifiSettings = false;
                    }
                }
                setupNextDevice(0);
            }
            return true;
        }
        public bool calibrateSetWifiSuccess(Object o)
        {
            System.Console.WriteLine("calibrate set wifi Success\n");
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateSetWifiFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateSetWifiSuccess);
            // Passing sourceId makes setupNextDevice clear getWifiSettings for this unit.
            // wifiEnabled stays true so that cleanup later turns wifi back on.
            setupNextDevice(dugsCommands.wifi.sourceId);
            return true;
        }
        public bool calibrateWifiConfigLoadFailed(Object o)
        {
            System.Console.WriteLine("calibrate wifi config load Failed\n");
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadSuccess);

            if (--dugsCommands.wifi.retries > 0)
            {
                dugsCommands.wifi.dugsCommandFailed =
                    new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadFailed);
                dugsCommands.wifi.dugsCommandReceived =
                    new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadSuccess);
                dugsCommands.wifi.request(dugsCommands.wifi.sourceId, ref dugsUsb);
            }
            else
            {
                // When giving up here, wifiEnabled is still false from the button handler, so this
                // unit gets no wifi restore during cleanup.
                foreach (CalibrationInfo uut in unitsToCalibrate)
                {
                    if (dugsCommands.wifi.sourceId == uut.device.id)
                    {
                        uut.getWifiSettings = false;
                    }
                }
                setupNextDevice(0);
            }
            return true;
        }



        public bool calibrateWifiConfigLoadSuccess(Object o)
        {
            System.Console.WriteLine("calibrate wifi config load Success\n");
            dugsCommands.wifi.dugsCommandFailed -=
                new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadFailed);
            dugsCommands.wifi.dugsCommandReceived -=
                new dugsCommandReceivedEventHandler(calibrateWifiConfigLoadSuccess);
            foreach (CalibrationInfo uut in unitsToCalibrate)
            {
                if (((wifiConfig)o).sourceId == uut.device.id)
                {
                    // Only enable == 1 counts as on; any other value is recorded as off.
                    uut.wifiEnabled = (((wifiConfig)o).enable == 1 ? true : false);
                    // With wifi off there is nothing to change or restore, so the unit is marked
                    // done and setup goes on to the next unit.
                    if (false == uut.wifiEnabled)
                    {
                        System.Console.WriteLine("calibrate wifi NO need to clear wifi");
                        uut.getWifiSettings = false;
                        setupNextDevice(0);
                    }
                    else
                    {
                        System.Console.WriteLine("calibrate wifi need to clear wifi");
                        // Sending enable 0 turns wifi off for the exposure; wifiEnabled stays true
                        // so that cleanup can turn it back on.
                        dugsCommands.wifi.enable = 0;
                        dugsCommands.wifi.sourceId = ((wifiConfig)o).sourceId;
                        dugsCommands.wifi.dugsCommandFailed =
                            new dugsCommandReceivedEventHandler(calibrateSetWifiFailed);
                        dugsCommands.wifi.dugsCommandReceived =
                            new dugsCommandReceivedEventHandler(calibrateSetWifiSuccess);
                        dugsCommands.wifi.create(ref dugsUsb, 0);
                    }
                    // The loop stops after the first matching unit; the chain continues from the
                    // callbacks.
                    break;
                }
            }
            return true;
        }
		/// <summary>
		/// Rebuilds the guidance label from the same range table that getCalibrationPoints checks.
		/// The brackets match its tests: [min, low) for v &lt; low, [low, medium] for the inclusive
		/// mid test and (medium, high] for the upper test.
		/// </summary>
		private void setCalibrationPointInfoLabel()
		{
			soakUnits = calibratemRemHrRadioButton.Checked ? " mRem/Hr" : " uSv/Hr";

			calulateLimits();

            double testValue3 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_high];
            double testValue2 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_medium];
            double testValue1 = calibrationRanges[(int)deviceTypeToCalibrate, (int)calibrationRanges_t.calibrationRanges_low];
			// A local lower bound that appears only in the label text; it is scaled along with the
			// limits when uSv/Hr is selected.
			double minPointInRange = 0.4;
            if (calibrateUSvHrRadioButton.Checked)
            {
                testValue1 *= mRemHrTouSvHr;
                testValue2 *= mRemHrTouSvHr;
                testValue3 *= mRemHrTouSvHr;
				minPointInRange *= mRemHrTouSvHr;
            }

			calibrationPointInfoLabel.Text = "Need " + numPointsRequired + " points in each range "
				+ "[" + minPointInRange.ToString() + ", " + testValue1 + ")" + soakUnits + ", "
				+ "[" + testValue1 + ", " + testValue2 + "]" + soakUnits + ", "
				+ "(" + testValue2 + ", " + testValue3 + "]" + soakUnits;

            // Adds addtional information if device is a radDXER.
            if (deviceTypeToCalibrate == CalibrateDevice.radDXER)
            {
                // The radDXER line lists the two extended windows using the same variables that
                // getCalibrationPoints quotes in its messages.
                calibrationPointInfoLabel.Text = calibrationPointInfoLabel.Text + System.Environment.NewLine
					+ " and " + extendedRangePointsRequired + " points > " + radDXERLowRangeLow + soakUnits
					+ " and  < " + radDXERLowRangeHigh + soakUnits + " and " + extendedRangePointsRequired
					+ " points > " + radDXERHighRangeLow + soakUnits + " and  < " + radDXERHighRangeHigh
					+ soakUnits + ".";
            }
        }

        private void tabPageCalculateCalibration_Enter(object sender, EventArgs e)
        {
            // Filled on every entry, so index 0 to 9 maps to the controls for points 1 to 10.
            calibrationPtValue[0] = calibrationPt1NumericUpDown;
            calibrationPtValue[1] = calibrationPt2NumericUpDown;
            calibrationPtValue[2] = calibrationPt3NumericUpDown;
            calibrationPtValue[3] = calibrationPt4NumericUpDown;
            calibrationPtValue[4] = calibrationPt5NumericUpDown;
            calibrationPtValue[5] = calibrationPt6NumericUpDown;
            calibrationPtValue[6] = calibrationPt7NumericUpDown;
            calibrationPtValue[7] = calibrationPt8NumericUpDown;
            calibrationPtValue[8] = calibrationPt9NumericUpDown;
            calibrationPtValue[9] = calibrationPt10NumericUpDown;
            if (calibrationCurrentMode == CalibrateDisplayModes.calibrationSetup)
            {
				// In setup mode the radio buttons are forced from the connected device type: Rase
				// selects miniDX and every other type selects radDX, so radDXER is unchecked on
				// each entry in setup mode.
				DugsDevice.DugsDeviceTypes devType = devices.getCurrentDeviceType();
				// For the two high-dose types the ER option is also hidden and both device lists
				// are cleared before the notice; the if/else below then selects radDX again for
				// them.
				if (devType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
					|| devType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse
					)
				{
					miniDXRadioButton.Checked = false;
					radDXERRadioButton.Checked = false;
					radDXERRadioButton.Visible = false;
					radDXRadioButton.Checked = true;

					devicesToCalibrateCheckedListBox.Items.Clear();
					listViewCalculateCalibration.Clear();
					calibrateDisplayMode(calibrationCurrentMode);
					MessageBox.Show(devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse) + "-ER currently not supported.  Switching to "
						+ devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse));
				}
				if (devType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
				{
					radDXERRadioButton.Checked = false;
					radDXRadioButton.Checked = false;
					miniDXRadioButton.Checked = true;
				}
				else
				{
					miniDXRadioButton.Checked = false;
					radDXERRadioButton.Checked = false;
					radDXRadioButton.Checked = true;
				}
            }

            // deviceTypeToCalibrate must be set before setCalibrationPointInfoLabel runs, because
            // that method indexes calibrationRanges by it. radDXER uses the same interpolation
            // values as radDX.
            if (radDXRadioButton.Checked)
            {
                deviceTypeToCalibrate = CalibrateDevice.radDX;
				interpolateAt = radDxInterpolateAt;
				interpolateValue = radDxInterpolateValue;
            }
            else if (radDXERRadioButton.Checked)
            {
                deviceTypeToCalibrate = CalibrateDevice.radDXER;
				interpolateAt = radDxInterpolateAt;
				interpolateValue = radDxInterpolateValue;
            }
            else
            {
                deviceTypeToCalibrate = CalibrateDevice.miniDX;
				interpolateAt = miniDxInterpolateAt;
				interpolateValue = miniDxInterpolateValue;
            }
            // Checkbox setup and factory points are refreshed only in setup mode, so entering the
            // tab in the middle of a run leaves the chosen points as they are.
            if (calibrationCurrentMode == CalibrateDisplayModes.calibrationSetup)
            {
                calibrateCheckBoxSetup();
				// Fetches factory for those devices which can fetch factory test points
				setFactoryTestPoints();
            }
			setCalibrationPointInfoLabel();
            calibrateDisplayMode(calibrationCurrentMode);

        }

        private void devicesToCalibrateCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons stay disabled until at least one device is checked.
            buttonCallibration.Enabled = (devicesToCalibrateCheckedListBox.CheckedItems.Count > 0);
			buttonFactoryCalibration.Enabled = (devicesToCalibrateCheckedListBox.CheckedItems.Count > 0);
		}

        private void calibrateClearSetAllButton_Click(object sender, EventArgs e)
        {
            // calibrateSetAll holds the action that this click applies; it is flipped afterward,
            // so the caption always names the next action.
            calibratePt1CheckBox.Checked = calibrateSetAll;
            calibratePt2CheckBox.Checked = calibrateSetAll;
            calibratePt3CheckBox.Checked = calibrateSetAll;
            calibratePt4CheckBox.Checked = calibrateSetAll;
            calibratePt5CheckBox.Checked = calibrateSetAll;
            calibratePt6CheckBox.Checked = calibrateSetAll;
            calibratePt7CheckBox.Checked = calibrateSetAll;
            calibratePt8CheckBox.Checked = calibrateSetAll;
            calibratePt9CheckBox.Checked = calibrateSetAll;
			// Point 10 is set only when radDXER is selected; for radDX and miniDX it is always
			// cleared, even by Set All.
			if (radDXRadioButton.Checked || miniDXRadioButton.Checked)
			{
				calibratePt10CheckBox.Checked = false;
			}
			else
			{
				calibratePt10CheckBox.Checked = calibrateSetAll;
			}
            calibrateSetAll = !calibrateSetAll;
            calibrateClearSetAllButton.Text = (calibrateSetAll ? "Set All" : "Clear All");
        }

		// soakTickCount in ms
		private void updateSoakInterval()
		{
			// Example: 150 ticks with a 500 ms timer interval gives 150 * 500 / 1000 = 75 seconds.
			UInt16 time = (UInt16)((soakTickCount * iconToggleTimer.Interval) / 1000);

			labelSoakDurrationToExpire.Text = "Remaining time in " + soakStrength + soakUnits + " exposure: " + time + " seconds";
		}

        private void setCalibrationPtStatusLabel(CalibrationPointLabels which, string message)
        {
            // A value outside the ten listed cases changes no label.
            switch (which)
            {
                case (CalibrationPointLabels.calibrationPt1):
                    calibrationPt1StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt2):
                    calibrationPt2StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt3):
                    calibrationPt3StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt4):
                    calibrationPt4StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt5):
                    calibrationPt5StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt6):
                    calibrationPt6StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt7):
                    calibrationPt7StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt8):
                    calibrationPt8StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt9):
                    calibrationPt9StatusLabel.Text = message;
                    break;

                case (CalibrationPointLabels.calibrationPt10):
                    calibrationPt10StatusLabel.Text = message;
                    break;
            }
        }

		// timerTick: set up for next soak, restart soak, or done
        private void updateSoakStatus()
        {
            // The soak flag is cleared and the display set back to points mode before the next
            // point is chosen; field_status[soakIndex] marks the point that just finished.
            soaking = false;
            updateSoakInterval();
            calibrateDisplayMode(CalibrateDisplayModes.calibrationPoints);
            field_status[soakIndex].Text = completeMessage;

            // soakIndex is incremented before the test. Once it reaches the count it is one past
            // the last point, which is why the prompt below reads index soakIndex-1.
            if(++soakIndex < field_mRem.Count)
            {
                startSoak();
            }
            else
            {
                // The last exposure is shown in the user's units by dividing the mRem value by
                // uSvHrTomRemHr.
                soakStrength = calibratemRemHrRadioButton.Checked ? field_mRem[soakIndex-1] : (field_mRem[soakIndex-1] / uSvHrTomRemHr);
                calibrationPrompt promptForm = new calibrationPrompt("Calculate new calibration data",
                    "Repeat " + (soakDurration_ms / msToMinutes) + " minutes calibration exposure of " + soakStrength + soakUnits,
                    "Stop");
                promptForm.ShowDialog();
                DialogResult res = promptForm.result;
                // Yes finishes through cleanupNextDevice. No steps soakIndex back to the last
                // point and repeats it with restartSoak(false). Cancel zeroes soakTickCount,
                // returns to setup and still runs cleanup. Any other result does nothing.
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    cleanupNextDevice();
                }
                else if (res == System.Windows.Forms.DialogResult.No)
                {
                    soakIndex--;
                    restartSoak(false);
                }
                else if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    soakTickCount = 0;
                    calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
                    cleanupNextDevice();
                }
            }
        }

        private int[] sortField_mRem(CalibrationInfo uut)
        {
            // Merges entries that share a field strength and returns the indices of the remaining
            // entries in ascending field_mRem order, or null when no entry has samples. The lists
            // are not reordered, and numSamples.Count is used as the length of all five lists, so
            // each must be at least that long.
            int cnt = uut.numSamples.Count;
            int i, j, indx;
            int[] indexArray;
            for (i = 0; i < uut.numSamples.Count; i++)
            {
                for (j = (i + 1); j < uut.numSamples.Count; j++)
                {
                    // Example: field_mRem {50, 10, 50} with numSamples {2, 3, 4}. Entry 2 is
                    // folded into entry 0, giving numSamples {6, 3, 0}, and entry 2's value is
                    // zeroed. Entries with no samples, including ones already merged, are never
                    // folded in.
                    if ((uut.field_mRem[i] == uut.field_mRem[j])
                        && (uut.numSamples[j] > 0))
                    {
                        uut.numSamples[i] += uut.numSamples[j];
                        uut.totalCps[i] += uut.totalCps[j];
                        uut.totalnRem[i] += uut.totalnRem[j];
                        uut.numnRemSamples[i] += uut.numnRemSamples[j];

                        uut.numSamples[j] = 0;
                        uut.numnRemSamples[j] = 0;
                        uut.totalCps[j] = 0;
                        uut.totalnRem[j] = 0;
                        uut.field_mRem[j] = 0;
                    }

                }
            }
            // cnt then counts only the entries that still have samples; in the example it drops
            // from 3 to 2.
            for (i = 0; i < uut.numSamples.Count; i++)
            {
                if (uut.numSamples[i] <= 0)
                {
                    cnt--;

                }
            }
            // Returns null rather than an empty array when no entry has samples.
            if (cnt <= 0)
            {
                return null;
            }

            // Only entries with samples get a slot; the example gives {0, 1}.
            indexArray = new int[cnt];
            indx = 0;
            for (i = 0; i < uut.numSamples.Count; i++)
            {
                if (uut.numSamples[i] > 0)
                {
                    indexArray[indx++] = i;
                }
            }

            // Exchange sort on the index array: a later index whose field_mRem is smaller is
            // swapped forward, so the example gives {1, 0}, putting 10 before 50. Values with
            // samples are distinct here because the merge above folded equal ones together.
            for (i = 0; i < cnt; i++)
            {
                for (j = (i + 1); j < cnt; j++)
                {
                    if (uut.field_mRem[indexArray[j]] < uut.field_mRem[indexArray[i]])
                    {
                        indx = indexArray[i];
                        indexArray[i] = indexArray[j];
                        indexArray[j] = indx;
                    }
                }
            }

            return indexArray;
        }
    }
}
