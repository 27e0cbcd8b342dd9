/*
 * Runs the main form's periodic housekeeping, background datalog download, tab-switch gating and
 * the device-configuration load and mesh-key sequences. iconToggleTimer_Tick is the heartbeat: it
 * ages pending command timeouts, blinks the update indicator, refreshes device status, graphs and
 * soak counters, sends a broadcast info request about every 3 seconds and starts log downloads.
 * Each device exchange is asynchronous: a method fills a command object held in dugsCommands,
 * attaches success and failure callbacks, and sends it over dugsUsb. The callback then detaches
 * itself and either chains the next request or hands control back to findDataLogDevice or
 * connectionControlsLoad. The flags loadingSettings and loadedSettings are shared between the tab
 * handlers so that a tab cannot be left or re-entered while its configuration is still loading.
 */
using System;
using System.Runtime;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Security.Cryptography;

using ICSharpCode.SharpZipLib.Zip;

using System.Net.Mail;

namespace RensaTor
{
	public partial class rensaTor : Form
	{
        private void rensaTor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Environment.Exit ends the whole process with exit code 0 as soon as the form starts
            // closing, so other threads and any USB traffic still in flight stop with it and the
            // rest of the close sequence does not run.
            Environment.Exit(0);
        }

        /// <summary>
        /// One-shot callback for the broadcast info request sent from the timer tick. It detaches
        /// itself from dugsCommandReceived on every call, so each heartbeat adds exactly one
        /// handler and removes it again.
        /// </summary>
        public bool heartBeatSuccess(object o)
        {
            DeviceInfo info = (DeviceInfo)o;
            info.dugsCommandReceived -= heartBeatSuccess;

            return true;
        }

		/// <summary>
		/// Timer handler that does all periodic work on the UI thread. Every period is counted in
		/// ticks, derived from the timer Interval in milliseconds, so the wall-clock spacing stays
		/// the same if the Interval changes.
		/// </summary>
		private void iconToggleTimer_Tick(System.Object sender, System.EventArgs e)
		{

			if (dugsCommands != null)
			{
				// Passes the elapsed milliseconds since the last tick so dugsCommands can age
				// outstanding requests and fire their failure callbacks once a timeout expires.
				dugsCommands.checkTimeouts(iconToggleTimer.Interval);
			}

			upgradeDelayStart();

			// During a firmware update only the status box blink runs, once per tick. Every
			// counter below is frozen until the update ends.
			if (updatingDevice)
			{
				updatingDeviceStatusTextBox.Visible = !updatingDeviceStatusTextBox.Visible;
				return;
			}
			else
			{
				// ignoreCount is a countdown in ticks. When it reaches zero, ignoreDevice is
				// cleared, which re-enables the tab and setup code that checks for ignoreDevice ==
				// 0.
				if (ignoreCount > 0)
				{
					if (--ignoreCount <= 0)
					{
						dugsCommands.ignoreDevice = 0;
					}
				}

				updatingDeviceStatusTextBox.Visible = false;

				updateStatusTick++;
				// Status is refreshed about every 2 seconds. For example, with a 250 ms Interval,
				// 2000 / 250 = 8, so updateStatus runs on every eighth tick.
				if (updateStatusTick >= 2000 / iconToggleTimer.Interval)
				{
					if (devices != null)
					{
						devices.updateStatus();
					}


					updateStatusTick = 0;
				}


				if (updatePauseTick > 0)
				{
					updatePauseTick--;
					// The pause display is refreshed only when the remaining count is even, which
					// is every other tick while updatePauseTick counts down to zero.
					if ((updatePauseTick & 0x01) == 0)
					{
						updatePauseStatus();
					}
				}

				if (soakTickCount > 0)
				{
					soakTickCount--;
					soakUpdateTimeCount++;
					// The soak interval display is refreshed roughly once a second. The strict >
					// means one extra tick is needed: at 250 ms the update runs on the fifth tick,
					// not the fourth.
					if (soakUpdateTimeCount > 1000 / iconToggleTimer.Interval)
					{
						soakUpdateTimeCount = 0;
						updateSoakInterval();
					}
					// When the soak countdown reaches zero, the status is updated once. The count
					// is pinned at 0 so the outer soakTickCount > 0 test stops this block from
					// running again.
					if (soakTickCount <= 0)
					{
						soakTickCount = 0;
						updateSoakStatus();
					}
				}
				graphTickCount++;
				if (graphTickCount > 1000 / iconToggleTimer.Interval)
				{
					graphTickCount = 0;
					// The events graph is redrawn about once a second, but only while the graph
					// tab is showing and the current device is not a hub.
					if ((mainTabControl.SelectedTab == graphPage) && (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceHub))
					{
						updateEventsGraph(false);
					}


				}
			}

            if (updatingDevice)
            {
                updatingDeviceStatusTextBox.Visible = !updatingDeviceStatusTextBox.Visible;
            }
            else
            {
                updatingDeviceStatusTextBox.Visible = false;
            }

            // Heartbeat and datalog scheduling run only while a USB device is attached, no update
            // is in progress and the user is logged in.
            if ((dugsUsb != null) && dugsUsb.deviceConnected && (!updatingDevice))
            {
                if (loggedin)
                {
                    // The pre-decrement means a counter at 0 fires on the first connected tick.
                    // The counters are zeroed on disconnect, so a heartbeat goes out as soon as
                    // the device reconnects.
                    if (--tickCount <= 0)
                    {
                        // The heartbeat is re-armed for about 3 seconds, for example 3000 / 250 =
                        // 12 ticks.
                        tickCount = 3000 / iconToggleTimer.Interval;
                        if (heartBeatNeeded)
                        {
                            // heartBeatSuccess removes itself when the reply arrives, so the
                            // handler is attached afresh before each request.
                            dugsCommands.info.dugsCommandReceived += heartBeatSuccess;
                            dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
                        }
                        
                    }
                    else
                    {
                        // The datalog countdown only advances on ticks when the heartbeat
                        // countdown did not expire, so its real period is slightly longer than
                        // 2000 / Interval ticks.
                        if (--datalogTickCount <= 0)
                        {
                            datalogTickCount = 2000 / iconToggleTimer.Interval;
                            if (dataLoggingEnabled)
                            {
                                // A new download is started only when no download chain is active.
                                // Once started, the chain keeps itself going through the callbacks
                                // below, not through this timer.
                                if (!devices.dataloggingActive)
                                {
                                    findDataLogDevice();
                                }
                            }
                        }
                     }
                }
            }
            else
            {
                // Resetting both counters while disconnected makes the first connected tick send a
                // heartbeat right away.
                tickCount = 0;
                datalogTickCount = 0;
            }
		}

        /// <summary>
        /// Picks the next device that needs its log downloaded and starts an all-events request to
        /// it. Every terminal branch of receivedLoggedData calls this again, so devices are
        /// downloaded one after another until checkDevicesForDatalogging returns null.
        /// </summary>
        public void findDataLogDevice()
        {
            DugsDevice dev = devices.checkDevicesForDatalogging();
            if (dev != null)
            {
                // setLogPeriod fills dugsCommands.dataLog.oldest and newest, the time window to
                // request, as Unix seconds. A false result abandons this device and ends the
                // active chain.
                if (devices.setLogPeriod(dev, dugsCommands.dataLog))
                {
                    statusPanel_showLogDownloading();
                    // oldest and newest are seconds since unixEpochTime; AddSeconds turns them
                    // back into times for the console trace.
                    Console.WriteLine("\ndatalogging next device to request download id = {0:X8}  oldest={1} {2} newestTime = {3} {4}\n",
                                        dev.id,
                                        dugsCommands.dataLog.oldest, unixEpochTime.AddSeconds(dugsCommands.dataLog.oldest).ToLongTimeString(),
                                        dugsCommands.dataLog.newest, unixEpochTime.AddSeconds(dugsCommands.dataLog.newest).ToLongTimeString());
                    dev.datalogging = true;
                    dugsCommands.dataLog.requestDataCommand = requestDataLog.allEventData;
                    dugsCommands.dataLog.sourceId = dev.id;

                    // Handlers are removed before they are added, so a handler left over from an
                    // earlier chain cannot be attached twice and fire twice per reply.
                    dugsCommands.dataLog.dugsCommandReceived -=  receivedLoggedData;
                    dugsCommands.dataLog.dugsCommandFailed -= datalogFailed;
                    dugsCommands.dataLog.dugsCommandReceived += receivedLoggedData;
                    dugsCommands.dataLog.dugsCommandFailed += datalogFailed;
                    // The request goes to sourceId over the shared USB link; the reply arrives
                    // later through receivedLoggedData or datalogFailed.
                    dugsCommands.dataLog.create(ref dugsUsb, 1);
                }

                else
                {
                    dev.datalogging = false;
                    devices.dataloggingActive = false;
                    statusPanel_hideLogDownloading();
                }
            }
            else
            {
                Console.WriteLine("\ndataloging stopped  no device needs log downloaded\n");
                statusPanel_hideLogDownloading();
                devices.dataloggingActive = false;
            }

        }
 
        /// <summary>
        /// Ends the current download after a failed or timed-out datalog request. It detaches both
        /// callbacks, clears the device's datalogging flag if the device is still known, and marks
        /// logging inactive. The timer tick can then call findDataLogDevice again on a later cycle.
        /// </summary>
        public bool datalogFailed(Object o)
        {
            requestDataLog dataLog = (requestDataLog)o;
            Console.WriteLine("\ndatalogging failed device id = {0:X8}\n", dataLog.sourceId);
            dugsCommands.dataLog.dugsCommandReceived -= receivedLoggedData;
            dugsCommands.dataLog.dugsCommandFailed -= datalogFailed;
            DugsDevice dev = devices.find(dataLog.sourceId);

            if (dev != null)
            {
                if (dev.datalogging) dev.datalogging = false;
            } 

            devices.dataloggingActive = false;
            statusPanel_hideLogDownloading();
            return (true);
        }

        /// <summary>
        /// Handles each datalog reply and decides whether to continue with this device or move on.
        /// Both callbacks are detached on entry, so every branch that continues must re-attach them
        /// before sending. Replies fall into three kinds: a range announcement (rangeAvailable), a
        /// data or busy frame (not finished), and a finished marker.
        /// </summary>
        public bool receivedLoggedData(Object o)
        {
            requestDataLog dataLog = (requestDataLog)o;
            dugsCommands.dataLog.dugsCommandReceived -= receivedLoggedData;
            dugsCommands.dataLog.dugsCommandFailed -= datalogFailed;
            DugsDevice dev = devices.find(dataLog.sourceId);
            Console.WriteLine("\ndatalogging received device id = {0:X8}", dataLog.sourceId);
            statusPanel_updateLogDownloading();
            if (dev != null)
            {
                if (dev.datalogging)
                {
                    if (dataLog.rangeAvailable)
                    {
                        // A range of 0 to 0 means the device has nothing logged. The device is
                        // marked fully synced as of now, in Unix seconds, and the next device is
                        // tried.
                        if ((dataLog.rangeOldest == dataLog.rangeNewest) && (dataLog.rangeNewest == 0))
                        {
                            dev.syncComplete = true;
                            dev.lastSyncTime = Convert.ToUInt32((DateTime.UtcNow - unixEpochTime).TotalSeconds);
                            devices.updateLastSync(dev.id, dev.lastSyncTime);
                            dev.datalogging = false;
                            findDataLogDevice();
                            return (true);
                        }
                        // The recorded sync point moves forward to the oldest record the device
                        // still holds. Anything older has already gone from the device.
                        if (dataLog.rangeOldest > dev.lastSyncTime)
                        {
                            dev.lastSyncTime = dataLog.rangeOldest;
                            devices.updateLastSync(dev.id, dev.lastSyncTime);
                        }


                        // The device range overlaps the requested window when it starts no later
                        // than the window's end and ends no earlier than its start. For example, a
                        // window of 1000..2000 and a device range of 1500..3000 overlap because
                        // 1500 <= 2000 and 3000 >= 1000, so downloading continues.
                        if ((dataLog.rangeOldest <= dugsCommands.dataLog.newest) && 
                                (dataLog.rangeNewest >= dugsCommands.dataLog.oldest))
                        {
                            dugsCommands.dataLog.requestDataCommand = requestDataLog.continuePreviousRequest;  // assume logdata supported because device advertises that it has logdata
                            dugsCommands.dataLog.dugsCommandFailed += datalogFailed;
                            dugsCommands.dataLog.dugsCommandReceived += receivedLoggedData;
                            dugsCommands.dataLog.create(ref dugsUsb, 1);
                        }
                        else if (dev.lastChecked < unixEpochTime.AddSeconds(dataLog.rangeOldest))
                        {
                            dev.lastSyncTime = dataLog.rangeOldest;
                            devices.updateLastSync(dev.id, dev.lastSyncTime);
                            dev.syncComplete = true;
                            dev.lastSyncTime = Convert.ToUInt32((DateTime.UtcNow - unixEpochTime).TotalSeconds);
                            devices.updateLastSync(dev.id, dev.lastSyncTime);
                            dev.datalogging = false;
                            findDataLogDevice();
                        }
                        else if (dev.lastChecked > unixEpochTime.AddSeconds(dataLog.rangeNewest))
                        {
                            dev.lastChecked =  unixEpochTime.AddSeconds(dataLog.rangeNewest);
                            dev.datalogging = false;
                            findDataLogDevice();
                        }
                        else
                        {
                            // In the remaining no-overlap case, lastChecked is set to the start of
                            // the requested window.
                            dev.lastChecked = unixEpochTime.AddSeconds(dugsCommands.dataLog.oldest);
                            dev.datalogging = false;
                            findDataLogDevice();
                        }
                    }
                     
                    else if (!dataLog.finished)
                    {
                        // A non-busy frame carries log readings. They are stored and the same
                        // request is sent again, so the device keeps sending until it reports
                        // finished.
                        if (!dataLog.busy)
                        {
                            Console.WriteLine("\ndatalogging received data device = {0:X8}\n", dev.id);
                            devices.updateLogReadings(dugsCommands.dataLog);
                            dugsCommands.dataLog.dugsCommandFailed += datalogFailed;
                            dugsCommands.dataLog.dugsCommandReceived += receivedLoggedData;
                            dugsCommands.dataLog.create(ref dugsUsb, 1);
                        }
                        else
                        {
                            Console.WriteLine("\ndatalogging received busy device = {0:X8}\n", dev.id);

                            // A busy reply uses up one retry. When the count reaches zero, this
                            // device is given up and the next one is searched for. Otherwise the
                            // already-built package is sent again unchanged.
                            if (--dugsCommands.dataLog.retries == 0)
                            {
                                dev.datalogging = false;
                                findDataLogDevice();
                            }
                            else
                            {
                                Console.WriteLine("\ndatalogging busy device id = {0:X8}\n", dugsCommands.dataLog.sourceId);
                                dugsCommands.dataLog.dugsCommandReceived += receivedLoggedData;
                                dugsCommands.dataLog.dugsCommandFailed += datalogFailed;
                                dugsCommands.dataLog.timeout_ms = 60000;   // logdata device could be sending us a bunch of logdata.
                                // This resends the raw package directly instead of calling create,
                                // so the request content, including the continue command, is kept
                                // as it is.
                                dugsUsb.send(dugsCommands.dataLog.package, dugsCommands.dataLog.getTxPacketSize());
                            }
                        }
                    }
                    else
                    {
                        Console.WriteLine("\ndatalogging finished device = {0:X8}\n", dev.id);
                        // retries is cleared when the device reports finished, so a later busy
                        // reply starts its countdown from a fresh value set elsewhere.
                        dugsCommands.dataLog.retries = 0;
                        if (dev.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                        {
                            // diff is lastChecked in Unix seconds. A Rase device counts as synced
                            // if the checked point is older than its last sync or more than a year
                            // before this sync started. lastSyncTime then becomes the sync start
                            // time, not the current time.
                            uint diff = Convert.ToUInt32((dev.lastChecked - unixEpochTime).TotalSeconds);
                            if ((diff < dev.lastSyncTime) || (dev.lastChecked < dev.syncStarted.AddYears(-1)))
                            {
                                dev.syncComplete = true;
                                dev.lastSyncTime = Convert.ToUInt32((dev.syncStarted - unixEpochTime).TotalSeconds);
                                devices.updateLastSync(dev.id, dev.lastSyncTime);
                            }
                        }
                        dev.datalogging = false;
                        findDataLogDevice();
                    }
                }
                else
                {
                    // A reply for a device whose datalogging flag is already cleared is only
                    // logged. No callback is re-attached, so the chain stops here.
                    Console.WriteLine("\ndatalogging received but device {0:X8} is not datalogging \r\n", dataLog.sourceId);
                }
            }
            else
            {
                Console.WriteLine("\ndataloging unknown device found  id - {0:X8}\n", dataLog.sourceId);
            } 
             
            return (true);
        }
		/// <summary>
		/// Stores the selected units index for the whole application. Note that it reads from
		/// applicationRadiationUnitsComboBox, not from the control named in the handler.
		/// </summary>
		private void systemRadiationUnitsComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			applicationRadiationUnits = applicationRadiationUnitsComboBox.SelectedIndex;
		}
		private void alertsConfigTabPage_Leave(System.Object sender, System.EventArgs e)
		{
			statusPanel_statusLabelClear();
		}

		private void communicationsConfigTabPage_Leave(System.Object sender, System.EventArgs e)
		{
			statusPanel_statusLabelClear();
		}


		/// <summary>
		/// Runs after the main tab has changed. It blocks tabs that make no sense for the current
		/// device by jumping back to home or settings, toggles the home-only buttons and
		/// communication icons, and fills the setup page. The hub branch and the non-hub branch
		/// repeat the same button, icon, setup and portal steps; only their entry checks differ.
		/// </summary>
		private void mainTabControl_Selected(Object sender, TabControlEventArgs e)
		{
			statusPanel_statusLabelClear();
            if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
            {
                // A hub has no readings, so its graph, history and download tabs are refused. The
                // message lists the device kinds that do have readings, and the selection is sent
                // back to home.
                if ((e.TabPageIndex == mainTabControl.TabPages.IndexOf(graphPage)) ||
                    (e.TabPageIndex == mainTabControl.TabPages.IndexOf(historyPage)) ||
                     (e.TabPageIndex == mainTabControl.TabPages.IndexOf(downloadDataTabPage)))
                {
                    MessageBox.Show(
                        String.Format("{0} device does not have any readings.\nSelect a {1},{2},{3},{4} device by clicking on it.",
                        devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceHub),
                        devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAse),
                        devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceRase),
                        devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAM801),
                        devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAM806)));
                    mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(homePage);
                }
                else
                {
                    statusPanel_show();
                    // The discover button, puck-location save button and doses picture are only
                    // meant for the home tab. Leaving home also hides the floating device window.
                    if (e.TabPageIndex == mainTabControl.TabPages.IndexOf(homePage))
                    {
                        discoverButton.Visible = discoveryEnabled;
                        savePuckLocationsButton.Visible = true;
                        showDosesButtonPictureBox.Show();
                    }
                    else
                    {
                        discoverButton.Visible = false;
                        savePuckLocationsButton.Visible = false;
                        deviceWindow.Hide();
                        showDosesButtonPictureBox.Hide();
                    }
                    if ((e.TabPageIndex == mainTabControl.TabPages.IndexOf(graphPage)) ||
                        (e.TabPageIndex == mainTabControl.TabPages.IndexOf(historyPage)))
                    {
                        statusPanel_comIconsHide();
                    }
                    else
                    {
                        statusPanel_comIconsShow();
                    }
                    if (e.TabPageIndex == mainTabControl.TabPages.IndexOf(setupPage))
                    {
                        // Stored settings are copied into the setup fields only while no device is
                        // being ignored. Otherwise the user is moved to the settings tab instead.
                        if (dugsCommands.ignoreDevice == 0)
                        {
                            serverUrlTextBox.Text = serverUrl;
                            customerIdTextBox.Text = String.Format("{0:X4}", customerId);
                            adminUserNameTextBox.Text = adminUserName;
                            smtpAddressTextBox.Text = emailServerAddress;
                            smtpPortTextBox.Text = emailServerPort.ToString();
                            smtpUsernameTextBox.Text = smtpUsername;
                            smtpPasswordTextBox.Text = smtpPassword;
                            adminPasswordTextBox.Text = this.securityToken;
                            emailIntervalNumericUpDown.Value = emailInterval_minutes;
                            // The label telling the user that USB is needed is shown when the
                            // current device is not connected over USB.
                            if (devices.currentDeviceConnectedUsb())
                            {
                                needUsbToChangeLabel.Visible = false;
                            }
                            else
                            {
                                needUsbToChangeLabel.Visible = true;
                            }
                            remoteServerGroupBox.Enabled = true;
                        }
                        else
                        {
                            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
                        }
                    }
                    
                    // The portal tab exists only while it is selected. Selecting any other tab
                    // removes it, and switchToPortalView adds it back.
                    if (e.TabPageIndex == mainTabControl.TabPages.IndexOf(portalTab)) { }
                    else
                    {
                        this.mainTabControl.TabPages.Remove(this.portalTab);
                    }
                }
            }
            else
            {
                // For non-hub devices, the graph tab needs a connected device, and both graph and
                // history need a selected device. Otherwise the selection is sent back to home.
                if ((e.TabPageIndex == mainTabControl.TabPages.IndexOf(graphPage)) && (!devices.currentDeviceConnected()))
                {
                    mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(homePage);
                    MessageBox.Show("Need to select an active device first.\nSelect device by clicking on it.");
                }
                else
                {
                    if ((e.TabPageIndex == mainTabControl.TabPages.IndexOf(historyPage)) || (e.TabPageIndex == mainTabControl.TabPages.IndexOf(graphPage)))
                    {
                        if (!devices.deviceSelected())
                        {
                            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(homePage);
                            MessageBox.Show(String.Format("Need to select {0} or {1} device by clicking on it.",
                                devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceAse),
                                devices.getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes.dugsDeviceRase)));
                            return;
                        }
                        else
                        {

                            // AM801 and AM806 devices are switched to counts-per-second display
                            // whenever graph or history opens.
                            if (devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM801 ||
                                devices.getCurrentDeviceType() == DugsDevice.DugsDeviceTypes.dugsDeviceAM806)
                            {
                                devices.setDoseRate(DugsDevice.DoseRates.cps);
                                updateDisplayUnits();
                            }
                        }
                    }
                        
                    statusPanel_show();
                    if (e.TabPageIndex == mainTabControl.TabPages.IndexOf(homePage))
                    {
                        discoverButton.Visible = discoveryEnabled;
                        savePuckLocationsButton.Visible = true;
                        showDosesButtonPictureBox.Show();
                    }
                    else
                    {
                        discoverButton.Visible = false;
                        savePuckLocationsButton.Visible = false;
                        deviceWindow.Hide();
                        showDosesButtonPictureBox.Hide();
                    }
                    if ((e.TabPageIndex == mainTabControl.TabPages.IndexOf(graphPage)) ||
                        (e.TabPageIndex == mainTabControl.TabPages.IndexOf(historyPage)))
                    {
                        statusPanel_comIconsHide();
                    }
                    else
                    {
                        statusPanel_comIconsShow();
                    }
                    if (e.TabPageIndex == mainTabControl.TabPages.IndexOf(setupPage))
                    {
                        if (dugsCommands.ignoreDevice == 0)
                        {
                            serverUrlTextBox.Text = serverUrl;
                            customerIdTextBox.Text = String.Format("{0:X4}", customerId);
                            adminUserNameTextBox.Text = adminUserName;
                            smtpAddressTextBox.Text = emailServerAddress;
                            smtpPortTextBox.Text = emailServerPort.ToString();
                            smtpUsernameTextBox.Text = smtpUsername;
                            smtpPasswordTextBox.Text = smtpPassword;
                            adminPasswordTextBox.Text = this.securityToken;
                            emailIntervalNumericUpDown.Value = emailInterval_minutes;
                            if (devices.currentDeviceConnectedUsb())
                            {
                                needUsbToChangeLabel.Visible = false;
                            }
                            else
                            {
                                needUsbToChangeLabel.Visible = true;
                            }
                            remoteServerGroupBox.Enabled = true;
                        }
                        else
                        {
                            // Unlike the hub branch, this returns straight away, so the portal-tab
                            // removal below is skipped when the selection is redirected to
                            // settings.
                            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
                            return;
                        }
                    }

                    if (e.TabPageIndex == mainTabControl.TabPages.IndexOf(portalTab)) { }
                    else
                    {
                        this.mainTabControl.TabPages.Remove(this.portalTab);
                    }
                }
            }

        }

        /// <summary>
        /// Forces counts-per-second display and then adds and selects the portal tab.
        /// mainTabControl_Selected removes the tab again when another tab is chosen.
        /// </summary>
        public void switchToPortalView(object sender, EventArgs e)
        {
            devices.setDoseRate(DugsDevice.DoseRates.cps);
            updateDisplayUnits();
            mainTabControl.TabPages.Add(portalTab);
            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(portalTab);
        }

		/// <summary>
		/// Runs before the main tab changes. Entering settings with a connected device may start a
		/// configuration load, and the change is cancelled while a load is in progress so the page
		/// never shows half-loaded controls.
		/// </summary>
		private void mainTabControl_Selecting(Object sender, TabControlCancelEventArgs e)
		{
            if ((e.TabPageIndex == mainTabControl.TabPages.IndexOf(settingsPage)) && devices.currentDeviceConnected())
            {

                // The proxy tab applies only to the four ASE variants. For any other device it is
                // removed, and if it was the remembered sub-tab, the remembered index is reset to
                // 0 so it does not point at a missing page.
                if ((devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceAse)
                    && (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse) &&
                    (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse)
                    && (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse))
                {
                    if (lastSelectedDeviceConfigurationTab == deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage))
                        lastSelectedDeviceConfigurationTab = 0;
                    if (deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage) >= 0)
                        deviceConfigurationTabControl.TabPages.Remove(proxyTabPage);
                }
                
                if (loadingSettings) 
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!loadedSettings)
                    {
                        deviceConfigurationTabControl_TabSelected(lastSelectedDeviceConfigurationTab);

                        // deviceConfigurationTabControl_TabSelected may start an asynchronous load
                        // and set loadingSettings. In that case the tab switch is cancelled here,
                        // and the load's completion callbacks are expected to finish the job.
                        if (loadingSettings)
                        {
                            e.Cancel = true;
                        }
                    }
                }

            }
            else
            {
                // When not entering settings with a connected device, the proxy tab is put back if
                // it is missing, so the next device starts with the full set of sub-tabs.
                if (deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage) < 0)
                    deviceConfigurationTabControl.TabPages.Add(proxyTabPage);
            }

		}

		/// <summary>
		/// Starts loading the configuration for one settings sub-tab from the current device. It
		/// does nothing unless the user is logged in, USB is connected, no device is ignored and no
		/// load is already running. Alerts, communications and proxy set loadingSettings to true;
		/// the firmware tab marks itself loaded at once.
		/// </summary>
		private void deviceConfigurationTabControl_TabSelected(int tabPageIndex)
		{
            if (this.loggedin && dugsUsb.deviceConnected && dugsCommands.ignoreDevice == 0)
            {

                if (!loadingSettings)
                {

                    if ((devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceAse)
                        && (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse) &&
                        (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse)
                        && (devices.getCurrentDeviceType() != DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse))
                    {
                        // If the remembered sub-tab was proxy, which is about to be removed for
                        // this device type, the load is redirected to the communications tab.
                        if (lastSelectedDeviceConfigurationTab == deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage))
                        {
                            lastSelectedDeviceConfigurationTab = this.deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage);
                            tabPageIndex = lastSelectedDeviceConfigurationTab;
                        }
                        if (deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage) >= 0)
                            deviceConfigurationTabControl.TabPages.Remove(proxyTabPage);
                    }
                    
                    if (tabPageIndex == deviceConfigurationTabControl.TabPages.IndexOf(alertsConfigTabPage))
                    {
                        this.serialNumberTextBox.Text = "";
                        statusPanel_message(statusMessages.loadConfigMsg);
                        loadingSettings = true; ;
                        loadedSettings = false;
                        // Here the callbacks are assigned with = rather than +=, which replaces
                        // any handlers already on the ui command, so repeated loads never stack
                        // them.
                        dugsCommands.ui.retries = 3;
                        dugsCommands.ui.dugsCommandFailed = uiDeviceLoadConfigFailed;
                        dugsCommands.ui.dugsCommandReceived = uiLoadControls;
                        dugsCommands.ui.request(devices.getCurrentDeviceId(), ref dugsUsb);
                    }
                    else if (tabPageIndex == deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage))
                    {
                        loadingSettings = true;
                        loadedSettings = false;
                        connectionControlsLoad();
                    }
                    else if (tabPageIndex == deviceConfigurationTabControl.TabPages.IndexOf(firmwareUpdateConfigTabPage))
                    {
                        loadingSettings = false;
                        loadedSettings = true;
                        if (!this.useSerialNumberAsDeviceName)
                        {
                            this.firmwareDeviceIdLabel.Text = String.Format("Device ID: {0:X8}", devices.getCurrentDeviceId());
                        }
                        this.firmwareVersionLabel.Text = "";
                        // The firmware version callbacks are added with +=, so they must remove
                        // themselves on completion to avoid duplicate calls on the next visit.
                        dugsCommands.versions.dugsCommandReceived += this.firmwareUpdateVersionReceived;
                        dugsCommands.versions.dugsCommandFailed += this.firmwareUpdateVersionFailed;
                        dugsCommands.versions.request(devices.getCurrentDeviceId(), ref dugsUsb);


                        // The firmware sub-tab can be reached while another main tab is showing,
                        // so the settings page is brought forward.
                        if (mainTabControl.SelectedIndex != mainTabControl.TabPages.IndexOf(settingsPage))
                        {
                            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
                        }
                    }
                    else if (tabPageIndex == deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage))
                    {
                        loadingSettings = true;
                        loadedSettings = false;
                        statusPanel_message(statusMessages.loadConfigMsg);
                        dugsCommands.proxy.retries = 3;
                        dugsCommands.proxy.dugsCommandFailed = commConfigLoadProxyFailed;
                        dugsCommands.proxy.dugsCommandReceived = commConfigLoadProxySuccess;
                        dugsCommands.proxy.request(devices.getCurrentDeviceId(), ref dugsUsb);

                    }
                }
            }

		}


		/// <summary>
		/// When the sub-tab control becomes visible, it reloads the selected tab unless a load is
		/// already running. In that case it snaps back to the tab being loaded. Without USB it
		/// always shows the communications tab.
		/// </summary>
		private void deviceConfigurationTabControl_VisibleChanged(System.Object sender, System.EventArgs e)
		{
            if (dugsUsb.deviceConnected)
            {
                if (deviceConfigurationTabControl.Visible)
                {
                    if (!loadingSettings)
                    {
                        deviceConfigurationTabControl_TabSelected(deviceConfigurationTabControl.SelectedIndex);
                    }
                    else
                    {
                        deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;
                    }
                }
            }
            else
            {
                deviceConfigurationTabControl.SelectedIndex = deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage);
            }
		}

		/// <summary>
		/// Same gating as VisibleChanged, but driven by an actual sub-tab selection.
		/// </summary>
		private void deviceConfigurationTabControl_Selected(Object sender, TabControlEventArgs e)
		{
            if (dugsUsb.deviceConnected)
            {
                if (!loadingSettings)
                {
                    deviceConfigurationTabControl_TabSelected(e.TabPageIndex);
                }
                else
                {
                    deviceConfigurationTabControl.SelectedIndex = lastSelectedDeviceConfigurationTab;
                }
            }
            else
            {
                deviceConfigurationTabControl.SelectedIndex = deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage);
            }
		}

		/// <summary>
		/// Cancels sub-tab changes while a load is running and starts a load for the target tab if
		/// nothing is loaded yet. Without a usable device it forces the communications tab.
		/// </summary>
		private void deviceConfigurationTabControl_Selecting(Object sender, TabControlCancelEventArgs e)
		{
            if (dugsUsb.deviceConnected && dugsCommands.ignoreDevice == 0)
            {
                if (loadingSettings)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (!loadedSettings)
                    {
                        deviceConfigurationTabControl_TabSelected(e.TabPageIndex);
                    }
                }
            }
            else
            {
                deviceConfigurationTabControl.SelectedIndex = deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage);
            }
		}

        /// <summary>
        /// Starts the mesh-key sequence. It reads the mesh configuration from the device, then
        /// getMeshKeySuccess writes it back with the customer-derived key.
        /// </summary>
        public void getMeshKey(uint id)
        {
            Console.WriteLine("getMeshKey\n");
            dugsCommands.mesh.dugsCommandReceived = getMeshKeySuccess;
            dugsCommands.mesh.dugsCommandFailed = getMeshKeyConfigFailed;
            dugsCommands.mesh.retries = 3;
            // The target address combines the customer id, shifted into the pan-id bits, with the
            // device id masked to its id bits, so the request is scoped to this customer's
            // network.
            dugsCommands.mesh.request((customerId << dugsCommand.panIdShift) | (id & dugsCommand.deviceIdMask), ref dugsUsb);
        }
        
        public bool getMeshKeyConfigFailed(Object o)
        {
            Console.WriteLine("GetMeshkeyConfigFailed\n");
            // Retries up to the remaining count, re-addressing with getCurrentDeviceId. When
            // retries run out, the submit button is re-enabled and a failure message is shown.
            if (--dugsCommands.mesh.retries > 0)
            {
                dugsCommands.mesh.dugsCommandReceived = getMeshKeySuccess;
                dugsCommands.mesh.dugsCommandFailed = getMeshKeyConfigFailed;
                dugsCommands.mesh.request(this.devices.getCurrentDeviceId(), ref dugsUsb);
            }
            else
            {
                this.rfSubmitButton.Enabled = true;
                dugsCommands.mesh.dugsCommandReceived -= getMeshKeySuccess;
                dugsCommands.mesh.dugsCommandFailed -= getMeshKeyConfigFailed;
                statusPanel_message(statusMessages.configMeshKeyFailedMsg);
            }
            return (true);
        }

        /// <summary>
        /// Takes the mesh configuration that was read and turns it into a write. The channel comes
        /// from lastRfChannel, the power, power-save and sleep settings are kept from the device,
        /// encryption is switched on, and the first 16 bytes of the SHA token derived from
        /// customerId become the key.
        /// </summary>
        public bool getMeshKeySuccess(Object o)
        {
            Console.WriteLine("getMeshkeySuccess\n");
            meshConfig mesh = (meshConfig)o;
            dugsCommands.mesh.dugsCommandFailed -= getMeshKeyConfigFailed;
            dugsCommands.mesh.dugsCommandReceived -= commConfigLoadMeshSuccess;
            dugsCommands.mesh.rfChannel = this.lastRfChannel;
            dugsCommands.mesh.rfTxPower = mesh.rfTxPower;
            dugsCommands.mesh.rfEncryptEnabled = 1;
            dugsCommands.mesh.rfPowerSaveMode = mesh.rfPowerSaveMode;
            dugsCommands.mesh.rfLongSleep_min = mesh.rfLongSleep_min;
            byte[] securityKey = createShaSecurityToken(this.customerId);
            for (int i = 0; i < 16; i++)
                dugsCommands.mesh.rfEncryptKey[i] = securityKey[i];
            for (int i = 0; i < 16; i++)
                dugsCommands.mesh.rfBackupEncryptKey[i] = 0;
            dugsCommands.mesh.retries = 3;
            // Assigning with = replaces every handler on the mesh command, so the read-phase
            // callbacks cannot fire for the write.
            dugsCommands.mesh.dugsCommandReceived = setMeshKeyConfigSuccess;
            dugsCommands.mesh.dugsCommandFailed = setMeshKeyConfigFailed;
            dugsCommands.mesh.create(ref dugsUsb, 0);
            return (true);
        }

        /// <summary>
        /// After the write succeeds, the channel is saved, the submit button is re-enabled, and the
        /// device name is fetched once if needed. The communications controls are then reloaded to
        /// show the new mesh settings.
        /// </summary>
        public bool setMeshKeyConfigSuccess(Object o)
        {
            Console.WriteLine("setMeshKeyConfigSuccess\n");
            this.lastRfChannel = dugsCommands.mesh.rfChannel;
            this.saveRfChannel();

            this.rfSubmitButton.Enabled = true;

            dugsCommands.mesh.dugsCommandReceived -= setMeshKeyConfigSuccess;
            dugsCommands.mesh.dugsCommandFailed -= setMeshKeyConfigFailed;
            
            if (!alreadyRetreivedUiName)
                this.fetchDeviceName(dugsCommands.mesh.sourceId);
            connectionControlsLoad();

            return (true);
        }
        
        public bool setMeshKeyConfigFailed(Object o)
        {
            Console.WriteLine("setMeshKeyconfigFailed\n");

            // The write is retried with the same prepared settings while retries remain; after
            // three failures the user sees the mesh-key failure message.
            if (--dugsCommands.mesh.retries > 0)
            {
                dugsCommands.mesh.dugsCommandReceived = setMeshKeyConfigSuccess;
                dugsCommands.mesh.dugsCommandFailed = setMeshKeyConfigFailed; 
                dugsCommands.mesh.create(ref dugsUsb, 0);
            }
            else
            {
                this.rfSubmitButton.Enabled = true;

                dugsCommands.mesh.dugsCommandReceived -= setMeshKeyConfigSuccess;
                dugsCommands.mesh.dugsCommandFailed -= setMeshKeyConfigFailed;

                statusPanel_message(statusMessages.configMeshKeyFailedMsg);
            }
            return (true);
        }

 

		/// <summary>
		/// Loads the communications page for the current device. Mesh-only device types, namely
		/// hub, Rase, AM801 and AM806, request their mesh configuration. Any other type starts an
		/// ethernet to wifi to wifiStatic request chain, each step launched by the previous step's
		/// success callback.
		/// </summary>
		public void connectionControlsLoad()
		{
            if (dugsCommands.ignoreDevice != 0)
            {
                return;
            }
            
			// The device type comes from the last info reply, not from the device list, so it
			// reflects the device that answered most recently.
			DugsDevice.DugsDeviceTypes deviceType = dugsCommands.info.deviceType;

            Console.WriteLine("connectionControlsLoad  currentDeviceType={0}\n", deviceType);
			
			statusPanel_message(statusMessages.loadConfigMsg);

            // AM801 and AM806 always use mesh, so the mesh radio is forced on and both radio
            // buttons are hidden.
            if ((deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801) || (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806))
            {
                meshEnabledRadioButton.Checked = true;
                meshDisabledRadioButton.Checked = false;
                meshEnabledRadioButton.Visible = false;
                meshDisabledRadioButton.Visible = false;
            }
            else
            {
                meshEnabledRadioButton.Visible = true;
                meshDisabledRadioButton.Visible = true;
            }

			if ((deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub) ||
				(deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase) ||
                (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM801) ||
                (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAM806))
            {
				wifiGroupBox.Enabled = false;
				ethernetGroupBox.Enabled = false;
				wifiGroupBox.Hide();
				ethernetGroupBox.Hide();

                dugsCommands.mesh.retries = 3;
                dugsCommands.mesh.dugsCommandFailed = commMeshConfigLoadFailed;
                dugsCommands.mesh.dugsCommandReceived = commConfigLoadMeshSuccess;
                dugsCommands.mesh.request(devices.getCurrentDeviceId(), ref dugsUsb);
			}
			else
			{
				wifiGroupBox.Enabled = true;
				ethernetGroupBox.Enabled = true;
				wifiGroupBox.Show();
				ethernetGroupBox.Show();

                dugsCommands.ethernet.retries = 3;
                dugsCommands.ethernet.dugsCommandFailed = commEthernetConfigLoadFailed;
                dugsCommands.ethernet.dugsCommandReceived = commConfigLoadEthernetSuccess;
                dugsCommands.ethernet.request(devices.getCurrentDeviceId(), ref dugsUsb);
			}
		}

		/// <summary>
		/// Starts the wifi request before filling the ethernet controls, so the next request is
		/// already in flight while the UI updates.
		/// </summary>
		public bool commConfigLoadEthernetSuccess(Object o)
		{
            Console.WriteLine("Ethernet Success\n");
			
			dugsCommands.ethernet.dugsCommandFailed -= commEthernetConfigLoadFailed;
			dugsCommands.ethernet.dugsCommandReceived -= commConfigLoadEthernetSuccess;

            dugsCommands.wifi.retries = 3;
            dugsCommands.wifi.dugsCommandFailed = commWifiConfigLoadFailed;
            dugsCommands.wifi.dugsCommandReceived = commConfigLoadWifiSuccess;
            dugsCommands.wifi.request(devices.getCurrentDeviceId(), ref dugsUsb);
			
			ethernetLoadControls(o);
			return(true);
		}
		
		/// <summary>
		/// Chains the static wifi request and then fills the wifi controls from the received
		/// configuration.
		/// </summary>
		public bool commConfigLoadWifiSuccess(Object o)
		{
            Console.WriteLine("Wifi Success\n");
            dugsCommands.wifi.dugsCommandFailed -= commWifiConfigLoadFailed;
            dugsCommands.wifi.dugsCommandReceived -= commConfigLoadWifiSuccess;

            dugsCommands.wifiStatic.retries = 3;
            dugsCommands.wifiStatic.dugsCommandFailed = commWifiStaticConfigLoadFailed;
            dugsCommands.wifiStatic.dugsCommandReceived = commConfigLoadWifiStaticSuccess;
            dugsCommands.wifiStatic.request(devices.getCurrentDeviceId(), ref dugsUsb);
			

			wifiLoadControls(o);
			return(true);
		}


	}
}
