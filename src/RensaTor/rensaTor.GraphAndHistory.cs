/*
 * Part of the main form that holds the dose-rate range and unit-conversion constants, the status
 * message keys and calibration enums, the handlers that start firmware updates, factory
 * calibration restores and account resets, and the live and history dose-rate charts, plus three
 * USB command classes. The update handlers set the shared progress bar and the success and failure
 * handlers, then pass a file name to updateDevice. The live graph always plots a window ending
 * now; the history chart plots either the picker range or a range chosen by dragging on the chart.
 * historyBeginTime, historyEndTime and historyChartZoomed are shared by history_draw and the mouse
 * handlers. The mouse handlers share mouseDownValue, mouseUpValue, mouseIsDown and mouseMoved, so
 * a press, moves and a release together make either a zoom or a point lookup. macConfig,
 * meshConfig and ProxyConfig each build a fixed-size packet with data at fixed byte offsets, send
 * it over DugsUsb, and read the same offsets back from a reply.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SQLite;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace RensaTor
{
	public partial class rensaTor : Form
	{
        /// <summary>
        /// Standard Win32 predefined handle values for the local-machine and current-user registry
        /// roots, cast to UIntPtr so they can be passed where a handle is expected.
        /// </summary>
        public static UIntPtr HKEY_LOCAL_MACHINE = (UIntPtr)(0x80000002);
        public static UIntPtr HKEY_CURRENT_USER = (UIntPtr)(0x80000001);

        /// <summary>
        /// Win32 registry access right for reading values; ERROR_SUCCESS below is the Win32 success
        /// return code.
        /// </summary>
        enum KEY_TYPES : int
        {
            KEY_QUERY_VALUE = 0x0001,
        }
        const int ERROR_SUCCESS = 0;

        /// <summary>
        /// Highest and lowest values, in mRem, for each family: radDx, radDxER and miniDx pair a
        /// Max or ER upper value with a Min lower value.
        /// </summary>
        static readonly decimal radDxMax_mRem = 100.000M;
        static readonly decimal radDxER_mRem = 50000.000M;
        static readonly decimal miniDxMax_mRem = 100.000M;
        static readonly decimal radDxMin_mRem = 0.001M;
        static readonly decimal radDxERMin_mRem = 0.001M;
        static readonly decimal miniDxMin_mRem = 0.002M;
        /// <summary>
        /// Conversion factors between the two rate units, each the inverse of the other: 5 uSv/hr
        /// times 0.100 gives 0.5 mRem/hr, and 0.5 mRem/hr times 10.000 gives 5 uSv/hr.
        /// </summary>
        static readonly decimal uSvHrTomRemHr_decimal = 0.100M;
        static readonly decimal mRemHrTouSvHr_decimal = 10.000M;

        /// <summary>
        /// Keys passed to statusPanel_message to choose a status line. Members take implicit values
        /// from 0 in declaration order, so inserting one in the middle shifts the numbers of all
        /// later members.
        /// </summary>
        public enum statusMessages{
            deviceNameMsg,
            deviceIdMsg,
            alarmMsg,
            batteryMsg,
            notConnectedMsg,
            loadingDataMsg,
            noEventsInDataRangeMsg,
            dataDownLoadedMsg,
            dataNotDownLoadedMsg,
            updateSuccessMsg,
            updateFailedMsg,
            updateDeviceMsg,
            errorLoadingDataMsg,
            configSuccessMsg,
            configFailedMsg,
            sendConfigMsg,
            loadConfigMsg,
            loadConfigFailedMsg,
            configLoadSuccessMsg,
            unableToLoadVersionMsg,
            clientIdChangedMsg,
            locationsSavedMsg,
            locationsEditMsg,
            timeZoneConfigSuccessMsg,
            timeZoneConfigFailedMsg,
            gpsMsg,
            configMeshKeyFailedMsg,
            datalogDeleteSuccessMsg,
            datalogDeleteFailMsg,
            datalogBusyMsg,
            datalogSuccessMsg,
            datalogClearingMsg,
            updateFileMsg,
            discoveryMsg,
            discoverySuccessMsg,
            factoryResetSuccessMsg,
            factoryResetFailedMsg,
            removeDeviceMsg,
            loggingInMsg,
            loginFailedMsg,
            loginSuccessMsg,
            datalogDeviceNotConnectedMsg,
            webServerFailureMsg,
            dugsDeviceRemovedMsg,
            dugsDeviceInsertedMsg,
            serialNumberMsg,
            alarmConfirmSuccessMsg,
            alarmConfirmFailedMsg,
            datalogDeleted,
            datalogClearedInUseMsg,
        }

        /// <summary>
        /// Bundles the admin name, password, server URL and register-new-user choice into one value
        /// so they travel as a single argument; being a struct, each assignment copies all four
        /// fields.
        /// </summary>
        private struct LoginDataArgs
        {
            public string adminName;
            public string adminPassword;
            public string serverUrl;
            public bool registerNewUser;

            public LoginDataArgs(string adminName, string adminPassword, string serverUrl, bool registerNewUser)
            {
                this.adminName = adminName;
                this.adminPassword = adminPassword;
                this.serverUrl = serverUrl;
                this.registerNewUser = registerNewUser;
            }
        }

        private enum CalibrateDevice
        {
            radDX,
            radDXER,
            miniDX,
        }

        private enum CalibrateDisplayModes
        {
            calibrationSetup,
            calibrationPoints,
            calibrationUpload,
        }

        /// <summary>
        /// Ten calibration point keys with values 0 to 9; calibrationFirstLabel and
        /// calibrationLastLabel share the values of Pt1 and Pt10 so a loop can run from first to
        /// last without naming the individual points.
        /// </summary>
        private enum CalibrationPointLabels
        {
            calibrationPt1,
            calibrationPt2,
            calibrationPt3,
            calibrationPt4,
            calibrationPt5,
            calibrationPt6,
            calibrationPt7,
            calibrationPt8,
            calibrationPt9,
            calibrationPt10,

            calibrationFirstLabel = calibrationPt1,
            calibrationLastLabel = calibrationPt10,
        }

        /// <summary>
        /// Static, so one flag is shared by every instance of the form.
        /// </summary>
        private static bool updatingDevice = false;

        /// <summary>
        /// Checks the chosen file name for the expected package name: hub, Rase, AM801 and AM806
        /// devices expect ".zip", all others ".tgz". IndexOf finds the text anywhere in the path
        /// and returns -1 when it is missing, so the test index &lt;= 0 also treats a name that
        /// begins with the extension as wrong. The user can still go on after the warning.
        /// </summary>
        private void firmwareUpdateButton_Click(object sender, EventArgs e)
        {
            int index = 0;
            DugsDevice.DugsDeviceTypes deviceType = devices.getCurrentDeviceType();
            if (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub
                || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase
                || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801
                || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
            {
                index = selectUpdateFileDialog.FileName.IndexOf(".zip");
            }
            else
            {
                index = selectUpdateFileDialog.FileName.IndexOf(".tgz");
            }
            if (index <= 0)
            {
                DialogResult result = MessageBox.Show("File selected is not of correct type.  Do you wish to proceed?", "Incorrect File Type.", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            // Resets and shows the bar, then points the shared update fields at it and at the
            // single-device handlers, with no delay label, before the update starts.
            firmwareUpdateProgressBar.Value = 0;
            firmwareUpdateProgressBar.Show();
            updateDelayLabel = null;
            updatefirmwareProgressBar = firmwareUpdateProgressBar;
            upgradeFailedHandler = new dugsCommandReceivedEventHandler(firmwareUpdateSingleFailed);
            upgradeSuccessHandler = new dugsCommandReceivedEventHandler(firmwareUpdateSingleSuccess);
            updateDevice(selectUpdateFileDialog.FileName);
        }

        /// <summary>
        /// Acts only on the entry in deviceList whose id matches the current device, and only for
        /// the Ase, HighDoseAse, FalconAse, FalconHighDoseAse and Rase types; any other type or an
        /// unmatched id ends without a message.
        /// </summary>
        private void restoreToFactoryCalibrationButton_Click(object sender, EventArgs e)
        {
            DialogResult result;
            string filename = "";

            result = MessageBox.Show("This operation will set calibration settings to factory settings on the device.\nDo you want to proceed?", "Restore To Factory Defaults?", MessageBoxButtons.YesNo);
            if (result == DialogResult.No)
            {
                return;
            }

            foreach (DugsDevice device in devices.deviceList)
            {
                if (device.id == devices.getCurrentDeviceId())
                {
                    if (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAse
                        || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                        || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse
                        || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse
                        || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                    {
                        // Builds a calibration file for the device, with null as the second
                        // argument, and updates the device from it the same way as a firmware
                        // file.
                        filename = createCalibrationFile(device, null);
                        if (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                        {
                            // Rase devices take a ".zip" package, so every ".bin" in the returned
                            // name is replaced; for example "cal.bin" becomes "cal.zip".
                            filename = filename.Replace(".bin", ".zip");
                        }
                        firmwareUpdateProgressBar.Value = 0;
                        firmwareUpdateProgressBar.Show();
                        updateDelayLabel = null;
                        updatefirmwareProgressBar = firmwareUpdateProgressBar;

                        upgradeFailedHandler = new dugsCommandReceivedEventHandler(firmwareUpdateSingleFailed);
                        upgradeSuccessHandler = new dugsCommandReceivedEventHandler(firmwareUpdateSingleSuccess);
                        updateDevice(filename);
                        // Stops after the first matching device so only one update is started.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only runs over USB; a current device id of 0 is treated as no device and skipped without
        /// a message. resetAccountToFactory is set before resetAccountSettings is called.
        /// </summary>
        private void resetAccountSettingsButton_Click(object sender, EventArgs e)
        {
            if (devices.currentDeviceConnectedUsb() == true)
            {
                uint deviceId = devices.getCurrentDeviceId();
                if (deviceId != 0)
                {
                    DialogResult result = MessageBox.Show("This operation will permanently erase account settings on the device." + Environment.NewLine + "This may cause communication loss." + Environment.NewLine + "Do you want to proceed?", "Reset Account Settings to Defaults?", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        resetAccountToFactory = true;
                        resetAccountSettings(deviceId);
                    }
                }
            }
            else
            {
                MessageBox.Show(String.Format("Device {0} needs to be connect by USB in order to reset account settings.", devices.getCurrentDeviceName()));
            }
        }

        private void graphPage_Enter(object sender, EventArgs e)
        {
            // Shows the current dose units, then forces a redraw so the chart appears even if no
            // device is connected.
            graphUnitsLabel.Text = String.Format("{0}", devices.getDoseText());
            statusPanel_statusLabelClear();
            updateEventsGraph(true);
        }

        private void graphUnitsLabel_Click(object sender, EventArgs e)
        {
            updateUnits();
        }

        private void graphDurrationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateEventsGraph(true);
        }

        /// <summary>
        /// Draws the live chart for a window ending at the current UTC time. It returns false
        /// without drawing when the graph tab is not showing or a draw is already running;
        /// updateingGraph guards against a second call starting while one is in progress.
        /// </summary>
        public bool updateEventsGraph(bool forceUpdate)
        {
            bool result = false;
            DateTime endTime;
            uint endTime_tt;
            uint beginTime_tt;
            uint graphCall_sec;

            if (mainTabControl.SelectedTab != graphPage)
            {
                return result;
            }

            if(updateingGraph == true)
            {
                return result;
            }
            updateingGraph = true;
            
            // forceUpdate lets page entry and a duration change draw from stored data even when
            // the device is not connected; otherwise a disconnected device only gets the
            // not-connected message.
            if (devices.currentDeviceConnected() == true || forceUpdate == true)
            {
                // The combo index selects a length in seconds from graphDurration_sec; if it is
                // 3600, begin is the end time minus 3600, so the chart covers the last hour.
                graphCall_sec = graphDurration_sec[graphDurrationComboBox.SelectedIndex];
                endTime = DateTime.UtcNow;
                endTime_tt = dateTime2time_t(endTime);
                beginTime_tt = endTime_tt - graphCall_sec;

                setDateTime(endTime_tt, latestEventDateLabel, latestEventTimeLabel);
                setDateTime(beginTime_tt, earliestEventDateLabel, earliestEventTimeLabel);

                // The final true marks the live chart; the history chart passes false to the same
                // loader.
                result = devices.currentDeviceLoadChart(ref doseRateChart, beginTime_tt, endTime_tt, true);
                statusPanel_statusLabelClear();
            }
            else
            {
                statusPanel_message(statusMessages.notConnectedMsg);
            }
            // Cleared on both branches so the next call is not blocked.
            updateingGraph = false;
            return result;
        }


        private void historyPage_Enter(object sender, EventArgs e)
        {
            // Entering the page always drops any drag zoom and resets the pickers to end now, in
            // local time, and begin defaultDaysOffset days from that; the sign of the offset
            // decides the direction.
            historyChartZoomed = false;
            historyUnitsLabel.Text = String.Format("{0}", devices.getDoseText());
            statusPanel_statusLabelClear();
            historyEndDateTimePicker.Value = DateTime.UtcNow.ToLocalTime();
            historyBeginDateTimePicker.Value = historyEndDateTimePicker.Value.AddDays(defaultDaysOffset);
            historyAlarmLabel.Text = String.Format("");
            historyDoseLabel.Text = String.Format("");
            historyTimeLabel.Text = String.Format("");
            // A NaN position hides the chart cursor until the user clicks again.
            historyChart.ChartAreas[0].CursorX.Position = Double.NaN;
            history_draw();
        }

        /// <summary>
        /// Each picker bounds the other, so begin can never be set after end; any change also drops
        /// the zoom so the next draw uses the pickers.
        /// </summary>
        private void historyBeginDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            historyChartZoomed = false;
            historyEndDateTimePicker.MinDate = historyBeginDateTimePicker.Value;
        }

        private void historyEndDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            historyChartZoomed = false;
            historyBeginDateTimePicker.MaxDate = historyEndDateTimePicker.Value;
        }

        private void historyGetButton_Click(object sender, EventArgs e)
        {
            historyChartZoomed = false;
            // Resets every zoom level on the X axis, not just the last one, before drawing the
            // picker range.
            historyChart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            historyAlarmLabel.Text = "";
            historyDoseLabel.Text = "";
            historyTimeLabel.Text = "";
            historyChart.ChartAreas[0].CursorX.Position = Double.NaN;
            history_draw();
        }

        private void historyUnitsLabel_Click(object sender, EventArgs e)
        {
            updateUnits();
        }

        /// <summary>
        /// Loads the history chart for a range of Unix seconds. A begin after end returns false
        /// without changing the display; an equal begin and end is accepted. The plot button is
        /// disabled while loading, and a false result from the loader shows the no-events message.
        /// </summary>
        public bool history_loadGraph(uint beginTime, uint endTime)
        {
            bool result = false;

            if (beginTime > endTime)
            {
                return result;
            }
            historyAlarmLabel.Text = "";
            historyDoseLabel.Text = "";
            historyTimeLabel.Text = "";

            historyPlotButton.Enabled = false;
            statusPanel_statusLabelClear();
            
            setDateTime(endTime, historyLatestEventDateLabel, historyLatestEventTimeLabel);
            setDateTime(beginTime, historyEarliestEventDateLabel, historyEarliestEventTimeLabel);

            statusPanel_message(statusMessages.loadingDataMsg);
            result = devices.currentDeviceLoadChart(ref historyChart, beginTime, endTime, false);
            if (result == true)
            {
                statusPanel_statusLabelClear();
            }
            else
            {
                statusPanel_message(statusMessages.noEventsInDataRangeMsg);
            }
            historyPlotButton.Enabled = true;
            return result;
        }

        /// <summary>
        /// When zoomed, redraws the range stored by the last drag instead of reading the pickers.
        /// Otherwise the local picker values are converted to UTC seconds.
        /// </summary>
        public void history_draw()
        {
            if (historyChartZoomed == true)
            {
                history_loadGraph(historyBeginTime, historyEndTime);
                return;
            }
            historyBeginTime = dateTime2time_t(historyBeginDateTimePicker.Value.ToUniversalTime());
            historyEndTime = dateTime2time_t(historyEndDateTimePicker.Value.ToUniversalTime());

            // An equal begin and end would give an empty range, so the range is widened to one
            // day. Begin is moved first because its MaxDate is the end value, and moving it
            // earlier stays within that bound.
            if (historyBeginTime == historyEndTime)
            {
                historyBeginDateTimePicker.Value = historyEndDateTimePicker.Value.AddDays(-1);
                historyEndDateTimePicker.Value = historyBeginDateTimePicker.Value.AddDays(1);

                // Get begin time again after adjust begin and end times = 1 day apart
                // Note the end time will remains the same 
                historyBeginTime = dateTime2time_t(historyBeginDateTimePicker.Value.ToUniversalTime());
            }
            history_loadGraph(historyBeginTime, historyEndTime);
        }


        /// <summary>
        /// Stores the cursor X position as the drag start. The X axis uses the same Unix seconds
        /// that history_loadGraph takes, which is why the position can be used directly as a time.
        /// </summary>
        private void historyChart_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownValue = (uint)historyChart.ChartAreas[0].CursorX.Position;
            mouseIsDown = true;
            mouseMoved = false;
        }

        /// <summary>
        /// A release after a drag zooms to the dragged range; a release without movement looks up
        /// the clicked point. The two drag positions are ordered so begin is never after end,
        /// whichever way the user dragged. The zoom only happens when the detector1 series has
        /// points; mouseMoved is cleared either way.
        /// </summary>
        private void historyChart_MouseUp(object sender, MouseEventArgs e)
        {
            double value;
            double displayValue;
            if (mouseMoved == true)
            {
                if (historyChart.Series["detector1"].Points.Count > 0)
                {
                    if (mouseUpValue > mouseDownValue)
                    {
                        historyEndTime = mouseUpValue;
                        historyBeginTime = mouseDownValue;
                    }
                    else
                    {
                        historyEndTime = mouseDownValue;
                        historyBeginTime = mouseUpValue;
                    }
                    historyChartZoomed = true;
                    history_loadGraph(historyBeginTime, historyEndTime);
                }
                mouseMoved = false;
            }
            else
            {
                // The click shows details only when it hits a point and that point's timestamp is
                // not NaN; otherwise the labels are cleared and the cursor hidden.
                var hit = historyChart.HitTest(e.X, e.Y);
                if ((hit.Object != null) && (hit.PointIndex >= 0)
                    && !double.IsNaN(historyChart.Series["timestampSeries"].Points[hit.PointIndex].YValues[0]))
                {
                    historyAlarmLabel.Text = String.Format("Alarm: {0}",
                        (historyChart.Series["alarmSeries"].Points[hit.PointIndex].YValues[0]).ToString());

                    // Counts per second (cps) is shown unscaled.
                    if (devices.getDoseRate() == DugsDevice.DoseRates.cps)
                    {
                        value = historyChart.Series["alarmValueSeriesCps"].Points[hit.PointIndex].YValues[0];
                        // The overload value is shown as text rather than as a number.
                        historyDoseLabel.Text = String.Format("Dose: {0}", ((value == DugsDevice.overload) ? "Overload" : value.ToString()));
                    }
                    else //(nRem/hr, uSv/hr)
                    {
                        value = historyChart.Series["alarmValueSeriesnRem"].Points[hit.PointIndex].YValues[0];
                        if (devices.getDoseRate() == DugsDevice.DoseRates.uSvHr)
                        {
                            // The series holds nRem/hr, and 1 uSv/hr equals 100,000 nRem/hr, so
                            // 250,000 nRem/hr displays as 2.5 uSv/hr.
                            displayValue = value / 100000.0;
                        }
                        else
                        {
                            displayValue = value / nRemTomRem;
                        }

                        // The overload test uses the raw value before scaling, so it still matches
                        // the stored overload value.
                        historyDoseLabel.Text = String.Format("Dose: {0}", ((value == DugsDevice.overload) ? "Overload" : displayValue.ToString()));
                    }

                    // The timestamp series holds seconds since unixEpochTime; it is shown as a
                    // local date and a 24-hour time.
                    DateTime tempDate = unixEpochTime.AddSeconds(historyChart.Series["timestampSeries"].Points[hit.PointIndex].YValues[0]);
                    historyTimeLabel.Text = String.Format("{0} {1}", 
                        tempDate.ToLocalTime().ToShortDateString(), 
                        tempDate.ToLocalTime().ToString("HH:mm:ss"));
                }
                else
                {
                    historyAlarmLabel.Text = "";
                    historyDoseLabel.Text = "";
                    historyTimeLabel.Text = "";
                    historyChart.ChartAreas[0].CursorX.Position = Double.NaN;
                }
            } // if (mouseMoved == true)

            mouseIsDown = false;
        }

        /// <summary>
        /// mouseUpValue is updated on every move, even with no button down, so at release it holds
        /// the last cursor position. A drag counts only once the button is down and the position
        /// differs from the press.
        /// </summary>
        private void historyChart_MouseMove(object sender, MouseEventArgs e)
        {
            mouseUpValue = (uint)historyChart.ChartAreas[0].CursorX.Position;
            if (mouseIsDown == true && mouseUpValue != mouseDownValue)
            {
                mouseMoved = true;
            }
        }
    }
}

/// <summary>
/// Sends and reads a six-byte MAC address at byte 11 of a 17-byte packet under command id 14.
/// </summary>
public class macConfig : dugsCommand
{
    private const byte macCommandId = 14;
    private const int macAddressOffset = 11;
    private const int macAddressSize = 6;
    private const int packageSize = 17;

    public byte[] macAddress = new byte[macAddressSize];
    public byte[] package = new byte[packageSize];

    public macConfig()
    {
        commandId = macCommandId;
        // Starts with an all-zero address until parseBuffer or a caller fills it.
        Array.Clear(macAddress, 0, macAddressSize);
    }

    public override void parseBuffer(byte[] packet)
    {
        Array.Copy(packet, macAddressOffset, macAddress, 0, macAddressSize);
    }

    /// <summary>
    /// createCommand fills the packet's header, with the caller's flags ORed into the command id
    /// byte; the MAC is then written after it and the packet is sent with the default timeout.
    /// </summary>
    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);
        Array.Copy(macAddress, 0, package, macAddressOffset, macAddressSize);
        timeout_ms = timeoutDefault_ms;
        dugsUsb.send(package, packageSize);
    }
}

/// <summary>
/// Mesh radio settings in a 49-byte packet: channel at byte 11, transmit power at 12, encryption
/// enable at 13, the main key at bytes 14 to 29, the backup key at 30 to 45, power save at 46, and
/// rfLongSleep_min in bytes 47 and 48. Both keys are 16 bytes long.
/// </summary>
public class meshConfig : dugsCommand
{
    private const byte meshCommandId = 0x0a;
    /// <summary>
    /// Same value as rfChannelOffset below; if the layout changes, both need updating.
    /// </summary>
    public const byte rfChannel_offset = 11;
    private const int rfChannelOffset = 11;
    private const int rfChannelSize = 1;
    private const int rfTxPowerOffset = 12;
    private const int rfTxPowerSize = 1;
    private const int rfEncryptEnableOffset = 13;
    private const int rfEncryptEnableSize = 1;
    private const int rfEncryptKeyOffset = 14;
    private const int rfEncryptKeySize = 16;
    private const int rfBackupEncryptKeyOffset = 30;
    private const int rfBackupEncryptKeySize = 16;
    private const int rfPowerSaveModeOffset = 46;
    private const int rfPowerSaveModeSize = 1;
    private const int rfLongSleepOffset = 47;
    private const int rfLongSleepSize = 2;
    private const int packageSize = 49;

    public const byte rfChannel_max = 25;
    /// <summary>
    /// The default channel is the highest allowed, 25; encryption is on by default.
    /// </summary>
    public const byte rfChannelDefault = rfChannel_max;
    public const byte rfTxPowerDefault = 100;
    public const byte rfEncryptDefault = 1;

    public byte rfChannel;
    public byte rfTxPower;
    public byte rfEncryptEnabled;
    public byte[] rfEncryptKey = new byte[rfEncryptKeySize];
    public byte[] rfBackupEncryptKey = new byte[rfEncryptKeySize];
    public byte rfPowerSaveMode;
    public ushort rfLongSleep_min;
    public byte[] package = new byte[packageSize];

    public meshConfig()
    {
        commandId = meshCommandId;
        rfChannel = rfChannelDefault;
        rfTxPower = rfTxPowerDefault;
        rfEncryptEnabled = rfEncryptDefault;
        rfPowerSaveMode = 0;
        rfLongSleep_min = 0;
        Array.Clear(rfEncryptKey, 0, rfEncryptKeySize);
        Array.Clear(rfBackupEncryptKey, 0, rfEncryptKeySize);
    }

    public override void parseBuffer(byte[] packet)
    {
        rfChannel = packet[rfChannelOffset];
        rfTxPower = packet[rfTxPowerOffset];
        rfEncryptEnabled = packet[rfEncryptEnableOffset];
        rfPowerSaveMode = packet[rfPowerSaveModeOffset];
        // The two bytes at offset 47 are read with fetchBigEndianUint32 and narrowed to ushort to
        // fit the field.
        rfLongSleep_min = (ushort)fetchBigEndianUint32(packet, rfLongSleepOffset, rfLongSleepSize);
        Array.Copy(packet, rfEncryptKeyOffset, rfEncryptKey, 0, rfEncryptKeySize);
        Array.Copy(packet, rfBackupEncryptKeyOffset, rfBackupEncryptKey, 0, rfEncryptKeySize);
    }

    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        // The header is built first and the settings written after it, so the settings at offset
        // 11 onward are not overwritten.
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);
        package[rfChannelOffset] = rfChannel;
        package[rfTxPowerOffset] = rfTxPower;
        package[rfEncryptEnableOffset] = rfEncryptEnabled;
        package[rfPowerSaveModeOffset] = rfPowerSaveMode;
        setBigEndianUint32(package, rfLongSleepOffset, rfLongSleepSize, rfLongSleep_min);
        Array.Copy(rfEncryptKey, 0, package, rfEncryptKeyOffset, rfEncryptKeySize);
        Array.Copy(rfBackupEncryptKey, 0, package, rfBackupEncryptKeyOffset, rfEncryptKeySize);
        timeout_ms = timeoutDefault_ms;
        dugsUsb.send(package, packageSize);
    }
}

/// <summary>
/// Proxy settings in a 104-byte packet, each offset built from the one before it: enable at 11, URL
/// at 12 to 62, port at 63 to 64, auth enable at 65, username at 66 to 82, password at 83 to 103.
/// The last field ends exactly at packageSize, which is a fixed number, so changing any length also
/// means changing packageSize.
/// </summary>
public class ProxyConfig : dugsCommand
{
    private const byte proxyCommandId = 0x1C;
    private const int enableOffset = 11;
    private const int enableSize = 1;
    private const int proxyUrlOffset = enableOffset + enableSize;
    public const int proxyUrlLength = 51;
    private const int proxyUrlSize = proxyUrlLength;
    private const int proxyPortOffset = proxyUrlOffset + proxyUrlSize;
    private const int proxyPortSize = 2;
    private const int authEnableOffset = proxyPortOffset + proxyPortSize;
    private const int authEnabledSize = 1;
    private const int usernameOffset = authEnableOffset + authEnabledSize;
    public const int proxyUsernameLength = 17;
    private const int usernameSize = proxyUsernameLength;
    private const int passwordOffset = usernameOffset + usernameSize;
    public const int proxyPasswordLength = 21;
    private const int passwordSize = proxyPasswordLength;
    private const int packageSize = 104;

    public byte enable;
    public byte authEnable;
    public ushort proxyPort;
    /// <summary>
    /// URL, username and password are fixed-size byte fields copied whole using each array's own
    /// Length. Each array must keep its declared length so the copies stay inside their slots.
    /// </summary>
    public byte[] proxyUrl = new byte[proxyUrlLength];
    public byte[] username = new byte[proxyUsernameLength];
    public byte[] password = new byte[proxyPasswordLength];
    public byte[] package = new byte[packageSize];

    public ProxyConfig()
    {
        commandId = proxyCommandId;
        enable = 0;
        authEnable = 0;
        proxyPort = 0;
        Array.Clear(proxyUrl, 0, proxyUrlLength);
        Array.Clear(username, 0, proxyUsernameLength);
        Array.Clear(password, 0, proxyPasswordLength);
    }

    public override void parseBuffer(byte[] packet)
    {
        byte[] temp = new byte[proxyPortSize];

        enable = packet[enableOffset];
        authEnable = packet[authEnableOffset];
        // The port is stored big-endian, so on a little-endian host its two bytes are reversed
        // before conversion; bytes 0x1F, 0x90 read back as 8080.
        Array.Copy(packet, proxyPortOffset, temp, 0, temp.Length);
        if (BitConverter.IsLittleEndian)
        {
            Array.Reverse(temp);
        }
        proxyPort = BitConverter.ToUInt16(temp, 0);
        Array.Copy(packet, proxyUrlOffset, proxyUrl, 0, proxyUrl.Length);
        Array.Copy(packet, usernameOffset, username, 0, username.Length);
        Array.Copy(packet, passwordOffset, password, 0, password.Length);
    }

    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);
        package[enableOffset] = enable;
        package[authEnableOffset] = authEnable;
        // Writes the port most significant byte first: 8080 is 0x1F90, so byte 63 gets 0x1F and
        // byte 64 gets 0x90.
        byte[] temp = BitConverter.GetBytes(proxyPort);
        if (BitConverter.IsLittleEndian)
        {
            Array.Reverse(temp);
        }
        Array.Copy(temp, 0, package, proxyPortOffset, temp.Length);
        Array.Copy(proxyUrl, 0, package, proxyUrlOffset, proxyUrl.Length);
        Array.Copy(username, 0, package, usernameOffset, username.Length);
        Array.Copy(password, 0, package, passwordOffset, password.Length);
        timeout_ms = timeoutDefault_ms;
        dugsUsb.send(package, packageSize);
    }
}
