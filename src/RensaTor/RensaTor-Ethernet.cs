/*
 * Moves the Ethernet tab's settings from the form to the device and then to a web server.
 * ethernetLoadControls fills the controls from an EthernetConfig reply, switching to the UI thread
 * first when it has to. ethernetSubmitSettings copies the controls into the shared
 * dugsCommands.ethernet object, attaches a success handler and a failure handler, and sends the
 * command over dugsUsb. On failure the command is resent until its retry count runs out. On
 * success both handlers are detached, the submit button comes back, and the same values are posted
 * to serverUrl on a background thread. The paint and radio-button handlers set the group-box
 * heights and visibility to match the Ethernet and DHCP choices.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;

namespace RensaTor
{
    public partial class rensaTor
    {
        //*************************** Ethernet Setup *************************
        private void ethernetDhcpClear()
        {
            // ethernetSubmitSettings pads empty text with NULs up to ipAddressSize, so after this
            // clear each static field goes to the device as all NUL bytes.
            ethernetIpAddressTextBox.Text = null;
            ethernetSubnetTextBox.Text = null;
            ethernetGatewayTextBox.Text = null;
            ethernetPrimaryDnsTextBox.Text = null;
            ethernetSecondaryDnsTextBox.Text = null;
        }

        //Show/Hide DHCP Settings
        private void dhcpDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Static address fields are shown only with DHCP disabled, as on the Wi-Fi page.
            if (ethernetDhcpDisabledRadioButton.Checked)
            {
                ethernetDhcpGroupBox.Height = ethernetDhcpGroupBoxDisabled;
            }
            else
            {
                // The fields are emptied before the box shrinks, so the hidden boxes carry nothing
                // into the next submit.
                ethernetDhcpClear();
                ethernetDhcpGroupBox.Height = ethernetDhcpGroupBoxEnabled;
            }
        }

        private void ethernetDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // When ethernet is disabled the DHCP settings are cleared and hidden.
            if (ethernetDisabledRadioButton.Checked)
            {
                // This is the same clear as for DHCP, so a disabled interface is sent with empty
                // static fields.
                ethernetDhcpClear();
                ethernetGroupBox.Height = ethernetGroupBoxDisabled;
                ethernetDhcpGroupBox.Hide();
            }
            else
            {
                ethernetGroupBox.Height = ethernetGroupBoxEnabled;
                ethernetDhcpGroupBox.Show();
            }
        }

        /// <summary>
        /// Both layout handlers run on every repaint, the DHCP one first and the Ethernet one
        /// second, so the outer Hide or Show decides the end state when Ethernet is off. While DHCP
        /// is enabled, every paint also empties the static fields.
        /// </summary>
        private void ethernetGroupBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            dhcpDisabledRadioButton_CheckedChanged(sender, e);
            ethernetDisabledRadioButton_CheckedChanged(sender, e);
        }

        private void ethernetSubmitButton_Click(object sender, EventArgs e)
        {
            ethernetSubmitSettings();
        }

        private void ethernetLoadDefaultsButton_Click(object sender, EventArgs e)
        {
            ethernetLoadDefaults();
        }

        //--- Receive ethernet configuration data or commands
        public bool ethernetConfigSuccess(object o)
        {
            // Both handlers come off first, so a later reply on the shared dugsCommands.ethernet
            // object no longer reaches this tab.
            dugsCommands.ethernet.dugsCommandReceived -= ethernetConfigSuccess;
            dugsCommands.ethernet.dugsCommandFailed -= ethernetConfigFailed;
            statusPanel_message(statusMessages.configSuccessMsg);
            ethernetSubmitButton.Enabled = true;
            // The upload reads the enable flags stored at submit and the address text boxes as
            // they are now.
            sendEthernetSetupToServer();
            return (true);
        }

        /// <summary>
        /// retries is decremented before the test. Starting from the 3 set in
        /// ethernetSubmitSettings, the first failure leaves 2 and resends, the second leaves 1 and
        /// resends, and the third leaves 0 and gives up, so there are at most three sends.
        /// </summary>
        public bool ethernetConfigFailed(object o)
        {
            // retry?
            if (--dugsCommands.ethernet.retries > 0)
            {
                // retry with new ack handler
                dugsCommands.ethernet.dugsCommandReceived = ethernetConfigSuccess;
                // Assigning, rather than using +=, replaces both handler lists with exactly these
                // two handlers, so repeated retries don't stack duplicate calls.
                dugsCommands.ethernet.dugsCommandFailed = ethernetConfigFailed;
                dugsCommands.ethernet.create(ref dugsUsb);
            }
            else
            {
                // After the last failure nothing more is sent; the handlers are detached and the
                // button is turned back on so the user can submit again.
                dugsCommands.ethernet.dugsCommandReceived -= ethernetConfigSuccess;
                dugsCommands.ethernet.dugsCommandFailed -= ethernetConfigFailed;
                statusPanel_message(statusMessages.configFailedMsg);
                ethernetSubmitButton.Enabled = true;
            }
            return (true);
        }

        public bool ethernetLoadControls(object o)
        {
            // Replies can arrive off the UI thread. Invoke reruns this method on the form's thread
            // with the same argument and waits for it to finish, then true is returned.
            if (this.InvokeRequired)
                this.Invoke(new dugsCommandReceivedEventHandler(ethernetLoadControls), new object[] { o });
            else
            {
                EthernetConfig e = (EthernetConfig)o;
                ethernetEnabledRadioButton.Checked = (e.enable > 0)?true:false;
                ethernetDisabledRadioButton.Checked = (e.enable <= 0)?true:false;
                ethernetDhcpEnabledRadioButton.Checked = (e.dhcpEnable>0)?true:false;
                ethernetDhcpDisabledRadioButton.Checked = (e.dhcpEnable<=0)?true:false;
                String s = Encoding.ASCII.GetString(e.ip);
                ethernetIpAddressTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.subnet);
                ethernetSubnetTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.gateway);
                ethernetGatewayTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.primaryDns);
                ethernetPrimaryDnsTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.secondaryDns);
                ethernetSecondaryDnsTextBox.Text = s.Trim('\0');
            }
            return (true);
        }

        //--- Send the ethernet configuration items in the Ethernet tab to the device
        public void ethernetSubmitSettings()
        {
            // The button stays off until ethernetConfigSuccess or the last ethernetConfigFailed
            // turns it back on.
            ethernetSubmitButton.Enabled = false;
            statusPanel_message(statusMessages.sendConfigMsg);
            dugsCommands.ethernet.enable = (byte)(ethernetEnabledRadioButton.Checked?1:0);
            dugsCommands.ethernet.dhcpEnable = (byte)(ethernetDhcpEnabledRadioButton.Checked?1:0);
            // PadRight fills short text with NULs up to ipAddressSize, and Array.Copy takes
            // exactly ipAddressSize bytes. Longer text is therefore cut off, and Encoding.ASCII
            // turns non-ASCII characters into '?'.
            byte[] b = Encoding.ASCII.GetBytes(ethernetIpAddressTextBox.Text.PadRight(EthernetConfig.ipAddressSize,'\0'));
            Array.Copy(b, dugsCommands.ethernet.ip, EthernetConfig.ipAddressSize);
            b = Encoding.ASCII.GetBytes(ethernetSubnetTextBox.Text.PadRight(EthernetConfig.ipAddressSize, '\0'));
            Array.Copy(b, dugsCommands.ethernet.subnet, EthernetConfig.ipAddressSize);
            b = Encoding.ASCII.GetBytes(ethernetGatewayTextBox.Text.PadRight(EthernetConfig.ipAddressSize, '\0'));
            Array.Copy(b, dugsCommands.ethernet.gateway, EthernetConfig.ipAddressSize);
            b = Encoding.ASCII.GetBytes(ethernetPrimaryDnsTextBox.Text.PadRight(EthernetConfig.ipAddressSize, '\0'));
            Array.Copy(b, dugsCommands.ethernet.primaryDns, EthernetConfig.ipAddressSize);
            b = Encoding.ASCII.GetBytes(ethernetSecondaryDnsTextBox.Text.PadRight(EthernetConfig.ipAddressSize, '\0'));
            Array.Copy(b, dugsCommands.ethernet.secondaryDns, EthernetConfig.ipAddressSize);
            // Handlers are attached before create sends the command, so the reply has a handler
            // waiting. Each submit gets its own three tries.
            dugsCommands.ethernet.retries = 3;
            dugsCommands.ethernet.dugsCommandReceived += ethernetConfigSuccess;
            dugsCommands.ethernet.dugsCommandFailed += ethernetConfigFailed;
            dugsCommands.ethernet.create(ref dugsUsb);
        }

        /// <summary>
        /// This is the thread entry started by sendEthernetSetupToServer; the query string arrives
        /// as object and goes to sendToServer with the setEthernetConfig URL template and the tag
        /// "ethernet".
        /// </summary>
        public void updateServerWithEthernetInfoThread(object o)
        {
            string urlRequest = (string)o;
            sendToServer("https://{0}/setEthernetConfig", urlRequest, uploadEthernetCallback, "ethernet");
        }

        //--- Callback method for the web client that is updating the server.
        private void uploadEthernetCallback(object sender, UploadDataCompletedEventArgs e)
        {
            // Error is tested first because reading Result after a failed upload throws. A failed
            // or empty reply goes to unableToCommunicateWithServer, and a good one is only written
            // to the console.
            if (e.Error == null && e.Result != null)
            {
                byte[] result = e.Result;
                string stringResult = Encoding.UTF8.GetString(result);
                System.Console.WriteLine(stringResult);
            }
            else
            {
                unableToCommunicateWithServer("ethernet");
            }
        }
        
        public void sendEthernetSetupToServer()
        {
            // set-up the http request and send the data from setup up tab
            if(!String.IsNullOrWhiteSpace(serverUrl))
            {
                // Nothing is uploaded when serverUrl is blank or whitespace. The token built from
                // customerId is sent as the text that httpHexToString(token, 20) returns.
                byte[] token = createShaSecurityToken(customerId);
                string urlRequestString = "deviceId={0:x8}&enable={1}&dhcpEnable={2}&ip={3}&subnet={4}&gateway={5}&primaryDns={6}&secondaryDns={7}&securityToken={8:x40}";
                string urlRequest = String.Format(urlRequestString,
                    devices.getCurrentDeviceId(),
                    dugsCommands.ethernet.enable,
                    dugsCommands.ethernet.dhcpEnable,
                    ethernetIpAddressTextBox.Text.Trim('\0'),
                    ethernetSubnetTextBox.Text.Trim('\0'),
                    ethernetGatewayTextBox.Text.Trim('\0'),
                    ethernetPrimaryDnsTextBox.Text.Trim('\0'),
                    ethernetSecondaryDnsTextBox.Text.Trim('\0'),
                    httpHexToString(token, 20)
                    );

                // The upload runs on its own thread, so this method returns at once and the UI
                // thread doesn't wait on the network; uploadEthernetCallback handles the outcome.
                Thread commsThread = new Thread(new ParameterizedThreadStart(updateServerWithEthernetInfoThread));
                commsThread.Priority = ThreadPriority.Normal;
                commsThread.Start(urlRequest);
            }
        }

    }
}
