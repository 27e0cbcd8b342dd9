/*
 * Drives the data-download tab, the one-at-a-time clearing of device logs, USB plug and unplug
 * handling, start-up configuration and account login for devices on this form. Downloads use the
 * checked list that is rebuilt each time the tab is entered. The time zone is held in half-hour
 * steps, and daylight saving travels separately through a checkbox. Clearing logs walks the
 * checked list one device at a time: each send subscribes success and failure callbacks on the
 * shared dugsCommands.dataLog command, and each callback unsubscribes them and calls
 * sendClearDeviceLog again, with cleardevicelogIndex keeping the position between calls. Login and
 * account reset chain through callbacks on the info and mesh commands, and
 * dugsCommands.ignoreDevice is set for devices the user declines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Mail;
using System.Globalization;
using System.Data.Sql;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Data.SQLite;
using System.Security.Cryptography;

namespace RensaTor
{
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // ############################################################################
    // partial - downloadData tabPage
    // ############################################################################
    public partial class rensaTor : Form
    {
        // ########################################################################
        private void statusPanel_showPuckDosesButton_Click(object sender, EventArgs e)
        {
            // Toggles the floating device window; the button image switches between its pressed
            // and normal forms so it always matches whether the window is showing.
            if (!deviceWindow.Visible)
            {
                showDosesButtonPictureBox.Image = global::RensaTor.Properties.Resources.devicePanelButtonDown;
                // The position adds the form's Left and Top to the picture box offsets, placing
                // the window just under the button, measured from the form's outer corner.
                deviceWindow.Location = new Point(this.Left + showDosesButtonPictureBox.Left, this.Top + showDosesButtonPictureBox.Top + showDosesButtonPictureBox.Height);
                deviceWindow.Show();
            }
            else
            {
                showDosesButtonPictureBox.Image = global::RensaTor.Properties.Resources.devicePanelButton;
                deviceWindow.Hide();
            }
        }

        // ########################################################################
        private void statusPanel_savePuckLocationsButton_Click(object sender, EventArgs e)
        {
            // Each click flips between editing and saving; devices.saveLocations runs only on the
            // click that leaves edit mode.
            editLocations = !editLocations;
            if (editLocations)
            {
                savePuckLocationsButton.Text = "Save Device Locations";
                statusPanel_message(statusMessages.locationsEditMsg);
            }
            else
            {
                devices.saveLocations();
                statusPanel_message(statusMessages.locationsSavedMsg);
                savePuckLocationsButton.Text = "Edit Device Locations";
            }
            // Runs in both branches, so dragging is switched on while editing and off again once
            // the locations are saved.
            devices.changeDragStatus(editLocations);
        }

        // ########################################################################
        private void downloadDataTabPage_Enter(object sender, EventArgs e)
        {
            // Runs on every visit to the tab, so the list, pickers and time zone are rebuilt from
            // current state rather than kept from an earlier visit.
            downloadCheckedListBox.Items.Clear();
            statusPanel_statusLabelClear();
            // determine timezone
            TimeZoneInfo.ClearCachedData();
            // Cached time zone data is cleared before the offset is read, so a time zone change
            // made while the program runs can be picked up.
            TimeZone localZone = TimeZone.CurrentTimeZone;
            TimeSpan offset = localZone.GetUtcOffset(DateTime.Now);
            // The UTC offset becomes a count of half-hour steps: whole hours scaled by
            // halfHoursPerHour plus minutes divided by minutesPerHalfHour. For a negative offset
            // such as -3:30, Hours and Minutes are both negative, so the two parts add in the same
            // direction.
            int dtz = offset.Hours * halfHoursPerHour + offset.Minutes / minutesPerHalfHour;

            DateTime now = DateTime.Now;
            // GetUtcOffset includes daylight saving, so during DST one hour is taken off dtz and
            // the DST checkbox is ticked instead; downloadDataButton_Click adds that hour back
            // when the box is checked.
            if (now.IsDaylightSavingTime() == true)
            {
                dtz -= halfHoursPerHour;
                downloadDataDstCheckBox.Checked = true;
            }
            else
            {
                downloadDataDstCheckBox.Checked = false;
            }
            setComboBoxFromTimeZone(downloadDataTimeComboBox, dtz);
            downloadDataEndDateTimePicker.Value = DateTime.UtcNow.ToLocalTime();
            // The start date is derived from the end date by adding defaultDaysOffset days. Both
            // are local times and are converted to UTC only when the download runs.
            downloadDataStartDateTimePicker.Value = downloadDataEndDateTimePicker.Value.AddDays(defaultDaysOffset);
            downloadRadiationUnitsDropdownBox.SelectedIndex = 0;
            downloadCheckedListBox.Items.Clear();
            // Hubs are left out. Each row is the device id as eight uppercase hex digits, a colon,
            // then the serial number or the name; for example, id 0x1A2B named Lab gives
            // "00001A2B:Lab".
            foreach (DugsDevice item in devices.deviceList)
            {
                if (item.deviceType != DugsDevice.DugsDeviceTypes.dugsDeviceHub)
                {
                    bool dupFound = false;
                    String string2Insert = String.Format("{0:X8}:{1}", item.id, useSerialNumberAsDeviceName ? item.serialNumber : item.name);
                    String string2InsertDupsDetect = String.Format("{0:X8}:", item.id);
                    // Scanning stops at the first hit. An exact text match counts as a duplicate
                    // and, for the current device, ticks the row. A row with the same id prefix
                    // but different text is overwritten with the new text, so a renamed device
                    // keeps a single row.
                    for (int n = 0; n < downloadCheckedListBox.Items.Count && !dupFound; n++)
                    {
                        String str = downloadCheckedListBox.Items[n].ToString();
                        dupFound = String.Equals(str, string2Insert, StringComparison.CurrentCulture);
                        if (dupFound == false)
                        {
                            if (string.Compare(str, 0, string2InsertDupsDetect, 0, string2InsertDupsDetect.Length) == 0)
                            {
                                dupFound = true;
                                downloadCheckedListBox.Items[n] = string2Insert;
                            }
                        }
                        else if (item.id == devices.getCurrentDeviceId())
                        {
                            downloadCheckedListBox.SetItemChecked(n, true);
                        }
                    }
                    // Only devices that matched no row are appended, ticked when they are the
                    // current device.
                    if (dupFound == false)
                    {
                        downloadCheckedListBox.Items.Add(string2Insert, item.id == devices.getCurrentDeviceId());
                    }
                }
            }
        }

        // ########################################################################
        private void downloadDataEndDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // These two handlers bound each picker by the other, so the start can never be set
            // later than the end.
            downloadDataStartDateTimePicker.MaxDate = downloadDataEndDateTimePicker.Value;
        }

        // ########################################################################
        private void downloadDataStartDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            downloadDataEndDateTimePicker.MinDate = downloadDataStartDateTimePicker.Value;
        }

        // ########################################################################
        private void downloadDataButton_Click(object sender, EventArgs e)
        {

            statusPanel_message(statusMessages.loadingDataMsg);
            // The combo box holds the standard offset; the DST hour is added back here, reversing
            // the subtraction made on tab entry, before dtz is narrowed to sbyte for the request.
            Int32 dtz = getTimeZoneFromComboBox(downloadDataTimeComboBox);
            if (downloadDataDstCheckBox.Checked == true)
                dtz += halfHoursPerHour;

            // With nothing ticked, no download is attempted and the not-downloaded message is
            // shown.
            if (downloadCheckedListBox.CheckedItems.Count > 0)
            {
                // Both picker values are converted to UTC before becoming time_t values, so the
                // range sent does not depend on the local zone, which is passed separately as dtz.
                if (devices.downloadData(
                    downloadCheckedListBox,
                    dateTime2time_t(downloadDataStartDateTimePicker.Value.ToUniversalTime()),
                    dateTime2time_t(downloadDataEndDateTimePicker.Value.ToUniversalTime()),
                    downloadDataShowAlarmsOnlyCheckBox.Checked,
                    (sbyte)dtz,
                    downloadRadiationUnits) == true)
                    statusPanel_message(statusMessages.dataDownLoadedMsg);
                else
                {
                    statusPanel_message(statusMessages.dataNotDownLoadedMsg);
                }
            }
            else
                statusPanel_message(statusMessages.dataNotDownLoadedMsg);
            // Every tick is cleared after each attempt, whether it succeeded, failed or had
            // nothing selected.
            for (int i = 0; i < downloadCheckedListBox.Items.Count; i++)
            {
                downloadCheckedListBox.SetItemChecked(i, false);
            }
        }

        // ########################################################################
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < downloadCheckedListBox.Items.Count; i++)
            {
                downloadCheckedListBox.SetItemChecked(i, true);
            }
        }

        // ########################################################################
        private void clearAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < downloadCheckedListBox.Items.Count; i++)
            {
                downloadCheckedListBox.SetItemChecked(i, false);
            }
        }


        // ########################################################################
        private void downloadRadiationUnitsDropdownBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored unit value is one-based: dropdown index 0 gives 1, index 1 gives 2.
            downloadRadiationUnits = downloadRadiationUnitsDropdownBox.SelectedIndex + 1;
        }

        // ########################################################################
        private void downloadDataShowAlarmsOnlyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // CreateSubKey opens the key under the current user or creates it. The bool goes
            // through SetValue, which stores non-integer values as their string form.
            RegistryKey brilanoRegKey = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
            if (brilanoRegKey != null)
            {
                brilanoRegKey.SetValue(brilanoRegSubKeyDownloadAlertsOnly, downloadDataShowAlarmsOnlyCheckBox.Checked);
                brilanoRegKey.Close();
            }
        }

        // ########################################################################
        private void sendClearDeviceLog()
        {
            // Resumes from cleardevicelogIndex and sends at most one command per call. The
            // callbacks call back in when a reply arrives, so devices are handled strictly one
            // after another.
            for (int n = cleardevicelogIndex; n < downloadCheckedListBox.Items.Count; n++)
            {
                if (downloadCheckedListBox.GetItemChecked(n) == true)
                {
                    String string2Find = downloadCheckedListBox.Items[n].ToString();
                    // Only devices of the dugsDeviceRase type are matched, using the same text
                    // format as the list rows, so checked rows of other types are passed over.
                    foreach (DugsDevice item in devices.deviceList)
                        if (item.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                            if (String.Equals(string2Find, String.Format("{0:X8}:{1}", item.id, useSerialNumberAsDeviceName ? item.serialNumber : item.name), StringComparison.CurrentCulture))
                            {
                                // A device with status -1 or inactive comms gets a not-connected
                                // message. The break leaves only the device loop, so the scan
                                // moves on to the next checked row.
                                if (item.status == -1 || item.commStatus == (int)DugsDevice.CommStatus.deviceInactive)
                                {
                                    statusPanel_idMessage(statusMessages.datalogDeviceNotConnectedMsg, item.id);
                                    break;
                                }
                                // The row index is saved before sending so the callbacks know
                                // which row to untick or skip.
                                cleardevicelogIndex = n;
                                // A device that is still logging is cancelled first, and
                                // cancelDeviceLogSuccess then sends the clear; other devices are
                                // cleared directly. The shared dataloggingActive flag is dropped
                                // in the logging case.
                                if (item.datalogging)
                                {
                                    devices.dataloggingActive = false;
                                }
                                item.syncComplete = true;
                                // Seconds since unixEpochTime, rounded by Convert.ToUInt32; a time
                                // before the epoch or beyond the uint range would throw
                                // OverflowException.
                                item.lastSyncTime = Convert.ToUInt32((DateTime.UtcNow - unixEpochTime).TotalSeconds);
                                devices.updateLastSync(item.id, item.lastSyncTime);
                                if (item.datalogging)
                                {
                                    sendCancelLogDataCommand(item.id);
                                }
                                else
                                {
                                    sendClearLogDataCommand(item.id);
                                }
                                // Returning here leaves the button disabled; it is enabled again
                                // only when a later call runs off the end of the list.
                                return;
                            }
                }
            }
            // Reached when no further checked, matching, connected device remains: the index goes
            // back to 0 for the next run and the button is enabled again.
            cleardevicelogIndex = 0;
            clearDeviceLogButton.Enabled = true;
        }

        // ########################################################################
        private void sendClearLogDataCommand(uint deviceId)
        {
            // ther device being cleared
            dugsCommands.dataLog.cancelId = 0;
            // clearDeviceLogSuccess and clearDeviceLogFailed compare replies against clearId.
            // cancelId is zeroed so cancel replies no longer match.
            dugsCommands.dataLog.clearId = deviceId;
            // The clear request carries the current UTC time as oldest and 0 as newest.
            dugsCommands.dataLog.oldest = dateTime2time_t(DateTime.UtcNow);
            dugsCommands.dataLog.newest = 0;
            dugsCommands.dataLog.requestDataCommand = requestDataLog.clearLogData;
            dugsCommands.dataLog.sourceId = deviceId;
            // set the callback commands
            dugsCommands.dataLog.dugsCommandReceived += clearDeviceLogSuccess;
            // Handlers are added with += and removed by whichever callback sees the matching
            // reply, so each send leaves one subscription in place until its reply arrives.
            dugsCommands.dataLog.dugsCommandFailed += clearDeviceLogFailed;
            dugsCommands.dataLog.create(ref dugsUsb, 1);
            Console.WriteLine("Sending Clear Device Log {0:X8}\n", deviceId);
            statusPanel_message(statusMessages.datalogClearingMsg);
        }

        // ########################################################################
        private void clearDeviceLogButton_Click(object sender, EventArgs e)
        {
            cleardevicelogIndex = 0; // keep track of the next one to delete
            if (downloadCheckedListBox.CheckedItems.Count > 0)
            {
                // Disabling the button keeps a second chain from starting while one is running;
                // sendClearDeviceLog enables it again when the chain ends.
                clearDeviceLogButton.Enabled = false;
                sendClearDeviceLog();
            }
        }


        // ########################################################################
        public bool clearDeviceLogSuccess(Object o)
        {
            // The reply is cast without a type check. Replies whose sourceId is not clearId are
            // ignored but still return true.
            requestDataLog requestDataLog = (requestDataLog)o;
            // this should always be true as ignore devices will not be added to the devices list
            if (requestDataLog.sourceId == dugsCommands.dataLog.clearId)
            {
                // as above this pretty much has to be the device that was attempted to be deleted
                dugsCommands.dataLog.clearId = 0;
                // Handlers are removed as soon as the matching reply arrives, before the next send
                // adds a fresh pair.
                dugsCommands.dataLog.dugsCommandReceived -= clearDeviceLogSuccess;
                dugsCommands.dataLog.dugsCommandFailed -= clearDeviceLogFailed;
                // uncheck the device checkbox
                downloadCheckedListBox.SetItemChecked(cleardevicelogIndex, false);
                // A reply timeStamp of 0 selects the deleted message; any other value selects the
                // cleared-in-use message.
                statusPanel_idMessage(requestDataLog.timeStamp == 0 ? statusMessages.datalogDeleted : statusMessages.datalogClearedInUseMsg, requestDataLog.sourceId);
                Console.WriteLine("Clear Device Log Success\n");
                // update last sync time - do it for both device sync and device clear
                DugsDevice device = devices.find(dugsCommands.dataLog.sourceId);
                // The device is looked up by dataLog.sourceId, the id set when the command was
                // sent, and its sync time is refreshed again at reply time.
                if (device != null)
                {
                    device.syncComplete = true;
                    device.lastSyncTime = Convert.ToUInt32((DateTime.UtcNow - unixEpochTime).TotalSeconds);
                    devices.updateLastSync(device.id, device.lastSyncTime);
                }
                // The row was unticked above, so the next scan, starting from the same index,
                // passes over it and reaches the next checked device.
                sendClearDeviceLog();
            }
            return true;
        }

        // ########################################################################
        public bool clearDeviceLogFailed(Object o)
        {
            requestDataLog requestDataLog = (requestDataLog)o;
            // this should always be true as ignore devices will not be added to the devices list
            if (requestDataLog.sourceId == dugsCommands.dataLog.clearId)
            {
                dugsCommands.dataLog.clearId = 0;
                dugsCommands.dataLog.dugsCommandReceived -= clearDeviceLogSuccess;
                dugsCommands.dataLog.dugsCommandFailed -= clearDeviceLogFailed;
                statusPanel_idMessage(statusMessages.datalogDeleteFailMsg, dugsCommands.dataLog.sourceId);
                Console.WriteLine("Clear Device Log Failed\n");
                // A failed row stays ticked, so the index steps past it before continuing;
                // otherwise the scan would pick the same device again.
                cleardevicelogIndex++;
                sendClearDeviceLog();
            }
            return true;
        }

        // ########################################################################
        public bool cancelDeviceLogSuccess(Object o)
        {
            // Handles the reply to sendCancelLogDataCommand, matched against cancelId rather than
            // clearId.
            requestDataLog requestDataLog = (requestDataLog)o;
            // this should always be true as ignore devices will not be added to the devices list
            if (requestDataLog.sourceId == dugsCommands.dataLog.cancelId)
            {
                // now there is a few things that can happen here we want to confirm that the device was cleared correctly
                dugsCommands.dataLog.cancelId = 0;
                dugsCommands.dataLog.dugsCommandReceived -= cancelDeviceLogSuccess;
                dugsCommands.dataLog.dugsCommandFailed -= cancelDeviceLogFailed;
                // A zero timeStamp means the cancel took effect: the device's logging flags are
                // dropped and a clear for the same device follows, completing the
                // cancel-then-clear pair started in sendClearDeviceLog.
                if (requestDataLog.timeStamp == 0)
                {
                    // we are back to the default state 
                    DugsDevice device = devices.find(requestDataLog.sourceId);
                    // on seccess the datalog sync aborted successfully
                    device.datalogging = false;
                    devices.dataloggingActive = false;
                    statusPanel_hideLogDownloading();
                    // sendClearLogDataCommand subscribes the clear callbacks, which then carry the
                    // chain on.
                    sendClearLogDataCommand(requestDataLog.sourceId);
                }
                else
                {
                    // Any other timeStamp leaves the device uncleared; its row is skipped and the
                    // chain moves on.
                    cleardevicelogIndex++;
                    sendClearDeviceLog();
                }
            }
            return true;
        }

        // ########################################################################
        public bool cancelDeviceLogFailed(Object o)
        {
            requestDataLog requestDataLog = (requestDataLog)o;
            // this should always be true as ignore devices will not be added to the devices list
            if (requestDataLog.sourceId == dugsCommands.dataLog.cancelId)
            {
                // as above this pretty much has to be the device that was attempted to be deleted
                dugsCommands.dataLog.cancelId = 0;
                dugsCommands.dataLog.dugsCommandReceived -= cancelDeviceLogSuccess;
                dugsCommands.dataLog.dugsCommandFailed -= cancelDeviceLogFailed;
                Console.WriteLine("Clear Device Log Failed\n");
                // A failed cancel likewise skips the row so the chain continues.
                cleardevicelogIndex++;
                sendClearDeviceLog();
            }
            return true;
        }

        // ########################################################################
        private void sendCancelLogDataCommand(uint deviceId)
        {
            // the device being cancelled
            dugsCommands.dataLog.cancelId = deviceId;
            // Only cancelId is set here; clearId is set when the follow-up clear is sent.
            dugsCommands.dataLog.oldest = dateTime2time_t(DateTime.UtcNow);
            dugsCommands.dataLog.newest = 0;
            dugsCommands.dataLog.requestDataCommand = requestDataLog.cancelRequest;
            dugsCommands.dataLog.sourceId = deviceId;
            // set the callback commands
            dugsCommands.dataLog.dugsCommandReceived += cancelDeviceLogSuccess;
            // Same subscription pattern as sendClearLogDataCommand, paired with
            // cancelDeviceLogSuccess and cancelDeviceLogFailed.
            dugsCommands.dataLog.dugsCommandFailed += cancelDeviceLogFailed;
            dugsCommands.dataLog.create(ref dugsUsb, 1);
            Console.WriteLine("Sending Clear Device Log {0:X8}\n", dugsCommands.dataLog.sourceId);
            statusPanel_message(statusMessages.datalogClearingMsg);
        }

        // ########################################################################
        // ########################################################################
        // ########################################################################
        // ########################################################################
        // ########################################################################
        // ########################################################################
        // ########################################################################
        // ########################################################################
        #region Window Event Functions
        // ########################################################################
        protected override void OnHandleCreated(EventArgs e)
        {
            // Registration needs a window handle, so it runs after base.OnHandleCreated; if the
            // handle is recreated, this runs again for the new handle.
            base.OnHandleCreated(e);
            dugsUsb.registerForUsbEvents(this.Handle);
        }
        // ########################################################################
        private void showMe()
        {
            // Restores a minimised window, then sets TopMost and immediately restores its old
            // value, which brings the window to the front without leaving it always on top.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            bool top = TopMost;
            TopMost = true;
            TopMost = top;
        }
        /// <summary>
        /// Main windows procedure for handling USB Device plug/unplug
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {

            // WM_SHOWME brings the window forward. WM_DEVICECHANGE arrival and removal
            // notifications are passed to dugsUsb with the full message. Every message, handled or
            // not, still reaches base.WndProc.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                showMe();
            }
            else if (m.Msg == NativeMethods.WM_DEVICECHANGE)
            {
                switch (m.WParam.ToInt32())
                {
                    case NativeMethods.DBT_DEVICEARRIVAL:
                        Console.WriteLine("Something Inserted check if DUGS device\n");
                        dugsUsb.Connect(m);
                        break;
                    case NativeMethods.DBT_DEVICEREMOVECOMPLETE:
                        Console.WriteLine("Something was Removed\n");
                        dugsUsb.Disconnect(m);
                        break;
                    default:
                        break;
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region USB Device Events
        // ########################################################################
        public void deviceRemoved(object sender, EventArgs e)
        {
            // Returns the form to its no-device state: the setup and locked-device dialogs are
            // closed, login and settings flags are cleared, all devices are disconnected and the
            // status panel is blanked.
            Console.WriteLine("device removed\n");
            statusPanel_message(statusMessages.dugsDeviceRemovedMsg);
            if (appSetupDialog != null && appSetupDialog.Visible == true)
            {
                appSetupDialog.Close();
            }
            if (lockedDevice != null)
            {
                if (lockedDevice.Visible)
                {
                    lockedDevice.Close();
                }
                // Clearing the field lets checkLogin tell, after its dialog returns, that the
                // dialog was closed here.
                lockedDevice = null;
            }
            setupDevice = 0;
            alreadyRetreivedUiName = false;
            loggedin = false;
            devices.disconnectAll();
            devices.dataloggingActive = false;
            dugsUsb.Connect();

            statusPanel_setName("");
            statusPanel_setId(0x00000000);
            // Removes the selectNewDevice subscription that deviceInserted adds, so a later
            // insertion does not add it twice.
            dugsCommands.info.dugsCommandReceived -= selectNewDevice;
            updateDeviceOnServer = false;
            statusPanel_updateConnectionIcons((int)DugsDevice.CommStatus.deviceInactive);
            statusPanel_comIconsHide();
            helperModeSetScreenState(false);
            // The proxy page is added back only when it is absent, so it is never added twice.
            if (deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage) < 0)
            {
                deviceConfigurationTabControl.TabPages.Add(proxyTabPage);
            }
            loadingSettings = false;
            loadedSettings = false;
            lastSelectedDeviceConfigurationTab = 0;
        }

        // ########################################################################
        public void deviceInserted(object sender, EventArgs e)
        {
            // Starts identifying a newly connected device: ignore and login state are reset, the
            // device list is emptied and an info request is broadcast.
            Console.WriteLine("device Inserted\n");
            statusPanel_message(statusMessages.dugsDeviceInsertedMsg);
            dugsCommands.ignoreDevice = 0;
            loggedin = false;
            updateDeviceOnServer = true;
            alreadyRetreivedUiName = false;
            statusPanel_updateConnectionIcons((int)DugsDevice.CommStatus.deviceConnected);
            statusPanel_comIconsShow();
            devices.deviceList.Clear();
            // Plain assignment replaces any handlers left on the info command before
            // selectNewDevice is added, so only these two run on a reply. Failures go to infoRedo,
            // which repeats the broadcast.
            dugsCommands.info.dugsCommandReceived = infoSuccess;
            dugsCommands.info.dugsCommandReceived += selectNewDevice;
            dugsCommands.info.dugsCommandFailed = infoRedo;
            // The request is addressed to dugsCommand.broadcastId rather than to a specific device
            // id.
            dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
        }
        #endregion

        // ########################################################################
        private void showLabelsBasedUponUsingDxAssistanValue()
        {
            // Ties the visibility of the server URL controls to usingDxAssistant and mirrors the
            // flag in the checkbox.
            Console.WriteLine("usingDxAssistant = " + usingDxAssistant.ToString());
            usingDxAssistantCheckBox.Checked = usingDxAssistant;
            if (!usingDxAssistant)
            {
                serverUrlLabel.Hide();
                serverUrlTextBox.Hide();
                urlInfoLabel.Hide();
            }
            else
            {
                serverUrlLabel.Show();
                serverUrlTextBox.Show();
                urlInfoLabel.Show();
            }
        }

        // ########################################################################
        private void applicationSetup()
        {
            // One-time form setup: command-line mode, hidden tabs and controls, registry settings,
            // background image and, when no account is stored yet, registration.
            loggedin = false;
            // The loop stops one short of the last argument, so arrayArgs[n + 1] always exists.
            // The value after setId is parsed as hex, and a parse failure turns the mode off.
            onlySetDeviceId = Environment.CommandLine.Contains("setId");
            if (onlySetDeviceId == true)
            {
                String[] arrayArgs = Environment.GetCommandLineArgs();
                for (int n = 1; n < arrayArgs.Length - 1; n++)
                {
                    if (string.Compare(arrayArgs[n], "setId") == 0)
                    {
                        if (!UInt32.TryParse(arrayArgs[n + 1], NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo, out setId))
                            onlySetDeviceId = false;
                    }
                }
            }
            alertEmailEnableCheckBox.Visible = false;
            alertEmailTextBox.Visible = false;
            alertEmailTextBox.Text = null;
            mainTabControl.Controls.Remove(homePage);
            mainTabControl.Controls.Remove(graphPage);
            mainTabControl.Controls.Remove(historyPage);
            mainTabControl.Controls.Remove(downloadDataTabPage);
            mainTabControl.Controls.Remove(portalTab);
            mainTabControl.Controls.Remove(upgradeTabPage);
            mainTabControl.Controls.Remove(tabPageCalculateCalibration);
            deviceConfigurationTabControl.Controls.Remove(alertsConfigTabPage);
            adminUserNameTextBox.Enabled = true; // let them enter der rest
            customerIdTextBox.Enabled = true;   // most softwar isn't manufactured with id in serial num
            savePuckLocationsButton.Visible = false;
            displaySettingsGroupBox.Visible = false;
            emailServerGroupBox.Visible = false;
            remoteServerGroupBox.Location = new System.Drawing.Point(5, 2);
            applicationConfigurationButton.Location = new Point(769, 206);
            dashboardUrlLink.Visible = true;
            aboutProgramNameLabel.Hide();
            aboutDashboardLabel.Show();
            Text = "DX Dashboard Setup Tool";
            showDosesButtonPictureBox.Hide();
            alarmLevelLabel.Hide();
            batteryLevelLabel.Hide();
            helperModeSetScreenState(false);
            customerIdLabel.Hide();
            customerIdTextBox.Hide();
            optionalUrlLabel.Hide();
            changePasswordButton.Hide();
            adminPasswordTextBox.Show();
            doseRateInfoLabel.Hide();

            deviceTextColor = defaultTextColor;
            // Registry settings are loaded before the URL controls are shown or hidden, because
            // that choice reads usingDxAssistant, which is loaded here.
            getAppRegistrySettings();
            showLabelsBasedUponUsingDxAssistanValue();
            // load background image
            if (File.Exists(backgroundImageFileName))
            {
                try
                {
                    // The file is opened inside using and copied into a new Bitmap, so the file
                    // handle is released and the form keeps only the copy. Any load failure falls
                    // back to the built-in background.
                    using (Bitmap bitmap = new Bitmap(backgroundImageFileName))
                    {
                        homeGroupBox.BackgroundImage = new Bitmap(bitmap);
                    }
                }
                catch (Exception)
                {
                    homeGroupBox.BackgroundImage = global::RensaTor.Properties.Resources.noAdminBackground;
                }
            }
            else
            {
                homeGroupBox.BackgroundImage = global::RensaTor.Properties.Resources.noAdminBackground;
            }
            // A customerId of 0 means no account is stored. The registration dialog runs: OK
            // stores its values, with ClientId parsed as hexadecimal, and Cancel ends the process.
            // Any other result carries on with customerId still 0.
            if (customerId == 0)
            {
                RegisterUserForm registerUser = new RegisterUserForm(usingDxAssistant);
                registerUser.ServerUrl = serverUrl;
                registerUser.ShowDialog();
                if (registerUser.DialogResult == DialogResult.OK)
                {
                    customerId = Convert.ToUInt32(registerUser.ClientId, 16);
                    adminUserName = registerUser.AdminName;
                    serverUrl = registerUser.ServerUrl;
                    securityToken = registerUser.AdminPassword;
                    usingDxAssistant = registerUser.usingDxAssistant;
                    emailServerAddress = "";
                    saveAppRegistrySettings(customerId, true);
                }
                else if (registerUser.DialogResult == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                }
            }
            // applicationRadiationUnits must be a valid index of this combo box, or the assignment
            // throws.
            applicationRadiationUnitsComboBox.SelectedIndex = applicationRadiationUnits;
            // set the texts
            backgroundImageTextBox.Text = backgroundImageFileName;
            adminUserNameTextBox.Text = adminUserName;
            // Formats the id as lowercase hex of at least four digits, so 0x12 shows as 0012;
            // appLogin and checkLogin write it in uppercase with X4.
            customerIdTextBox.Text = String.Format("{0:x4}", customerId);
            serverUrlTextBox.Text = serverUrl;
            smtpAddressTextBox.Text = emailServerAddress;
            smtpPortTextBox.Text = emailServerPort.ToString();
            smtpUsernameTextBox.Text = smtpUsername;
            smtpPasswordTextBox.Text = smtpPassword;
            adminPasswordTextBox.Text = securityToken;
            emailIntervalNumericUpDown.Value = emailInterval_minutes;
        }

        // ########################################################################
        public void homeScreenAddDugsControl(Object sender, EventArgs e)
        {
            DugsDevice device = (DugsDevice)sender;
            // Controls are added only if the image is not wholly above or left of the group box:
            // with Height 40, Top -40 is accepted and Top -41 is skipped.
            if ((device.deviceImage.image.Top >= -device.deviceImage.image.Height) && (device.deviceImage.image.Left >= -device.deviceImage.image.Width))
            {
                VPDugsControl.DugsControl vpdc = device.deviceImage;
                homeGroupBox.Controls.Add(vpdc.image);
                homeGroupBox.Controls.Add(vpdc.info);
                deviceWindow.deviceListView.Items.Add(((DugsDevice)sender).deviceListItem);
            }
        }
        // ########################################################################
        public void homeScreenRemoveDugsControl(Object sender, EventArgs e)
        {
            // Mirrors homeScreenAddDugsControl, removing the image, info label and list item of
            // the device passed as sender.
            VPDugsControl.DugsControl vpdc = ((DugsDevice)sender).deviceImage;
            homeGroupBox.Controls.Remove(vpdc.image);
            homeGroupBox.Controls.Remove(vpdc.info);
            deviceWindow.deviceListView.Items.Remove(((DugsDevice)sender).deviceListItem);
        }

        /// <summary>
        /// The label text is read before updateDoseRateFormat runs, while the status panel reads
        /// getDoseText again after it.
        /// </summary>
        public void updateDisplayUnits()
        {
            String str = devices.getDoseText();
            deviceWindow.setDoseHeaderColumnText();
            devices.updateDoseRateFormat();
            statusPanel_setDose(devices.getCurrentDeviceDose(), devices.getDoseText(), devices.getCurrentDeviceAlarmLevel(), devices.getCurrentDeviceType());
            graphUnitsLabel.Text = str;
            historyUnitsLabel.Text = str;
        }
        /// <summary>
        /// Only the visible history or graph tab is redrawn with the new units.
        /// </summary>
        public void displayUnits()
        {
            updateDisplayUnits();
            if (mainTabControl.SelectedIndex == mainTabControl.TabPages.IndexOf(historyPage))
                history_draw();
            else if (mainTabControl.SelectedIndex == mainTabControl.TabPages.IndexOf(graphPage))
                updateEventsGraph(true);
        }
        /// <summary>
        /// Advances to the next dose rate unit, refreshes the display, then mirrors the unit in the
        /// settings combo box and saves it.
        /// </summary>
        public void updateUnits()
        {
            devices.nextDoseRate();
            displayUnits();
            applicationRadiationUnitsComboBox.SelectedIndex = (int)devices.getDoseRate();
            applicationRadiationUnits = applicationRadiationUnitsComboBox.SelectedIndex;
            saveRadiationUnits();
        }
        /// <summary>
        /// Event-handler form of updateUnits; appLogin passes it on when the device database moves
        /// to a new account.
        /// </summary>
        public void changeDoseRate(Object sender, EventArgs e)
        {
            updateUnits();
        }

        // ########################################################################
        // ########################################################################
        public bool infoRedo(Object o)
        {
            // Reinstalls itself as the failure handler and repeats the broadcast, so each failure
            // triggers another request, with no retry limit in this code.
            dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo); // keep redoing until the device is unplugged
            dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
            Console.WriteLine("info redo: dugsCommand.broadcastId\n");
            return true;
        }

        // ########################################################################
        public void resetToFactoryDefaults()
        {
            // Sends a reset-and-clear system command to destination 0 and cleans up local state at
            // once, without waiting for the reply. No failure handler is set, so
            // resetToFactoryDefaultsFailed is not reached from here.
            Console.WriteLine("reset to Factory Defaults\n");
            updateDeviceOnServer = true;
            dugsCommands.systemControl.resetDevice = 1;
            dugsCommands.systemControl.clearSettings = 1;
            dugsCommands.systemControl.dugsCommandReceived = resetToFactoryDefaultsSuccess;
            dugsCommands.systemControl.dugsCommandFailed = null;
            dugsCommands.systemControl.destId = 0;
            // The current device id, masked, goes into ignoreDevice before the command is sent.
            dugsCommands.ignoreDevice = devices.getCurrentDeviceId() & dugsCommand.deviceIdMask;
            dugsCommands.systemControl.create(ref dugsUsb, 0);
            // clear out the email setting, the alerts will be cleared
            devices.setCurrentDeviceEmail(false, "");
            // The email setting is cleared first; cleanup then removes the current device.
            resetToFactoryDefaultsCleanup();
        }

        // ########################################################################
        public void resetToFactoryDefaultsCleanup()
        {
            // The id is read before removeCurrentDevice runs, because that changes which device is
            // current, and it is used afterwards to set ignoreDevice.
            UInt32 currentdeviceId = devices.getCurrentDeviceId();
            loggedin = false;
            devices.setCurrentDeviceInactive();
            devices.removeCurrentDevice();
            statusPanel_updateConnectionIcons((int)DugsDevice.CommStatus.deviceInactive);

            statusPanel_clear();
            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
            dugsCommands.ignoreDevice = currentdeviceId & dugsCommand.deviceIdMask;
            statusPanel_statusLabelClear();
        }
        // ########################################################################
        public bool resetToFactoryDefaultsSuccess(Object o)
        {
            // Both handlers are cleared so later system-control replies no longer reach this
            // method.
            dugsCommands.systemControl.dugsCommandReceived = null;
            dugsCommands.systemControl.dugsCommandFailed = null;
            statusPanel_message(statusMessages.factoryResetSuccessMsg);
            return true;
        }

        // ########################################################################
        public bool resetToFactoryDefaultsFailed(Object o)
        {
            Console.WriteLine("reset to Factory Failed\n");
            dugsCommands.systemControl.dugsCommandReceived = null;
            dugsCommands.systemControl.dugsCommandFailed = null;
            // Unlike the success path, failure also clears ignoreDevice.
            dugsCommands.ignoreDevice = 0;
            statusPanel_message(statusMessages.factoryResetFailedMsg);
            return true;
        }
        // ########################################################################

        public bool appLogin(uint sourceId)
        {
            // The upper 16 bits of sourceId carry the account the device is looking for. For
            // example, 0x00120345 gives 0x0012, so isNewDevice is false.
            uint deviceCustomerId = (sourceId >> dugsCommand.panIdShift) & dugsCommand.deviceIdMask;
            // A device reporting account 0 is treated as new, and appSetup receives that as its
            // constructor argument.
            bool isNewDevice = deviceCustomerId == 0;
            appSetupDialog = new appSetup(isNewDevice);
            appSetupDialog.initTextStrings("", serverUrl, "", securityToken, "", "", "", "", true);
            appSetupDialog.customerId = customerId;
            appSetupDialog.sourceId = sourceId;
            appSetupDialog.adminName = adminUserName;
            appSetupDialog.adminKey = securityToken;
            appSetupDialog.lookingForId = deviceCustomerId;
            appSetupDialog.ShowDialog();
            // On OK, the server, key, admin name and account id are taken from the dialog and
            // saved; customerId takes lookingForId, which the dialog may have changed.
            if (appSetupDialog.DialogResult == DialogResult.OK)
            {
                dugsCommands.ignoreDevice = 0;
                serverUrl = appSetupDialog.serverUrl;
                securityToken = appSetupDialog.adminKey;
                adminUserName = appSetupDialog.adminName;
                // we are either adding the the same account or a new account
                customerId = appSetupDialog.lookingForId;
                customerIdTextBox.Text = String.Format("{0:X4}", customerId);
                adminUserNameTextBox.Text = adminUserName;
                adminPasswordTextBox.Text = securityToken;
                saveAppRegistrySettings(customerId, true);
                // When the accepted account differs from the one the dialog opened with, the
                // device list view is emptied and the device database moves to the new id.
                if (appSetupDialog.lookingForId != appSetupDialog.customerId)
                {
                    deviceWindow.deviceListView.Items.Clear();
                    // clear out devices from old account
                    devices.dugsDeviceDatabaseChangeClientId(customerId, disableDeviceTextCheckBox.Checked, changeDoseRate, useSerialNumberCheckBox.Checked);
                }
                loggedin = true;
            }
            else
            {
                // user has hit cancel - keep login request until device is reset
                dugsCommands.ignoreDevice = sourceId & dugsCommand.deviceIdMask;
            }
            // Returns true only for OK, which checkLogin uses to decide whether to show the
            // locked-device dialog again.
            return appSetupDialog.DialogResult == DialogResult.OK;
        }

        // ########################################################################
        public void checkLogin(uint sourceId)
        {
            uint deviceCustomerId = (sourceId >> dugsCommand.panIdShift) & dugsCommand.deviceIdMask;
            bool isNewDevice = deviceCustomerId == 0;
            // is this a reset account 
            if (isNewDevice)
            {
                // A new device, with an account already stored, is logged in without a dialog and
                // the settings are saved again; with no stored account, the user is asked through
                // appLogin.
                if (customerId != 0)
                {
                    dugsCommands.ignoreDevice = 0;
                    customerIdTextBox.Text = String.Format("{0:X4}", customerId);
                    adminUserNameTextBox.Text = adminUserName;
                    adminPasswordTextBox.Text = securityToken;
                    saveAppRegistrySettings(customerId, true);
                    loggedin = true;
                }
                else
                {
                    appLogin(sourceId);
                }
            }
            else
            {
                // allow user to exit out or redo
                bool appLoginRedo;
                // The locked-device dialog repeats only when relogin was chosen and appLogin did
                // not return OK; every other outcome ends the loop after one pass.
                do
                {
                    appLoginRedo = false;
                    lockedDevice = new deviceAlreadyLocked();
                    if (lockedDevice.ShowDialog() == DialogResult.OK)
                    {
                        // relogin leads to the login dialog and switchDeviceToCurrentAccount to the account reset.
                        // Any other value with OK does nothing and ends the loop.
                        if (lockedDevice.userChoice == deviceAlreadyLocked.relogin)
                        {
                            appLoginRedo = !appLogin(sourceId);
                        }
                        else if (lockedDevice.userChoice == deviceAlreadyLocked.switchDeviceToCurrentAccount)
                        {
                            // Setting resetAccountToFactory to false makes getMeshAccountReset
                            // build the key from customerId rather than from the fixed byte.
                            resetAccountToFactory = false;
                            resetAccountSettings(sourceId);
                        }
                    }
                    else
                    {
                        // user has hit cancel - keep login request until device is reset
                        dugsCommands.ignoreDevice = sourceId & dugsCommand.deviceIdMask;
                        // ignoring this device - remove it
                        if (lockedDevice != null)
                        {
                            // lockedDevice is null here if deviceRemoved ran while the dialog was
                            // open, since it closes the dialog and clears the field; the message
                            // is then skipped.
                            statusPanel_message(statusMessages.removeDeviceMsg);
                        }
                    }
                }
                while (appLoginRedo);
            }
        }
        // ########################################################################
        // ########################################################################
        public void accountResetCleanup()
        {
            // Restores the info command after an account reset: infoSuccess is added with +=, and
            // infoRedo becomes the failure handler only when heartBeatNeeded is false.
            resetAccountId = 0;
            dugsCommands.info.dugsCommandReceived += infoSuccess;
            if (heartBeatNeeded == false)
                dugsCommands.info.dugsCommandFailed = infoRedo;
        }

        // ########################################################################
        public bool accountResetFailed(Object o)
        {
            Console.WriteLine("accountResetFailed\n");
            // Both mesh handlers are removed before cleanup, so a late reply does not reach them.
            dugsCommands.mesh.dugsCommandFailed -= accountResetFailed;
            dugsCommands.mesh.dugsCommandReceived -= getMeshAccountReset;
            accountResetCleanup();
            return true;
        }


        // ########################################################################
        public void resetAccountSettings(uint id)
        {
            // Starts an account reset by reading the device's mesh settings. The masked id is kept
            // in resetAccountId, and the handlers are assigned with =, replacing any earlier mesh
            // handlers, with three retries.
            resetAccountId = id & dugsCommand.deviceIdMask;
            dugsCommands.ignoreDevice = 0;
            dugsCommands.mesh.dugsCommandFailed = accountResetFailed;
            dugsCommands.mesh.dugsCommandReceived = getMeshAccountReset;
            dugsCommands.mesh.retries = 3;
            dugsCommands.mesh.request(id, ref dugsUsb);
        }

        // ########################################################################
        public bool getMeshAccountReset(Object o)
        {
            Console.WriteLine("getMeshAccountReset\n");
            // Builds the new mesh config from the device's current one: transmit power, power save
            // mode and long sleep are kept, while the channel is set to a fixed value and
            // encryption is switched on.
            meshConfig mesh = (meshConfig)o;
            dugsCommands.mesh.dugsCommandFailed -= accountResetFailed;
            dugsCommands.mesh.dugsCommandReceived -= getMeshAccountReset;
            dugsCommands.mesh.rfChannel = 25;
            dugsCommands.mesh.rfTxPower = mesh.rfTxPower;
            dugsCommands.mesh.rfEncryptEnabled = 1;
            dugsCommands.mesh.rfPowerSaveMode = mesh.rfPowerSaveMode;
            dugsCommands.mesh.rfLongSleep_min = mesh.rfLongSleep_min;

            byte[] securityTokenBytes = createShaSecurityToken(customerId);
            // convert the encrypt key into bytes for writing
            for (int n = 0; n < 16; n++)
            {
                // The first 16 bytes of the token become the key, so createShaSecurityToken must
                // return at least 16 bytes. With resetAccountToFactory, every key byte is a fixed
                // byte instead, and the backup key is always zeroed.
                dugsCommands.mesh.rfEncryptKey[n] = resetAccountToFactory ? (byte)250 : securityTokenBytes[n];
                dugsCommands.mesh.rfBackupEncryptKey[n] = 0x00;
            }
            dugsCommands.mesh.retries = 3;
            // Plain assignment replaces the handlers, so together with the removals above, only
            // the write-phase callbacks remain on the mesh command.
            dugsCommands.mesh.dugsCommandReceived = setMeshKeyConfigAccountReset;
            dugsCommands.mesh.dugsCommandFailed = accountResetMeshSetFailed;
            // Writes the new mesh config to the device; the outcome arrives in
            // setMeshKeyConfigAccountReset or accountResetMeshSetFailed.
            dugsCommands.mesh.create(ref dugsUsb, 0);
            return true;
        }
    }
}
