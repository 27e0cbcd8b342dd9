/*
 * Runs the Mesh tab: shows a meshConfig reply in the controls, sends a mesh command to the device,
 * and reports accepted settings to the server. meshSubmitSettings fills the shared
 * dugsCommands.mesh object and sends it with three tries. The primary key comes from
 * createShaSecurityToken(customerId), and the secondary key is parsed from sixteen hex text boxes.
 * The channel is the one value tracked across calls. dugsCommands.mesh.rfChannel holds a requested
 * channel until meshConfigSuccess copies it into lastRfChannel and the registry, or a failure path
 * puts the earlier value back. A success also posts the settings to serverUrl on a background
 * thread.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Threading;
using System.Net;
using System.Windows.Forms;


namespace RensaTor
{
    public partial class rensaTor
    {
        //*************************** Mesh Setup *****************
        //--- Mesh Settings
        public bool meshLoadControls(object o)
        {
            // A reply may come from a thread other than the form's. Invoke reruns this method
            // there with the same argument and waits, so the controls are only touched on the UI
            // thread.
            if (this.InvokeRequired)
                this.Invoke(new dugsCommandReceivedEventHandler(meshLoadControls), new object[] { o });
            else
            {
                // limit range to what's printed on the menu
                meshConfig cfg = (meshConfig)o;

                //Show/Hide Mesh Settings
                meshKeyUpdateCheckBox.Hide();
                // The channel is clamped to 11..rfChannel_max, written back into cfg, and then
                // turned into a list index. For example, 9 becomes 11 at index 0, 15 gives index
                // 4, and anything above the maximum shows as the maximum.
                if ((cfg.rfChannel - 11) < 0) { cfg.rfChannel = 11; }
                else if (cfg.rfChannel > meshConfig.rfChannel_max) { cfg.rfChannel = meshConfig.rfChannel_max; }
                meshChannelComboBox.SelectedIndex = cfg.rfChannel - 11;
                // Any tx power above 0 shows as mesh enabled; meshSubmitSettings maps the two
                // buttons back to 100 and 0.
                meshEnabledRadioButton.Checked = (cfg.rfTxPower > 0)?true:false;
                meshDisabledRadioButton.Checked = (cfg.rfTxPower <= 0)?true:false;
                // always enabled
                meshEncryptionEnabledRadioButton.Checked = true;
                meshEncryptionDisabledRadioButton.Checked = !meshEncryptionEnabledRadioButton.Checked;

                // Each key byte is shown as lowercase hex without a leading zero, so 0x0A shows as
                // a and 0x3C as 3c.
                meshPrimaryKey0TextBox.Text = Convert.ToString(cfg.rfEncryptKey[0], 16);
                meshPrimaryKey1TextBox.Text = Convert.ToString(cfg.rfEncryptKey[1], 16);
                meshPrimaryKey2TextBox.Text = Convert.ToString(cfg.rfEncryptKey[2], 16);
                meshPrimaryKey3TextBox.Text = Convert.ToString(cfg.rfEncryptKey[3], 16);
                meshPrimaryKey4TextBox.Text = Convert.ToString(cfg.rfEncryptKey[4], 16);
                meshPrimaryKey5TextBox.Text = Convert.ToString(cfg.rfEncryptKey[5], 16);
                meshPrimaryKey6TextBox.Text = Convert.ToString(cfg.rfEncryptKey[6], 16);
                meshPrimaryKey7TextBox.Text = Convert.ToString(cfg.rfEncryptKey[7], 16);
                meshPrimaryKey8TextBox.Text = Convert.ToString(cfg.rfEncryptKey[8], 16);
                meshPrimaryKey9TextBox.Text = Convert.ToString(cfg.rfEncryptKey[9], 16);
                meshPrimaryKey10TextBox.Text = Convert.ToString(cfg.rfEncryptKey[10], 16);
                meshPrimaryKey11TextBox.Text = Convert.ToString(cfg.rfEncryptKey[11], 16);
                meshPrimaryKey12TextBox.Text = Convert.ToString(cfg.rfEncryptKey[12], 16);
                meshPrimaryKey13TextBox.Text = Convert.ToString(cfg.rfEncryptKey[13], 16);
                meshPrimaryKey14TextBox.Text = Convert.ToString(cfg.rfEncryptKey[14], 16);
                meshPrimaryKey15TextBox.Text = Convert.ToString(cfg.rfEncryptKey[15], 16);

                // meshSubmitSettings reads back only these backup-key boxes; the primary-key boxes
                // are for display only.
                meshSecondaryKey0TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[0], 16);
                meshSecondaryKey1TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[1], 16);
                meshSecondaryKey2TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[2], 16);
                meshSecondaryKey3TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[3], 16);
                meshSecondaryKey4TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[4], 16);
                meshSecondaryKey5TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[5], 16);
                meshSecondaryKey6TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[6], 16);
                meshSecondaryKey7TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[7], 16);
                meshSecondaryKey8TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[8], 16);
                meshSecondaryKey9TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[9], 16);
                meshSecondaryKey10TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[10], 16);
                meshSecondaryKey11TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[11], 16);
                meshSecondaryKey12TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[12], 16);
                meshSecondaryKey13TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[13], 16);
                meshSecondaryKey14TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[14], 16);
                meshSecondaryKey15TextBox.Text = Convert.ToString(cfg.rfBackupEncryptKey[15], 16);

                meshPowerSaveEnabledRadioButton.Checked = (cfg.rfPowerSaveMode > 0)?true:false;
                meshPowerSaveDisabledRadioButton.Checked = !meshPowerSaveEnabledRadioButton.Checked;

                // Submit becomes available once a configuration from the device has been shown.
                rfSubmitButton.Enabled = true;
            }
            return(true);
        }

        private void meshLoadDefaultsButton_Click(object sender, EventArgs e)
        {
            meshLoadDefaults();
        }

        //Show/Hide Encryption Settings
        private void meshEncryptionDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // If buttons are disabled then don't display their description and resize the group box
            // to exactly fit the radio buttons.
            if (meshEncryptionDisabledRadioButton.Checked)
            {
                meshEncryptionGroupBox.Height = meshEncryptionGroupBoxDisabled;
            }
            else
            {
                meshEncryptionGroupBox.Height = meshEncryptionGroupBoxEnabled;
            }
        }

        //Show/Hide Mesh Settings
        private void meshDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The key update checkbox stays hidden in both branches; only the channel label and
            // list follow the radio button.
            if (meshDisabledRadioButton.Checked)
            {
                meshChannelLabel.Hide();
                meshChannelComboBox.Hide();
                meshKeyUpdateCheckBox.Hide();
            }
            else
            {
                meshChannelLabel.Show();
                meshChannelComboBox.Show();
                meshKeyUpdateCheckBox.Hide();
            }
        }

        //Display all enabled/disabled settings
        private void meshGroupBox_Paint(object sender, PaintEventArgs e)
        {
            // This update isn't done automatically when outer radio button is turned off. 
            // I just trigger the desired functionality directly.
            meshEncryptionDisabledRadioButton_CheckedChanged(sender, e);
        }

        // submit the settings
        private void rfSubmitButton_Click(object sender, EventArgs e)
        {
            // Enabled is false while a mesh command is outstanding, so a click during that time
            // starts nothing.
            if(rfSubmitButton.Enabled)
                meshSubmitSettings();
        }

        //--- Send the mesh configuration items in the Mesh tab to the device
        private void meshSubmitSettings()
        {
            // Turned back on when the user cancels the channel change, on a secondary key that is
            // not hex, on success, or on the last failure.
            rfSubmitButton.Enabled = false;

            // change channel?
            byte channel = (byte)(meshChannelComboBox.SelectedIndex+11);
            // The earlier value is saved so that a bad secondary key can restore the channel
            // before returning.
            byte previousChannel = dugsCommands.mesh.rfChannel;
            // A dialog appears only when the channel changes. List index 4 is channel 15, so if 15
            // is already stored no dialog appears. With no selection, index -1 gives channel 10.
            if(channel != dugsCommands.mesh.rfChannel)
            {
                // warn about loss of communication due to change in channel.
                DialogResult r = MessageBox.Show("Changing the channel may result in a loss of communication. Are you sure that you want to change the mesh channel?", 
                    "Change Mesh Channel", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);
                // Answering No cancels the submit before anything in dugsCommands.mesh has been
                // changed.
                if(r == DialogResult.No)
                {
                    rfSubmitButton.Enabled = true;
                    return;
                }
                // From here until the device acknowledges or the last retry fails,
                // dugsCommands.mesh.rfChannel holds the requested channel rather than the
                // acknowledged one.
                dugsCommands.mesh.rfChannel = channel;
            }

            // enable/disbled
            dugsCommands.mesh.rfTxPower = (meshEnabledRadioButton.Checked)?(byte)100:(byte)0;

            //RF Encryption
            dugsCommands.mesh.rfEncryptEnabled = 1;

            // create the security key from the access code
            byte[] key = createShaSecurityToken(customerId);
            // The primary key is the first 16 bytes of the token derived from customerId, not the
            // text in the primary-key boxes.
            for(int i=0; i<16; ++i)
                dugsCommands.mesh.rfEncryptKey[i] = key[i];

            // Secondary
            try
            {
                // Each box must parse as hex no larger than ff, so a gives 0x0A and ff gives 255.
                // Empty text, non-hex characters or larger values throw into the catch. The boxes
                // are parsed in order, so bytes before the failing one, along with tx power and
                // the primary key, are already changed in dugsCommands.mesh when that happens.
                dugsCommands.mesh.rfBackupEncryptKey[0] = Convert.ToByte(meshSecondaryKey0TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[1] = Convert.ToByte(meshSecondaryKey1TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[2] = Convert.ToByte(meshSecondaryKey2TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[3] = Convert.ToByte(meshSecondaryKey3TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[4] = Convert.ToByte(meshSecondaryKey4TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[5] = Convert.ToByte(meshSecondaryKey5TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[6] = Convert.ToByte(meshSecondaryKey6TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[7] = Convert.ToByte(meshSecondaryKey7TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[8] = Convert.ToByte(meshSecondaryKey8TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[9] = Convert.ToByte(meshSecondaryKey9TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[10] = Convert.ToByte(meshSecondaryKey10TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[11] = Convert.ToByte(meshSecondaryKey11TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[12] = Convert.ToByte(meshSecondaryKey12TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[13] = Convert.ToByte(meshSecondaryKey13TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[14] = Convert.ToByte(meshSecondaryKey14TextBox.Text, 16);
                dugsCommands.mesh.rfBackupEncryptKey[15] = Convert.ToByte(meshSecondaryKey15TextBox.Text, 16);
            }
            catch (Exception)
            {
                // Empty or non-hex text: nothing is sent, and the channel is the one it was before.
                MessageBox.Show("The secondary key can only hold hex digits.");
                dugsCommands.mesh.rfChannel = previousChannel;
                rfSubmitButton.Enabled = true;
                return;
            }

            //Power Saving
            dugsCommands.mesh.rfPowerSaveMode = (byte)((meshPowerSaveEnabledRadioButton.Checked) ? 1 : 0);

            // sleep time is not yet a UI item
            dugsCommands.mesh.rfLongSleep_min = 0;

            // Handlers are attached before create sends the command. Each submit gets its own
            // three tries.
            dugsCommands.mesh.retries = 3;
            // meshConfigSuccess or the final meshConfigFailed removes these handlers, and a retry
            // replaces them by assignment.
            dugsCommands.mesh.dugsCommandReceived += meshConfigSuccess;
            dugsCommands.mesh.dugsCommandFailed += meshConfigFailed;
            dugsCommands.mesh.create(ref dugsUsb);
            statusPanel_message(statusMessages.sendConfigMsg);
        }

        public void saveRfChannel() 
        {
            // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if needed, with
            // write access. The value is written only if a key came back, and Close releases the
            // handle.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
            if (rk != null)
            {
                rk.SetValue(brilanoRegSubKeyCurrentRfChannel, lastRfChannel);
                rk.Close();
            }
        }

        public bool meshConfigSuccess(object o)
        {
            rfSubmitButton.Enabled = true;
            dugsCommands.mesh.dugsCommandReceived -= meshConfigSuccess;
            dugsCommands.mesh.dugsCommandFailed -= meshConfigFailed;
            statusPanel_message(statusMessages.configSuccessMsg);
            // lastRfChannel takes the requested channel only here, so it and the registry value
            // always name a channel the device acknowledged.
            lastRfChannel = dugsCommands.mesh.rfChannel;
            saveRfChannel();
            // The upload reads dugsCommands.mesh, which now holds the settings the device just
            // accepted.
            sendMeshSetupToServer();
            return(true);
        }

        public bool meshConfigFailed(object o)
        {
            // retry?
            if (--dugsCommands.mesh.retries > 0)
            {
                // Assigning instead of adding leaves exactly one success handler and one failure
                // handler on the command for the resend.
                dugsCommands.mesh.dugsCommandReceived = meshConfigSuccess;
                dugsCommands.mesh.dugsCommandFailed = meshConfigFailed;

                // retry with new ack handler
                dugsCommands.mesh.create(ref dugsUsb);
            }
            else
            {
                rfSubmitButton.Enabled = true;
                dugsCommands.mesh.dugsCommandReceived -= meshConfigSuccess;
                dugsCommands.mesh.dugsCommandFailed -= meshConfigFailed;
                // The device did not take the channel; the one it acknowledged last stands again.
                dugsCommands.mesh.rfChannel = lastRfChannel;
                statusPanel_message(statusMessages.configFailedMsg);
            }
            return (true);
        }

        /// <summary>
        /// This is the thread entry started by sendMeshSetupToServer; it passes the query string to
        /// sendToServer with the setRfConfig URL template and the tag "mesh".
        /// </summary>
        public void updateServerWithMeshInfoThread(object o)
        {
            string urlRequest = (string)o;
            sendToServer("https://{0}/setRfConfig", urlRequest, uploadMeshCallback, "mesh");
        }

        //--- Callback method for the web client that is updating the server.
        private void uploadMeshCallback(object sender, UploadDataCompletedEventArgs e)
        {
            // Error is checked before Result because reading Result after a failed upload throws;
            // any failure is reported through unableToCommunicateWithServer.
            if (e.Error == null && e.Result != null)
            {
                byte[] result = e.Result;
                string stringResult = Encoding.UTF8.GetString(result);
                System.Console.WriteLine(stringResult);
            }
            else
            {
                unableToCommunicateWithServer("mesh");
            }
        }
        
        public void sendMeshSetupToServer()
        {
            // set-up the http request and send the data from setup up tab
            if(!String.IsNullOrWhiteSpace(serverUrl))
            {
                string primary = "";
                string backup = "";
                // Each key becomes 32 uppercase hex digits, two per byte with leading zeros kept,
                // so bytes 0x0A and 0x3C give 0A3C. This is unlike the unpadded lowercase form in
                // the text boxes.
                for (int i = 0; i < 16; ++i)
                {
                    primary += string.Format("{0:X2}", dugsCommands.mesh.rfEncryptKey[i]);
                    backup += string.Format("{0:X2}", dugsCommands.mesh.rfBackupEncryptKey[i]);
                }

                // The same token supplies the primary key and the securityToken parameter, which
                // is formatted by httpHexToString(token, 20).
                byte[] token = createShaSecurityToken(customerId);
                string urlRequestString = "deviceId={0:x8}&channel={1}&txPower={2}&Encrypt={3}&primaryKey={4}&backupKey={5}&powerSave={6}&sleepPeriod_min={7}&securityToken={8:x40}";
                string urlRequest = String.Format(urlRequestString,
                    devices.getCurrentDeviceId(), 
                    dugsCommands.mesh.rfChannel,
                    dugsCommands.mesh.rfTxPower,
                    dugsCommands.mesh.rfEncryptEnabled,
                    primary,
                    backup,
                    dugsCommands.mesh.rfPowerSaveMode,
                    dugsCommands.mesh.rfLongSleep_min,
                    httpHexToString(token, 20)
                    );

                // The upload runs on a separate thread so that the UI thread, which calls this
                // from meshConfigSuccess, returns straight away.
                Thread commsThread = new Thread(new ParameterizedThreadStart(updateServerWithMeshInfoThread));
                commsThread.Priority = ThreadPriority.Normal;
                commsThread.Start(urlRequest);
            }
        }
    }
}
