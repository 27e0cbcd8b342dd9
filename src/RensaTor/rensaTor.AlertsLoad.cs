/*
 * Loads a selected device's settings into the configuration form and sends Wi-Fi settings to a web
 * server. Loading runs as a chain of device requests over dugsUsb, where each success handler
 * starts the next request. The ui settings come first. Some device types then fetch versions, then
 * thresholds, then misc settings; others skip some of those steps. Wi-Fi uploads build a
 * form-encoded body on the calling thread and post it from a new background thread through
 * sendToServer. The handlers share state on the form: the dugsCommands entries, thresholdVersion,
 * lastLoadedThresholds and the loading flags.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Web;

using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;

using System.Net;
using ICSharpCode.SharpZipLib.Core;
using SymeRio;

namespace RensaTor
{
    public partial class rensaTor : Form
    {
        /// <summary>
        /// Failure handler for the static Wi-Fi command. It decrements the shared retry counter
        /// before testing it, so a counter that starts at 3 gives a resend after the first failure
        /// (2), a resend after the second (1), and stops after the third (0). Retries are not reset
        /// here. On the final failure it detaches both handlers from the failed command so no later
        /// event reaches this code. It then shows the failure message and enables the submit button
        /// again. It returns true on both paths.
        /// </summary>
        public bool wifiStaticConfigFailed(object o)
        {
            if (--dugsCommands.wifiStatic.retries > 0)
            {
                // Both handlers are attached again before create resends the command, so the retry
                // reports back to this same pair.
                dugsCommands.wifiStatic.dugsCommandReceived = wifiStaticConfigSuccess;
                dugsCommands.wifiStatic.dugsCommandFailed = wifiStaticConfigFailed;
                dugsCommands.wifiStatic.create(ref dugsUsb, 0);
            }
            else
            {
                ((dugsCommand)o).dugsCommandReceived = null;
                ((dugsCommand)o).dugsCommandFailed = null;

                statusPanel_message(statusMessages.configFailedMsg);
                wifiSubmitButton.Enabled = true;
            }

            return true;
        }


        /// <summary>
        /// Runs on the background thread started by sendWifiStaticSetupToServer. The argument must
        /// be the prepared form body as a String, or the cast throws.
        /// </summary>
        public void updateServerWithWifiStaticInfoThread(Object o)
        {
            String url = (String)o;
            sendToServer("https://{0}/setWiFiStaticConfig", url, uploadWifiStaticCallback, "wifi static");
        }

        /// <summary>
        /// Completion callback for the static Wi-Fi upload. A reply is decoded as UTF-8 and written
        /// only to the console. Any error or empty result is reported through
        /// unableToCommunicateWithServer with the "wifi static" label.
        /// </summary>
        private void uploadWifiStaticCallback(object sender, UploadDataCompletedEventArgs e)
        {
            if (((e.Error == null) && (e.Result != null)))
            {
                byte[] returned = e.Result;
                String strReturned = (System.Text.UTF8Encoding.UTF8.GetString(returned));
                Console.WriteLine(strReturned);
            }
            else
                unableToCommunicateWithServer("wifi static");
        }


        /// <summary>
        /// Background-thread entry for sendWifiSetupToServer. It expects the prepared form body as
        /// a String.
        /// </summary>
        public void updateServerWithWifiInfoThread(Object o)
        {
            String url = (String)o;
            sendToServer("https://{0}/setWiFiConfig", url, uploadWifiCallback, "wifi");
        }

        /// <summary>
        /// Same handling as uploadWifiStaticCallback, but failures are reported with the "wifi"
        /// label.
        /// </summary>
        private void uploadWifiCallback(object sender, UploadDataCompletedEventArgs e)
        {
            if (((e.Error == null) && (e.Result != null)))
            {
                byte[] returned = e.Result;
                String strReturned = (System.Text.UTF8Encoding.UTF8.GetString(returned));
                Console.WriteLine(strReturned);
            }
            else
                unableToCommunicateWithServer("wifi");
        }

        /// <summary>
        /// Does nothing when serverUrl is null, empty or whitespace. Otherwise it reads the static
        /// IP fields from the text boxes on the calling thread, so only a plain string crosses to
        /// the worker thread.
        /// </summary>
        public void sendWifiStaticSetupToServer()
        {
            if (!String.IsNullOrWhiteSpace(serverUrl))
            {
                // A fresh token is derived from customerId for each upload. httpHexToString turns
                // its first 20 bytes into text for the securityToken field.
                byte[] sToken = createShaSecurityToken(customerId);
                // {0:x8} writes an integral device id as lowercase hex padded to eight digits. For
                // example, 255 becomes 000000ff.
                String urlTemplate = "deviceId={0:x8}&ip={1}&subnet={2}&gateway={3}&primaryDns={4}&secondaryDns={5}&securityToken={6:x40}";

                // Trimming '\0' removes NUL characters only at the start or end of each field's
                // text. Spaces are left in place.
                String postData = String.Format(urlTemplate, devices.getCurrentDeviceId(),
                                                                wifiIpAddressTextBox.Text.Trim(new char[] { '\0' }),
                                                                wifiSubnetTextBox.Text.Trim(new char[] { '\0' }),
                                                                wifiGatewayTextBox.Text.Trim(new char[] { '\0' }),
                                                                wifiPrimaryDnsTextBox.Text.Trim(new char[] { '\0' }),
                                                                wifiSecondaryDnsTextBox.Text.Trim(new char[] { '\0' }),
                                                                httpHexToString(sToken, 20));

                // The upload runs on its own thread so the form thread is not held up by the
                // network call.
                Thread t = new Thread(new ParameterizedThreadStart(this.updateServerWithWifiStaticInfoThread));
                t.Priority = ThreadPriority.Normal;
                t.Start(postData);
            }
        }
        /// <summary>
        /// Builds the body from the values held in dugsCommands.wifi rather than from the text
        /// boxes. It skips the upload when no server URL is set.
        /// </summary>
        public void sendWifiSetupToServer()
        {
            if (!String.IsNullOrWhiteSpace(serverUrl))
            {
                byte[] sToken = createShaSecurityToken(customerId);

                String urlTemplate = "deviceId={0:x8}&enable={1}&dhcpEnable={2}&ssid={3}&securityType={4}&securityKey={5}&encryptionType={6}&securityToken={7:x40}";

                // SSID and key are free text, so Uri.EscapeDataString percent-encodes them. That
                // way characters such as '&' or '=' cannot split the body into extra fields.
                String postData = String.Format(urlTemplate, devices.getCurrentDeviceId(),
                                                             dugsCommands.wifi.enable,
                                                             dugsCommands.wifi.dhcpEnable,
                                                             Uri.EscapeDataString(dugsCommands.wifi.getSsid().Trim(new char[] { '\0' })),
                                                             dugsCommands.wifi.wirelessSecurityType,
                                                             Uri.EscapeDataString(dugsCommands.wifi.getSecurityKey().Trim(new char[] { '\0' })),
                                                             dugsCommands.wifi.wirelessEncryptionType,
                                                             httpHexToString(sToken, 20));

                Thread t = new Thread(new ParameterizedThreadStart(this.updateServerWithWifiInfoThread));
                t.Priority = ThreadPriority.Normal;
                t.Start(postData);
            }
        }
        /// <summary>
        /// Success handler for the ui settings request and the first link in the load chain. It may
        /// be called from a non-UI thread. The device type picks the next request: hubs request
        /// misc settings; AM801 and AM806 request misc settings; the Ase family and Rase fetch
        /// versions before thresholds; every other type fetches thresholds directly.
        /// </summary>
        public bool uiLoadControls(Object o)
        {
            if (InvokeRequired)
            {
                // Invoke runs this same method on the UI thread and waits for it to finish. The
                // outer call then only returns true.
                this.Invoke(new dugsCommandReceivedEventHandler(uiLoadControls), new object[] { o });

            }
            else
            {
                uiConfig config = (uiConfig)o;

                // Handlers are detached first so this result is not handled twice.
                dugsCommands.ui.dugsCommandFailed -= uiDeviceLoadConfigFailed;
                dugsCommands.ui.dugsCommandReceived -= uiLoadControls;

                String name = config.getDeviceName();
                deviceNameConfigTextBox.Text = name;
                // The name from the device is also stored in the device list. The status panel
                // shows it only when serial numbers are not used as names.
                devices.setName(config.sourceId, name);
                if (!useSerialNumberAsDeviceName)
                {
                    statusPanel_setName(name);
                }
                // uiScreenNumber is a bit mask, and each screen checkbox shows whether its flag
                // bit is set.
                if ((config.uiScreenNumber & uiConfig.screenFlag_time) > 0)
                    clockLcdCheckBox.Checked = true;
                else
                    clockLcdCheckBox.Checked = false;

                if ((config.uiScreenNumber & uiConfig.screenFlag_dose) > 0)
                    doseRateLcdCheckBox.Checked = true;
                else
                    doseRateLcdCheckBox.Checked = false;

                if ((config.uiScreenNumber & uiConfig.screenFlag_graph) > 0)
                    graphLcdCheckBox.Checked = true;
                else
                    graphLcdCheckBox.Checked = false;

                if ((config.uiScreenNumber & uiConfig.screenFlag_calibration) > 0)
                    calibrationLcdCheckBox.Checked = true;
                else
                    calibrationLcdCheckBox.Checked = false;


                // The stored values are used directly as list positions. They must fall within
                // each combo box's item count, or setting SelectedIndex throws.
                radiationUnitsComboBox.SelectedIndex = config.uiDisplayUnits;
                graphSampleWindowComboBox.SelectedIndex = config.uiGraphSampleWindow;


                // Any nonzero value counts as enabled. The two radio buttons are always set as an
                // opposite pair.
                if (config.uiTouchScreenEnabled > 0)
                {
                    enableTouchScreenRadioButton.Checked = true;
                    disableTouchScreenRadioButton.Checked = false;
                }
                else
                {
                    enableTouchScreenRadioButton.Checked = false;
                    disableTouchScreenRadioButton.Checked = true;
                }

                if (config.uiAlarmVolume > 0)
                {
                    enableAlarmVolumeRadioButton.Checked = true;
                    disableAlarmVolumeRadioButton.Checked = false;
                }
                else
                {
                    enableAlarmVolumeRadioButton.Checked = false;
                    disableAlarmVolumeRadioButton.Checked = true;
                }


                // Only 0 means vibration is off, and the enable button is set to the inverse of
                // the disable button.
                vibrateDisableRadioButton.Checked = config.uiEnableMotor == 0;
                VibrateEnableRadioButton.Checked = !vibrateDisableRadioButton.Checked;


                uiTimeZone = config.uiTimeZone;

                String emailAddress = "";

                // The return value gives the checkbox state. The address is written through the
                // ref argument, which starts as an empty string so the Trim below has a value when
                // nothing is stored.
                alertEmailEnableCheckBox.Checked = devices.getCurrentDeviceEmail(ref emailAddress);

                alertEmailTextBox.Text = emailAddress.Trim();


                // Hub branch. Confirm-alarm options are hidden and set to disabled before the misc
                // request is sent.
                if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
                {
                    confirmAlarmGroupBox.Visible = false;
                    enableConfirmAlarmRadioButton.Checked = false;
                    disableConfirmAlarmRadioButton.Checked = true;
                    radiationAlarmsPropertiesConfigGroupBox.Visible = devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub ? false : true;

                    dugsCommands.misc.retries = dugsCommand.defaultRetries;
                    dugsCommands.misc.dugsCommandReceived = miscLoadControls;
                    dugsCommands.misc.dugsCommandFailed = miscDeviceLoadConfigFailed;
                    dugsCommands.misc.request(devices.getCurrentDeviceId(), ref dugsUsb);
                    // On this path successfulLoadControls runs right after the misc request is
                    // sent, without waiting for its reply.
                    successfulLoadControls();
                }
                else if ((devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM801)||(devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM806))
                {
                    // AM801 and AM806 branch: relay controls and all per-level alarm widgets are
                    // hidden. The misc request then carries the load chain onward.
                    confirmAlarmGroupBox.Visible = false;
                    enableConfirmAlarmRadioButton.Checked = false;
                    disableConfirmAlarmRadioButton.Checked = true;
                    radiationAlarmsPropertiesConfigGroupBox.Visible = true;
                    hideRelayControls();         
                    setAMControlsOnly();

                    if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
                    {
                        alertEmailEnableCheckBox.Enabled = false;
                        alertEmailTextBox.Enabled = false;
                    }
                    else
                    {
                        alertEmailEnableCheckBox.Enabled = true;
                        alertEmailTextBox.Enabled = true;
                    }

                    alarm1TextBox.Hide();
                    alarm2TextBox.Hide();
                    alarm3TextBox.Hide();
                    alarm4TextBox.Hide();
                    deviceAlarmLevelLabel.Hide();
                    mRemHrDeviceRadioButton.Hide();
                    uSvHrDeviceRadioButton.Hide();
                    deviceBackGroundFilterDelayComboBox.Hide();
                    label9.Hide();
                    dugsCommands.misc.retries = dugsCommand.defaultRetries;
                    dugsCommands.misc.dugsCommandReceived = miscLoadControls;
                    dugsCommands.misc.dugsCommandFailed = miscDeviceLoadConfigFailed;
                    dugsCommands.misc.request(devices.getCurrentDeviceId(), ref dugsUsb);
                }
                else
                {
                    // Remaining types: the four standard alarm fields and their unit and filter
                    // controls are made visible again, since an earlier AM device may have hidden
                    // them.
                    radiationAlarmsPropertiesConfigGroupBox.Visible = true;
                    alarm1TextBox.Visible = true;
                    alarm2TextBox.Visible = true;
                    alarm3TextBox.Visible = true;
                    alarm4TextBox.Visible = true;
                    deviceAlarmLevelLabel.Visible = true;
                    mRemHrDeviceRadioButton.Visible = true;
                    uSvHrDeviceRadioButton.Visible = true;
                    deviceBackGroundFilterDelayComboBox.Visible = true;
                    label9.Visible = true;

                    if ((devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAse) || (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse) ||
                        (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse) || (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)||
                        (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase))
                    {
                        // The versions request uses += to add its handlers. Both version handlers
                        // remove them with -= so they do not build up across repeated loads.
                        dugsCommands.versions.retries = dugsCommand.defaultRetries;
                        dugsCommands.versions.dugsCommandReceived += thresholdNeedsFirmwareUpdateVersionReceived;
                        dugsCommands.versions.dugsCommandFailed += thresholdNeedsFirmwareUpdateVersionFailed;
                        dugsCommands.versions.request(devices.getCurrentDeviceId(), ref dugsUsb);
                    }
                    else
                    {
                        fetchThresholds();
                    }
                }


            }
            return true;
        }

        /// <summary>
        /// Resets the thresholds retry count and sets the handler pair with =, replacing any
        /// earlier handlers. It then asks the current device for its thresholds. Its results go to
        /// thresholdsLoadControls, which continues the chain with the misc request.
        /// </summary>
        public void fetchThresholds()
        {
            dugsCommands.thresholds.retries = dugsCommand.defaultRetries;
            dugsCommands.thresholds.dugsCommandReceived = thresholdsLoadControls;
            dugsCommands.thresholds.dugsCommandFailed = thresholdDeviceLoadConfigFailed;
            dugsCommands.thresholds.request(devices.getCurrentDeviceId(),ref dugsUsb);
        }
        /// <summary>
        /// Version success handler. It stores a version number in thresholdVersion and then fetches
        /// thresholds. Handlers are removed first so a later versions request does not call this
        /// method as well.
        /// </summary>
        public bool thresholdNeedsFirmwareUpdateVersionReceived(Object o)
        {
            versionConfig versions = (versionConfig)o;

            dugsCommands.versions.dugsCommandFailed -= thresholdNeedsFirmwareUpdateVersionFailed;
            dugsCommands.versions.dugsCommandReceived -= thresholdNeedsFirmwareUpdateVersionReceived;

            // Rase, HighDoseAse, FalconAse and FalconHighDoseAse read sensorVersion. In the
            // calling set, only plain Ase falls through to fileSystemVersion.
            if ((devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase) || (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse)||
                (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse) || (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse))
            {
                // The version bytes are read as ASCII and trailing NUL padding is trimmed. Text
                // that is not an unsigned number, such as "1.2" or an empty field, leaves
                // thresholdVersion at 0.
                if (!UInt32.TryParse(System.Text.Encoding.ASCII.GetString(versions.sensorVersion).Trim(new char[] { '\0' }), out thresholdVersion))
                    thresholdVersion = 0;
            }
            else
            {
                if (!UInt32.TryParse(System.Text.Encoding.ASCII.GetString(versions.fileSystemVersion).Trim(new char[] { '\0' }), out thresholdVersion))
                    thresholdVersion = 0;
            }

            fetchThresholds();
            return true;
    }

        /// <summary>
        /// Version failure handler. It always detaches both handlers and re-adds them only when it
        /// resends, so only one copy is attached at a time. Once retries reach zero,
        /// deviceLoadConfigFailed handles the failure and no thresholds are fetched.
        /// </summary>
        public bool thresholdNeedsFirmwareUpdateVersionFailed(Object o)
        {
            dugsCommands.versions.dugsCommandFailed -= thresholdNeedsFirmwareUpdateVersionFailed;
            dugsCommands.versions.dugsCommandReceived -= thresholdNeedsFirmwareUpdateVersionReceived;

            if (--dugsCommands.versions.retries > 0)
            {
                dugsCommands.versions.dugsCommandReceived += thresholdNeedsFirmwareUpdateVersionReceived;
                dugsCommands.versions.dugsCommandFailed += thresholdNeedsFirmwareUpdateVersionFailed;
                dugsCommands.versions.request(devices.getCurrentDeviceId(), ref dugsUsb);
            }
            else
            {
                deviceLoadConfigFailed();
            }
                return true;
        }
        /// <summary>
        /// Ends a load: it shows the success message and marks settings as loaded and no longer
        /// loading. It then opens the alerts tab under the settings page.
        /// </summary>
        public void successfulLoadControls()
        {
            statusPanel_message(statusMessages.configLoadSuccessMsg);
            loadingSettings = false;
            loadedSettings = true;

            // The selected sub-tab is remembered in lastSelectedDeviceConfigurationTab as well as
            // shown.
            lastSelectedDeviceConfigurationTab = deviceConfigurationTabControl.TabPages.IndexOf(alertsConfigTabPage);
            deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;

            // The main tab is changed only when the settings page is not already selected.
            if (mainTabControl.SelectedIndex != mainTabControl.TabPages.IndexOf(settingsPage))
            {
                mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
            }
        }
        
        /// <summary>
        /// Fills the alarm text boxes from lastLoadedThresholds, so thresholds must already be
        /// loaded. Each raw value is divided by the factor for the selected unit. For example, a
        /// stored 2500 with a divisor of 1000 would show as 2.5. Dividing by a Double keeps the
        /// fraction.
        /// </summary>
        public void setThresholdValues()
        {
            // The starting value of 1 is always replaced, because one of the two unit branches
            // below always runs.
            Double unitDivisor = 1;
            if (mRemHrDeviceRadioButton.Checked)
            {
                unitDivisor = nRemTomRem;
            }
            else
            {
                unitDivisor = DugsDevice.nRemHrTouSvHr;
            }

            // Rase with the top-screen option checked shows nine count-rate levels. This reads
            // indexes 0 to 8, so radCntsPerSecThreshold needs at least nine entries.
            if ((devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceRase) && (raseDisplayAlarmLevelTopScreenCheckBox.Checked))
            {
                alarm1TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[0] / unitDivisor);
                alarm2TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[1] / unitDivisor);
                alarm3TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[2] / unitDivisor);
                alarm4TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[3] / unitDivisor);
                alarm5TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[4] / unitDivisor);
                alarm6TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[5] / unitDivisor);
                alarm7TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[6] / unitDivisor);

                // UInt32.MaxValue in slot 7 or 8 is shown as "--" instead of a number.
                if(lastLoadedThresholds.radCntsPerSecThreshold[7]==UInt32.MaxValue)
                {
                    alarm8TextBox.Text = String.Format("--");
                }
                else
                {
                    alarm8TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[7] / unitDivisor);
                }

                if (lastLoadedThresholds.radCntsPerSecThreshold[8] == UInt32.MaxValue)
                {
                    alarm9TextBox.Text = String.Format("--");
                }
                else
                {
                    alarm9TextBox.Text = String.Format("{0}", lastLoadedThresholds.radCntsPerSecThreshold[8] / unitDivisor);
                }
            }
            else
            {
                // Every other case shows the four named levels, from warning through high.
                alarm1TextBox.Text = String.Format("{0}", lastLoadedThresholds.alarmWarning / unitDivisor);
                alarm2TextBox.Text = String.Format("{0}", lastLoadedThresholds.alarmLow / unitDivisor);
                alarm3TextBox.Text = String.Format("{0}", lastLoadedThresholds.alarmMedium / unitDivisor);
                alarm4TextBox.Text = String.Format("{0}", lastLoadedThresholds.alarmHigh / unitDivisor);
            }
        }
        /// <summary>
        /// Thresholds success handler, marshalled to the UI thread in the same way as
        /// uiLoadControls. The config is stored before setThresholdValues runs because that method
        /// reads lastLoadedThresholds. The thresholds handlers are then cleared and the misc
        /// request is sent as the next link in the chain.
        /// </summary>
        public bool thresholdsLoadControls(Object o)
        {
            if (InvokeRequired)
            {
                this.Invoke(new dugsCommandReceivedEventHandler(thresholdsLoadControls), new object[] { o });
            }
            else
            {
                thresholdsConfig config = (thresholdsConfig)o;

                lastLoadedThresholds = config;


                dugsCommands.thresholds.dugsCommandReceived = null;
                dugsCommands.thresholds.dugsCommandFailed = null;

                setThresholdValues();


                dugsCommands.misc.retries = dugsCommand.defaultRetries;
                dugsCommands.misc.dugsCommandReceived = miscLoadControls;
                dugsCommands.misc.dugsCommandFailed = miscDeviceLoadConfigFailed;
                dugsCommands.misc.request(devices.getCurrentDeviceId(), ref dugsUsb);
            }
            return true;
        }

        /// <summary>
        /// Switches between the Rase nine-level layout and the standard four-level layout based on
        /// the top-screen checkbox. It first refreshes the values so the text boxes match the
        /// layout being shown. The mini labels and boxes 5 to 9 follow the checkbox, while the
        /// standard labels take the opposite state.
        /// </summary>
        public void setMiniThresholdControls()
        {
            setThresholdValues();

            miniAlarm1Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm2Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm3Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm4Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm5Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm6Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm7Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm8Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            miniAlarm9Label.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;

            alarm1Label.Visible = !raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm2Label.Visible = !raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm3Label.Visible = !raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm4Label.Visible = !raseDisplayAlarmLevelTopScreenCheckBox.Checked;

            alarm5TextBox.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm6TextBox.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm7TextBox.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm8TextBox.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
            alarm9TextBox.Visible = raseDisplayAlarmLevelTopScreenCheckBox.Checked;
        }

        /// <summary>
        /// Hides every label for both alarm layouts and text boxes 5 to 9. Boxes 1 to 4 are hidden
        /// separately by the AM branch of uiLoadControls.
        /// </summary>
        public void setAMControlsOnly()
        { 
            miniAlarm1Label.Hide();
            miniAlarm2Label.Hide();
            miniAlarm3Label.Hide();
            miniAlarm4Label.Hide();
            miniAlarm5Label.Hide();
            miniAlarm6Label.Hide();
            miniAlarm7Label.Hide();
            miniAlarm8Label.Hide();
            miniAlarm9Label.Hide();
            alarm1Label.Hide();
            alarm2Label.Hide();
            alarm3Label.Hide();
            alarm4Label.Hide();
            alarm5TextBox.Hide();
            alarm6TextBox.Hide();
            alarm7TextBox.Hide();
            alarm8TextBox.Hide();
            alarm9TextBox.Hide();
        }
        /// <summary>
        /// Disables and hides each per-port relay checkbox with its grid labels. The device-level
        /// relay boxes are also unchecked, so none of them stays checked while hidden.
        /// </summary>
        public void hideRelayControls()
        {
            relayGridLabel.Hide();
            sensorFailureLabel.Hide();
            relayPort1Label.Hide();
            relayPort2Label.Hide();
            relayPort3Label.Hide();
            relayPort4Label.Hide();
            relaySelectAllCheckBox.Enabled = false;
            relaySelectAllCheckBox.Hide();
            relayPort1LowCheckBox.Enabled = false;
            relayPort1LowCheckBox.Hide();
            relayPort2LowCheckBox.Enabled = false;
            relayPort2LowCheckBox.Hide();
            relayPort3LowCheckBox.Enabled = false;
            relayPort3LowCheckBox.Hide();
            relayPort4LowCheckBox.Enabled = false;
            relayPort4LowCheckBox.Hide();
            relayPort1MedCheckBox.Enabled = false;
            relayPort1MedCheckBox.Hide();
            relayPort2MedCheckBox.Enabled = false;
            relayPort2MedCheckBox.Hide();
            relayPort3MedCheckBox.Enabled = false;
            relayPort3MedCheckBox.Hide();
            relayPort4MedCheckBox.Enabled = false;
            relayPort4MedCheckBox.Hide();

            relayPort1HighCheckBox.Enabled = false;
            relayPort1HighCheckBox.Hide();
            relayPort2HighCheckBox.Enabled = false;
            relayPort2HighCheckBox.Hide();
            relayPort3HighCheckBox.Enabled = false;
            relayPort3HighCheckBox.Hide();
            relayPort4HighCheckBox.Enabled = false;
            relayPort4HighCheckBox.Hide();


            relayPort1VeryHighCheckBox.Enabled = false;
            relayPort1VeryHighCheckBox.Hide();
            relayPort2VeryHighCheckBox.Enabled = false;
            relayPort2VeryHighCheckBox.Hide();
            relayPort3VeryHighCheckBox.Enabled = false;
            relayPort3VeryHighCheckBox.Hide();
            relayPort4VeryHighCheckBox.Enabled = false;
            relayPort4VeryHighCheckBox.Hide();

            relayPort1FailureCheckBox.Enabled = false;
            relayPort1FailureCheckBox.Hide();
            relayPort2FailureCheckBox.Enabled = false;
            relayPort2FailureCheckBox.Hide();
            relayPort3FailureCheckBox.Enabled = false;
            relayPort3FailureCheckBox.Hide();
            relayPort4FailureCheckBox.Enabled = false;
            relayPort4FailureCheckBox.Hide();



            // These four are cleared before being disabled and hidden.
            deviceRelayFailedCheckBox.Checked = false;
            deviceRelayLowCheckBox.Checked = false;
            deviceRelayMediumCheckBox.Checked = false;
            deviceRelayHighCheckBox.Checked = false;
            deviceRelayFailedCheckBox.Enabled = false;
            deviceRelayLowCheckBox.Enabled = false;
            deviceRelayMediumCheckBox.Enabled = false;
            deviceRelayHighCheckBox.Enabled = false;
            deviceRelayFailedCheckBox.Hide();
            deviceRelayLowCheckBox.Hide();
            deviceRelayMediumCheckBox.Hide();
            deviceRelayHighCheckBox.Hide();

            deviceTriggerRelayLabel.Hide();
            deviceRelayNaLabel.Hide();
        }
    }
}
