/*
 * Runs the Wi-Fi tab, which sends two device commands one after the other. wifiSubmitSettings
 * copies the controls into two shared objects. dugsCommands.wifi gets the enable flag, SSID, DHCP
 * flag, security and encryption types and key, and dugsCommands.wifiStatic gets the static
 * addresses. Only the wifi command is sent at that point, with three tries. When it succeeds,
 * wifiConfigSuccess swaps in the static handlers and sends wifiStatic; the button comes back when
 * that succeeds or when the wifi command runs out of tries. wifiLoadControls and
 * wifiStaticLoadControls fill the controls from the two kinds of reply, and the paint and
 * selection handlers resize or hide the group boxes to match.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RensaTor
{
    public partial class rensaTor
    {
        //******************************WiFi Setup ***************************

        private void wifiDhcpClear()
        {
            // Text left empty here is padded with NULs to ipAddressSize at submit, so a cleared
            // field reaches the device as all NUL bytes.
            wifiIpAddressTextBox.Text = null;
            wifiSubnetTextBox.Text = null;
            wifiGatewayTextBox.Text = null;
            wifiPrimaryDnsTextBox.Text = null;
            wifiSecondaryDnsTextBox.Text = null;
        }
        //Show/Hide DHCP Settings
        private void wifiDhcpDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (wifiDhcpDisabledRadioButton.Checked)
            {
                wifiDhcpGroupBox.Height = wifiDhcpGroupBoxDisabled;
            }
            else
            {
                // Turning DHCP on empties the static fields before the box shrinks, as on the
                // Ethernet tab.
                wifiDhcpClear();
                wifiDhcpGroupBox.Height = wifiDhcpGroupBoxEnabled;
            }
        }

        //Show/Hide Security Key
        private void wifiSecTypeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Security type index 0 collapses the box so the key field is out of view, and any
            // other index shows it. The key text isn't cleared here, so wifiSubmitSettings still
            // sends it.
            if (wifiSecTypeComboBox.SelectedIndex == 0)
            {
                wifiSecurityGroupBox.Height = wifiSecurityGroupBoxDisabled;
            }
            else
            {
                wifiSecurityGroupBox.Height = wifiSecurityGroupBoxEnabled;
            }
        }

        //Show/Hide WiFi Settings
        private void wifiDisabledRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (wifiDisabledRadioButton.Checked)
            {
                //Show/Hide WiFi Settings
                wifiGroupBox.Height = wifiGroupBoxDisabled;
                wifiDhcpGroupBox.Hide();
                wifiEncryptionGroupBox.Hide();
                wifiSecurityGroupBox.Hide();
                wifiSsidLabel.Hide();
                wifiSsidTextBox.Hide();

                // clear out current settings that might be live
                wifiSsidTextBox.Text = null;
                wifiSecKeyTextBox.Text = null;
                wifiDhcpClear();
            }
            else
            {
                wifiGroupBox.Height = wifiGroupBoxEnabled;
                wifiDhcpGroupBox.Show();
                wifiEncryptionGroupBox.Show();
                wifiSecurityGroupBox.Show();
                wifiSsidLabel.Show();
                wifiSsidTextBox.Show();
            }
        }

        //Display all enabled/disabled settings
        private void wifiGroupBox_Paint(object sender, PaintEventArgs e)
        {
            // This update isn't done automatically when outer radio button is turned off. 
            // I just trigger the desired functionality directly.
            wifiDhcpDisabledRadioButton_CheckedChanged(sender, e);
            wifiSecTypeComboBox_TextChanged(sender, e);
            // The outer Wi-Fi handler runs last, so when Wi-Fi is off its Hide calls override the
            // sizes the two inner handlers just set. While Wi-Fi is off, every repaint also
            // empties the SSID, the key and the static fields.
            wifiDisabledRadioButton_CheckedChanged(sender, e);
        }

        //--- Send the wifi configuration items in the Wifi tab to the device
        private void wifiSubmitButton_Click(object sender, EventArgs e)
        {
            // Enabled is off while a Wi-Fi submit is in progress, and wifiSubmitSettings checks it
            // again itself.
            if (wifiSubmitButton.Enabled)
            {
                wifiSubmitSettings();
            }
        }

        private void wiFiLoadDefaultsButton_Click(object sender, EventArgs e)
        {
            wifiLoadDefaults();
        }

        public bool wifiStaticLoadControls(object o)
        {
            if (this.InvokeRequired)
                this.Invoke(new dugsCommandReceivedEventHandler(wifiStaticLoadControls), new object[] { o });
            else
            {
                // The cast fails if the reply isn't a wifiStaticConfig. The buffers are ASCII,
                // with NUL padding trimmed from both ends.
                wifiStaticConfig e = (wifiStaticConfig)o;
                string s = Encoding.ASCII.GetString(e.deviceIp);
                wifiIpAddressTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.subnet);
                wifiSubnetTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.gateway);
                wifiGatewayTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.primaryDns);
                wifiPrimaryDnsTextBox.Text = s.Trim('\0');
                s = Encoding.ASCII.GetString(e.secondaryDns);
                wifiSecondaryDnsTextBox.Text = s.Trim('\0');
                // The submit button is enabled here, after the static reply, and not in
                // wifiLoadControls.
                wifiSubmitButton.Enabled = true;
            }
            return (true);
        }

        public bool wifiLoadControls(object o)
        {
            if (this.InvokeRequired)
                this.Invoke(new dugsCommandReceivedEventHandler(wifiLoadControls), new object[] { o });
            else
            {
                wifiConfig cfg = (wifiConfig)o;
                wifiEnabledRadioButton.Checked = (cfg.enable > 0)?true:false;
                wifiDisabledRadioButton.Checked = !wifiEnabledRadioButton.Checked;
                wifiSsidTextBox.Text = cfg.getSsid().Trim('\0');
                wifiDhcpEnabledRadioButton.Checked = (cfg.dhcpEnable > 0)?true:false;
                wifiDhcpDisabledRadioButton.Checked = !wifiDhcpEnabledRadioButton.Checked;
                // Both types are used directly as list indexes, so a value outside a list's range
                // makes the ComboBox throw ArgumentOutOfRangeException.
                wifiSecTypeComboBox.SelectedIndex = cfg.wirelessSecurityType;
                wifiSecKeyTextBox.Text = cfg.getSecurityKey().Trim('\0');
                wifiEncryptionTypeComboBox.SelectedIndex = cfg.wirelessEncryptionType;
            }
            return(true);
        }

        private void wifiSubmitSettings()
        {
            if (wifiSubmitButton.Enabled)
            {
                // The button stays off until wifiStaticConfigSuccess or the last wifiConfigFailed
                // turns it back on.
                wifiSubmitButton.Enabled = false;
                statusPanel_message(statusMessages.sendConfigMsg);

                dugsCommands.wifi.enable = (byte)((wifiEnabledRadioButton.Checked)?1:0);
                dugsCommands.wifi.setSsid(wifiSsidTextBox.Text);
                dugsCommands.wifi.dhcpEnable = (byte)((wifiDhcpEnabledRadioButton.Checked) ? 1 : 0);
                // List positions become the values sent, the reverse of wifiLoadControls. With no
                // selection, (byte)-1 gives 255.
                dugsCommands.wifi.wirelessSecurityType = (byte)wifiSecTypeComboBox.SelectedIndex;
                dugsCommands.wifi.wirelessEncryptionType = (byte)wifiEncryptionTypeComboBox.SelectedIndex;
                dugsCommands.wifi.setSecurityKey(wifiSecKeyTextBox.Text);

                // The static addresses are stored in dugsCommands.wifiStatic now but sent only
                // after the wifi command succeeds. Text longer than ipAddressSize is cut to that
                // many bytes.
                byte[] b = Encoding.ASCII.GetBytes(wifiIpAddressTextBox.Text.PadRight(wifiStaticConfig.ipAddressSize, '\0'));
                Array.Copy(b, dugsCommands.wifiStatic.deviceIp, wifiStaticConfig.ipAddressSize);
                b = Encoding.ASCII.GetBytes(wifiSubnetTextBox.Text.PadRight(wifiStaticConfig.ipAddressSize, '\0'));
                Array.Copy(b, dugsCommands.wifiStatic.subnet, wifiStaticConfig.ipAddressSize);
                b = Encoding.ASCII.GetBytes(wifiGatewayTextBox.Text.PadRight(wifiStaticConfig.ipAddressSize, '\0'));
                Array.Copy(b, dugsCommands.wifiStatic.gateway, wifiStaticConfig.ipAddressSize);
                b = Encoding.ASCII.GetBytes(wifiPrimaryDnsTextBox.Text.PadRight(wifiStaticConfig.ipAddressSize, '\0'));
                Array.Copy(b, dugsCommands.wifiStatic.primaryDns, wifiStaticConfig.ipAddressSize);
                b = Encoding.ASCII.GetBytes(wifiSecondaryDnsTextBox.Text.PadRight(wifiStaticConfig.ipAddressSize, '\0'));
                Array.Copy(b, dugsCommands.wifiStatic.secondaryDns, wifiStaticConfig.ipAddressSize);

                // Only the wifi command gets this retry count; wifiConfigSuccess removes the
                // handlers added here.
                dugsCommands.wifi.retries = 3;
                dugsCommands.wifi.dugsCommandReceived += wifiConfigSuccess;
                dugsCommands.wifi.dugsCommandFailed += wifiConfigFailed;
                dugsCommands.wifi.create(ref dugsUsb);
            }
        }

        //--- Receive wifi configuration data or commands
        public bool wifiConfigSuccess(object o)
        {
            // unhook the wifi callback
            dugsCommands.wifi.dugsCommandReceived -= wifiConfigSuccess;
            dugsCommands.wifi.dugsCommandFailed -= wifiConfigFailed;

            // but now call the static to finish it up
            dugsCommands.wifiStatic.dugsCommandReceived += wifiStaticConfigSuccess;
            dugsCommands.wifiStatic.dugsCommandFailed += wifiStaticConfigFailed;
            // The static command goes out only after the device has acknowledged the wifi command,
            // and it carries the addresses stored at submit.
            dugsCommands.wifiStatic.create(ref dugsUsb);
            // The wifi settings are reported to the server now, before the static command has been
            // acknowledged.
            sendWifiSetupToServer();
            return (true);
        }

        public bool wifiStaticConfigSuccess(object o)
        {
            dugsCommands.wifiStatic.dugsCommandReceived -= wifiStaticConfigSuccess;
            dugsCommands.wifiStatic.dugsCommandFailed -= wifiStaticConfigFailed;
            // This is the second and final step. Both static handlers are off, success is shown
            // and the button returns before the static addresses are reported.
            statusPanel_message(statusMessages.configSuccessMsg);
            wifiSubmitButton.Enabled = true;
            sendWifiStaticSetupToServer();
            return (true);
        }

        /// <summary>
        /// The count works as on the other tabs: retries starts at 3, so the wifi command is sent
        /// at most three times.
        /// </summary>
        public bool wifiConfigFailed(object o)
        {
            // retry?
            if (--dugsCommands.wifi.retries > 0)
            {
                // retry with new ack handler
                dugsCommands.wifi.dugsCommandReceived = wifiConfigSuccess;
                // Together with the line above, assignment replaces all handlers on
                // dugsCommands.wifi with these two for the resend.
                dugsCommands.wifi.dugsCommandFailed = wifiConfigFailed;
                dugsCommands.wifi.create(ref dugsUsb);
            }
            else
            {
                ((dugsCommand)o).dugsCommandReceived = null;
                ((dugsCommand)o).dugsCommandFailed = null;
                // After the last failure, the argument, cast to dugsCommand, has had both handler
                // lists set to null. The failure message and the button follow, and wifiStatic is
                // never sent.
                statusPanel_message(statusMessages.configFailedMsg);
                wifiSubmitButton.Enabled = true;
            }
            return (true);
        }
    }
}
