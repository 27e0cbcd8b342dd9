/*
 * Runs a firmware update of one device from the firmware tab and shows the device's version and
 * calibration date there. updateDevice checks the chosen file and locks the UI, then hands off to
 * updateADevice. For Rase, Hub, AM801 and AM806, updateADevice extracts each zip entry in turn
 * into the Update folder. For other types, updateADevice sends the chosen file unchanged. upgrade
 * then opens the source file and sends an init command. From there, callbacks on
 * dugsCommands.updateController drive a chain: firmwareUpdateStartPackets,
 * firmwareUpdateSendPackets once per frame, and finally controllerUpgrade_complete, which leads to
 * firmwareUpdateSuccess or firmwareUpdatingFailed. These steps share form fields such as srcFile,
 * zip, zipIndex, tempFolderPath, cancelUpdate, retryCounts, updatingDevice and
 * calibrationDateTime. When the file name carries a calibration date, success pauses for the
 * device to reboot and then writes the date through the misc command.
 */
using System.Linq;
using RensaTor;

namespace RensaTor {
    public partial class rensaTor : System.Windows.Forms.Form {

        /// <summary>
        /// Opens the file dialog with a filter matching the package format the device type expects,
        /// and returns the chosen path or an empty string on cancel.
        /// </summary>
        private string browseFile(DugsDevice.DugsDeviceTypes deviceType)
        {
            // The four zip types are the same ones that updateADevice unpacks entry by entry.
            // Every other type takes a single tgz, gz or tar file.
            if (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase
                || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
                selectUpdateFileDialog.Filter = "Zip files (*.zip)|*.zip";
            else
                selectUpdateFileDialog.Filter = "tgz, gz, tar files(*.tgz; *.gz; *.tar)|*.tgz;*.gz;*.tar";

            if (selectUpdateFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return selectUpdateFileDialog.FileName;
            }
            else
            {
                // An empty result means nothing was chosen: the Browse button leaves its text box
                // alone, and updateDevice refuses to start.
                return string.Empty;
            }
        }

        /// <summary>
        /// Handles a failed misc request made after a version reply. It detaches both one-shot
        /// handlers, marks settings as not loaded, and appends "Not Available" to the version
        /// label.
        /// </summary>
        public bool calibrateDateFailed(object o)
        {
            loadingSettings = false;
            loadedSettings = false;

            // Detaching works with a newly built delegate because delegates compare equal by
            // target and method. Without it, later misc replies would run this handler again.
            dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(calibrateDateReceived);
            dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(calibrateDateFailed);
            // Appends to the label, so it relies on the version handlers having just set the label
            // to "Version: ...". Otherwise the calibration text would pile up.
            firmwareVersionLabel.Text = string.Format("{0}    Calibration Date: Not Available", firmwareVersionLabel.Text);

            if (useSerialNumberAsDeviceName)
                firmwareDeviceIdLabel.Text = string.Format("Serial Number: Not Available");

            return true;
        }

        /// <summary>
        /// Handles the misc reply requested after a version reply. It detaches both one-shot
        /// handlers, reselects the firmware tab, and appends the device's last calibration date to
        /// the version label.
        /// </summary>
        public bool calibrateDateReceived(object o)
        {
            miscConfig miscCfg = (miscConfig)o;

            dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(calibrateDateReceived);
            dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(calibrateDateFailed);

            loadingSettings = false;
            loadedSettings = true;

            // Stores the firmware tab's index as the last selected tab and selects it again.
            lastSelectedDeviceConfigurationTab = deviceConfigurationTabControl.TabPages.IndexOf(firmwareUpdateConfigTabPage);
            deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;

            if (useSerialNumberAsDeviceName)
                firmwareDeviceIdLabel.Text = string.Format("Serial Number: {0:X8}", miscCfg.serialNumber.ToString());

            // A stored value of 0, or all bits set, is shown as factory calibration.
            // calibrateDateGet writes 0 when the calibration is reset to factory.
            if (miscCfg.lastCalibrateDate_t == 0 || miscCfg.lastCalibrateDate_t == System.UInt64.MaxValue)
            {
                firmwareVersionLabel.Text = string.Format("{0}    Calibration Date: Factory Calibration", firmwareVersionLabel.Text);
            }
            else
            {
                // The stored value is seconds added to unixEpochTime converted to local time, so a
                // value of 3600 gives one hour after that local epoch. An hour more is added when
                // the result falls in daylight saving time.
                System.DateTime lastCal = unixEpochTime.ToLocalTime().AddSeconds(miscCfg.lastCalibrateDate_t);
                if (lastCal.IsDaylightSavingTime())
                    lastCal = lastCal.AddHours(1);

                firmwareVersionLabel.Text = string.Format("{0}    Calibration Date: {1}", firmwareVersionLabel.Text, lastCal.ToString("MM\\/dd\\/yyy HH:mm"));
            }
            return true;
        }

        /// <summary>
        /// Handles a failed version request: detaches both version handlers, shows "Version: NA",
        /// and marks settings as not loaded.
        /// </summary>
        public bool firmwareUpdateVersionFailed(object o)
        {
            dugsCommands.versions.dugsCommandReceived -= new dugsCommandReceivedEventHandler(firmwareUpdateVersionReceived);
            dugsCommands.versions.dugsCommandFailed -= new dugsCommandReceivedEventHandler(firmwareUpdateVersionFailed);

            loadingSettings = false;
            loadedSettings = false;

            firmwareVersionLabel.Text = "Version: NA";

            // Even without a version, the Ase family and Rase still request the misc block, and
            // calibrateDateFailed or calibrateDateReceived then appends the calibration date.
            if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
            {
                dugsCommands.misc.dugsCommandReceived += new dugsCommandReceivedEventHandler(calibrateDateReceived);
                dugsCommands.misc.dugsCommandFailed += new dugsCommandReceivedEventHandler(calibrateDateFailed);
                dugsCommands.misc.request(devices.getCurrentDeviceId(), ref dugsUsb);
            }

            return true;
        }

        /// <summary>
        /// Handles a version reply. It detaches both version handlers, reselects the firmware tab
        /// and shows the version string, then, for calibrated types, requests the misc block for
        /// the calibration date.
        /// </summary>
        public bool firmwareUpdateVersionReceived(object o)
        {
            versionConfig versionCfg = (versionConfig)o;

            dugsCommands.versions.dugsCommandReceived -= new dugsCommandReceivedEventHandler(firmwareUpdateVersionReceived);
            dugsCommands.versions.dugsCommandFailed -= new dugsCommandReceivedEventHandler(firmwareUpdateVersionFailed);

            loadingSettings = false;
            loadedSettings = true;

            lastSelectedDeviceConfigurationTab = deviceConfigurationTabControl.TabPages.IndexOf(firmwareUpdateConfigTabPage);
            deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;

            // The Ase family shows the file system version and all other types show the sensor
            // version. The bytes are read as ASCII, and NUL characters are trimmed from both ends.
            if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
                firmwareVersionLabel.Text = string.Format("Version: {0}", System.Text.Encoding.ASCII.GetString(versionCfg.fileSystemVersion).Trim(new char[] { (char)0 }));
            else
                firmwareVersionLabel.Text = string.Format("Version: {0}", System.Text.Encoding.ASCII.GetString(versionCfg.sensorVersion).Trim(new char[] { (char)0 }));

            // Rase is in this list but not in the one above: it shows the sensor version yet still
            // gets a calibration date.
            if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse
                || devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
            {
                dugsCommands.misc.dugsCommandReceived += new dugsCommandReceivedEventHandler(calibrateDateReceived);
                dugsCommands.misc.dugsCommandFailed += new dugsCommandReceivedEventHandler(calibrateDateFailed);
                dugsCommands.misc.request(devices.getCurrentDeviceId(), ref dugsUsb);
            }

            return true;
        }

        /// <summary>
        /// Clears the update status text and warning when the user leaves the firmware tab.
        /// </summary>
        private void firmwareUpdateConfigTabPage_Leave(object sender, System.EventArgs e)
        {
            statusPanel_statusLabelClear();
            updateWarningTextBox.Visible = false;
            updatingDeviceStatusTextBox.Text = "";
            updatingDeviceStatusTextBox.Hide();

            // During an update the progress bar stays as it is, so returning to the tab still
            // shows progress.
            if (!updatingDevice)
            {
                firmwareUpdateProgressBar.Hide();
                firmwareUpdateProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Extracts the zip entry at zipIndex into tempFolderPath and returns the entry name. The
        /// caller uses that name as the destination file name on the device.
        /// </summary>
        public string zipFileInfo()
        {
            string[] fileNames = zip.FileNames.ToArray();
            string unZippedFileName = fileNames[zipIndex];

            // A leading slash is trimmed so Combine does not treat the name as rooted. For
            // example, "/bin/app.img" with folder C:\Data\Update gives C:\Data\Update\bin\app.img.
            string filePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(tempFolderPath, unZippedFileName.TrimStart(new char[] { '/' })));

            // The separator is appended so that a sibling such as "...\Update2\x" does not pass
            // the prefix test for "...\Update". An empty folder path resolves against the current
            // directory.
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(tempFolderPath) ? "." : tempFolderPath);
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                basePath += System.IO.Path.DirectorySeparatorChar;
            // An entry whose resolved path leaves the folder, such as "../x", throws before any
            // file is written.
            if (!filePath.StartsWith(basePath, System.StringComparison.OrdinalIgnoreCase))
                throw new System.IO.IOException(string.Format("Zip entry is outside the update folder: {0}", unZippedFileName));

            // Copies the entry's content to the resolved path. Both streams are closed by the
            // using blocks before the name is returned.
            ZipArchive.ZipFileInfo zipFileInfo = zip.GetFile(unZippedFileName);
            using (System.IO.Stream arcFileStream = zipFileInfo.GetStream(System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (System.IO.FileStream newFileStream = System.IO.File.OpenWrite(filePath))
                arcFileStream.CopyTo(newFileStream);

            return unZippedFileName;
        }

        /// <summary>
        /// Prepares the source and destination for one device and starts the transfer through
        /// upgrade. Zip packages are unpacked one entry at a time, and other packages are sent from
        /// the user's file to a fixed path on the device.
        /// </summary>
        public void updateADevice(DugsDevice.DugsDeviceTypes deviceType, uint deviceId, bool connectedByUsb, string upgradeFileName)
        {
            string destFileName, srcFileName;
            uint packetSize;

            // updatingDeviceId is the id that upgrade, the retry path and the reset command all
            // address. zip and tempFolderPath are cleared first, so a non-zip update is not
            // mistaken for a zip update later in the chain.
            updatingDeviceId = deviceId;
            zip = null;
            tempFolderPath = string.Empty;

            statusPanel_idMessage(statusMessages.updateDeviceMsg, deviceId);
            if (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub 
                || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806) {
                // The Update folder under the common app data directory holds the extracted
                // entries.
                tempFolderPath = string.Format("{0}\\Update", Constants.RensaTorCommonAppDataDir);
                
                System.IO.DirectoryInfo tmpDir = new System.IO.DirectoryInfo(tempFolderPath);
                // The folder is never created here. updateFirmwareCleanUp recreates it after
                // deleting it, so the next zip update still finds it.
                if(!tmpDir.Exists)
                    throw new System.IO.DirectoryNotFoundException(tempFolderPath);

                // The folder is emptied so files left from an earlier update cannot mix with this
                // package's entries.
                foreach (System.IO.FileInfo file in tmpDir.GetFiles()) file.Delete();
                foreach (System.IO.DirectoryInfo subDirectory in tmpDir.GetDirectories()) subDirectory.Delete(true);

                zip = ZipArchive.OpenOnFile(upgradeFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                // Starts at the first entry, and firmwareUpdateSendPackets advances zipIndex after
                // each file completes.
                zipIndex = 0;
                destFileName = zipFileInfo();
               
                // Builds the same full path that zipFileInfo wrote the entry to.
                srcFileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(tempFolderPath, destFileName.TrimStart(new char[] { '/' })));
                // Zip packages always go in 64-byte frames, whatever the connection.
                packetSize = 64;
            }
            else {
                destFileName = "/home/update/local/update.tgz";
                srcFileName = upgradeFileName;
                // The tgz is sent in 1500-byte frames over USB and 64-byte frames otherwise. For
                // example, a 3000-byte file is 2 frames over USB but 47 frames otherwise.
                packetSize = connectedByUsb ? 1500u : 64u;
            }
            // The calibration date is parsed from the user's file name before the transfer, so
            // firmwareUpdateSuccess knows whether to write it afterwards.
            upgradeTypeCheck(upgradeFileName);
            upgrade(deviceType, destFileName, srcFileName, packetSize);        
        }

        /// <summary>
        /// Entry point for updating the current device with the given file. It asks for
        /// confirmation when the device is not on USB, locks the UI, records the expected version,
        /// and starts updateADevice.
        /// </summary>
        public void updateDevice(string fileName)
        {
            zip = null;
            tempFolderPath = string.Empty;

            //add a popup window to decide whether you want to continue or not since this may take a while to upload
            if (!devices.currentDeviceConnectedUsb())
            {
                // Answering No reports a failure through upgradeFailedHandler without starting
                // anything.
                if (System.Windows.Forms.MessageBox.Show("This may take a while.  Do you wish to proceed?", "Device not connected by USB.", System.Windows.Forms.MessageBoxButtons.YesNo) 
                    == System.Windows.Forms.DialogResult.No) {

                    upgradeFailedHandler(null);
                    return;
                }
            }

            // An empty name, as returned by a cancelled browse, shows a prompt instead of
            // updating.
            if (fileName.Length > 0)
            {
                // These controls stay disabled until firmwareUpdateVersionCheckReceived,
                // firmwareUpdateSingleSuccess or firmwareUpdateSingleFailed enables them again.
                restoreToFactoryCalibrationButton.Enabled = false;
                firmwareUpdateButton.Enabled = false;
                mainTabControl.Enabled = false;
                deviceConfigurationTabControl.Enabled = false;

                // The updatingDevice flag keeps a second start from running while a transfer is
                // already in progress.
                if (!updatingDevice)
                {
                    updatingDevice = true;
                    updatingDeviceStatusTextBox.ForeColor = System.Drawing.Color.Blue;
                    statusPanel_idMessage(statusMessages.updateDeviceMsg, devices.getCurrentDeviceId());
                    updatingDeviceStatusTextBox.Text = string.Format("Updating Device {0:X8}", devices.getCurrentDeviceId());
                    updateWarningTextBox.Visible = true;

                    if (checkVersion)
                    {
                        // The version is the 4 digits just before the last underscore of the file
                        // name.
                        int versionStrIndex = fileName.LastIndexOf('_');
                        // For example, in "fw_1234_a.tgz" the last underscore is at index 7, so
                        // the substring from 3 of length 4 is "1234". Requiring the index to be at
                        // least 4 keeps the start from going negative.
                        if (versionStrIndex >= 4)
                        {
                            // If parsing fails, TryParse sets newVersion to 0.
                            System.UInt64.TryParse(fileName.Substring(versionStrIndex - 4, 4), out newVersion);
                        }
                    }

                    updateADevice(devices.getCurrentDeviceType(), devices.getCurrentDeviceId(), devices.currentDeviceConnectedUsb(), fileName);
                }
            } else {
                statusPanel_statusLabelClear();
                System.Windows.Forms.MessageBox.Show("Need to select a file in order to update.");
            }
        }

        /// <summary>
        /// Handles the version reply after an update. It refreshes the labels through
        /// firmwareUpdateVersionReceived, reports success or failure, and unlocks the UI.
        /// </summary>
        public bool firmwareUpdateVersionCheckReceived(object o)
        {
            versionConfig versionCfg = (versionConfig)o;

            // This call also detaches the version handlers and may start the calibration date
            // request.
            firmwareUpdateVersionReceived(o);

            if (checkVersion)
            {
                // Success requires the first four bytes of the file system version, read by
                // fetchBigEndianUint32, to equal the number parsed from the file name. For
                // example, 1234 must match newVersion 1234.
                if (versionCfg.fetchBigEndianUint32(versionCfg.fileSystemVersion, 0, 4) == newVersion)
                    statusPanel_message(statusMessages.updateSuccessMsg);
                else
                    statusPanel_message(statusMessages.updateFailedMsg);
            }
            else
                statusPanel_message(statusMessages.updateSuccessMsg);

            // Undoes the UI lock made in updateDevice.
            firmwareUpdateProgressBar.Hide();
            updateWarningTextBox.Visible = false;
            updatingDevice = false;
            firmwareUpdateButton.Enabled = true;
            mainTabControl.Enabled = true;
            deviceConfigurationTabControl.Enabled = true;

            return true;
        }

        /// <summary>
        /// Sets calibrationDateTime from a date tag in the file name, or leaves it at
        /// unixEpochTime, which the rest of the chain treats as "no date to write".
        /// </summary>
        public void upgradeTypeCheck(string sourceFilename)
        {
            calibrationDateTime = unixEpochTime;

            // Looks for the Ase calibration suffix first and falls back to the Rase suffix.
            int upgradeTypeIndex = sourceFilename.LastIndexOf(aseCalibrationFileSuffix);
            if (upgradeTypeIndex < 0)
            {
                upgradeTypeIndex = sourceFilename.LastIndexOf(raseCalibrationFileSuffix);
            }
            
            // Both the suffix and the tag must be found past position 0. A name without them
            // leaves the epoch value in place.
            if (upgradeTypeIndex > 0)
            {
                int dateIndex = sourceFilename.LastIndexOf(calibrationDateTag);

                if (dateIndex > 0)
                {
                    dateIndex += calibrationDateTag.Length;
                    // The date is the text between the end of the tag and the start of the suffix.
                    // For example, tag, then "1600000000", then suffix gives unixEpochTime plus
                    // 1600000000 seconds.
                    string unixTimeStr = sourceFilename.Substring(dateIndex, upgradeTypeIndex - dateIndex);

                    try
                    {
                        // Non-numeric or overflowing text is caught and leaves the epoch value, so
                        // no date is written.
                        System.UInt64 unixTime = System.Convert.ToUInt64(unixTimeStr);
                        calibrationDateTime = (unixEpochTime.AddSeconds(unixTime));
                    }
                    catch (System.Exception)
                    {
                        calibrationDateTime = unixEpochTime;
                    }
                }
            }
        }

        /// <summary>
        /// Opens one source file and sends the init command that starts the frame exchange. It is
        /// called once per file, including once per zip entry.
        /// </summary>
        public void upgrade(DugsDevice.DugsDeviceTypes deviceTypeToUpgrade, string destFilename, string sourceFilename, uint packetSize)
        {
            // A multi-entry zip reports which file is being sent, numbered from 1.
            if (zip != null && zip.Files.Count() > 1) {
                statusPanel_idMessage(statusMessages.updateFileMsg, zipIndex+1);
            }
            else {
                statusPanel_message(statusMessages.updateDeviceMsg);
            }

            // Frame number 0 marks the first frame, which firmwareUpdateSendPackets accepts
            // without checking the reply's frame number.
            dugsCommands.updateController.frameNumber = 0;
            frameFilePacketSize = packetSize;

            // srcFile is shared with the frame sender, which closes it at end of file.
            // firmwareUpdatingFailed and firmwareUpdatingCancel also close it.
            srcFile = System.IO.File.OpenRead(sourceFilename);
            srcFile.Seek(0, System.IO.SeekOrigin.Begin);

            if (updatefirmwareProgressBar != null)
            {
                // The maximum is the number of frames plus one. For example, 1000 bytes in 64-byte
                // frames gives 15 + 1 = 16, matching the 16 frames actually sent.
                updatefirmwareProgressBar.Maximum = (int)(srcFile.Length / packetSize) + 1;
                updatefirmwareProgressBar.Step = 1;
                updatefirmwareProgressBar.Show();
            }
            cancelUpdate = false;
            retryCounts = 0;
            upgradeDeviceType = deviceTypeToUpgrade;

            // The handlers are assigned, not added, so they replace any handler left from the
            // previous file or step.
            dugsCommands.updateController.dugsCommandReceived = new dugsCommandReceivedEventHandler(firmwareUpdateStartPackets);
            dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdateInitFailed);
            dugsCommands.updateController.sourceId = updatingDeviceId;
            dugsCommands.updateController.fileSize = (uint)srcFile.Length;

            // The destination name is the zip entry name or the fixed tgz path set by
            // updateADevice.
            dugsCommands.updateController.setFileName(destFilename);
            // The flag is true only for Rase, here and on each retry.
            dugsCommands.updateController.controllerUpgrade_init(upgradeDeviceType==DugsDevice.DugsDeviceTypes.dugsDeviceRase, ref dugsUsb);
        }

        /// <summary>
        /// Handles a failed or unacknowledged init and retries it. With retryCounts starting at 0,
        /// failures 1 to 5 retry, and the sixth gives 6 &gt; 5 and ends the update. A cancel ends
        /// it at once.
        /// </summary>
        public bool firmwareUpdateInitFailed(object o)
        {
            if (cancelUpdate || (++retryCounts) > 5) {
                firmwareUpdatingFailed(o);
            } else {
                // A retried init that succeeds goes straight to firmwareUpdateSendPackets, which
                // sends the first frame because frameNumber is still 0.
                dugsCommands.updateController.dugsCommandReceived = new dugsCommandReceivedEventHandler(firmwareUpdateSendPackets);
                dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdateInitFailed);
                dugsCommands.updateController.sourceId = updatingDeviceId;
                dugsCommands.updateController.controllerUpgrade_init(upgradeDeviceType==DugsDevice.DugsDeviceTypes.dugsDeviceRase, ref dugsUsb);
            }
            return true;
        }

        /// <summary>
        /// Handles the reply to the first init. A reply without an ACK counts as a failed init; an
        /// ACK resets the retry count and sends the first frame.
        /// </summary>
        public bool firmwareUpdateStartPackets(object o)
        {
            if (!dugsCommands.updateController.ackReceived) {
                firmwareUpdateInitFailed(o);
            } else {
                retryCounts = 0;
                firmwareUpdateSendPackets(o);
            }
            return true;
        }

        /// <summary>
        /// Resends the last frame after a NAK or failure. retries is set to 5 before each new
        /// frame, and the pre-decrement gives 4 resends (5→4, 4→3, 3→2, 2→1); the failure at 1→0
        /// ends the update.
        /// </summary>
        public bool firmwareUpdateSendFailedPackets(object o)
        {
            if (!cancelUpdate && --dugsCommands.updateController.retries > 0)
            {
                // frameNumber was already advanced after sending, so the frame being resent is
                // frameNumber - 1.
                System.Console.WriteLine("Resending packet {0}\n", dugsCommands.updateController.frameNumber-1);

                dugsCommands.updateController.dugsCommandReceived = new dugsCommandReceivedEventHandler(firmwareUpdateSendPackets);
                dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdateSendFailedPackets);
                dugsCommands.updateController.controllerUpgrade_resend(ref dugsUsb);
            } else {
                firmwareUpdatingFailed(o);
            }
            return true;
        }

        /// <summary>
        /// Handles the reply to each frame. After an ACK it sends the next chunk of srcFile. At end
        /// of file it moves to the next zip entry, or sends the completion command.
        /// </summary>
        public bool firmwareUpdateSendPackets(object o)
        {
            controllerUpdate updater = (controllerUpdate)o;
            
            if (cancelUpdate || !updater.ackReceived) {
                System.Console.WriteLine("NAK received\n");
                firmwareUpdateSendFailedPackets(o);
            } else {
                retryCounts = 0;
                if (srcFile.Position < srcFile.Length) {
                    System.Console.WriteLine("RX nextNumber = {0}  Expecting Number = {1}\n", updater.rxFrameNumber, dugsCommands.updateController.frameNumber);
                    // Before sending frame k, rxFrameNumber is set to k + 1 and frameNumber
                    // becomes k + 1, so the ACK for frame k must carry k + 1. The first frame
                    // skips this check.
                    if (updater.rxFrameNumber == dugsCommands.updateController.frameNumber || dugsCommands.updateController.frameNumber == 0) {
                        // The last chunk is shorter. For example, 1000 bytes in 64-byte frames
                        // leaves 40 bytes at offset 960.
                        readSize = (uint)(srcFile.Length - srcFile.Position);
                        if (readSize > frameFilePacketSize) {
                            readSize = frameFilePacketSize;
                        }

                        srcFile.Read(filePacket, 0, (int)readSize);

                        // Each new frame gets a fresh budget of resends in
                        // firmwareUpdateSendFailedPackets.
                        dugsCommands.updateController.retries = 5;
                        dugsCommands.updateController.dugsCommandReceived = new dugsCommandReceivedEventHandler(firmwareUpdateSendPackets);
                        dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdateSendFailedPackets);
                        dugsCommands.updateController.rxFrameNumber = dugsCommands.updateController.frameNumber + 1;
                        dugsCommands.updateController.controllerUpgrade_fileFrame(ref dugsUsb, filePacket, readSize, frameFilePacketSize);

                        dugsCommands.updateController.frameNumber++;
                        if (updatefirmwareProgressBar != null)
                            updatefirmwareProgressBar.Value = (int)dugsCommands.updateController.frameNumber;
                    } else {
                        // No frame is sent on a mismatch; only the failure handler is pointed at
                        // the resend path.
                        System.Console.WriteLine("frame number is incorrect\n");
                        dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdateSendFailedPackets);
                    }
                } else {
                    // End of file: the source is closed before it is deleted or replaced by the
                    // next entry.
                    srcFile.Close();

                    if (zip != null)
                    {
                        // The extracted entry is removed once it has been sent, so the Update
                        // folder holds only the entry in progress.
                        System.IO.File.Delete(srcFile.Name);
                        zipIndex++;

                        // The next entry goes through upgrade, which resets frameNumber and sends
                        // a new init for that file.
                        if (zipIndex < zip.Files.Count())
                        {
                            string destFileName = zipFileInfo();
                            string srcFileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(tempFolderPath, destFileName.TrimStart(new char[] { '/' })));
                            upgrade(upgradeDeviceType, destFileName, srcFileName, frameFilePacketSize);
                        }
                        else
                        {
                            // After the last entry the zip is closed, and the device is told the
                            // transfer is complete.
                            zip.Dispose();
                            zip = null;

                            dugsCommands.updateController.dugsCommandReceived = new dugsCommandReceivedEventHandler(firmwareUpdateSuccess);
                            dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdatingFailed);
                            dugsCommands.updateController.controllerUpgrade_complete(ref dugsUsb);
                        }
                    }
                    else
                    {
                           // A single tgz needs only the completion command once its last frame is
                           // acknowledged.
                           dugsCommands.updateController.dugsCommandReceived = new dugsCommandReceivedEventHandler(firmwareUpdateSuccess);
                           dugsCommands.updateController.dugsCommandFailed = new dugsCommandReceivedEventHandler(firmwareUpdatingFailed);
                           dugsCommands.updateController.controllerUpgrade_complete(ref dugsUsb);
                    }
                }
            }
            return true;
        }

        public void updateFirmwareCleanUp()
        {
            // Only zip packages are extracted into tempFolderPath. A tgz is read in place from the
            // user's file and is left alone. The folder itself stays for the next zip update.
            if (zip != null && System.IO.Directory.Exists(tempFolderPath))
            {
                    System.IO.Directory.Delete(tempFolderPath, true);
                    // Recreating the folder keeps updateADevice's existence check passing for the
                    // next zip update.
                    System.IO.Directory.CreateDirectory(tempFolderPath);
            }
            // Releases the package and clears zip, so a later call or a non-zip update does not
            // treat the transfer as zip-based.
            if (zip != null)
            {
                zip.Dispose();
                zip = null;
            }
        }
        /// <summary>
        /// Ends a failed transfer. It closes the source, clears the extracted files, drops any
        /// pending calibration date, sends a reset command to the device, and reports the failure.
        /// </summary>
        public bool firmwareUpdatingFailed(object o)
        {
            srcFile.Close();
            updateFirmwareCleanUp();
            
            // Resetting to the epoch value keeps a later success path from writing the calibration
            // date parsed for this file.
            calibrationDateTime = unixEpochTime;
            // The systemControl command goes with resetDevice 1 and clearSettings 0, and with no
            // handlers, so its reply is not awaited.
            dugsCommands.systemControl.resetDevice = 1;
            dugsCommands.systemControl.clearSettings = 0;
            dugsCommands.systemControl.dugsCommandReceived = null;
            dugsCommands.systemControl.dugsCommandFailed = null;
            dugsCommands.systemControl.sourceId = updatingDeviceId;
            dugsCommands.systemControl.destId = 0;
            dugsCommands.systemControl.create(ref dugsUsb, 0);


            upgradeFailedHandler(o);
            return true;
        }

        /// <summary>
        /// Stops an update from the UI. It closes the source, clears the extracted files and sends
        /// the same reset command as the failure path, but calls no failure handler.
        /// </summary>
        public void firmwareUpdatingCancel()
        {
            // cancelUpdate makes firmwareUpdateInitFailed, firmwareUpdateSendPackets and
            // firmwareUpdateSendFailedPackets treat the next reply as a failure, which ends the
            // chain in firmwareUpdatingFailed.
            cancelUpdate = true;
            srcFile.Close();
            updateFirmwareCleanUp();

            dugsCommands.systemControl.resetDevice = 1;
            dugsCommands.systemControl.clearSettings = 0;
            dugsCommands.systemControl.dugsCommandReceived = null;
            dugsCommands.systemControl.dugsCommandFailed = null;
            dugsCommands.systemControl.sourceId = updatingDeviceId;
            dugsCommands.systemControl.destId = 0;
            dugsCommands.systemControl.create(ref dugsUsb, 0);
        }

        /// <summary>
        /// Checks whether the reboot pause after a successful transfer is over. It then writes the
        /// calibration date or reports success, and otherwise shows the remaining seconds.
        /// </summary>
        public void updatePauseStatus()
        {
            // The pause ends when updatePauseTick reaches 0, or when the device has reported a
            // reading later than upgradeLastReading, which is its last reading before the update
            // plus 60 seconds.
            if (updatePauseTick == 0 || upgradeLastReading.CompareTo(deviceUpdated.lastUpdatePc_dateTime) < 0)
            {
                updatePauseTick = 0;
                if (updateDelayLabel != null)
                {
                    updateDelayLabel.Text = "";
                    updateDelayLabel.Hide();
                }
                // updatingDevice is set back to true while the calibration date is written;
                // firmwareUpdateSuccess cleared it for the pause.
                updatingDevice = true;

                // A date other than the epoch value came from the file name, so it must be
                // written. The misc block is read first, and calibrateDateGet then writes it.
                if (calibrationDateTime != unixEpochTime)
                {
                    dugsCommands.misc.retries = 3;
                    dugsCommands.misc.dugsCommandReceived += new dugsCommandReceivedEventHandler(calibrateDateGet);
                    dugsCommands.misc.dugsCommandFailed += new dugsCommandReceivedEventHandler(calibrateDateGetFailed);
                    dugsCommands.misc.request(deviceUpdated.id, ref dugsUsb);
                }
                else
                {
                    upgradeSuccessHandler(null);
                }
            }
            else
            {
                // The countdown is measured against upgradeFinish, using minutes and seconds only.
                // For example, 2 min 5 s shows 125 seconds.
                System.TimeSpan tickRemaining = upgradeFinish.Subtract(System.DateTime.Now);

                if (updateDelayLabel != null)
                    updateDelayLabel.Text = string.Format("Pausing for device {0:X8}: {1} to reboot for ", deviceUpdated.id,
                        useSerialNumberAsDeviceName ? (deviceUpdated.serialNumber) : (deviceUpdated.name)) +
                        ((tickRemaining.Minutes * 60) + (tickRemaining.Seconds)).ToString() + " seconds";
            }
        }

        /// <summary>
        /// Handles the reply to the calibration date write: detaches its handlers and reports
        /// success.
        /// </summary>
        public bool calibrateDateSetSuccess(object o)
        {
            System.Console.WriteLine("CalibarteDateSetSuccess\r\n");
            dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(calibrateDateSetSuccess);
            dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(calibrateDateSetFailed);

            upgradeSuccessHandler(o);
            return true;
        }

        /// <summary>
        /// Handles a failed calibration date write: detaches its handlers and reports failure.
        /// </summary>
        public bool calibrateDateSetFailed(object o)
        {
            System.Console.WriteLine("CalibarteDateSetFailed\r\n");
            dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(calibrateDateSetSuccess);
            dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(calibrateDateSetFailed);

            upgradeFailedHandler(o);
            return true;
        }

        /// <summary>
        /// Handles a failed misc read before the calibration date write: detaches its handlers and
        /// reports failure.
        /// </summary>
        public bool calibrateDateGetFailed(object o)
        {
            System.Console.WriteLine("CalibarteDateGetFailed\r\n");
            dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(calibrateDateGet);
            dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(calibrateDateGetFailed);

            upgradeFailedHandler(o);
            return true;
        }
        /// <summary>
        /// Handles the misc read after the reboot pause. It writes the new calibration date back to
        /// the device that answered.
        /// </summary>
        public bool calibrateDateGet(object o)
        {
            System.Console.WriteLine("CalibarteDateGet\r\n");
            miscConfig miscCfg = (miscConfig)o;

            dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(calibrateDateGet);
            dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(calibrateDateGetFailed);

            // A factory reset is written as 0, which calibrateDateReceived then shows as factory
            // calibration.
            if (calibrationDateTime == resetToFactoryDateTime)
            {
                dugsCommands.misc.lastCalibrateDate_t = 0;
            }
            else
            {
                // Other dates are written as whole seconds since unixEpochTime. For example, epoch
                // plus 90 s is written as 90.
                System.TimeSpan t = calibrationDateTime - unixEpochTime;
                dugsCommands.misc.lastCalibrateDate_t = System.Convert.ToUInt64(t.TotalSeconds);
            }
            // The handlers are assigned here, replacing the read handlers, so only the write's
            // reply is handled.
            dugsCommands.misc.dugsCommandReceived = new dugsCommandReceivedEventHandler(calibrateDateSetSuccess);
            dugsCommands.misc.dugsCommandFailed = new dugsCommandReceivedEventHandler(calibrateDateSetFailed);
            dugsCommands.misc.retries = 1;
            // The write is addressed to the device that sent the misc reply.
            dugsCommands.misc.sourceId = miscCfg.sourceId;
            dugsCommands.misc.create(ref dugsUsb, 0);

            return true;
        }

        /// <summary>
        /// Handles the device's reply to the completion command. It clears the extracted files,
        /// then reports success or starts the reboot pause that comes before writing the
        /// calibration date.
        /// </summary>
        public bool firmwareUpdateSuccess(object o)
        {
            // sourceId still holds updatingDeviceId, set in upgrade.
            uint deviceId = dugsCommands.updateController.sourceId;

            updateFirmwareCleanUp();

            deviceUpdated = devices.find(deviceId);
            // If the device is no longer in the list, neither handler is called here.
            if (deviceUpdated != null)
            {
                if (calibrationDateTime == unixEpochTime)
                {
                    upgradeSuccessHandler(o);
                }
                else
                {

                    // updatingDevice is cleared during the pause, and updatePauseStatus sets it
                    // again when the pause ends. The pause is counted in timer ticks, for example
                    // 60000 ms / 500 ms interval = 120 ticks.
                    updatingDevice = false;

                    // time this update so we can wait to complete the calibration date set after the device is listening 
                    // again for external commands.
                    upgradeFinish = System.DateTime.Now;
                    upgradeFinish = upgradeFinish.AddMinutes(maxReboot_min);

                    // This is the last reading at the original time that we expect to come.
                    upgradeLastReading = deviceUpdated.lastUpdatePc_dateTime;
                    upgradeLastReading = upgradeLastReading.AddSeconds(60);

                    // Assume 1 minute (Rase, Hub) or 3 minutes to complete the upgrade, counted in timer ticks.
                    updatePauseTick = ((deviceUpdated.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase ||
                        deviceUpdated.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub) ? upgradePauseDurrationShort_ms : upgradePauseDurrationLong_ms) 
                        / iconToggleTimer.Interval;
                }
                System.Console.WriteLine("FoundDevice comStatus = {0:X}\n", deviceUpdated.commStatus);
                // A USB-connected device outside the Ase family is asked to be unplugged and
                // reinserted.
                if ((deviceUpdated.commStatus & DugsDevice.commUsb) == DugsDevice.commUsb
                    && deviceUpdated.deviceType != DugsDevice.DugsDeviceTypes.dugsDeviceAse
                    && deviceUpdated.deviceType != DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                    && deviceUpdated.deviceType != DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse
                    && deviceUpdated.deviceType != DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
                    System.Windows.Forms.MessageBox.Show(unplugAndReinsertMessage);
            }

            return true;
        }

        /// <summary>
        /// Restores the UI after a successful single-device update and returns to the settings
        /// page.
        /// </summary>
        public bool firmwareUpdateSingleSuccess(object o)
        {
            updatefirmwareProgressBar.Hide();

            // Only calibrated types, the Ase family and Rase, can restore factory calibration.
            switch (devices.getCurrentDeviceType())
            {
                case DugsDevice.DugsDeviceTypes.dugsDeviceAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceRase:
                   restoreToFactoryCalibrationButton.Enabled = true;
                    break;
                default:
                    restoreToFactoryCalibrationButton.Enabled = false;
                    break;
            }
        

            updateWarningTextBox.Visible = false;
            updatingDevice = false;
            firmwareUpdateButton.Enabled = true;
            mainTabControl.Enabled = true;
            deviceConfigurationTabControl.Enabled = true;
            statusPanel_message(statusMessages.updateSuccessMsg);
            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);

            return true;
        }

        /// <summary>
        /// Restores the UI after a failed single-device update, resets the progress bar, and
        /// returns to the settings page.
        /// </summary>
        public bool firmwareUpdateSingleFailed(object o)
        {
            switch (devices.getCurrentDeviceType())
            {
                case DugsDevice.DugsDeviceTypes.dugsDeviceAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceRase:
                    restoreToFactoryCalibrationButton.Enabled = true;
                    break;
                default:
                    restoreToFactoryCalibrationButton.Enabled = false;
                    break;
            }
            updateWarningTextBox.Visible = false;
            updatingDevice = false;
            firmwareUpdateButton.Enabled = true;
            mainTabControl.Enabled = true;
            deviceConfigurationTabControl.Enabled = true;
            firmwareUpdateProgressBar.Hide();
            firmwareUpdateProgressBar.Value = 0;
            statusPanel_message(statusMessages.updateFailedMsg);
            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);

            return true;
        }

        /// <summary>
        /// Shows the chosen path in the text box; a cancelled dialog leaves the text box unchanged.
        /// </summary>
        private void firmwareUpdateConfigTabPageBrowseButton_Click(object sender, System.EventArgs e)
        {
            string fileName = browseFile(devices.getCurrentDeviceType());

            if (!string.IsNullOrWhiteSpace(fileName))
            {
                selectUpdateFileTextBox.Text = fileName;
            }
        }

        private void firmwareUpdateConfigTabPage_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Each repaint copies the dialog's last file name into the text box, so the box
            // follows the dialog after every browse.
            selectUpdateFileTextBox.Text = selectUpdateFileDialog.FileName;
        }

        /// <summary>
        /// On entering the tab, hides an idle progress bar and sets whether factory calibration can
        /// be restored.
        /// </summary>
        private void firmwareUpdateConfigTabPage_Enter(object sender, System.EventArgs e)
        {

            if (!updatingDevice)
            {
                firmwareUpdateProgressBar.Hide();
            }

            switch (devices.getCurrentDeviceType())
            {
                case DugsDevice.DugsDeviceTypes.dugsDeviceAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse:
                case DugsDevice.DugsDeviceTypes.dugsDeviceRase:
                    // The button is enabled only for calibrated types, and stays disabled while an
                    // update is running.
                    restoreToFactoryCalibrationButton.Enabled = !updatingDevice;
                    break;
                default:
                    restoreToFactoryCalibrationButton.Enabled = false;
                    break;
            }
        }

      
    }

}
