/*
 * Edits and checks alert thresholds, relay selections and proxy settings on the main form, shows
 * the latest portal event, and saves application settings to the registry. The alarm text boxes
 * hold numbers in the unit chosen by the radio buttons: switching units rescales them in place,
 * and leaving a box checks its range and restores a default if the value is bad. Proxy settings
 * pass from the device to the form through proxyLoadControls, then back out through
 * dugsCommands.proxy when the user submits. The success callback then posts the same settings to
 * the server on a worker thread. The proxyHasLoaded flag, shared by the loader and the proxy
 * CheckedChanged handlers, keeps programmatic radio changes from raising the warning dialog.
 */
using System;
using dugsClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Microsoft.Win32;
using System.IO.Ports;
using System.Net;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Net.Cache;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using System.Net.NetworkInformation;
using System.Data;
using System.Data.SQLite;

namespace RensaTor
{
    public partial class rensaTor : Form
    {
        /// <summary>
        /// Rescales every alarm threshold box in place when the unit changes, so it must run
        /// exactly once per unit switch; running it twice would multiply the values twice.
        /// </summary>
        private void mRemHrDeviceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // When the mRem button becomes checked, the values are taken to be in uSv and a value
            // v becomes v * uSvHrTomRemHr; unchecking applies mRemHrTouSvHr in the other
            // direction.
            double mult = mRemHrDeviceRadioButton.Checked ? uSvHrTomRemHr : mRemHrTouSvHr;

            totalDoseAlarmCheckbox.Text = "Total Dose Alarm (" + (mRemHrDeviceRadioButton.Checked ? "mRem" : "uSv") + ")";
            Double x = Convert.ToDouble(alarm1TextBox.Text) * mult;
            alarm1TextBox.Text = x.ToString();
            x = Convert.ToDouble(alarm2TextBox.Text) * mult;
            alarm2TextBox.Text = x.ToString();
            x = Convert.ToDouble(alarm3TextBox.Text) * mult;
            alarm3TextBox.Text = x.ToString();
            x = Convert.ToDouble(alarm4TextBox.Text) * mult;
            alarm4TextBox.Text = x.ToString();
            // Boxes five to nine and both total boxes are rescaled only for the dugsDeviceRase
            // type; for other devices they are left untouched.
            if(devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
            {
                x = Convert.ToDouble(alarm5TextBox.Text) * mult;
                alarm5TextBox.Text = x.ToString();
                x = Convert.ToDouble(alarm6TextBox.Text) * mult;
                alarm6TextBox.Text = x.ToString();
                x = Convert.ToDouble(alarm7TextBox.Text) * mult;
                alarm7TextBox.Text = x.ToString();
                // A box containing "-" marks a disabled alarm and is kept as text rather than
                // parsed.
                if (alarm8TextBox.Text.LastIndexOf("-") < 0)
                {
                    x = Convert.ToDouble(alarm8TextBox.Text) * mult;
                    alarm8TextBox.Text = x.ToString();

                }
                if (alarm9TextBox.Text.LastIndexOf("-") < 0)
                {
                    x = Convert.ToDouble(alarm9TextBox.Text) * mult;
                    alarm9TextBox.Text = x.ToString();
                }
                x = Convert.ToDouble(total1TextBox.Text) * mult;
                total1TextBox.Text = x.ToString();
                x = Convert.ToDouble(total2TextBox.Text) * mult;
                total2TextBox.Text = x.ToString();


            }
        }
        /// <summary>
        /// Turns the selected list position into a filter duration by indexing filterDurration
        /// directly.
        /// </summary>
        public uint getFilterDurrationFromComboBox(ComboBox comboBox)
        {
            if (comboBox.SelectedIndex >= 0 && comboBox.SelectedIndex < filterDurration.Length)
            {
                return filterDurration[comboBox.SelectedIndex];
            }

            // A negative index (no selection) or one past the end of the table falls back to the
            // first entry.
            return filterDurration[0];
        }

        /// <summary>
        /// Reverse lookup of getFilterDurrationFromComboBox; for example, 64 selects index 3. A
        /// round trip holds only if filterDurration lists these nine values in this order.
        /// </summary>
        public void setFilterDurrationComboBox(ComboBox comboBox, uint durration)
        {
            switch (durration)
            {
                case 1:
                    comboBox.SelectedIndex = 0;
                    break;
                case 4:
                    comboBox.SelectedIndex = 1;
                    break;
                case 16:
                    comboBox.SelectedIndex = 2;
                    break;
                case 64:
                    comboBox.SelectedIndex = 3;
                    break;
                case 256:
                    comboBox.SelectedIndex = 4;
                    break;
                case 512:
                    comboBox.SelectedIndex = 5;
                    break;
                case 1024:
                    comboBox.SelectedIndex = 6;
                    break;
                case 2048:
                    comboBox.SelectedIndex = 7;
                    break;
                case 4096:
                    comboBox.SelectedIndex = 8;
                    break;
                // A duration outside the list selects index 0 rather than failing, so the caller
                // cannot tell it was unrecognised.
                default:
                    comboBox.SelectedIndex = 0;
                    break;
            }
        }
        /// <summary>
        /// Requires a valid selection; SelectedIndex -1 or an index past the end of timeZoneTable
        /// throws.
        /// </summary>
        private sbyte getTimeZoneFromComboBox(ComboBox comboBox)
        {
            return timeZoneTable[comboBox.SelectedIndex];
        }
        /// <summary>
        /// Selects the list entry for a time zone code and returns false, leaving the selection
        /// unchanged, when the code is not one of the thirty listed values.
        /// </summary>
        public bool setComboBoxFromTimeZone(ComboBox comboBox, int timezone)
        {
            bool rc = true;

            // Codes ascend with index; for example -7 maps to 9 and 0 maps to 13.
            // getTimeZoneFromComboBox reads timeZoneTable by the same index, so that table must
            // follow this order.
            switch (timezone)
            {
                case -24:
                    comboBox.SelectedIndex = 0;
                    break;
                case -22:
                    comboBox.SelectedIndex = 1;
                    break;
                case -20:
                    comboBox.SelectedIndex = 2;
                    break;
                case -18:
                    comboBox.SelectedIndex = 3;
                    break;
                case -16:
                    comboBox.SelectedIndex = 4;
                    break;
                case -14:
                    comboBox.SelectedIndex = 5;
                    break;
                case -12:
                    comboBox.SelectedIndex = 6;
                    break;
                case -10:
                    comboBox.SelectedIndex = 7;
                    break;
                case -8:
                    comboBox.SelectedIndex = 8;
                    break;
                case -7:
                    comboBox.SelectedIndex = 9;
                    break;
                case -6:
                    comboBox.SelectedIndex = 10;
                    break;
                case -4:
                    comboBox.SelectedIndex = 11;
                    break;
                case -2:
                    comboBox.SelectedIndex = 12;
                    break;
                case 0:
                    comboBox.SelectedIndex = 13;
                    break;
                case 2:
                    comboBox.SelectedIndex = 14;
                    break;
                case 4:
                    comboBox.SelectedIndex = 15;
                    break;
                case 6:
                    comboBox.SelectedIndex = 16;
                    break;
                case 7:
                    comboBox.SelectedIndex = 17;
                    break;
                case 8:
                    comboBox.SelectedIndex = 18;
                    break;
                case 9:
                    comboBox.SelectedIndex = 19;
                    break;
                case 10:
                    comboBox.SelectedIndex = 20;
                    break;
                case 11:
                    comboBox.SelectedIndex = 21;
                    break;
                case 12:
                    comboBox.SelectedIndex = 22;
                    break;
                case 14:
                    comboBox.SelectedIndex = 23;
                    break;
                case 16:
                    comboBox.SelectedIndex = 24;
                    break;
                case 18:
                    comboBox.SelectedIndex = 25;
                    break;
                case 19:
                    comboBox.SelectedIndex = 26;
                    break;
                case 20:
                    comboBox.SelectedIndex = 27;
                    break;
                case 22:
                    comboBox.SelectedIndex = 28;
                    break;
                case 24:
                    comboBox.SelectedIndex = 29;
                    break;
                default:
                    rc = false;
                    break;
            }
            return rc;

        }

        private void alertsLoadDefaultsButton_Click(object sender, EventArgs e)
        {
            uiLoadDefaults();
        }

        private void alertsSubmitButton_Click(object sender, EventArgs e)
        {
            uiSubmit();
        }
  
        /// <summary>
        /// Checks an alarm threshold box when it loses focus and puts a default back if the text is
        /// not a number or is out of range.
        /// </summary>
        private void alarmTextBox_Leave(object sender, EventArgs e)
        {
            string[] levels = { "Low", "Medium", "High", "Very High" };
            // Position n-1 holds the default for alarm n: alarm 1 uses alarmWarning, 2 alarmLow, 3
            // alarmMedium and 4 to 9 all use alarmHigh.
            uint[]  alarmLevelValues = {dugsCommands.thresholds.alarmWarning, dugsCommands.thresholds.alarmLow, dugsCommands.thresholds.alarmMedium, dugsCommands.thresholds.alarmHigh
                                            , dugsCommands.thresholds.alarmHigh, dugsCommands.thresholds.alarmHigh, dugsCommands.thresholds.alarmHigh, dugsCommands.thresholds.alarmHigh, dugsCommands.thresholds.alarmHigh };
            string boxName = "TextBox";
            TextBox textBox = (TextBox)sender;

            // The alarm number is the single character just before "TextBox" in the control name;
            // for "alarm3TextBox" the match starts at 6, so Substring(5, 1) gives "3". A name
            // without a digit there makes Convert.ToUInt16 throw.
            int x = textBox.Name.LastIndexOf(boxName);

            if (x > 0)
            {
                // Alarm 
                UInt16 nAlarm = Convert.ToUInt16(textBox.Name.Substring((x - 1), 1));
                String alarmLevelString;

                // Non-Rase devices name alarms 1 to 4 Low through Very High, so alarm 2 reads
                // "Medium"; other alarms are shown as "Level n".
                if (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceRase && nAlarm <= levels.Count())
                {
                    alarmLevelString = levels[nAlarm - 1];
                }
                else
                {
                    alarmLevelString = String.Format("Level {0}", nAlarm);

                }
                // if it's alarm 8 or 9 on plank or 9 on rase then it's allowed to be "-" (for disabled) so don't throw an error..
                if (nAlarm == 8 || nAlarm == 9)
                {
                    // For alarms 8 and 9 a two-character entry whose last '-' is past the first
                    // position, such as "--", is accepted as disabled and skips the range check.
                    if (textBox.Text.LastIndexOf("-") > 0 && textBox.Text.Length == 2)
                    {
                        return;
                    }
                }
                double val;
                bool success = double.TryParse(textBox.Text, out val);

                // handle text that isn't number or
                if ((success && ((val < 0.001) || (val > 99999999.999))) || !success)
                {
                    // Both a failed parse and a parsed value outside 0.001 to 99999999.999 show
                    // this message; TryParse follows the current culture's number format.
                    MessageBox.Show(String.Format("Alarm {0} needs to be in range of {1} to {2}", alarmLevelString, 0.001, 99999999.999));

                    // The default is stored in device units and converted for display, dividing by
                    // nRemTomRem for mRem or by DugsDevice.nRemHrTouSvHr for uSv.
                    if (mRemHrDeviceRadioButton.Checked)
                    {
                        textBox.Text = String.Format("{0}", Convert.ToDouble(alarmLevelValues[nAlarm - 1]) / nRemTomRem);
                    }
                    else
                    {
                        textBox.Text = String.Format("{0}", Convert.ToDouble(alarmLevelValues[nAlarm - 1]) / DugsDevice.nRemHrTouSvHr);
                    }
                }
            }
        }
       
       
        /// <summary>
        /// Same check as alarmTextBox_Leave for the total dose boxes, except zero is allowed and
        /// the defaults are not converted to the display unit.
        /// </summary>
        private void cumulativeAlarmTextBox_Leave(object sender, EventArgs e)
        {
            string[] levels = { "25%", "50%", "75%", "100%" };
            uint[] alarmLevelValues = { 25000u, 50000u, 75000u, 100000u };
            string boxName = "TextBox";
            TextBox textBox = (TextBox)sender;

            int x = textBox.Name.LastIndexOf(boxName);

            if (x > 0)
            {
                // Alarm 
                UInt16 nAlarm = Convert.ToUInt16(textBox.Name.Substring((x - 1), 1));
                // Only total boxes numbered 1 to 4 have a label; for example "total2TextBox" gives
                // "50%".
                String alarmLevelString = levels[nAlarm - 1];
                double val;
                bool success = double.TryParse(textBox.Text, out val);

                // handle text that isn't number or
                if ((success && ((val < 0.0) || (val > 99999999.999))) || !success)
                {
                    MessageBox.Show(String.Format("Alarm {0} needs to be in range of {1} to {2}", alarmLevelString, 0.0, 99999999.999));

                    // Restores the fixed default, such as 50000 for box 2, as written without unit
                    // scaling.
                    textBox.Text = String.Format("{0}",  Convert.ToDouble(alarmLevelValues[nAlarm - 1]));
                }
            }
        }
        /// <summary>
        /// Returns true only when the user answers Yes; closing the dialog any other way counts as
        /// No.
        /// </summary>
        private bool restoreFactorySettingsPrompt()
        {
            DialogResult result;
            // Displays the MessageBox.
            result = MessageBox.Show(
                "This operation will permanently erase all data and settings on the device.\nThis may cause communication loss.\nDo you want to proceed?",
                "Restore To Factory Defaults?",
                MessageBoxButtons.YesNo);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void raseDisplayAlarmLevelTopScreenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            setMiniThresholdControls();
        }
        /// <summary>
        /// Hiding the total boxes keeps their values, so they are still converted by the unit
        /// switch and can still be submitted.
        /// </summary>
        private void totalDoseAlarmCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            total1Label.Visible = totalDoseAlarmCheckbox.Checked;
            total2Label.Visible = totalDoseAlarmCheckbox.Checked;
            total1TextBox.Visible = totalDoseAlarmCheckbox.Checked;
            total2TextBox.Visible = totalDoseAlarmCheckbox.Checked;
        }
        /// <summary>
        /// Checking select-all disables all twenty relay boxes (four ports by five levels) and
        /// checks them; unchecking re-enables them and clears all twenty, so earlier individual
        /// choices are lost.
        /// </summary>
        private void relaySelectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            relayPort1LowCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort2LowCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort3LowCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort4LowCheckBox.Enabled = !relaySelectAllCheckBox.Checked;

            relayPort1MedCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort2MedCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort3MedCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort4MedCheckBox.Enabled = !relaySelectAllCheckBox.Checked;

            relayPort1HighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort2HighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort3HighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort4HighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;

            relayPort1VeryHighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort2VeryHighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort3VeryHighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort4VeryHighCheckBox.Enabled = !relaySelectAllCheckBox.Checked;

            relayPort1FailureCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort2FailureCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort3FailureCheckBox.Enabled = !relaySelectAllCheckBox.Checked;
            relayPort4FailureCheckBox.Enabled = !relaySelectAllCheckBox.Checked;

            // The Checked states are set after the Enabled states, so the boxes are already
            // disabled when their own CheckedChanged events fire.
            relayPort1LowCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort2LowCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort3LowCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort4LowCheckBox.Checked = relaySelectAllCheckBox.Checked;

            relayPort1MedCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort2MedCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort3MedCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort4MedCheckBox.Checked = relaySelectAllCheckBox.Checked;

            relayPort1HighCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort2HighCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort3HighCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort4HighCheckBox.Checked = relaySelectAllCheckBox.Checked;

            relayPort1VeryHighCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort2VeryHighCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort3VeryHighCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort4VeryHighCheckBox.Checked = relaySelectAllCheckBox.Checked;

            relayPort1FailureCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort2FailureCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort3FailureCheckBox.Checked = relaySelectAllCheckBox.Checked;
            relayPort4FailureCheckBox.Checked = relaySelectAllCheckBox.Checked;
        }

        /// <summary>
        /// Blocks every typed character except digits and control keys such as Backspace.
        /// </summary>
        private void serialNumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #region Proxy Management Page

        //
        // This function is provided the proxy  
        // configuration of the device.  This occurs after the proxy  
        // tab is selected in the GUI. 
        //
        public Boolean proxyLoadControls(Object o)
        {
            // Accepts the device's proxy configuration as an untyped object, which must be a
            // ProxyConfig, and fills the proxy page. It may be called from a non-UI thread.
            if (this.InvokeRequired)
            {
                // Invoke re-runs this method on the UI thread and waits for it to finish before
                // returning true.
                this.Invoke(new dugsCommandReceivedEventHandler(proxyLoadControls), new[] { o });
            }
            else
            {
                ProxyConfig proxy = (ProxyConfig)o;

                // Cleared while the controls are filled so that the CheckedChanged handlers this
                // triggers do not show the communication warning.
                proxyHasLoaded = false;
                //defaults in case proxy is disabled
                if (proxy.enable == 0)
                {
                    // When the proxy is disabled the passed object itself is zeroed, so the page
                    // shows port 0 and empty fields instead of leftover values.
                    proxy.authEnable = 0;
                    proxy.proxyPort = 0;
                    Array.Clear(proxy.proxyUrl, 0, ProxyConfig.proxyUrlLength);
                    Array.Clear(proxy.username, 0, ProxyConfig.proxyUsernameLength);
                    Array.Clear(proxy.password, 0, ProxyConfig.proxyPasswordLength);
                }

                proxyEnabledButton.Enabled = true;
                proxyDisabledButton.Enabled = true;
                proxySubmitButton.Enabled = true;

                proxyEnabledButton.Checked = proxy.enable != 0;
                proxyDisabledButton.Checked = proxy.enable == 0;

                // ASCII decoding keeps the trailing NUL padding of the fixed buffer in the text;
                // sendProxySetupToServer trims it before sending.
                proxyUrlTextBox.Text = Encoding.ASCII.GetString(proxy.proxyUrl);
                proxyPortTextBox.Text = proxy.proxyPort.ToString();

                authEnabledButton.Checked = proxy.authEnable != 0;
                authDisabledButton.Checked = proxy.authEnable == 0;

                // A leading zero byte means the field is empty, so the box is cleared instead of
                // holding a run of NULs.
                if (proxy.username[0] != 0)
                {                   
                    proxyUsernameTextBox.Text = Encoding.ASCII.GetString(proxy.username);
                }
                else
                {
                    proxyUsernameTextBox.Text = "";
                }
                if (proxy.password[0] != 0)
                {
                    proxyPasswordTextBox.Text = Encoding.ASCII.GetString(proxy.password);
                }
                else
                {
                    proxyPasswordTextBox.Text = "";
                }

                // Visibility follows the radio states just set: proxy fields when the proxy is
                // enabled, credentials when authentication is enabled.
                displayProxySettings(proxyEnabledButton.Checked);
                displaySecuritySettings(authEnabledButton.Checked);
                proxyHasLoaded = true;
            }
            return true;
        }

        private void displayProxySettings(Boolean visible)
        {
            authenticationLabel.Visible = visible;
            authDisabledButton.Visible = visible;
            authEnabledButton.Visible = visible;
            proxyUrlLabel.Visible = visible;
            proxyUrlTextBox.Visible = visible;
            proxyPortLabel.Visible = visible;
            proxyPortTextBox.Visible = visible;
        }

        private void displaySecuritySettings(Boolean visible)
        {
            proxyUsernameLabel.Visible = visible;
            proxyUsernameTextBox.Visible = visible;
            proxyPasswordLabel.Visible = visible;
            proxyPasswordTextBox.Visible = visible;
        }

        /// <summary>
        /// Checking either proxy radio button changes this button's state, so this handler runs for
        /// both directions of the switch.
        /// </summary>
        private void proxyEnabledButton_CheckedChanged(object sender, EventArgs e)
        {
            if (proxyHasLoaded)
            {
                System.Windows.Forms.MessageBox.Show("Changing this feature may cause the device to lose communication.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            displayProxySettings(proxyEnabledButton.Checked);
            // Turning the proxy off always hides the credentials. Turning it on shows them only if
            // authentication is enabled; otherwise their visibility is left as it was.
            if (!proxyEnabledButton.Checked)
            {
                displaySecuritySettings(proxyEnabledButton.Checked);
            }
            else if (authEnabledButton.Checked)
            {
                displaySecuritySettings(authEnabledButton.Checked);
            }
        }

        /// <summary>
        /// Unlike the proxy handler, this one sets the credential visibility whether or not the
        /// proxy is enabled.
        /// </summary>
        private void authEnabledButton_CheckedChanged(object sender, EventArgs e)
        {
            if (proxyHasLoaded)
            {
                System.Windows.Forms.MessageBox.Show("Changing this feature may cause the device to lose communication.", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            displaySecuritySettings(authEnabledButton.Checked);
        }

        /// <summary>
        /// Handles the device's acknowledgement of a proxy submit and then forwards the same
        /// settings to the server.
        /// </summary>
        public Boolean proxyConfigSuccess(Object o)
        {
            // proxySubmitButton_Click subscribes both handlers on every submit, so both are
            // removed here to keep later submits from firing this callback again.
            dugsCommands.proxy.dugsCommandReceived -= this.proxyConfigSuccess;
            dugsCommands.proxy.dugsCommandFailed -= this.proxyConfigFailed;

            statusPanel_message(statusMessages.configSuccessMsg);
            proxySubmitButton.Enabled = true;
            // The server is informed only after the device accepts the settings.
            sendProxySetupToServer();
            return true;
        }

        /// <summary>
        /// Detaches both handlers just as the success path does and re-enables submit without
        /// contacting the server.
        /// </summary>
        public Boolean proxyConfigFailed(Object o)
        {
            dugsCommands.proxy.dugsCommandReceived -= this.proxyConfigSuccess;
            dugsCommands.proxy.dugsCommandFailed -= this.proxyConfigFailed;

            statusPanel_message(statusMessages.configFailedMsg);
            proxySubmitButton.Enabled = true;
            return true;
        }

        /// <summary>
        /// Validates the proxy fields, copies them into dugsCommands.proxy as fixed NUL-padded
        /// ASCII buffers, and sends them to the device over USB.
        /// </summary>
        private void proxySubmitButton_Click(object sender, EventArgs e)
        {
            String message;
            // Length limits of 50, 16 and 20 characters apply to the URL, username and password in
            // that order; the first failure shows its message and stops.
            if (proxyUrlTextBox.Text.Length > 50)
            {
                message = String.Format("The URL can only contain {0} characters", 50);
                System.Windows.Forms.MessageBox.Show(message);
                return;
            }
            if (proxyUsernameTextBox.Text.Length > 16)
            {
                message = String.Format("The username can only contain {0} characters", 16);
                System.Windows.Forms.MessageBox.Show(message);
                return;
            }
            if (proxyPasswordTextBox.Text.Length > 20)
            {
                message = String.Format("The password can only contain {0} characters", 20);
                System.Windows.Forms.MessageBox.Show(message);
                return;
            }
            try
            {
                // Convert.ToUInt16 throws on empty text, non-digits, negatives such as "-1" or
                // values above 65535, and any of these shows the port message.
                UInt16 test = Convert.ToUInt16(proxyPortTextBox.Text);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("The port can only be from 0 - 65535.");
                return;
            }

            // stage the request
            proxySubmitButton.Enabled = false;
            // Submit stays disabled until proxyConfigSuccess or proxyConfigFailed re-enables it,
            // which blocks overlapping requests.
            statusPanel_message(statusMessages.sendConfigMsg);

            // build the updated proxy command object
            dugsCommands.proxy.enable = (Byte)(proxyEnabledButton.Checked ? 1 : 0);
            dugsCommands.proxy.authEnable = (Byte)(authEnabledButton.Checked ? 1 : 0);
            dugsCommands.proxy.proxyPort = Convert.ToUInt16(proxyPortTextBox.Text);

            // Each text is padded with NULs to its buffer length and exactly that many bytes are
            // copied, so a URL "proxy" fills the first five bytes and zeros the rest; characters
            // outside ASCII become '?'.
            byte[] ascii = Encoding.ASCII.GetBytes(proxyUrlTextBox.Text.PadRight(dugsCommands.proxy.proxyUrl.Length, '\0'));
            Array.Copy(ascii, 0, dugsCommands.proxy.proxyUrl, 0, dugsCommands.proxy.proxyUrl.Length);
            ascii = Encoding.ASCII.GetBytes(proxyUsernameTextBox.Text.PadRight(dugsCommands.proxy.username.Length, '\0'));
            Array.Copy(ascii, 0, dugsCommands.proxy.username, 0, dugsCommands.proxy.username.Length);
            ascii = Encoding.ASCII.GetBytes(proxyPasswordTextBox.Text.PadRight(dugsCommands.proxy.password.Length, '\0'));
            Array.Copy(ascii, 0, dugsCommands.proxy.password, 0, dugsCommands.proxy.password.Length);

            // point to our local callbacks
            dugsCommands.proxy.dugsCommandReceived += this.proxyConfigSuccess;
            // Handlers are attached before the command is sent so a fast reply from the device is
            // not missed.
            dugsCommands.proxy.dugsCommandFailed += this.proxyConfigFailed;            

            // send the config out
            dugsCommands.proxy.create(ref dugsUsb, 0);
        }

        // this is the thread that is started for communicating the proxy settings
        public void updateServerWithProxyInfoThread(Object o)
        {
            // Runs on its own thread and passes the prepared form body to sendToServer, with
            // uploadProxyCallback reporting the outcome.
            string message = (string)o;
            sendToServer("https://{0}/setProxyConfig", message, this.uploadProxyCallback, "proxy");
        }

        /// <summary>
        /// Builds a form-encoded body from the device id, the values just sent to the device and a
        /// security token, then posts it from a new thread.
        /// </summary>
        public void sendProxySetupToServer()
        {
            // With no server URL configured nothing is sent and no error is shown.
            if (!String.IsNullOrWhiteSpace(serverUrl))
            {
                // The token is computed from customerId by createShaSecurityToken and turned into
                // text by httpHexToString with a length of 20.
                byte[] result = createShaSecurityToken(customerId);
                // The x8 specifier pads an integer id to eight lowercase hex digits, e.g. 0x1A2B
                // becomes "00001a2b". The text fields are trimmed of the NUL padding taken from
                // the device buffers and form-encoded.
                string format = "deviceId={0:x8}&enable={1}&authEnable={2}&proxyPort={3}&proxyUrl={4}&username={5}&password={6}&securityToken={7:x40}";
                string message;
                object[] args = {devices.getCurrentDeviceId(),
                                      dugsCommands.proxy.enable,
                                      dugsCommands.proxy.authEnable,
                                      dugsCommands.proxy.proxyPort,
                                      Uri.EscapeDataString(proxyUrlTextBox.Text.Trim(new char[] { '\0' })),
                                      Uri.EscapeDataString(proxyUsernameTextBox.Text.Trim(new char[] { '\0' })),
                                      Uri.EscapeDataString(proxyPasswordTextBox.Text.Trim(new char[] { '\0' })),
                                      httpHexToString(result, 20)};

                message = String.Format(format, args);

                // The thread is a foreground thread by default, so a pending upload keeps the
                // process alive until it finishes.
                Thread runner = new Thread(updateServerWithProxyInfoThread)
                {
                    Priority = ThreadPriority.Normal
                };

                runner.Start(message);
            }
        }

        /// <summary>
        /// Logs the server's reply as UTF-8 text to the console; any error or missing result is
        /// reported through unableToCommunicateWithServer.
        /// </summary>
        private void uploadProxyCallback(object sender, UploadDataCompletedEventArgs e)
        {
            // If the request was not canceled and did not throw
            // an exception, display the resource.
            if ((e.Error == null) && (e.Result != null))
            {
                byte[] reply = e.Result;
                string message = Encoding.UTF8.GetString(reply);
                Console.WriteLine(message);
            }
            else
            {
                unableToCommunicateWithServer("proxy");
            }
        }
         #endregion proxy Management Page
        #region Portal Page
        /// <summary>
        /// Redraws the portal tab from one event: status text and colour, local time, battery
        /// voltage, and a value for each sensor slot.
        /// </summary>
        public void updatePortalView(deviceEventN dugsEventN)
        {          
            // Reads indexes 5 and 6, so sensorValues needs at least seven entries; the flag is set
            // when slot 6 is zero and slot 7 is not.
            bool is330Sensor1 = (dugsEventN.sensorValues[5] == 0) && (dugsEventN.sensorValues[6] != 0);
            DateTime time = unixEpochTime.AddSeconds(dugsEventN.timeStamp);

            // fill in the message
            portalMessageLabel.Text = dugsEventN.highestAlarmLevel > 0 ? "Alarm" :
                                        (dugsEventN.eventType & backgroundEvent) == backgroundEvent ? "Background Init" :
                                        (dugsEventN.eventType & tooFastEvent) == tooFastEvent ? "Too Fast" : "Ready";
            // A background event turns the panel yellow even if an alarm is active, while the text
            // shows "Alarm" first; alarms otherwise turn it red and all other cases green.
            portalMessagePanel.BackColor = (dugsEventN.eventType & backgroundEvent) == backgroundEvent ? Color.Yellow :
                                            (dugsEventN.highestAlarmLevel > 0) || (dugsEventN.eventType & backgroundEvent) == backgroundEvent ? Color.Red : Color.Green;

            // fill in the Time
            portalDateTimeLabel.Text = time.ToLocalTime().ToString(@"HH:mm:ss") + "\n" + time.ToLocalTime().ToString(@"d MMM yyyy");

            // Fill in the battery to end the cycle portion
            portalBatteryValueLabel.Text = String.Format(@"Battery: {0:0.0}V", dugsEventN.batteryLevel_percent / 10.0);
            // The field holds tenths of a volt, so 37 appears as "Battery: 3.7V"; the panel turns
            // green only when the value is strictly above batteryLowThreshold_percent.
            portalBatteryValuePanel.BackColor = dugsEventN.batteryLevel_percent > batteryLowThreshold_percent ? Color.Green : Color.Red;
            System.Console.WriteLine("Portal Battery = {0}\n", dugsEventN.batteryLevel_percent);

            // Now the detector portion
            for (int index = 1; index <= maxNumPortals; index++)
            {
                // The sensor value is read before the numSensors check, so sensorValues must hold
                // at least maxNumPortals entries.
                System.Console.WriteLine("    Sensor{0} = {1}\n", index, dugsEventN.sensorValues[index - 1]);
                // A slot is shown only if it is within numSensors and its value is not zero; every
                // other slot is hidden.
                if (index <= dugsEventN.numSensors && dugsEventN.sensorValues[index - 1] != 0)
                {
                    if (index == 6 && is330Sensor1 == true)
                    {
                        // supplemental layout highjacks the last entry to be sensor 1 so need to do things a bit differently
                        index--;
                        // Index is moved back by one to address the controls for the previous slot
                        // and then restored, so the loop still advances normally.
                        portalTab.Controls["portalD" + index.ToString() + "PictureBox"].Show();
                        portalTab.Controls["portalD" + index.ToString() + "ValueLabel"].Text = String.Format("{0}", dugsEventN.sensorValues[index]);
                        portalTab.Controls["portalD" + index.ToString() + "ValueLabel"].Show();
                        portalTab.Controls["portalD" + index.ToString() + "Label"].BackColor = Color.Green;
                        portalTab.Controls["portalD" + index.ToString() + "Label"].Show();
                        index++;
                    }
                    else
                    {
                        portalTab.Controls["portalD" + index.ToString() + "PictureBox"].Show();
                        portalTab.Controls["portalD" + index.ToString() + "ValueLabel"].Text = String.Format("{0}", dugsEventN.sensorValues[index - 1]);
                        portalTab.Controls["portalD" + index.ToString() + "ValueLabel"].Show();
                        portalTab.Controls["portalD" + index.ToString() + "Label"].BackColor = Color.Green;
                        portalTab.Controls["portalD" + index.ToString() + "Label"].Show();
                    }
                }
                else
                {
                    // Controls are found by the names "portalD{n}ValueLabel", "portalD{n}Label"
                    // and "portalD{n}PictureBox", and must be direct children of portalTab for
                    // every n up to maxNumPortals.
                    portalTab.Controls["portalD" + index.ToString() + "ValueLabel"].Hide();
                    portalTab.Controls["portalD" + index.ToString() + "Label"].Hide();
                    portalTab.Controls["portalD" + index.ToString() + "PictureBox"].Hide();
                }
            }
            // Every picture box is set to green, including hidden ones.
            for (int index = 1; index <= maxNumPortals; index++)
            {
                portalTab.Controls["portalD" + index.ToString() + "PictureBox"].BackColor = Color.Green;
            }
        }
        #endregion Portal Page

        /// <summary>
        /// Writes the application settings to a registry key under the current user. Customer
        /// identity, the server token, email and SMTP values are written only when saveCustomerId
        /// is true.
        /// </summary>
        public void saveAppRegistrySettings(UInt32 id, Boolean saveCustomerId)
        {
            // CreateSubKey opens the key if it exists and creates it otherwise, so the first save
            // needs no special case.
            RegistryKey brilanoRegKey = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
            if (brilanoRegKey != null)
            {
                brilanoRegKey.SetValue(brilanoRegSubKeyRadiationUnitsValue, applicationRadiationUnits);
                if (saveCustomerId)
                {
                    // The id is written as at least four lowercase hex digits, so 0x1A becomes
                    // "001a"; larger ids get more digits.
                    brilanoRegKey.SetValue(brilanoRegSubKeyCustomerId, String.Format("{0:x4}", id));
                    brilanoRegKey.SetValue(brilanoRegSubKeyAdminUserName, adminUserName);
                }
                brilanoRegKey.SetValue(brilanoRegSubKeyServerUrl, serverUrl);
                if (saveCustomerId)
                {
                    // The security token and SMTP password are passed through encryptSecurityToken
                    // and stored as byte arrays, not as text.
                    byte[] regSecurityToken = encryptSecurityToken(securityToken);
                    brilanoRegKey.SetValue(brilanoRegSubKeySecurityToken, regSecurityToken);

                    brilanoRegKey.SetValue(brilanoRegSubKeyEmailServer, emailServerAddress);
                    brilanoRegKey.SetValue(brilanoRegSubKeyEmailPort, emailServerPort);
                    brilanoRegKey.SetValue(brilanoRegSubKeySmtpUsername, smtpUsername);
                    regSecurityToken = encryptSecurityToken(smtpPassword);
                    brilanoRegKey.SetValue(brilanoRegSubKeySmtpPassword, regSecurityToken);
                    brilanoRegKey.SetValue(brilanoRegSubKeyUseSsl, smtpSslEnabledCheckBox.Checked);
                    brilanoRegKey.SetValue(brilanoRegSubKeyEmailInterval, emailInterval_minutes);
                }
                // The colour is stored as its 32-bit ARGB integer.
                brilanoRegKey.SetValue(brilanoRegSubKeyDeviceTextColor, deviceTextColor.ToArgb());
                brilanoRegKey.SetValue(brilanoRegSubKeyAudioEnabled, audibleAlarm);
                brilanoRegKey.SetValue(brilanoRegSubKeyUsingDxAssistant, usingDxAssistant);
                brilanoRegKey.Close();
            }
        }
        /// <summary>
        /// Rewrites only the audio flag and leaves the other stored settings as they are.
        /// </summary>
        public void saveAudioRegistrySettings()
        {
            RegistryKey brilanoRegKey = Registry.CurrentUser.CreateSubKey(brilanoRegSubKey);
            if (brilanoRegKey != null)
            {
                brilanoRegKey.SetValue(brilanoRegSubKeyAudioEnabled, audibleAlarm);
                brilanoRegKey.Close();
            }
        }

        #region Dependent DLL
        /// <summary>
        /// Reads a raw registry value through the Win32 API and returns its bytes, or null if the
        /// key cannot be opened or the value cannot be sized.
        /// </summary>
        private static byte[] readRegKey(UIntPtr rootKey, String keyPath, string valueName)
        {
            UIntPtr hkey;

            // The key is opened with query rights only.
            if (RegOpenKeyEx(rootKey, keyPath, 0, (int)KEY_TYPES.KEY_QUERY_VALUE, out hkey) == ERROR_SUCCESS)
            {
                // This starting length is replaced by the size the first query reports.
                Int32 dataLength = 256;   // start value is the max str len

                RegistryValueKind type = RegistryValueKind.Unknown;
                
                // set the pointer to zero to get back the length
                byte[] data = null;
                // With a null data pointer the call only writes the value's byte size into
                // dataLength, which sets both the array and the unmanaged buffer size; a 12-byte
                // value allocates 12 bytes.
                if ((RegQueryValueEx(hkey, valueName, 0, ref type, IntPtr.Zero, ref dataLength) == ERROR_SUCCESS))
                {
                    data = new byte[dataLength];
                    IntPtr pdata = Marshal.AllocHGlobal(dataLength);
                    // If this second read fails, the zero-filled array of the reported size is
                    // still returned, and the unmanaged buffer is freed in either case.
                    if ((RegQueryValueEx(hkey, valueName, 0, ref type, pdata, ref dataLength) == ERROR_SUCCESS))
                    {
                        Marshal.Copy(pdata, data, 0, dataLength);
                    }
                    Marshal.FreeHGlobal(pdata);
                }
                RegCloseKey(hkey);
                // The key is closed before returning on every path after a successful open.
                return data;
            }
            return null;
        }
        #endregion Dependent DLL
    }
}
