/*
 * Drives the firmware-upgrade tab and the device status panel of the main form. A run starts in
 * upgradeButton_Click, which checks the selected entries and file paths. nextDevice then matches
 * the next checked list entry to a device and hands it to updateADevice with success and failure
 * callbacks. Each callback calls areThereMoreDevices, which either arms a wait (acted on by
 * upgradeDelayStart) before the next device or ends the run in upgradeCleanup; the fields
 * updatingDevice, checkDelayedStart, currentDeviceIndex and foundDevice carry this state between
 * calls. Alongside, an AES key and IV are built once from randomData to encrypt and decrypt
 * security tokens, and the statusPanel_ methods write device identity, colored status messages and
 * connection icons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms.DataVisualization.Charting;

namespace RensaTor
{
	public partial class rensaTor : Form
	{
		/// <summary>
		/// Copies each value from the defaults controls onto the matching device-settings control.
		/// Both radio buttons of each enable/disable pair are copied, so neither keeps an old
		/// checked state.
		/// </summary>
		public void uiLoadDefaults()
        {
			radiationUnitsComboBox.SelectedItem = defaultRadiationUnitsComboBox.SelectedItem;
			graphSampleWindowComboBox.SelectedIndex = defaultGraphSampleWindowComboBox.SelectedIndex;
			enableTouchScreenRadioButton.Checked = defaultEnableTouchScreenRadioButton.Checked;
			disableTouchScreenRadioButton.Checked = defaultDisableTouchScreenRadioButton.Checked;
			enableAlarmVolumeRadioButton.Checked = defaultEnableAlarmVolumeRadioButton.Checked; ;
			disableAlarmVolumeRadioButton.Checked = defaultDisableAlarmVolumeRadioButton.Checked; ;
			clockLcdCheckBox.Checked = defaultClockLcdCheckBox.Checked;
			doseRateLcdCheckBox.Checked = defaultDoseRateLcdCheckBox.Checked;
			graphLcdCheckBox.Checked = defaultGraphLcdCheckBox.Checked;
			calibrationLcdCheckBox.Checked = defaultCalibrationLcdCheckBox.Checked;
			timeZoneComboBox.SelectedItem = defaultTimeZoneComboBox.SelectedItem;
			mRemHrDeviceRadioButton.Checked = mRemHrDefaultsRadioButton.Checked;
			alarm1TextBox.Text = defaultAlarm1TextBox.Text;
			alarm2TextBox.Text = defaultAlarm2TextBox.Text;
			alarm3TextBox.Text = defaultAlarm3TextBox.Text;
			alarm4TextBox.Text = defaultAlarm4TextBox.Text;
			deviceRelayLowCheckBox.Checked = defaultRelayLowCheckBox.Checked;
			deviceRelayMediumCheckBox.Checked = defaultRelayMediumCheckBox.Checked;
			deviceRelayHighCheckBox.Checked = defaultRelayHighCheckBox.Checked;
		}


		/// <summary>
		/// Ends an upgrade run. It is reached from areThereMoreDevices when no further checked
		/// entry remains, and from nextDevice when no checked entry matches a device. It resets the
		/// run state, calls firmwareUpdatingCancel and then setupButtons to unlock the controls.
		/// </summary>
		private void upgradeCleanup()
		{
			// Each updated device is unchecked, so one still checked failed or was not found.
			statusPanel_message(updatingDevice && devicesToUpgradeCheckedListBox.CheckedItems.Count == 0 ? statusMessages.updateSuccessMsg : statusMessages.updateFailedMsg);
			// The result message above reads updatingDevice, so the flag is cleared only after the
			// message has been chosen.
			updatingDevice = false;
			upgradeLabel.Text = "";
			checkDelayedStart = false;
			updateWarningLabel.Hide();
			upgradeLabel.Hide();
			upgradeProgressBar.Hide();
			devicesToUpgradeCheckedListBox.Enabled = true;
			delayedStartCheckBox.Checked = false;
			firmwareUpdatingCancel();
			setupButtons();
		}

		/// <summary>
		/// Runs after each device's success or failure callback. It either schedules the next
		/// checked entry or finishes the run.
		/// </summary>
		private void areThereMoreDevices()
		{ 
			// Moves currentDeviceIndex one past the device just handled and scans on from there.
			// The index stays at that slot, not at the checked entry found, because nextDevice
			// resumes its own scan from currentDeviceIndex. Example: after entry 2, with entry 4
			// checked next, the index becomes 3 and nextDevice later finds 4. A cancel that clears
			// updatingDevice stops the loop at once.
			for(int i = currentDeviceIndex = currentDeviceIndex+1; updatingDevice && i < devicesToUpgradeCheckedListBox.Items.Count; ++i)
			{ 
				if(devicesToUpgradeCheckedListBox.GetItemChecked(i))
				{
					// Records the just-updated device's last PC-side reading time plus 60 seconds.
					// upgradeDelayStart starts the next device early once that device reports a
					// reading after this mark.
					if(foundDevice != null)
					{
						upgradeDeviceLastReading = foundDevice.lastUpdatePc_dateTime;
						upgradeDeviceLastReading = upgradeDeviceLastReading.AddSeconds(60);
					}
					// Without such a reading, the next device starts after a three-minute wait.
					// upgradeDelayStart performs that start, so this method returns without
					// calling nextDevice.
					delayedStart = System.DateTime.Now.AddMinutes(3);
					checkDelayedStart = true;
					updatingDevice = true;

					upgradeLabel.Text = "Waiting to start next device upgrade";
					return;
				}
			}
			upgradeCleanup();
		}
		/// <summary>
		/// Success callback that nextDevice installs as upgradeSuccessHandler. Unchecking the
		/// finished entry is what lets upgradeCleanup report overall success, since that test
		/// counts the entries still checked.
		/// </summary>
		public bool firmwareUpdateDevicesSuccess(System.Object o)
		{
			if (foundDevice != null)
			{
				// currentDeviceIndex still points at the entry nextDevice matched, because
				// areThereMoreDevices advances it only afterwards.
				statusPanel_message(string.Format("Successfuly updated: {0}", devicesToUpgradeCheckedListBox.Items[currentDeviceIndex].ToString()),true);
				devicesToUpgradeCheckedListBox.SetItemChecked(currentDeviceIndex,false);

				Console.WriteLine(string.Format("FoundDevice comStatus = {0:X}\n",foundDevice.commStatus));
			}
			areThereMoreDevices();
			return true;
		}

		/// <summary>
		/// Failure callback. The entry stays checked, so the run ends with updateFailedMsg even if
		/// later devices succeed. The general failure text is replaced on the same label by the
		/// device-specific one whenever a device was being updated.
		/// </summary>
		public bool firmwareUpdateDevicesFailed(System.Object o)
		{
			statusPanel_message(statusMessages.updateFailedMsg);
			if (foundDevice != null)
			{
				statusPanel_message(string.Format("Failed to update: {0}",devicesToUpgradeCheckedListBox.Items[currentDeviceIndex].ToString()),false);
			}
			areThereMoreDevices();
			return true;
		}

		/// <summary>
		/// Starts the upgrade of the next checked entry at or after currentDeviceIndex. Entries are
		/// matched by rebuilding the text "{id as 8 hex digits}:{serial or name}"; for example, id
		/// 0x1A2B named Lab gives "00001A2B:Lab". A checked entry that matches no device is passed
		/// over but stays checked.
		/// </summary>
		private void nextDevice()
		{
			// Cleared first so the loop stops at the first match, and so a pass with no match
			// reaches upgradeCleanup.
			foundDevice = null;
			devicesToUpgradeCheckedListBox.Enabled = false;
			upgradeButton.Text = "Cancel";

			for (int i = currentDeviceIndex; i < devicesToUpgradeCheckedListBox.Items.Count && foundDevice == null; ++i)
			{
				if (devicesToUpgradeCheckedListBox.GetItemChecked(i))
				{
					// Set for any checked entry, whether or not a device matches it.
					updatingDevice = true;
					foreach (DugsDevice d in devices.deviceList)
					{
						string dName = devicesToUpgradeCheckedListBox.Items[i].ToString();
						string listName = string.Format("{0:X8}:{1}", d.id,useSerialNumberAsDeviceName ? d.serialNumber : d.name);
						if (string.Equals(dName, listName, StringComparison.CurrentCulture))
						{
							currentDeviceIndex = i;
							foundDevice = d;
							break;
						}
					} 
				}
			}

			if (foundDevice != null)
			{
				upgradeProgressBar.Value = 0;
				upgradeProgressBar.Show();

				// These shared fields route progress display and the completion callbacks of
				// updateADevice back to this tab, so they must be set before that call.
				updateDelayLabel = upgradeLabel;
				updatefirmwareProgressBar = upgradeProgressBar;
				upgradeFailedHandler = firmwareUpdateDevicesFailed;
				upgradeSuccessHandler = firmwareUpdateDevicesSuccess;
				string fileName;
				// Picks the firmware file by device type. AM801 and AM806 share one path, hub and
				// Rase devices each have their own, and every other type uses the RadDx path.
				if (foundDevice.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 ||
					foundDevice.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
				{
					fileName = fileNameAm80xTextBox.Text;
				}
				else if(foundDevice.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
				{
					fileName = fileNameDxLinkTextBox.Text;
				}
				else if(foundDevice.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
					{
					fileName = fileNameMiniDxTextBox.Text;
				} 
				else
				{ 
					fileName = fileNameRadDxTextBox.Text;
				}
				// The device counts as USB-connected only when its status is non-negative and the
				// USB bit is set in commStatus.
				bool usbHubConnected = foundDevice.status >= 0 && (foundDevice.commStatus & DugsDevice.commUsb) == DugsDevice.commUsb;
				upgradeLabel.Text = string.Format("Updating Device {0}", devicesToUpgradeCheckedListBox.Items[currentDeviceIndex].ToString());
				upgradeLabel.Show();
				updateADevice(foundDevice.deviceType,foundDevice.id,usbHubConnected, fileName);
	  		}
			else
			{
				upgradeCleanup();
			}
		}
		/// <summary>
		/// Each browse handler asks browseFile for a file for one device type. It keeps the
		/// previous path when the result is empty or whitespace.
		/// </summary>
		private void radDxButton_Click(object sender, EventArgs e)
		{
			// The RadDx file is browsed under the Ase type, the same file nextDevice uses for all
			// types without their own path.
			var fileName = browseFile(DugsDevice.DugsDeviceTypes.dugsDeviceAse);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				fileNameRadDxTextBox.Text = fileName;
			}
		}

		private void miniDxButton_Click(object sender, EventArgs e)
		{
			var fileName = browseFile(DugsDevice.DugsDeviceTypes.dugsDeviceRase);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				fileNameMiniDxTextBox.Text = fileName;
			}
		}

		private void dxLinkButton_Click(object sender, EventArgs e)
		{
			var fileName = browseFile(DugsDevice.DugsDeviceTypes.dugsDeviceHub);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				fileNameDxLinkTextBox.Text = fileName;
			}
		}

		private void am80xButton_Click(object sender, EventArgs e)
		{
			var fileName = browseFile(DugsDevice.DugsDeviceTypes.dugsDeviceAM801);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				fileNameAm80xTextBox.Text = fileName;
			}
		}
		/// <summary>
		/// Cancels a run when updatingDevice is set; otherwise it validates the selection and
		/// starts a run.
		/// </summary>
		private void upgradeButton_Click(object sender, EventArgs e)
		{
			// Re-enabled here; nextDevice disables the list again once a device is actually
			// started.
			devicesToUpgradeCheckedListBox.Enabled = true;
			if (updatingDevice)
			{
				// Cancel path. It stops the run without posting a status message and leaves
				// currentDeviceIndex unchanged.
				updatingDevice = false;
				checkDelayedStart = false;
				updateWarningLabel.Hide();
				upgradeLabel.Hide();
				upgradeProgressBar.Hide();
				delayedStartCheckBox.Checked = false;
				firmwareUpdatingCancel();
			}
			else
			{
				updatingDevice = false;
				checkDelayedStart = false;
				bool needFileNameAm80x = false;
				bool needFileNameDxLink = false;
				bool needFileNameMiniDx = false;
				bool needFileNameRadDx = false;

				// Any checked entry counts as a selection. Each matched device marks which
				// firmware file it needs, while an entry that matches no device needs no file.
				for (int i = 0; i < devicesToUpgradeCheckedListBox.CheckedItems.Count; i++)
				{
					updatingDevice = true;
					foreach (DugsDevice d in devices.deviceList)
					{
						string dName = devicesToUpgradeCheckedListBox.CheckedItems[i].ToString();
						string listName = string.Format("{0:X8}:{1}", d.id, useSerialNumberAsDeviceName ? d.serialNumber : d.name);
						if (string.Equals(dName, listName, StringComparison.CurrentCulture))
						{
							if (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 ||
								d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
							{
								needFileNameAm80x = true;
								break;
							}
							if (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
							{
								needFileNameMiniDx = true;
								break;
							}
							if (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
							{
								needFileNameDxLink = true;
								break;
							}
							needFileNameRadDx = true;
							break;
						}
					}
				}

				// Each check below runs independently. Every missing file shows its own message
				// box and clears updatingDevice, so one click reports all problems.
				if (!updatingDevice)
				{
					MessageBox.Show("Need to select a device to update.");
				}

				if (needFileNameAm80x && string.IsNullOrWhiteSpace(fileNameAm80xTextBox.Text))
				{
					MessageBox.Show(string.Format("Need to select a {0} or {1} file in order to update.",
						devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAM801),
						devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAM806)));
					updatingDevice = false;
				}

				if (needFileNameDxLink && string.IsNullOrWhiteSpace(fileNameDxLinkTextBox.Text))
				{
					MessageBox.Show(string.Format("Need to select a {0} file in order to update.",
						devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceHub)));
					updatingDevice = false;
				}

				if (needFileNameMiniDx && string.IsNullOrWhiteSpace(fileNameMiniDxTextBox.Text))
				{
					MessageBox.Show(string.Format("Need to select a {0} file in order to update.",
						devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceRase)));
					updatingDevice = false;
				}

				if (needFileNameRadDx && string.IsNullOrWhiteSpace(fileNameRadDxTextBox.Text))
				{
					MessageBox.Show(string.Format("Need to select a {0} file in order to update.",
						devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAse)));
					updatingDevice = false;
				}

				if (updatingDevice)
				{
					// The scan restarts at the first entry. With delayed start, upgradeDelayStart
					// calls nextDevice once the picker time has passed.
					currentDeviceIndex = 0;
					checkDelayedStart = delayedStartCheckBox.Checked;
					if (checkDelayedStart)
					{
						delayedStart = upgradeStartDateTimePicker.Value;
					}
					else
					{
						nextDevice();
					}
				}
			}
			// Runs on every path so the controls match the final updatingDevice value, including
			// after failed validation.
			setupButtons();
		}

		/// <summary>
		/// While a run is active, locks the firmware paths, browse buttons and delayed-start
		/// option, and turns the upgrade button into a cancel button.
		/// </summary>
		private void setupButtons()
		{
			if (updatingDevice)
			{
				updateWarningLabel.Show();
			}
			else
			{
				updateWarningLabel.Hide();
			}
			delayedStartCheckBox.Enabled = !updatingDevice;
			fileNameAm80xTextBox.Enabled = !updatingDevice;
			fileNameDxLinkTextBox.Enabled = !updatingDevice;
			fileNameMiniDxTextBox.Enabled = !updatingDevice;
			fileNameRadDxTextBox.Enabled = !updatingDevice;
			radDxButton.Enabled = !updatingDevice;
			miniDxButton.Enabled = !updatingDevice;
			dxLinkButton.Enabled = !updatingDevice;
			am80xButton.Enabled = !updatingDevice;
			upgradeButton.Text = updatingDevice ? "Cancel" : "Upgrade";
		}

		/// <summary>
		/// Launches the pending device once a wait has been armed, either by delayed start or
		/// between devices by areThereMoreDevices. It fires when the clock passes delayedStart, or
		/// when foundDevice has a lastUpdatePc_dateTime later than the mark in
		/// upgradeDeviceLastReading. While checkDelayedStart is false it does nothing.
		/// </summary>
		private void upgradeDelayStart()
		{
			if (checkDelayedStart)
			{
				if (System.DateTime.Now > delayedStart ||
					(foundDevice != null && upgradeDeviceLastReading.CompareTo(foundDevice.lastUpdatePc_dateTime) < 0)) 
				{
					checkDelayedStart = false;
					// Unchecked so that the next click of the upgrade button does not start with
					// delayed start already selected.
					delayedStartCheckBox.Checked = false;
					updatingDevice = true;
					nextDevice();

				}
			}
		}
		/// <summary>
		/// Empties the upgrade list and sets currentDeviceIndex to -1. upgradeTabPage_Enter handles
		/// that value as out of range.
		/// </summary>
		private void upgradeCheckBoxInit()
        {
			currentDeviceIndex = -1;
			devicesToUpgradeCheckedListBox.Items.Clear();
		}
		/// <summary>
		/// Merges devices.deviceList into the upgrade list without clearing it. Check marks
		/// therefore survive between visits, and entries for devices no longer listed remain.
		/// </summary>
		private void upgradeCheckBoxSetup()
		{
			bool found;
			foreach (DugsDevice d in devices.deviceList)
			{
				found = false;
				string deviceName = string.Format("{0:X8}:{1}", d.id, useSerialNumberAsDeviceName ? d.serialNumber : d.name);
				string deviceId = string.Format("{0:X8}:", d.id);
				// An exact text match keeps the entry and checks it if it is the current device.
				// An entry with the same "XXXXXXXX:" id prefix but different text is renamed in
				// place and keeps its check state. Otherwise a new entry is added, checked only
				// for the current device.
				for (int i = 0; i < devicesToUpgradeCheckedListBox.Items.Count && !found; ++i)
				{
					string dName = devicesToUpgradeCheckedListBox.Items[i].ToString();
					found = string.Equals(dName, deviceName, StringComparison.CurrentCulture);
					if (!found)
					{
						if (string.Compare(dName, 0, deviceId, 0, deviceId.Length) == 0)
						{
							found = true;
							devicesToUpgradeCheckedListBox.Items[i] = deviceName;
						}
					}
					else
					{
						if (d.id == devices.getCurrentDeviceId())
						{
							devicesToUpgradeCheckedListBox.SetItemChecked(i, true);
						}
					}
				}
				if (!found)
				{
					devicesToUpgradeCheckedListBox.Items.Add(deviceName, d.id == devices.getCurrentDeviceId());
				}
			}
		}
		/// <summary>
		/// During a run, shows which entry is being updated. Otherwise it refreshes the list and
		/// clears the status label.
		/// </summary>
		private void upgradeTabPage_Enter(object sender, EventArgs e)
        {
			if (updatingDevice)
			{
				devicesToUpgradeCheckedListBox.Enabled = false;
				// We need to use currentDeviceIndex rather than selectedIndex.  Because
				// a user could be changing the current tab while upgrading devices.
				object currentItem = currentDeviceIndex >= 0 && currentDeviceIndex < devicesToUpgradeCheckedListBox.Items.Count
					? devicesToUpgradeCheckedListBox.Items[currentDeviceIndex]
					: (object)currentDeviceIndex;
				// GetItemText yields a string, which the X8 specifier leaves unchanged. The label
				// therefore shows the entry text, or the index in decimal when it is out of range,
				// e.g. -1.
				upgradeLabel.Text = string.Format("Updating Device {0:X8}", devicesToUpgradeCheckedListBox.GetItemText(currentItem));
				statusPanel_message(upgradeLabel.Text,true);
				upgradeLabel.Show();
				upgradeProgressBar.Show();
			}
			else
			{
				this.upgradeCheckBoxSetup();
				statusPanel_statusLabelClear();
				devicesToUpgradeCheckedListBox.Enabled = true;
				upgradeLabel.Hide();
				upgradeProgressBar.Hide();
			}
			setupButtons();
		}
		/// <summary>
		/// Builds the AES key and IV once per form instance, guarded by keyInitialized. Both token
		/// methods call this first, so they share one configuration.
		/// </summary>
		private void generateSecurityTokenKey()
        {
			if (!keyInitialized)
			{
				
				srand(119); 
				// Each key and iv byte is chosen from randomData at an index reduced modulo its
				// length, so any rand() value maps into range.
				for (int i = 0; i < keySize; ++i) 
				{ 
					key[i] = randomData[rand() % randomData.Length];
					iv[i] = randomData[rand() % randomData.Length]; 
				}

				// Block, key and feedback sizes all take blockSize_bits. Zero padding fills the
				// last block with zero bytes instead of recording a pad length.
				aes.BlockSize = blockSize_bits;
				aes.KeySize = blockSize_bits;
				aes.FeedbackSize = blockSize_bits;
				aes.Mode = CipherMode.CBC;
				aes.Padding = PaddingMode.Zeros;
				aes.IV = iv;
				aes.Key = key;
				keyInitialized = true;
			}
		}
		/// <summary>
		/// Encrypts the text through a StreamWriter, which uses UTF-8 by default, into a
		/// CryptoStream. If any step throws, it logs the message and returns null.
		/// </summary>
		private byte[] encryptSecurityToken(string password)
		{
			byte[] encrypted = null;
			generateSecurityTokenKey();
			try
			{
				ICryptoTransform encryptor = aes.CreateEncryptor();
				using (var msEncrypt = new MemoryStream())
				{
					using (var csEncrypt = new CryptoStream(
						msEncrypt, encryptor, CryptoStreamMode.Write))
					{
						using (var swEncrypt = new StreamWriter(csEncrypt))
						{
							swEncrypt.Write(password);
						}
						// Read only after the writer's using block ends. Disposing the writer
						// flushes and closes the CryptoStream, which writes the final padded
						// block; reading earlier could miss that block.
						encrypted = msEncrypt.ToArray();
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: {0}", e.Message);
			}
			return encrypted;
		}

		/// <summary>
		/// Reverses encryptSecurityToken with the same key and IV. It returns null on any
		/// exception, including a null array, which the MemoryStream constructor rejects. Zero
		/// padding is not stripped, so the text can end in NUL characters when the original length
		/// was not a whole number of blocks.
		/// </summary>
		private string decryptSecurityToken(byte[] encryptedPassword)
		{
			string password = null;
			generateSecurityTokenKey();
			try
			{
				ICryptoTransform decyptor = aes.CreateDecryptor();
				using (var msDecrypt = new MemoryStream(encryptedPassword))
				{
					using (var csDecrypt = new CryptoStream(msDecrypt, decyptor, CryptoStreamMode.Read))
					{
						using (var srDecrypt = new StreamReader(csDecrypt))
						{
							password = srDecrypt.ReadToEnd();
						}
					}
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("Error: {0}", e.Message);
			}

			return password;
		}


		/// <summary>
		/// The caption is the serial-number or device-name text from messages, chosen by the same
		/// flag used to build the upgrade list entries.
		/// </summary>
		private void statusPanel_setName(string nameString)
		{
			deviceIdPanelNameLabel.ForeColor = Color.White;
			deviceIdPanelNameLabel.Text = messages[(int)(useSerialNumberAsDeviceName ? statusMessages.serialNumberMsg : statusMessages.deviceNameMsg)] + nameString;
		}

		/// <summary>
		/// An id of 0 shows the caption alone; any other id follows as eight hex digits, e.g. 255
		/// gives "000000FF".
		/// </summary>
		private void statusPanel_setId(UInt32 id)
		{
			deviceIdPanelIdLabel.ForeColor = Color.White;
			if (id == 0)
			{
				deviceIdPanelIdLabel.Text = messages[(int)statusMessages.deviceIdMsg];
			}
			else
			{
				deviceIdPanelIdLabel.Text = messages[(int)statusMessages.deviceIdMsg] + string.Format("{0:X8}", id);
			}
		}

		private void statusPanel_statusLabelClear()
		{
			deviceIdPanelStatusLabel.ForeColor = Color.White;
			deviceIdPanelStatusLabel.Text = "";
			deviceIdPanelStatusLabel.Hide();
		}

		/// <summary>
		/// This setter and the alarm, battery and GPS setters below ignore their arguments and only
		/// blank or hide their labels.
		/// </summary>
		private void statusPanel_setDose(string dose, string doseRate, int alarm, DugsDevice.DugsDeviceTypes deviceType)
		{
			this.doseRateLabel.Text = "";
		}

		private void statusPanel_setAlarm(int alarm)
		{
			alarmLevelLabel.Hide();
		}

		private void statusPanel_setBothAlarm(int alarm, int cumulativeAlarm, bool useAlarm1To9Names)
		{
			alarmLevelLabel.Hide();
		}
		private void statusPanel_setBatteryLevel(int percent)
		{
			batteryLevelLabel.Hide();
		}

		private void statusPanel_setBatteryVoltage(int voltage)
		{
			batteryLevelLabel.Hide();
		}
		private void statusPanel_setGps(UInt32 latitude, UInt32 longitude)
		{
			gpsLabel.Hide();
			gpsValueLabel.Hide();
		}
		/// <summary>
		/// Restores the identity captions and blanks the value labels; passing -1 to the setters
		/// only hides their labels.
		/// </summary>
		public void statusPanel_clear()
		{
			deviceIdPanelIdLabel.Text = messages[(int)statusMessages.deviceIdMsg];
			deviceIdPanelNameLabel.Text = messages[(int)(useSerialNumberAsDeviceName ? statusMessages.serialNumberMsg : statusMessages.deviceNameMsg)];
			this.doseRateLabel.Text = "";
			this.doseRateInfoLabel.Text = "";
			statusPanel_setAlarm(-1);
			statusPanel_setBatteryLevel(-1);
			gpsValueLabel.Hide();
			gpsLabel.Hide();
			alarmConfirmButton.Hide();
		}

		/// <summary>
		/// Error ids are shown in red and progress or success ids in DeepSkyBlue. The remaining
		/// listed ids, and any id not listed, leave the label unchanged. Off the UI thread, each
		/// property change is marshalled with its own synchronous Invoke.
		/// </summary>
		public void statusPanel_message(statusMessages messageId)
		{
			switch(messageId)
			{ 
			case statusMessages.notConnectedMsg:
			case statusMessages.noEventsInDataRangeMsg:
			case statusMessages.dataNotDownLoadedMsg:
			case statusMessages.updateFailedMsg:
			case statusMessages.errorLoadingDataMsg:
			case statusMessages.configFailedMsg:
			case statusMessages.loadConfigFailedMsg:
			case statusMessages.unableToLoadVersionMsg:
			case statusMessages.timeZoneConfigFailedMsg:
			case statusMessages.configMeshKeyFailedMsg:
			case statusMessages.datalogDeleteFailMsg:
			case statusMessages.factoryResetFailedMsg:
			case statusMessages.removeDeviceMsg:
			case statusMessages.loginFailedMsg:
			case statusMessages.webServerFailureMsg:
			case statusMessages.dugsDeviceRemovedMsg:
			case statusMessages.alarmConfirmFailedMsg:
					if (deviceIdPanelStatusLabel.InvokeRequired)
					{
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.ForeColor = Color.Red));
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.Text = messages[(int)messageId]));
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.Show()));
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.Refresh()));
					}
					else
					{
						deviceIdPanelStatusLabel.ForeColor = Color.Red;
						deviceIdPanelStatusLabel.Text = messages[(int)messageId];
						deviceIdPanelStatusLabel.Show();
						deviceIdPanelStatusLabel.Refresh();
					}
					break;
				case statusMessages.loadingDataMsg:
				case statusMessages.dataDownLoadedMsg:
				case statusMessages.updateSuccessMsg:
				case statusMessages.configSuccessMsg:
				case statusMessages.sendConfigMsg:
				case statusMessages.loadConfigMsg:
				case statusMessages.configLoadSuccessMsg:
				case statusMessages.clientIdChangedMsg:
				case statusMessages.locationsSavedMsg:
				case statusMessages.locationsEditMsg:
				case statusMessages.timeZoneConfigSuccessMsg:
				case statusMessages.datalogDeleteSuccessMsg:
				case statusMessages.datalogClearingMsg:
				case statusMessages.discoveryMsg:
				case statusMessages.discoverySuccessMsg:
				case statusMessages.factoryResetSuccessMsg:
				case statusMessages.loggingInMsg:
				case statusMessages.loginSuccessMsg:
				case statusMessages.dugsDeviceInsertedMsg:
				case statusMessages.alarmConfirmSuccessMsg:
					if (deviceIdPanelStatusLabel.InvokeRequired)
					{
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.ForeColor = Color.DeepSkyBlue));
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.Text = messages[(int)messageId]));
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.Show()));
						deviceIdPanelStatusLabel.Invoke(new Action(() => deviceIdPanelStatusLabel.Refresh()));
					}
					else
					{
						deviceIdPanelStatusLabel.ForeColor = Color.DeepSkyBlue;
						deviceIdPanelStatusLabel.Text = messages[(int)messageId];
						deviceIdPanelStatusLabel.Show();
						deviceIdPanelStatusLabel.Refresh();
					}
					break;
				case statusMessages.updateDeviceMsg:
				case statusMessages.gpsMsg:
				case statusMessages.datalogBusyMsg:
				case statusMessages.datalogSuccessMsg:
				case statusMessages.updateFileMsg:
				case statusMessages.datalogDeviceNotConnectedMsg:
				case statusMessages.serialNumberMsg:
					break;
			}

		}

		/// <summary>
		/// Unlike the enum overload, this does not check InvokeRequired, so it must be called on
		/// the UI thread.
		/// </summary>
		private void statusPanel_message(string message, bool success)
        {
			deviceIdPanelStatusLabel.ForeColor = success ? Color.DeepSkyBlue : Color.Red;
			deviceIdPanelStatusLabel.Text = message;
			deviceIdPanelStatusLabel.Show();
			deviceIdPanelStatusLabel.Refresh();
		}

		/// <summary>
		/// updateDeviceMsg appends the id as eight hex digits to its caption. The other listed
		/// captions are used as format strings with the raw id as {0}, so each caption decides how
		/// the id appears. Clearing and discovery ids, and unlisted ones, change nothing.
		/// </summary>
		private void statusPanel_idMessage(statusMessages messageId, UInt32 id)
		{
			string strId = string.Format("{0:X8}", id);
			switch(messageId)
			{
				case statusMessages.updateDeviceMsg:
					deviceIdPanelStatusLabel.ForeColor = Color.DeepSkyBlue;
					deviceIdPanelStatusLabel.Text = messages[(int)messageId] + strId;
					deviceIdPanelStatusLabel.Show();
					deviceIdPanelStatusLabel.Refresh();
					break;
				case statusMessages.datalogDeleteSuccessMsg:
				case statusMessages.datalogDeleteFailMsg:
				case statusMessages.datalogBusyMsg:
				case statusMessages.datalogSuccessMsg:
				case statusMessages.updateFileMsg:
				case statusMessages.discoverySuccessMsg:
				case statusMessages.datalogDeviceNotConnectedMsg:
					deviceIdPanelStatusLabel.ForeColor = Color.DeepSkyBlue;
					deviceIdPanelStatusLabel.Text = string.Format(messages[(int)messageId], id);
					deviceIdPanelStatusLabel.Show();
					deviceIdPanelStatusLabel.Refresh();
					break;
				case statusMessages.datalogClearingMsg:
				case statusMessages.discoveryMsg:
					break;
			}
		} 

		private void statusPanel_hide()
		{
			deviceIdPanelNameLabel.Hide();
			deviceIdPanelIdLabel.Hide();
			deviceIdPanelStatusLabel.Hide();
			batteryLevelLabel.Hide();
			this.doseRateLabel.Hide();
			this.doseRateInfoLabel.Hide();
			alarmLevelLabel.Hide();
			gpsLabel.Hide();
			gpsValueLabel.Hide();
			alarmConfirmButton.Hide();
		}

		/// <summary>
		/// Shows only the identity and status labels; the dose, battery and alarm labels stay
		/// hidden.
		/// </summary>
		private void statusPanel_show()
		{
			deviceIdPanelNameLabel.Show();
			deviceIdPanelIdLabel.Show();
			deviceIdPanelStatusLabel.Show();
			doseRateLabel.Hide();
			doseRateInfoLabel.Hide();
			batteryLevelLabel.Hide();
			alarmLevelLabel.Hide();
		}

		private void statusPanel_showLogDownloading()
		{
			downloadLogPictureBox.Show();
		}
		private void statusPanel_hideLogDownloading()
		{
			downloadLogPictureBox.Hide();
		}
		/// <summary>
		/// Steps to the next animation frame and wraps to 0 past the last one; with four images,
		/// index 3 steps to 0.
		/// </summary>
		private void statusPanel_updateLogDownloading()
		{
			if (++downLoadLogIconIndex >= commStatusIconLogDownloadingImages.Length)
			{
				downLoadLogIconIndex = 0;
			}
			downloadLogPictureBox.Image = commStatusIconLogDownloadingImages[downLoadLogIconIndex];
		}
		private void statusPanel_comIconsShow()
		{
			commStatusEthernetPictureBox.Show();
			commStatusWifiPictureBox.Show();
			commStatusUsbPictureBox.Show();
			commStatusMeshPictureBox.Show();
		}

		private void statusPanel_comIconsHide()
		{
			commStatusEthernetPictureBox.Hide();
			commStatusWifiPictureBox.Hide();
			commStatusUsbPictureBox.Hide();
			commStatusMeshPictureBox.Hide();
		}

		/// <summary>
		/// Each connection bit in commStatus independently picks the enabled or disabled icon. For
		/// example, a value with only the USB and mesh bits set lights those two icons.
		/// </summary>
		private void statusPanel_updateConnectionIcons(Byte commStatus)
		{
			if ((commStatus & DugsDevice.commEthernet) != 0)
			{
				commStatusEthernetPictureBox.Image = commStatusIconEthernetEnabledImage;
			}
			else
			{
				commStatusEthernetPictureBox.Image = commStatusIconEthernetDisabledImage;
			}

			if ((commStatus & DugsDevice.commWifi) != 0)
			{
				commStatusWifiPictureBox.Image = commStatusIconWifiEnabledImage;
			}
			else
			{
				commStatusWifiPictureBox.Image = commStatusIconWifiDisabledImage;
			}
			if ((commStatus & DugsDevice.commUsb) != 0)
			{
				commStatusUsbPictureBox.Image = commStatusIconUsbEnabledImage;
			}
			else
			{
				commStatusUsbPictureBox.Image = commStatusIconUsbDisabledImage;
			}

			if ((commStatus & DugsDevice.commMesh) != 0)
			{
				commStatusMeshPictureBox.Image = commStatusIconMeshEnabledImage;
			}
			else
			{
				commStatusMeshPictureBox.Image = commStatusIconMeshDisabledImage;
			}
		}

		private void doseRateLabel_Click(object sender, EventArgs e)
		{
			updateUnits();
		}

		private void backgroundImage_Paint(object sender, PaintEventArgs e)
		{

		}
		/// <summary>
		/// Handler for device database changes. When raised off the UI thread, it re-invokes itself
		/// there with the same arguments and waits. The sender must be a DugsDevice, since it is
		/// cast without a check.
		/// </summary>
		public void statusPanel_update(Object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new dugsDeviceDatabaseChangeEventHandler(statusPanel_update), new Object[] { sender, e });
			}
			else
			{
				DugsDevice d = (DugsDevice)sender;
				statusPanel_setId(d.id);
				statusPanel_setName(useSerialNumberAsDeviceName ? d.serialNumber : d.name);
				if (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 ||
					d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
				{
					// AM80x devices pass their percentage to the voltage setter, and hubs pass -1
					// to the level setter.
					statusPanel_setBatteryVoltage(d.batteryLevel_percent);
				}
				else
				{
					statusPanel_setBatteryLevel(d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub ? -1 : d.batteryLevel_percent);
				}

				statusPanel_setDose(d.getDose(), devices.getDoseText(), d.status, d.deviceType);
				statusPanel_updateConnectionIcons(d.commStatus);
				// Only Rase devices go to the GPS and combined-alarm setters; all other types hide
				// the GPS labels.
				if (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
				{
					statusPanel_setGps(d.gpsLatitude, d.gpsLongitude);
					statusPanel_setBothAlarm(d.status, d.cumulativeStatus, d.useAlarm1To9Names);
				}
				else
				{
					statusPanel_setAlarm(d.status);
					gpsLabel.Hide();
					gpsValueLabel.Hide();
				}

				// The confirm button is hidden in both branches, whatever the device type.
				if (d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAse ||
					d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse ||
					d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse ||
					d.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
				{ 

						alarmConfirmButton.Hide();
				}
				else
					alarmConfirmButton.Hide();
			}
		}
	}
}
