/*
 * Callbacks for device commands that load configuration over the shared USB link and show the
 * results in the settings screens. A successful wifiStatic load detaches its handlers, arms the
 * mesh command with three tries and requests it. A successful mesh load marks the settings as
 * loaded and moves the UI to the communications tab. Each failure handler lowers its command's
 * retry count and re-sends the same request with the same handlers, and gives up once the count
 * reaches zero. The handlers share the loadingSettings and loadedSettings flags and the delegate
 * fields on the dugsCommands objects. The file also has date helpers, device discovery, alarm
 * acknowledgement and disposal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.VisualStyles;


namespace RensaTor
{
    // Main window class for rensaTor
    public partial class rensaTor : Form
    {
        public bool commConfigLoadWifiStaticSuccess(Object o)
        {
            System.Console.WriteLine("Wifi Static Success\n");
            // The handlers are detached first, so a late wifiStatic reply or failure cannot run
            // this step again and send a second mesh request.
            dugsCommands.wifiStatic.dugsCommandFailed -= this.commWifiStaticConfigLoadFailed;
            dugsCommands.wifiStatic.dugsCommandReceived -= this.commConfigLoadWifiStaticSuccess;

            // The mesh retry count is reset before each request. With 3, the first failure leaves
            // 2 and retries, the second leaves 1 and retries, and the third leaves 0 and gives up,
            // so there are at most three attempts.
            dugsCommands.mesh.retries = 3;
            // Plain assignment replaces any handlers already on the mesh command instead of adding
            // to them.
            dugsCommands.mesh.dugsCommandFailed = this.commMeshConfigLoadFailed;
            dugsCommands.mesh.dugsCommandReceived = this.commConfigLoadMeshSuccess;
            dugsCommands.mesh.request(devices.getCurrentDeviceId(), ref rensaTor.dugsUsb);

            // The wifi static controls are filled after the mesh request is sent, so this runs
            // while the mesh reply is still pending.
            this.wifiStaticLoadControls(o);
            return true;
        }

        /// <summary>
        /// Both proxy handlers are detached whatever the outcome; the controls are loaded only on
        /// success.
        /// </summary>
        private void proxyResponseHandler(bool success, Object o)
        {
            System.Console.WriteLine("Proxy Handler\n");
            dugsCommands.proxy.dugsCommandFailed -= this.commConfigLoadProxyFailed;
            dugsCommands.proxy.dugsCommandReceived -= this.commConfigLoadProxySuccess;
            if (success)
            {
                this.proxyLoadControls(o);
            }
        }

        public bool commConfigLoadProxySuccess(Object o)
        {
            System.Console.WriteLine("proxy2 Success\n");
            loadingSettings = false;
            loadedSettings = true;
            this.proxyResponseHandler(true, o);

           // The proxy tab index is kept as the last selected tab and then applied, so later code
           // that reads lastSelectedDeviceConfigurationTab finds the proxy tab.
           lastSelectedDeviceConfigurationTab = deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage);
            deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;

            statusPanel_message(statusMessages.configLoadSuccessMsg);
            // The main tab is changed only when the settings page is not already selected.
            if (this.mainTabControl.SelectedIndex != this.mainTabControl.TabPages.IndexOf(this.settingsPage))
                this.mainTabControl.SelectedIndex = this.mainTabControl.TabPages.IndexOf(this.settingsPage);
            return true;
        }

        public bool commConfigLoadProxyFailed(Object o)
        {
            System.Console.WriteLine("proxy Failed\n"); 
            // Because of the pre-decrement, the count must be at least 2 before this call for a
            // retry to be sent.
            if (--dugsCommands.proxy.retries > 0)
            {
                dugsCommands.proxy.dugsCommandFailed = this.commConfigLoadProxyFailed;
                dugsCommands.proxy.dugsCommandReceived = this.commConfigLoadProxySuccess;
                dugsCommands.proxy.request(devices.getCurrentDeviceId(), ref rensaTor.dugsUsb);
            }
            else
            {
                // Final proxy failure is handled here instead of in commConfigLoadFailed, so no
                // message box is shown and the proxy handlers are detached.
                loadingSettings = false;
                loadedSettings = false;
                this.proxyResponseHandler(false, o);
                statusPanel_message(statusMessages.loadConfigFailedMsg);
            }
               
                return true;
        }   

        /// <summary>
        /// Last step of the load chain that commConfigLoadWifiStaticSuccess starts; it enables the
        /// RF submit button and fills the mesh controls.
        /// </summary>
        public bool commConfigLoadMeshSuccess(Object o)
        {
            System.Console.WriteLine("Mesh Success\n");
            rfSubmitButton.Enabled = true;
            dugsCommands.mesh.dugsCommandFailed -= this.commMeshConfigLoadFailed;
            dugsCommands.mesh.dugsCommandReceived -= this.commConfigLoadMeshSuccess;
            this.meshLoadControls(o);
            loadingSettings = false;
            loadedSettings = true;

            lastSelectedDeviceConfigurationTab = deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage);
            deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;

            statusPanel_message(statusMessages.configLoadSuccessMsg);
            if (this.mainTabControl.SelectedIndex != this.mainTabControl.TabPages.IndexOf(this.settingsPage))
                this.mainTabControl.SelectedIndex = this.mainTabControl.TabPages.IndexOf(this.settingsPage);
            // This selects the settings page and the communications tab again and shows the
            // ethernet, wifi and mesh group boxes.
            this.helperModeSetScreenState(true);
            return true;
        }

        /// overall failure, the command will call this, go away!
        public bool commConfigLoadFailed(Object o)
        {
            // Here o is cast to dugsCommand, so callers must pass the command object; any other
            // type throws InvalidCastException. Clearing its received handler stops a late reply
            // from running a success step after the load has been given up.
            System.Console.WriteLine("Mesh Failed\n");
            ((dugsCommand)o).dugsCommandReceived = null;
            loadingSettings = false;
            loadedSettings = false;
            this.mainTabControl.SelectedIndex = this.mainTabControl.TabPages.IndexOf(this.settingsPage);
            statusPanel_message(statusMessages.loadConfigFailedMsg);
            // MessageBox.Show is modal and blocks this thread until the user closes it.
            MessageBox.Show("Unable to load device configuration.");
            return true;
        }

        /// if the comm config mesh failed, retry (n times)
        public bool commMeshConfigLoadFailed(Object o)
        {
            System.Console.WriteLine("MeshConfigFailed\n"); 
            // Same retry rule as the proxy handler; when the count runs out, the shared
            // commConfigLoadFailed ends the whole load.
            if (--dugsCommands.mesh.retries > 0)
            {
                dugsCommands.mesh.dugsCommandFailed = this.commMeshConfigLoadFailed;
                dugsCommands.mesh.dugsCommandReceived = this.commConfigLoadMeshSuccess;
                dugsCommands.mesh.request(devices.getCurrentDeviceId(), ref rensaTor.dugsUsb);
            }
            else
            {
                commConfigLoadFailed(o);
            }
                
                return true;
        }   


        public bool commEthernetConfigLoadFailed(Object o)
        {
            System.Console.WriteLine("Ethernet Failed\n");
            // Ethernet retries are only decremented here, never reset in this file, so the count
            // left from earlier loads decides how many tries remain.
            if (--dugsCommands.ethernet.retries > 0)
            {
                dugsCommands.ethernet.dugsCommandFailed = this.commEthernetConfigLoadFailed;
                dugsCommands.ethernet.dugsCommandReceived = this.commConfigLoadEthernetSuccess;
                dugsCommands.ethernet.request(devices.getCurrentDeviceId(), ref rensaTor.dugsUsb);
            }
            else
            {
                commConfigLoadFailed(o);
            }
            
                return true;

        }   

        
        public bool commWifiConfigLoadFailed(Object o)
        {
            System.Console.WriteLine("wifi Failed\n"); 
            // Same retry pattern for the wifi command; the request goes to the device currently
            // selected in devices.
            if (--dugsCommands.wifi.retries > 0)
            {
                dugsCommands.wifi.dugsCommandFailed = this.commWifiConfigLoadFailed;
                dugsCommands.wifi.dugsCommandReceived = this.commConfigLoadWifiSuccess;
                dugsCommands.wifi.request(devices.getCurrentDeviceId(), ref rensaTor.dugsUsb);
            }
            else
            {
                commConfigLoadFailed(o);
            }
                
                return true;

        }

        public bool commWifiStaticConfigLoadFailed(Object o)
        {
            System.Console.WriteLine("wifiStatic Failed\n"); 
            // Same retry pattern for the wifiStatic command that starts the mesh chain on success.
            if (--dugsCommands.wifiStatic.retries > 0)
            {
                dugsCommands.wifiStatic.dugsCommandFailed = this.commWifiStaticConfigLoadFailed;
                dugsCommands.wifiStatic.dugsCommandReceived = this.commConfigLoadWifiStaticSuccess;
                dugsCommands.wifiStatic.request(devices.getCurrentDeviceId(), ref rensaTor.dugsUsb);
            }
            else
            {
                commConfigLoadFailed(o);
            }
                
                return true;
        }

        /// 
        /// @brief utility function to set a date and time
        /// @param seconds number of seconds since epoch
        /// @param dateText the control to set the date text on
        /// @param timeText the control to set the time text on
        public void setDateTime(uint seconds, Label dateText, Label timeText)
        {
            // The seconds are added to unixEpochTime and the result is converted to local time;
            // for example, 90 seconds gives the epoch plus 1 minute 30 seconds. The time is shown
            // on a 24-hour clock.
            DateTime d = this.unixEpochTime.AddSeconds(seconds);
            dateText.Text = d.ToLocalTime().ToLongDateString();
            timeText.Text = d.ToLocalTime().ToString("HH:mm:ss");
        }

        /// 
        /// @brief helper utility to convert from datetime to time_t
        /// @param dt the datetime value from time() or gmtime() c stdlib functions.
        public uint dateTime2time_t(DateTime dt)
        {
            // Convert.ToUInt32 rounds the fractional seconds to the nearest whole number, with
            // halves going to the even number, so 1.5 s becomes 2. It throws OverflowException for
            // times before the epoch or past the uint range.
            return Convert.ToUInt32((dt - this.unixEpochTime).TotalSeconds);
        }

        /// grab the display string for the radiation unit
        private String getDoseText()
        {
            String s;
            // 1 maps to uSv/hr and 0 to cps; every other value, including negatives, falls through
            // to mRem/hr.
            if (applicationRadiationUnits == 1)
                s = "uSv/hr";
            else if (applicationRadiationUnits == 0)
                s = "cps";
            else
                s = "mRem/hr";

            return s;
        }


        /// set up screen state per the helper mode.
        private void helperModeSetScreenState(Boolean deviceConnected)
        {
            // The settings page and communications tab are selected in both cases. Only the
            // visibility of the group boxes and the no-device label depends on deviceConnected,
            // and mainTabControl is enabled either way.
            System.Console.WriteLine("HelperModesetScreenState\n");
            this.statusPanel_statusLabelClear();
            this.mainTabControl.SelectedIndex = this.mainTabControl.TabPages.IndexOf(this.settingsPage);
            this.deviceConfigurationTabControl.SelectedIndex = this.deviceConfigurationTabControl.TabPages.IndexOf(this.communicationsConfigTabPage);

            if (deviceConnected)
            {
                this.deviceSettings_noDeviceLabel.Hide();
                this.ethernetGroupBox.Show();
                this.wifiGroupBox.Show();
                this.meshGroupBox.Show();
                this.mainTabControl.Enabled = true;

            }
            else
            {
                this.ethernetGroupBox.Hide();
                this.wifiGroupBox.Hide();
                this.meshGroupBox.Hide();
                this.deviceSettings_noDeviceLabel.Show();             
                this.mainTabControl.Enabled = true;
            }
        }

        private void dashboardUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string URL = "https://";
            // With || short-circuiting, serverUrl is only read when usingDxAssistant is true. A
            // server URL that contains the fixed dashboard domain still opens the fixed host.
            // Otherwise serverUrl is appended after the scheme, so it must not include one.
            if (usingDxAssistant == false || serverUrl.ToLower().IndexOf("dtectsystems.net") != -1)
                URL += "dx.dtectsystems.com";
            else
                URL += serverUrl;
            // Process.Start with a URL hands it to the system's default handler, normally the
            // browser.
            System.Diagnostics.Process.Start(URL);
        }

        private void discoverButton_Click(object sender, EventArgs e)
        {
            if (dugsUsb.deviceConnected)
            {
                statusPanel_message(statusMessages.discoveryMsg);
                // The button stays disabled until discoveryResult runs, which stops overlapping
                // discovery runs. Success and failure share one handler.
                this.discoverButton.Enabled = false;
                dugsCommands.discovery.dugsCommandFailed = this.discoveryResult;
                dugsCommands.discovery.dugsCommandReceived = this.discoveryResult;
                dugsCommands.discovery.create(ref dugsUsb, 0);
            }
            else
            {
                MessageBox.Show("A device needs to be connected in order to Discover new devices");
            }
           
        }

        /// discovery result.   Called by ether the done or timeout event, sets up for another discover call
        public bool discoveryResult(Object o)
        {
            statusPanel_idMessage(statusMessages.discoverySuccessMsg, dugsCommands.discovery.numDevicesFound);
            // The button is re-enabled according to discoveryEnabled, not always re-enabled.
            this.discoverButton.Enabled = this.discoveryEnabled;
            // Marking the command done and detaching both handlers readies it for the next
            // discovery call.
            dugsCommands.discovery.done = true;
            dugsCommands.discovery.dugsCommandFailed -= this.discoveryResult;
            dugsCommands.discovery.dugsCommandReceived -= this.discoveryResult;
            return true;
        }

        private void alarmConfirmButton_Click(object sender, EventArgs e)
        {
            dugsCommands.systemControl.dugsCommandReceived = this.alarmConfirmClearSuccess;
            dugsCommands.systemControl.dugsCommandFailed = this.alarmConfirmClearFailed;
            // The reset and clear flags are zeroed before acknowledging, so values left from an
            // earlier system control command are not sent again.
            dugsCommands.systemControl.resetDevice = 0;
            dugsCommands.systemControl.clearSettings = 0;
            dugsCommands.systemControl.destId = 0;
            dugsCommands.systemControl.acknowledgeAlarm(ref dugsUsb, 0);

        }

        /// good result, 
        public bool alarmConfirmClearSuccess(Object o)
        {
            System.Console.WriteLine("alarm confirm success\n");
            // Both handlers are cleared so a later systemControl reply cannot run this alarm
            // callback.
            dugsCommands.systemControl.dugsCommandReceived = null;
            dugsCommands.systemControl.dugsCommandFailed = null;
            statusPanel_message(statusMessages.alarmConfirmSuccessMsg);
            return true;
        }

        /// bad result, received error response
        public bool alarmConfirmClearFailed(Object o)
        {
            System.Console.WriteLine("alarm confirm failed\n");
            // The failure path clears the same handlers as success, so each acknowledgement runs
            // at most one of the two callbacks.
            dugsCommands.systemControl.dugsCommandReceived = null;
            dugsCommands.systemControl.dugsCommandFailed = null;
            statusPanel_message(statusMessages.alarmConfirmFailedMsg);
            return true;
        }

        protected override void Dispose(Boolean disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer; the base
            // Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
