/*
 * Loads, edits and saves the form's settings. At start-up a per-user registry key is read into
 * form fields and check boxes, and single values are written back as the user changes them. A
 * login flow hashes the administrator name and password and posts them over HTTPS on a background
 * worker. An accepted reply saves the settings with the returned customer id and sends a
 * device-info command so the connected device takes that id. The command completion handlers each
 * unsubscribe themselves and re-enable the configuration button. Other helpers build a test-mail
 * prompt and copy values from the default tabs into the live Wi-Fi, mesh and Ethernet controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Net.Security;


namespace RensaTor
{
public partial class rensaTor : Form
{
    public void getAppRegistrySettings()
    {
        // The key is opened with write access because the security-token branches below rewrite or
        // delete that value. All reads share one try block, so an exception stops the remaining
        // reads, and later fields keep whatever they held before.
        RegistryKey subKey = Registry.CurrentUser.OpenSubKey(brilanoRegSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
        if (subKey != null) {
            Byte[] passwordData = null;
            try {
                // GetValue returns the supplied default when the value is absent; whitespace-only
                // text is normalised to "".
                serverUrl = (string)subKey.GetValue(brilanoRegSubKeyServerUrl, "");
                if (string.IsNullOrWhiteSpace(serverUrl)){
                    serverUrl = "";
                }

                // The units are stored as a DWORD, so ToString gives digits such as "2".
                // NumberStyles.None rejects signs and surrounding spaces, so "-1" or " 2" falls
                // back to 1.
                string value = subKey.GetValue(brilanoRegSubKeyRadiationUnitsValue, 1).ToString();
                if (string.IsNullOrWhiteSpace(value) || !int.TryParse(value, System.Globalization.NumberStyles.None, null, out applicationRadiationUnits)){
                    applicationRadiationUnits = 1;
                }
                
                // The stored path is taken as is; it is not checked for existence here.
                backgroundImageFileName = (string)subKey.GetValue(brilanoRegSubKeyBackgroundImageFileValue, defaultFileName);
                
                // The customer id is stored as hex text, e.g. "1A2B" parses to 6699. An absent
                // value leaves customerId unchanged, and text that is not hex throws into the
                // catch below.
                value = subKey.GetValue(brilanoRegSubKeyCustomerId, "").ToString();
                if (!string.IsNullOrWhiteSpace(value)){
                    customerId = UInt32.Parse(value, System.Globalization.NumberStyles.HexNumber);
                }

                adminUserName = (string)subKey.GetValue(brilanoRegSubKeyAdminUserName, "");

                // The channel must fit a byte (0–255); "300" or an empty value gives 25.
                value = subKey.GetValue(brilanoRegSubKeyCurrentRfChannel, (byte)25).ToString();
                if (string.IsNullOrWhiteSpace(value) || !byte.TryParse(value, System.Globalization.NumberStyles.None, null, out lastRfChannel)) {
                    lastRfChannel = 25;
                }

                // The token's registry type decides how it is read. Each branch that finds a
                // usable token ends with it stored as encrypted binary.
                switch (subKey.GetValueKind(brilanoRegSubKeySecurityToken)) {
                case RegistryValueKind.String:
                {
                    // A plain-text token is encrypted and written back as binary, so the next load
                    // takes the Binary branch instead.
                    securityToken = (string)subKey.GetValue(brilanoRegSubKeySecurityToken, "");
                    passwordData = encryptSecurityToken(securityToken);
                    subKey.SetValue(brilanoRegSubKeySecurityToken, passwordData);
                    break;
                }
                case RegistryValueKind.Binary:
                {
                    // Decrypted data may carry NUL padding, which is cut at the first NUL.
                    passwordData = (Byte[])subKey.GetValue(brilanoRegSubKeySecurityToken, null);
                    if (passwordData != null) {
                        char terminator = '\0';
                        securityToken = decryptSecurityToken(passwordData);
                        // Appending a NUL makes IndexOf always succeed. "abc\0\0" and "abc" both
                        // give 3, and an empty result gives 0, so the token becomes "".
                        int txtLength = (securityToken + terminator).IndexOf(terminator);
                        if (txtLength > 0) {
                            securityToken = securityToken.Substring(0, txtLength);
                        }
                        else {
                            securityToken = "";
                        }
                    }
                    else {
                        securityToken = "";
                    }
                    break;
                }
                case RegistryValueKind.ExpandString:
                {
                    // An ExpandString value is read as raw bytes through readRegKey rather than
                    // through GetValue, which would return text.
                    passwordData = readRegKey(HKEY_CURRENT_USER, brilanoRegSubKey, brilanoRegSubKeySecurityToken);
                    if (passwordData == null) {
                        securityToken = "";
                        // With no data the value is removed, so it is not read in this form again.
                        subKey.DeleteValue(brilanoRegSubKeySecurityToken, false);
                    }
                    else {
                        char terminator = '\0';
                        securityToken = decryptSecurityToken(passwordData);
                        int txtLength = (securityToken + terminator).IndexOf(terminator);
                        if (txtLength > 0) {
                            securityToken = securityToken.Substring(0, txtLength);
                        }
                        else {
                            securityToken = "";
                            subKey.DeleteValue(brilanoRegSubKeySecurityToken, false);
                        }
                        // write the new type and value as binary to the registry
                        passwordData = encryptSecurityToken(securityToken);
                        subKey.SetValue(brilanoRegSubKeySecurityToken, passwordData);
                    }
                    break;
                }
                default:
                {
                    // Any other value kind, such as a DWORD, is discarded: the token is cleared
                    // and the value deleted.
                    securityToken = "";
                    subKey.DeleteValue(brilanoRegSubKeySecurityToken, false);
                    break;
                }
                }
                
                emailServerAddress = (string)subKey.GetValue(brilanoRegSubKeyEmailServer, "");
                
                // The port must fit an Int16 (0–32767), so "40000" or a negative value falls back
                // to appSetup.defaultEmailServerPort.
                value = subKey.GetValue(brilanoRegSubKeyEmailPort, appSetup.defaultEmailServerPort).ToString();
                if (string.IsNullOrWhiteSpace(value) || !Int16.TryParse(value, System.Globalization.NumberStyles.None, null, out emailServerPort)){
                    emailServerPort = appSetup.defaultEmailServerPort;
                }
                
                smtpUsername = (string)subKey.GetValue(brilanoRegSubKeySmtpUsername, "");

                // The SMTP password is only read as binary, and goes through the same decrypt and
                // NUL trim as the token.
                passwordData = (Byte[])subKey.GetValue(brilanoRegSubKeySmtpPassword, null);
                if (passwordData != null) {
                    char terminator = '\0';
                    smtpPassword = decryptSecurityToken(passwordData);
                    int txtLength = (smtpPassword + terminator).IndexOf(terminator);
                    if (txtLength > 0) {
                        smtpPassword = smtpPassword.Substring(0, txtLength);
                    }
                    else {
                        smtpPassword = "";
                    }
                }
                else {
                    smtpPassword = "";
                }
                
                // The interval is in minutes, and signs or spaces fall back to
                // defaultEmailInterval_minutes.
                value = subKey.GetValue(brilanoRegSubKeyEmailInterval, defaultEmailInterval_minutes).ToString();
                if (string.IsNullOrWhiteSpace(value) || !int.TryParse(value, System.Globalization.NumberStyles.None, null, out emailInterval_minutes)){
                    emailInterval_minutes = defaultEmailInterval_minutes;
                }

                bool boolValue = false;
                // Boolean settings are kept as "True"/"False" text (see the check-box handlers
                // below). bool.TryParse ignores case, and anything else reads as false.
                value = subKey.GetValue(brilanoRegSubKeyUseSsl, false.ToString()).ToString();
                if (string.IsNullOrWhiteSpace(value) || !bool.TryParse(value, out boolValue)){
                    boolValue = false;
                }
                // Setting Checked here makes the check box, not a field, the holder of the SSL
                // choice.
                smtpSslEnabledCheckBox.Checked = boolValue;

                // The colour is a DWORD holding an ARGB int written by saveColor. The first read
                // only tests for emptiness, and the second rebuilds the Color.
                value = subKey.GetValue(brilanoRegSubKeyDeviceTextColor, defaultTextColor.ToArgb()).ToString();
                if (string.IsNullOrWhiteSpace(value)){
                    deviceTextColor = defaultTextColor;
                }
                else {
                    deviceTextColor = Color.FromArgb((int)subKey.GetValue(brilanoRegSubKeyDeviceTextColor, defaultTextColor.ToArgb()));
                }

                value = subKey.GetValue(brilanoRegSubKeyDownloadAlertsOnly, false.ToString()).ToString();
                if (string.IsNullOrWhiteSpace(value) || !bool.TryParse(value, out boolValue)){
                    boolValue = false;
                }
                downloadDataShowAlarmsOnlyCheckBox.Checked = boolValue;

                value = subKey.GetValue(brilanoRegSubKeyDeviceDisableText, false.ToString()).ToString();
                if (string.IsNullOrWhiteSpace(value) || !bool.TryParse(value, out boolValue)){
                    boolValue = false;
                }
                disableDeviceTextCheckBox.Checked = boolValue;

                // This flag is not read from the registry; each load starts it as false and syncs
                // the check box to it.
                useSerialNumberAsDeviceName = false;
                useSerialNumberCheckBox.Checked = useSerialNumberAsDeviceName;

                value = subKey.GetValue(brilanoRegSubKeyAudioEnabled, false.ToString()).ToString();
                if (string.IsNullOrWhiteSpace(value) || !bool.TryParse(value, out audibleAlarm)){
                    audibleAlarm = false;
                }
                
                // usingDxAssistant later decides whether the configuration button takes the server
                // URL from its text box or uses a fixed host.
                value = subKey.GetValue(brilanoRegSubKeyUsingDxAssistant, false.ToString()).ToString();
                if (string.IsNullOrWhiteSpace(value) || !bool.TryParse(value, out usingDxAssistant)){
                    usingDxAssistant = false;
                }

                // The key is closed before the audio check box is updated.
                subKey.Close();
                
                // update UI
                audioCheckBox.Checked = audibleAlarm;
            }
            catch (Exception ex)
            {
                // Failures are only written to the console, and no defaults are applied for the
                // settings not yet read.
                Console.WriteLine("Exception getAppRegistrySettings :{0}\n", ex.ToString());
            }
        }
        else {
            // Setting missing in registery. Clear all fields and create new registry key.
            // set defaults and create registry key
            applicationRadiationUnits = 1;
            // The key does not exist yet, so every loaded field gets a default before anything is
            // written.
            lastRfChannel = 25;
            serverUrl = "";
            deviceTextColor = defaultTextColor;
            audibleAlarm = false;
            audioCheckBox.Checked = audibleAlarm;
            downloadDataShowAlarmsOnlyCheckBox.Checked = false;
            smtpPassword = "";
            smtpUsername = "";
            // SSL defaults to on here, while an existing key without an SSL value loads it as off.
            smtpSslEnabledCheckBox.Checked = true;
            usingDxAssistant = false;
            
            // The defaults are written through saveAppRegistrySettings with id 0. The colour and
            // units are then written by their own savers.
            saveAppRegistrySettings(0, false);
            // The alerts-only handler is called directly, with no sender, so its effect is applied
            // as if the user had toggled the box.
            downloadDataShowAlarmsOnlyCheckBox_CheckedChanged(null, EventArgs.Empty);
            saveColor();
            saveRadiationUnits();
        }

        // The label colour is applied on both the loaded and the default path.
        homeScreenDeviceColorLabel.ForeColor = deviceTextColor;
    }


    /// <summary>
    /// CreateSubKey opens the key or creates it. The colour is stored as a signed ARGB int: opaque
    /// red, 0xFFFF0000, is saved as -65536, and getAppRegistrySettings reads it back with
    /// Color.FromArgb.
    /// </summary>
    public void saveColor()
    {
        RegistryKey rk = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
        if (rk != null) {
            rk.SetValue(brilanoRegSubKeyDeviceTextColor, deviceTextColor.ToArgb());
            rk.Close();
        }
    }


    /// <summary>
    /// Stored as a DWORD int, which getAppRegistrySettings reads back through ToString and
    /// int.TryParse.
    /// </summary>
    public void saveRadiationUnits()
    {
        RegistryKey rk = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
        if (rk != null) {
            rk.SetValue(brilanoRegSubKeyRadiationUnitsValue, applicationRadiationUnits);
            rk.Close();
        }
    }


    void applicationRadiationUnitsComboBox_SelectionChangeCommitted(object sender, EventArgs e)
    {
        // The combo index is used as the saved unit code and as the DugsDevice.DoseRates value.
        // The item order must therefore match the enum order, so that index 0 maps to enum value
        // 0.
        applicationRadiationUnits = applicationRadiationUnitsComboBox.SelectedIndex;
        saveRadiationUnits();

        devices.setDoseRate((DugsDevice.DoseRates)applicationRadiationUnits);
        displayUnits();
    }





    void selectHomeScreenDeviceLabelTextColor()
    {
        // The dialog opens on the current colour, with custom colour mixing turned off.
        ColorDialog colorDialog = new ColorDialog();
        
        colorDialog.AllowFullOpen = false;
        colorDialog.ShowHelp = true;
        colorDialog.Color = deviceTextColor;

        // Update the label color if the user clicks OK 
        if (colorDialog.ShowDialog() == DialogResult.OK) {
            // Only on OK are the field, the label, the registry and the device rectangles updated,
            // in that order.
            deviceTextColor = colorDialog.Color;
            homeScreenDeviceColorLabel.ForeColor = deviceTextColor;
            homeScreenDeviceColorLabel.Refresh();
            
            // store it for next time
            saveColor();

            // tell the Devices list to do the same for the device rectangles
            devices.changeColor(deviceTextColor);
        }
    }


    /// <summary>
    /// The button and the colour label both open the same picker.
    /// </summary>
    void homeScreenDeviceButton_Click(object sender, EventArgs e)
    {
        selectHomeScreenDeviceLabelTextColor();
    }



    /// <summary>
    /// Clicking the colour label opens the same picker as the button.
    /// </summary>
    void homeScreenDeviceColorLabel_Click(object sender, EventArgs e)
    {
        selectHomeScreenDeviceLabelTextColor();
    }


    void selectBackgroundImageButton_Click(object sender, EventArgs e)
    {
        // The filter alternates a description and its patterns, giving four choices: JPEG, PNG,
        // TIFF and BMP.
        selectBackgroundImageFileDialog.Filter = "JPEG image (*.jpg,*.jpeg,*.jpe)|*.jpg;*.jpeg;*.jpe|PNG image (*.png)|*.png|Tiff image (*.tif, *.tiff)|*.tif;*.tiff|Windows BMP image (*.bmp)|*.bmp";
        
        if (selectBackgroundImageFileDialog.ShowDialog() == DialogResult.OK) {
            // user selected a file, try to create a bmp and use it as the background
            backgroundImageTextBox.Text = selectBackgroundImageFileDialog.FileName;
            // The field keeps the source path, while the registry later receives the path of the
            // copy.
            backgroundImageFileName = backgroundImageTextBox.Text;

            if (File.Exists(backgroundImageFileName)) {
                RegistryKey rk;
                string applicationFolderName = Constants.RensaTorCommonAppDataDir;
                if (!Directory.Exists(applicationFolderName)) {
                    // A missing data folder is not created here; the exception leaves the click
                    // handler.
                    throw new System.IO.DirectoryNotFoundException(applicationFolderName);
                }

                string destFileName = Path.Combine(applicationFolderName, Path.GetFileName(backgroundImageFileName));
                // The image is copied into the application data folder, and an existing file with
                // the same name is overwritten.
                File.Copy(backgroundImageFileName, destFileName, true);
                rk = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);

                try {
                    // A Bitmap loaded from a file keeps that file open until it is disposed.
                    // Copying it into a new Bitmap lets the using block release the file while the
                    // copy stays as the background.
                    using (Bitmap bmp = new Bitmap(destFileName)) {
                        homeGroupBox.BackgroundImage = new Bitmap(bmp);
                    }
                }
                catch (Exception) {
                    // error trying to read the file, remove the text and just use default
                    backgroundImageTextBox.Text = "";
                    // Closing and nulling the key stops the final block from saving the path of an
                    // image that could not be read.
                    if (rk != null) rk.Close();
                    rk = null;
                    homeGroupBox.BackgroundImage = global::RensaTor.Properties.Resources.noAdminBackground;
                }

                // one last check to see if we can store it for next time
                if (rk != null) {
                    rk.SetValue(brilanoRegSubKeyBackgroundImageFileValue, destFileName);
                    rk.Close();
                }
            }
            else { 
                // this should not happen but just display the default background
                homeGroupBox.BackgroundImage = global::RensaTor.Properties.Resources.noAdminBackground;
            }
        }
    }


    void changePasswordButton_Click(object sender, EventArgs e)
    {
        changePassword cp = new changePassword();
        
        // The dialog receives the current token before it is shown.
        cp.setOldPassword(securityToken);

        // The new password only fills the text box; it takes effect when the configuration button
        // is next clicked, since that handler reads this box.
        if (cp.ShowDialog() == DialogResult.OK) {
            // get the new password, it will be in ASCII, strip any string terminators
            adminPasswordTextBox.Text = Encoding.ASCII.GetString(cp.newPassword).Trim( new char[]{'\0',});
        }
    }


    /// <summary>
    /// Switches the connected device to a new customer id. The id is recorded first; a device-info
    /// command is sent only when logged in with a device connected.
    /// </summary>
    void changeDeviceId(UInt32 id)
    {
        // first let the server know that we've changed the id. This has to be done by
        // sending a clear text host config to the DXM with the new ID and wait for the
        // response.

        UInt32 oldSrcId = dugsCommands.info.sourceId;

        // The previous id is kept in prevCustomerId before the new one is recorded.
        prevCustomerId = customerId;
        customerId = id;            // let the device exchange know that we changed the customer id

        // if service was halted (due to some error condition, no connection, etc.) and the RensaTor is not logged in due to another device on a different customer Id, 
        // then don't send config to dxm (since it should happen automatically) but just update the device list with a new device name since the 
        // customer Id is there
        if (!loggedin || !dugsUsb.deviceConnected ) {
            // done for this callback, the actual chanage takes place in the dxdataHandler() when the device is seen and the new
            // customer Id will kick off the change of identity
            statusPanel_message(statusMessages.loginSuccessMsg);
            // just update the device list to show the currently connected devices
            applicationConfigurationButton.Enabled = true;
            // Plain assignment replaces every subscriber with infoSuccess, dropping any handler
            // left from an earlier change.
            dugsCommands.info.dugsCommandReceived = new dugsCommandReceivedEventHandler(infoSuccess);
            devices.deviceList.Clear();
            return;
        }

        applicationConfigurationButton.Enabled = false;
        statusPanel_message( statusMessages.sendConfigMsg );
        // The handler swaps are done between parseEnabled(false) and parseEnabled(true), and the
        // command is created only after parsing is enabled again.
        dugsCommands.parseEnabled(false);
        dugsCommands.info.sourceId = devices.getCurrentDeviceId();
        // The new customer id goes in the upper bits, above dugsCommand.panIdShift, while the
        // device bits of the old source id are kept through dugsCommand.deviceIdMask.
        dugsCommands.info.srcDeviceId = (customerId << dugsCommand.panIdShift) | ((oldSrcId) & dugsCommand.deviceIdMask);
        dugsCommands.info.dugsCommandReceived -= infoSuccess;
        dugsCommands.info.dugsCommandReceived += customerIdChanged;
        dugsCommands.info.dugsCommandFailed += hostSetConfigFailed;
        dugsCommands.parseEnabled(true);
        // The reply reaches customerIdChanged on success or hostSetConfigFailed on failure.
        dugsCommands.info.create(ref dugsUsb, 0);
    }


    /// <summary>
    /// Copies the accepted login into the fields and saves them with the new id before the device
    /// change is started.
    /// </summary>
    void changeDeviceToNewId(UInt32 id)
    {
        adminUserName = loginDataArgs.adminName;
        serverUrl = loginDataArgs.serverUrl;

        securityToken = loginDataArgs.adminPassword;

        saveAppRegistrySettings(id, true);

        changeDeviceId(id);
    }


    #region POST and GET MessageHandlers
    /// <summary>
    /// Posts form-encoded data and puts the reply bytes in the worker's Result. Any exception sets
    /// Result to null, and the completion handler reads that as a failed login.
    /// </summary>
    void sendUrlInfo(Uri uri, string urlData, DoWorkEventArgs args)
    {
        bool exception = true;
        Byte[] data = Encoding.UTF8.GetBytes(urlData);

        try {
            Console.WriteLine("Trying TLS12");
            WebClient webClient = new WebClient();
            webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            // ServicePointManager.SecurityProtocol is process-wide, so every later request in the
            // process also uses TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            args.Result = webClient.UploadData(uri, "POST", data);
            exception = false;
        }
        catch (Exception e) {
            exception = true; args.Result = null;
            Console.WriteLine("TLS12 Execption: " + e.ToString());
        }

        if (!exception) {
            Console.WriteLine("Success TLS12");
            return;
        }
    }


    void loginBackgroundWorker_DoWork(object sender, DoWorkEventArgs args)
    {
        LoginDataArgs loginData = (LoginDataArgs)args.Argument;
        // SHA-1 over the UTF-8 name followed by the password gives 20 bytes, which become 40 hex
        // digits. This local hides the form's securityToken field, which keeps the plain password.
        byte[] adminNamePwd = SHA1.Create().ComputeHash( Encoding.UTF8.GetBytes(loginData.adminName + loginData.adminPassword) );
        string securityToken = string.Join("", adminNamePwd.Select( x => x.ToString("X2")).ToArray());

        Uri serverUri = new Uri(string.Format("https://{0}/loginClient", loginData.serverUrl));
        // The name is URL-escaped; the token is hex digits and is sent in lower case.
        string urlData = string.Format("clientName={0}&securityToken={1}", Uri.EscapeDataString(loginData.adminName), securityToken.ToLower());

        sendUrlInfo(serverUri, urlData, args);
    }


    void loginBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // sendUrlInfo catches its own exceptions, so a failed request shows up as a null Result
        // rather than as Error.
        if (e.Error == null && e.Result != null) {
            string json = Encoding.UTF8.GetString((Byte[])e.Result);
            json = json.Trim(new char[] { ' ', '"' });

            // The reply is checked at fixed offsets rather than parsed as JSON. A reply shaped
            // like {"client":"0x1A2B","loginType":"1"...} has "client" at 2, "loginType" at 20 and
            // the type digit at 32.
            int i = json.IndexOf("client");
            int j = json.IndexOf("loginType");
            if (i == 2 && j == 20) {
                char loginType = json[32];
                if (loginType == '1' || loginType == '2') {
                    // The four characters from index 13 are read as hex, so "1A2B" gives customer
                    // id 6699.
                    string newCustomerId = json.Substring(13, 4);
                    changeDeviceToNewId(Convert.ToUInt32(newCustomerId, 16));
                    return;
                }
            }
        }

        // Every reply that does not match, and every failed request, ends here, and the button is
        // enabled again for another try.
        statusPanel_message(statusMessages.loginFailedMsg);
        applicationConfigurationButton.Enabled = true;
    }
    #endregion

    void applicationConfigurationButton_Click(object sender, EventArgs e)
    {
        statusPanel_statusLabelClear();
        // Without the assistant a fixed host is used; with it, the URL comes from the text box.
        if (!usingDxAssistant){
            serverUrl = "d1.portal.example";
        }
        else{
            serverUrl = serverUrlTextBox.Text.Trim();
        }

        adminUserName = adminUserNameTextBox.Text.Trim();
        securityToken = adminPasswordTextBox.Text.Trim();
                
        // Name, password and URL are checked in that order, and the first one missing is the only
        // one reported.
        if (string.IsNullOrWhiteSpace(adminUserName)) {
            MessageBox.Show("Administrator Username is required");
            return;
        }

        if (string.IsNullOrWhiteSpace(securityToken)) {
            MessageBox.Show("Administrator Password is required");
            return;
        }

        if (string.IsNullOrWhiteSpace(serverUrl)) {
            MessageBox.Show("Server URL is required");
            return;
        }

        // The button stays disabled until a completion path enables it again. This keeps
        // RunWorkerAsync from being called while the worker is busy, which would throw.
        applicationConfigurationButton.Enabled = false;

        // loginDataArgs is shared state: changeDeviceToNewId reads these values back after the
        // worker completes.
        loginDataArgs.adminName = adminUserName;
        loginDataArgs.adminPassword = securityToken;
        loginDataArgs.serverUrl = serverUrl;

        loginBackgroundWorker.RunWorkerAsync(loginDataArgs);

        statusPanel_message(statusMessages.loggingInMsg);
    }

    /// <summary>
    /// Sends a host configuration using the current text-box values rather than the saved fields.
    /// </summary>
    public void sendHostId(UInt32 id)
    {
        dugsCommands.host.sourceId = devices.getCurrentDeviceId();
        dugsCommands.host.setUrl(serverUrlTextBox.Text.Trim());
        dugsCommands.host.setToken(adminPasswordTextBox.Text.Trim());
        dugsCommands.host.id = id;
        // Handlers are added with +=, and each one removes only itself when it runs.
        dugsCommands.host.dugsCommandReceived += hostSetConfigSuccess;
        dugsCommands.host.dugsCommandFailed += hostSetConfigFailed;
        dugsCommands.host.create(ref dugsUsb, 0);
    }


    // called when a host config was set successfully
    public bool hostSetConfigSuccess(object o)
    {
        // The reply carries the source id, used below to find the device for the status panel.
        HostId host = (HostId)o;
        host.dugsCommandReceived -= hostSetConfigSuccess;

        applicationConfigurationButton.Enabled = true;

        statusPanel_message(statusMessages.configSuccessMsg);
        // With no matching device the status panel is cleared instead of updated.
        DugsDevice deviceFound = devices.find(host.sourceId);
        if (deviceFound != null) {
            statusPanel_update(deviceFound, System.EventArgs.Empty);
        }
        else {
            statusPanel_clear();
        }

        applicationConfigurationButton.Enabled = true;

        return true;
    }


    /// <summary>
    /// The cast to the dugsCommand base lets this one handler serve both the host and the
    /// device-info commands.
    /// </summary>
    public bool hostSetConfigFailed(object o)
    {
        ((dugsCommand)o).dugsCommandFailed -= hostSetConfigFailed;

        applicationConfigurationButton.Enabled = true;

        statusPanel_message(statusMessages.configFailedMsg);
            
        applicationConfigurationButton.Enabled = true;
        
        return true;
    }


    public bool customerIdChanged(object o)
    {
        // Reached after changeDeviceId's device-info command succeeds.
        DeviceInfo info = (DeviceInfo)o;

        dugsCommands.info.dugsCommandReceived -= customerIdChanged;
        
        applicationConfigurationButton.Enabled = true;

        // send the new device information to the server and.....
        sendDeviceInfoToServer(info);
        // The info is sent to the server first, and updateDeviceOnServer is then cleared.
        updateDeviceOnServer = false;

        // set the last known customerId
        changeCustomerId(o);
        return true;
    }


    void audioCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
        // The field, the device list and the registry are updated together. The device list is
        // skipped when it is null, but the setting is still saved.
        audibleAlarm = audioCheckBox.Checked;
       
        // let the device class know
        if (devices != null) { 
            devices.audibleAlarm = audibleAlarm;
        }

        saveAudioRegistrySettings();
    }


    void disableDeviceTextCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
        if (devices != null) { 
            devices.changeTextStatus(disableDeviceTextCheckBox.Checked);
        }
        
        RegistryKey rk = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
        if (rk != null) {
            // SetValue with a bool stores the text "True" or "False", which is what
            // getAppRegistrySettings parses with bool.TryParse.
            rk.SetValue(brilanoRegSubKeyDeviceDisableText, disableDeviceTextCheckBox.Checked);
            rk.Close();
        }
    }


    void useSerialNumberCheckBox_CheckStateChanged(object sender, EventArgs e)
    {
            useSerialNumberAsDeviceName = useSerialNumberCheckBox.Checked;
       
            // let the device class know
            if (devices != null) {
                // The device names change mode first, so the status panel then shows the new
                // current name.
                devices.changeId(useSerialNumberCheckBox.Checked);
                statusPanel_setName(devices.getCurrentDeviceName());
            }

            RegistryKey rk = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
            if (rk != null) {
                rk.SetValue(brilanoRegSubKeyUseSerialNumberForName, useSerialNumberCheckBox.Checked);
                rk.Close();
            }
    }


    /// <summary>
    /// Builds a modal prompt in code. The text is returned through value even on Cancel, so callers
    /// must check the returned DialogResult.
    /// </summary>
    public DialogResult getTestEmail(ref string value) 
    {
        Form prompt = new Form();
        Label textLabel = new Label();
        TextBox textBox = new TextBox();
        Button okButton = new Button();
        Button cancelButton = new Button();

        prompt.Text = "Test E-Mail";
        textLabel.Text = "E-Mail address to send test message to:";
        textLabel.SetBounds(29, 26, 194, 13);
        textLabel.AutoSize = true;

        textBox.Text = "";

        textBox.SetBounds(226, 23, 305, 20);
        textBox.Anchor = textBox.Anchor | System.Windows.Forms.AnchorStyles.Right; ;

        okButton.Text = "Send Test E-mail";
        // A button with a DialogResult closes the modal form with that result. AcceptButton and
        // CancelButton below map Enter and Esc to these buttons.
        okButton.DialogResult = DialogResult.OK;
        okButton.SetBounds(423, 59, 101, 23);
        okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;

        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(33, 59, 101, 23);
        cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;

        prompt.ClientSize = new System.Drawing.Size(583, 132);
        prompt.Controls.AddRange(new Control[] { textLabel, textBox, okButton, cancelButton});
        prompt.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        prompt.StartPosition = FormStartPosition.CenterScreen;
        prompt.MinimizeBox = false;
        prompt.MaximizeBox = false;
        prompt.AcceptButton = okButton;
        prompt.CancelButton = cancelButton;

        DialogResult dr = prompt.ShowDialog();

        value = textBox.Text;
        // Disposing the form also disposes the controls added to it.
        prompt.Dispose();

        return dr;
    }


    void testEmailButton_Click(object sender, EventArgs args) 
    {
    }


    void emailSubmitButton_Click(object sender, EventArgs e) 
    {
        if (!string.IsNullOrWhiteSpace(smtpPortTextBox.Text.Trim())){
            // The port is kept as an Int16, as in the registry; other text changes nothing.
            Int16 port;
            // NumberStyles.None rejects signs and spaces. "587" is accepted; "-1" or "70000" shows
            // the message, and nothing is changed or saved.
            if (!Int16.TryParse(smtpPortTextBox.Text.Trim(), System.Globalization.NumberStyles.None, null, out port)) {
                MessageBox.Show("The port can only be from 0 - 32767.");
                return;
            }
            emailServerPort = port;
        }
        else {
            // An empty port box stores port 0.
            emailServerPort = 0;
        }
        emailServerAddress = smtpAddressTextBox.Text.Trim();
            
        smtpUsername = smtpUsernameTextBox.Text.Trim();
        smtpPassword = smtpPasswordTextBox.Text.Trim();

        // The interval is passed to the email blacklist update before the email settings are
        // handed to the device list.
        emailInterval_minutes = (int)emailIntervalNumericUpDown.Value;
            
        // update the blacklist in case the user just updated the time interval
        devices.updateEmailBlackListInterval(emailInterval_minutes);


        // let the device class know what has been set and then saved so that
        // a device clear doesn't get cleared
        devices.setEmailAddressAndPort(emailServerAddress, emailServerPort, smtpSslEnabledCheckBox.Checked, smtpUsername, smtpPassword, emailInterval_minutes);
            
        // The settings are saved with the current customer id unchanged.
        saveAppRegistrySettings(customerId, true);
    }


    void usingDxAssistantCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        // The flag is not saved here; it only switches which labels are shown.
        usingDxAssistant = usingDxAssistantCheckBox.Checked;
        showLabelsBasedUponUsingDxAssistanValue();
    }


    void deviceDefaultsSaveButton_Click(object sender, EventArgs e)
    {
        saveDeviceDefaultSettings();
    }


    public bool saveDeviceDefaultSettings()
    {
        return (true);
    }

    public void wifiLoadDefaults()
    {
        // Each value is copied from its matching control on the defaults tab. Nothing is sent to a
        // device or saved here.
        wifiDisabledRadioButton.Checked = defaultWifiDisabledRadioButton.Checked;
        wifiEnabledRadioButton.Checked = defaultWifiEnabledRadioButton.Checked;
        wifiSsidTextBox.Text = defaultWiFiSsidTextBox.Text;
        wifiEncryptionTypeComboBox.SelectedItem = defaultWifiEncryptionTypeComboBox.SelectedItem;
        wifiSecTypeComboBox.SelectedItem = defaultWifiSecTypeComboBox.SelectedItem;
        wifiSecKeyTextBox.Text = defaultWifiSecKeyTextBox.Text;
        wifiDhcpDisabledRadioButton.Checked = defaultWifiDhcpDisabledRadioButton.Checked;
        wifiDhcpEnabledRadioButton.Checked = defaultWifiDhcpEnabledRadioButton.Checked;
        wifiSubnetTextBox.Text = defaultWifiSubnetTextBox.Text;
        wifiSubnetTextBox.Text = defaultWifiSubnetTextBox.Text;
        wifiGatewayTextBox.Text = defaultWifiGatewayTextBox.Text;
        wifiPrimaryDnsTextBox.Text = defaultWifiPrimaryDnsTextBox.Text;
        wifiSecondaryDnsTextBox.Text = defaultWifiSecondaryDnsTextBox.Text;
    }

    public void meshLoadDefaults()
    {
        meshDisabledRadioButton.Checked = defaultMeshDisabledRadioButton.Checked;
        meshEnabledRadioButton.Checked = defaultMeshEnabledRadioButton.Checked;
        meshChannelComboBox.SelectedItem = defaultMeshChannelComboBox.SelectedItem;
        meshPowerSaveDisabledRadioButton.Checked = defaultMeshPowerSaveDisabledRadioButton.Checked;
        meshPowerSaveEnabledRadioButton.Checked = defaultMeshPowerSaveEnabledRadioButton.Checked;
        meshEncryptionDisabledRadioButton.Checked = defaultMeshEncryptionDisabledRadioButton.Checked;
        meshEncryptionEnabledRadioButton.Checked = defaultMeshEncryptionEnabledRadioButton.Checked;
        // Sixteen primary key boxes (0–15) are copied here, and sixteen secondary ones below.
        meshPrimaryKey0TextBox.Text = defaultMeshPrimaryKey0TextBox.Text;
        meshPrimaryKey1TextBox.Text = defaultMeshPrimaryKey1TextBox.Text;
        meshPrimaryKey2TextBox.Text = defaultMeshPrimaryKey2TextBox.Text;
        meshPrimaryKey3TextBox.Text = defaultMeshPrimaryKey3TextBox.Text;
        meshPrimaryKey4TextBox.Text = defaultMeshPrimaryKey4TextBox.Text;
        meshPrimaryKey5TextBox.Text = defaultMeshPrimaryKey5TextBox.Text;
        meshPrimaryKey6TextBox.Text = defaultMeshPrimaryKey6TextBox.Text;
        meshPrimaryKey7TextBox.Text = defaultMeshPrimaryKey7TextBox.Text;
        meshPrimaryKey8TextBox.Text = defaultMeshPrimaryKey8TextBox.Text;
        meshPrimaryKey9TextBox.Text = defaultMeshPrimaryKey9TextBox.Text;
        meshPrimaryKey10TextBox.Text = defaultMeshPrimaryKey10TextBox.Text;
        meshPrimaryKey11TextBox.Text = defaultMeshPrimaryKey11TextBox.Text;
        meshPrimaryKey12TextBox.Text = defaultMeshPrimaryKey12TextBox.Text;
        meshPrimaryKey13TextBox.Text = defaultMeshPrimaryKey13TextBox.Text;
        meshPrimaryKey14TextBox.Text = defaultMeshPrimaryKey14TextBox.Text;
        meshPrimaryKey15TextBox.Text = defaultMeshPrimaryKey15TextBox.Text;
        meshSecondaryKey0TextBox.Text = defaultMeshSecondaryKey0TextBox.Text;
        meshSecondaryKey1TextBox.Text = defaultMeshSecondaryKey1TextBox.Text;
        meshSecondaryKey2TextBox.Text = defaultMeshSecondaryKey2TextBox.Text;
        meshSecondaryKey3TextBox.Text = defaultMeshSecondaryKey3TextBox.Text;
        meshSecondaryKey4TextBox.Text = defaultMeshSecondaryKey4TextBox.Text;
        meshSecondaryKey5TextBox.Text = defaultMeshSecondaryKey5TextBox.Text;
        meshSecondaryKey6TextBox.Text = defaultMeshSecondaryKey6TextBox.Text;
        meshSecondaryKey7TextBox.Text = defaultMeshSecondaryKey7TextBox.Text;
        meshSecondaryKey8TextBox.Text = defaultMeshSecondaryKey8TextBox.Text;
        meshSecondaryKey9TextBox.Text = defaultMeshSecondaryKey9TextBox.Text;
        meshSecondaryKey10TextBox.Text = defaultMeshSecondaryKey10TextBox.Text;
        meshSecondaryKey11TextBox.Text = defaultMeshSecondaryKey11TextBox.Text;
        meshSecondaryKey12TextBox.Text = defaultMeshSecondaryKey12TextBox.Text;
        meshSecondaryKey13TextBox.Text = defaultMeshSecondaryKey13TextBox.Text;
        meshSecondaryKey14TextBox.Text = defaultMeshSecondaryKey14TextBox.Text;
        meshSecondaryKey15TextBox.Text = defaultMeshSecondaryKey15TextBox.Text;
    }

    /*purpose: Allow user to reset ethernet tab settings to default. Sets all ethernet controls to default values.*/
    private void ethernetLoadDefaults()
    {
        // Both buttons of each radio pair are copied, so the live pair matches whichever default
        // button is checked.
        ethernetDisabledRadioButton.Checked = defaultEthernetDisabledRadioButton.Checked;
        ethernetEnabledRadioButton.Checked = defaultEthernetEnabledRadioButton.Checked;
        ethernetDhcpDisabledRadioButton.Checked = defaultEthernetDhcpDisabledRadioButton.Checked;
        ethernetDhcpEnabledRadioButton.Checked = defaultEthernetDhcpEnabledRadioButton.Checked;
        ethernetSubnetTextBox.Text = defaultEthernetSubnetTextBox.Text;
        ethernetSubnetTextBox.Text = defaultEthernetSubnetTextBox.Text;
        ethernetGatewayTextBox.Text = defaultEthernetGatewayTextBox.Text;
        ethernetPrimaryDnsTextBox.Text = defaultEthernetPrimaryDnsTextBox.Text;
        ethernetSecondaryDnsTextBox.Text = defaultEthernetSecondaryDnsTextBox.Text;

    }
}
}
