/*
 * Handles packets that arrive over the USB link and drives the multi-step command exchanges that
 * log in to a device, claim it for the current customer, reset it from an account, set its clock
 * and report it to the server. parseBuffer decides for each packet whether it is parsed, handed to
 * the info command or dropped, based on loggedin, resetAccountId and ignoreDevice. Exchanges are
 * chains of handlers on the shared command objects in dugsCommands: a step removes or replaces its
 * own received and failed delegates before it sends the next command, so hook order decides which
 * step handles the next reply. For a device already in the list, the name fetch leads through a
 * daylight-savings misc write and a time zone ui write to a mesh key request. Server uploads start
 * on a separate thread through WebClient, and serverCallback routes each result to the handler
 * stored with that upload.
 */
using System;
using dugsClient;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SymeRio;
using System.Runtime.InteropServices;
using System.Threading;
using System.Net;
using System.Security.Cryptography;

namespace RensaTor
{
    public partial class rensaTor : Form
    {
        /// <summary>
        /// Failure end of the mesh step of an account reset. It unhooks both mesh handlers so a
        /// late mesh reply cannot resume the reset, and clears resetAccountToFactory so the next
        /// reset starts from the default before cleanup runs.
        /// </summary>
        public bool accountResetMeshSetFailed(object o)
        {
            Console.WriteLine("accountResetFailed\n");

            dugsCommands.mesh.dugsCommandReceived -= new dugsCommandReceivedEventHandler(setMeshKeyConfigAccountReset);
            dugsCommands.mesh.dugsCommandFailed -= new dugsCommandReceivedEventHandler(accountResetMeshSetFailed);
            resetAccountToFactory = false;
            accountResetCleanup();
            return true;
        }

        /// <summary>
        /// Mesh reply for an account reset: the reply supplies the device address, and the reset
        /// moves on to reading that device's info.
        /// </summary>
        public bool setMeshKeyConfigAccountReset(object o)
        {
            Console.WriteLine("setMeshKeyConfigAccountReset\n");

            meshConfig mesh = (meshConfig)o;
            dugsCommands.mesh.dugsCommandFailed -= new dugsCommandReceivedEventHandler(accountResetMeshSetFailed);
            dugsCommands.mesh.dugsCommandReceived -= new dugsCommandReceivedEventHandler(setMeshKeyConfigAccountReset);
            // Plain assignment, not +=, so the reset handlers are the only ones that see this info
            // reply.
            dugsCommands.info.dugsCommandReceived = new dugsCommandReceivedEventHandler(accountResetInfo);
            dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(accountResetInfoGetFailed);
            dugsCommands.info.request(mesh.sourceId, ref dugsUsb);

            return true;
        }

        /// <summary>
        /// Failure end of the info read during an account reset; same unhook, flag clear and
        /// cleanup as the mesh failure path.
        /// </summary>
        public bool accountResetInfoGetFailed(object o)
        {
            Console.WriteLine("accountResetFailed\n");
            dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(accountResetInfo);
            dugsCommands.info.dugsCommandFailed -= new dugsCommandReceivedEventHandler(accountResetInfoGetFailed);
            resetAccountToFactory = false;
            accountResetCleanup();
            return true;
        }

        /// <summary>
        /// Builds the device's new address from its info reply and writes it back. The reply object
        /// is passed in, but the write goes through the shared dugsCommands.info.
        /// </summary>
        public bool accountResetInfo(object o)
        {
            Console.WriteLine("accountResetInfo\n");

            DeviceInfo info = (DeviceInfo)o;

	        dugsCommands.info.dugsCommandFailed -= new dugsCommandReceivedEventHandler(accountResetInfoGetFailed);
            dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(accountResetInfo);
            dugsCommands.info.sourceId = info.sourceId;
	        // The high part is 0 for a factory reset, otherwise customerId shifted by panIdShift.
	        // The low device bits are always kept from the reply. For example, with customerId
	        // 0x12 the result is 0x12 shifted left by panIdShift, ORed with the reply's device
	        // bits.
	        dugsCommands.info.srcDeviceId = ( resetAccountToFactory ? 0 : customerId << dugsCommand.panIdShift) | (info.sourceId & dugsCommand.deviceIdMask);
	        // Cleared straight after use, so the factory choice applies only to this one write.
	        resetAccountToFactory = false;
            dugsCommands.info.dugsCommandReceived = new dugsCommandReceivedEventHandler(accountResetInfoSetSuccess);
		    dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(accountResetInfoSetFailed);
		    dugsCommands.info.create(ref dugsUsb);
		
		    return true;
        }

        public bool accountResetInfoSetFailed(object o)
        {
            Console.WriteLine("accountResetFailed\n");
             
	        dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(accountResetInfoSetSuccess);
		    dugsCommands.info.dugsCommandFailed -= new dugsCommandReceivedEventHandler(accountResetInfoSetFailed);
		    resetAccountToFactory = false;
		    accountResetCleanup();
		    return true;
        }

        /// <summary>
        /// Final step of an account reset, run once the new address is stored on the device. It
        /// logs out and forgets the device locally.
        /// </summary>
        public bool accountResetInfoSetSuccess(object o)
        {
	        dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(accountResetInfoSetSuccess);
		    dugsCommands.info.dugsCommandFailed -= new dugsCommandReceivedEventHandler(accountResetInfoSetFailed);
            Console.WriteLine("accountResetSuccess\n");
            loggedin = false;
		    // Read before setCurrentDeviceInactive and removeDeviceId below, which would lose the
		    // current device.
		    uint deviceId = devices.getCurrentDeviceId();
		    // parseBuffer and selectNewDevice check this value, so later encryption-enable packets
		    // from the reset device are parsed but it is not reselected.
		    dugsCommands.ignoreDevice = deviceId & dugsCommand.deviceIdMask;
		    // Handlers are cleared, not just unhooked, so no stale step reacts to later info or
		    // systemControl replies.
		    dugsCommands.info.dugsCommandReceived = null;
		    dugsCommands.info.dugsCommandFailed = null;
		    resetAccountId = 0;
		    devices.dataloggingActive = false;
		    // Asks the device to reset without clearing its settings. No handlers are set, so its
		    // reply is not acted on.
		    dugsCommands.systemControl.resetDevice = 1;
		    dugsCommands.systemControl.clearSettings = 0;
		    dugsCommands.systemControl.dugsCommandReceived = null;
		    dugsCommands.systemControl.dugsCommandFailed = null;
		    dugsCommands.systemControl.sourceId = 0; // create sends to sourceId, not destId
		    dugsCommands.systemControl.create(ref dugsUsb);
		    devices.setCurrentDeviceInactive();
		    devices.removeDeviceId(deviceId);
            // Clears the UI for the removed device and moves to the settings tab before dropping
            // every connection.
            statusPanel_updateConnectionIcons(0);
            statusPanel_clear();
            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(settingsPage);
            statusPanel_statusLabelClear();
            devices.disconnectAll();
		    MessageBox.Show("Account Reset Complete.  Please disconnect USB connected device.");
		    return true;
        }

        /// <summary>
        /// Entry point for every USB packet. Before dispatch, the call is marshalled onto the UI
        /// thread because the handlers it triggers touch controls.
        /// </summary>
        public void parseBuffer(object sender, usbEventArgs e)
        {
             if (InvokeRequired)
             {
                 this.Invoke(new usbDugsDeviceDataReceivedEventHandler(parseBuffer), new object[] { sender, e });
                 return;
             }

             uint gotclientId;
             byte[] buffer = e.receivedBuffer;

		     dugsCommand cmd = new dugsCommand();
		     // Decodes the address and command code from the raw packet before any routing check
		     // uses cmd.sourceId or cmd.protocol.
		     cmd.getAddress(buffer);
		     byte code = cmd.getCommand(buffer);

		     // First rule: an encryption-enable packet from the ignored device is still parsed,
		     // even while logged out or during a reset.
		     if ( (code == commandEncrypted.commandEncEnable) && (dugsCommands.ignoreDevice == (cmd.sourceId & dugsCommand.deviceIdMask) ))
		     {
			    dugsCommands.parse(buffer, ref dugsUsb);
			    return;
		     }

		     // Second rule: while a device is being reset from its account, its event packets are
		     // dropped and every other packet goes to the normal parser.
		     if ( resetAccountId == (cmd.sourceId & dugsCommand.deviceIdMask))
		     {
			     switch ( code )
			     {
			     case deviceEvent.eventCommandId:
			     case deviceEventN.eventNCommandId:
				     return;
			     default:
				    dugsCommands.parse(buffer, ref dugsUsb);
				    return;
			    }
		     }

		     // Third rule: when not logged in, only encryption-enable, event and code 129 packets
		     // are acted on, and any other code is dropped.
		     if (loggedin == false)
		     {
			    // Recomputed from every logged-out packet. Devices on a protocol older than
			    // protocolVersionHeartBeatNotNeededAnyMore are left to send info on their own, so
			    // no info request is issued for them.
			    heartBeatNeeded = cmd.protocol < dugsCommand.protocolVersionHeartBeatNotNeededAnyMore;
			    if (code == commandEncrypted.commandEncEnable)
			    {
				    dugsCommands.parse(buffer, ref dugsUsb);
				    return;
			    }
			    else if ( code == deviceEvent.eventCommandId || code == deviceEventN.eventNCommandId )
                {
				    dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(infoSuccess); // one copy, not one per event
				    dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
				    if ( heartBeatNeeded == false )
				    {
					    dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
					    dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
					    return;
				    }
			    }
			    else if ( code == 129)
			    {
				    Console.WriteLine("parser = got deviceInfo Packet\n");
				    dugsCommands.info.getAddress(buffer);
				    // Cleared before dispatch, so a pending failure handler from an earlier
				    // request cannot fire after this reply.
				    dugsCommands.info.dugsCommandFailed = null;
				    dugsCommands.info.parse(buffer);
				    if ( dugsCommands.info.dugsCommandReceived != null )
				    {
					    Console.WriteLine("parser = processing deviceInfo Packet\n");
					    dugsCommands.info.dugsCommandReceived(dugsCommands.info);
				     }
				     else
				     {
					    Console.WriteLine("parser = ignore deviceInfo Packet\n");
				     }

				         // Remove-then-add keeps exactly one infoSuccess hooked, even if the
				         // handler just run removed it or was infoSuccess itself.
				         dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(infoSuccess);
				         dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
				    if ( heartBeatNeeded == false )
				    {
					    Console.WriteLine("heartBeat info request");
					    dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
					    dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
					    return;
				    }
			    }
		     }
		     else // loggedIn
		     {
			     // When logged in, packets are parsed if their clientId is this customer's or 0,
			     // so unclaimed devices are still heard.
			     gotclientId = cmd.clientId;
			     if ( gotclientId == customerId || gotclientId == 0)
			     {
				    dugsCommands.parse(buffer, ref dugsUsb);
			     }
		     }
	     }

	    /// <summary>
	    /// Info reply after a device was switched to the current account. It unhooks itself so it
	    /// runs once, then sends a host command carrying the server URL, security token and
	    /// customerId. Unlike setNewDeviceHostId, the command is addressed to info.sourceId.
	    /// </summary>
	    public bool changeCustomerId(object o)
	    {
		    DeviceInfo info = (DeviceInfo)o;
		    dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(changeCustomerId);
		    Console.WriteLine("setNewDeviceHostId - changeCustomerId");
		    dugsCommands.host.setUrl(serverUrl);
		    dugsCommands.host.setToken(securityToken);
		    dugsCommands.host.sourceId = info.sourceId;
		    dugsCommands.host.id = customerId;
		    dugsCommands.host.dugsCommandReceived = new dugsCommandReceivedEventHandler(newDeviceHostIdConfigSuccess);
		    dugsCommands.host.dugsCommandFailed = new dugsCommandReceivedEventHandler(newDeviceHostIdConfigFailure);
		    dugsCommands.host.create(ref dugsUsb);
		    return true;
	    }

        /// <summary>
        /// Handles a device event. An unclaimed event (clientId 0) is first rewritten into this
        /// customer's address, so the lookup uses the same form as the device list.
        /// </summary>
        public bool respondToEvent(object d)
        {
            deviceEvent e = (deviceEvent)d;

            if ( e.clientId == 0 )
            {
                e.sourceId = (customerId << dugsCommand.panIdShift) + (e.sourceId & dugsCommand.deviceIdMask);
            }
            DugsDevice device = devices.find(e.sourceId);
            if (device != null)
            {
                e.clientId = customerId;
                byte status = e.commStatus;
                status |= DugsDevice.commUsb;
                // Only the device being set up updates the connection icons, with commUsb ORed
                // into the reported status.
                if ((e.sourceId & dugsCommand.deviceIdMask) == setupDevice)
                {
                    bool processNewDeviceStatus = false;
                    // A stale event is ignored unless the device is a hub. For example, with
                    // time_epoch 1000 an event stamped 999 changes nothing, while one stamped 1001
                    // updates both times and the icons.
                    if (e.timeStamp > device.time_epoch || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
                    {
                        processNewDeviceStatus = true;
                   }
                    if (processNewDeviceStatus == true )
                    {
                        device.lastUpdatePc_dateTime = DateTime.UtcNow;
                        device.time_epoch = e.timeStamp;
                        statusPanel_updateConnectionIcons(status);
                    }
                }
            }
            else if (e.clientId != 0 && !loggedin)
            {
                dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
                dugsCommands.info.request(e.sourceId, ref dugsUsb);
            }

            return true;
	    }

        /// <summary>
        /// Same handling as respondToEvent for the deviceEventN packet type: address rewrite,
        /// timestamp check for the setup device, and an info request for an unknown claimed device.
        /// </summary>
        public bool respondToEventN(object d)
        {
            deviceEventN e = (deviceEventN)d;

            if (e.clientId == 0)
            {
                e.sourceId = (customerId << dugsCommand.panIdShift) + (e.sourceId & dugsCommand.deviceIdMask);
            }
            DugsDevice device = devices.find(e.sourceId);
            if (device != null)
            {
                e.clientId = customerId;
                byte status = e.commStatus;
                status |= DugsDevice.commUsb;
                if ((e.sourceId & dugsCommand.deviceIdMask) == setupDevice)
                {
                    bool processNewDeviceStatus = false;
                    if (e.timeStamp > device.time_epoch || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHub)
                    {
                        processNewDeviceStatus = true;
                    }
                    if (processNewDeviceStatus == true )
                    {
                        device.lastUpdatePc_dateTime = DateTime.UtcNow;
                        device.time_epoch = e.timeStamp;
                        statusPanel_updateConnectionIcons(status);
                    }
                }
            }
            else if (e.clientId != 0 && !loggedin)
            {
                dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
                dugsCommands.info.request(e.sourceId, ref dugsUsb);
            }

            return true;
	    }

	    /// <summary>
	    /// Name reply from the ui request issued by fetchDeviceName. When called off the UI thread,
	    /// it re-invokes itself on the UI thread and returns true at once.
	    /// </summary>
	    public bool fetchUiName(object o)
	    {
	        if ( InvokeRequired )
	        {
		        this.Invoke(new dugsCommandReceivedEventHandler(fetchUiName) , o );
		        return true;
	        }
	        uiConfig ui = (uiConfig)o;
		    dugsCommands.ui.dugsCommandFailed -= new dugsCommandReceivedEventHandler(fetchUiNameRetry);
		    dugsCommands.ui.dugsCommandReceived -= new dugsCommandReceivedEventHandler(fetchUiName);

		    // The name is stored in the device list either way, but it is shown in the status
		    // panel only when serial numbers are not used as names.
		    string deviceName = ui.getDeviceName();
		    Console.WriteLine("fetchUiName id={0}  name = {1}\n", ui.sourceId, deviceName);
		    devices.setName(ui.sourceId, deviceName);
		    if ( useSerialNumberAsDeviceName == false )
		    {
			    statusPanel_setName(deviceName);
		    }
		    statusPanel_setId(ui.sourceId);
		    // Starts the time setup chain for this device: misc daylight savings, then ui time
		    // zone, then the mesh key.
		    uiSetDaylightSavingsTime(ui.sourceId);
		    return true;
 	    }

         /// <summary>
         /// Retry path for the name request, also marshalled to the UI thread.
         /// </summary>
         public bool fetchUiNameRetry(object o)
         {
            if (InvokeRequired)
            {
                this.Invoke(new dugsCommandReceivedEventHandler(fetchUiNameRetry), o);
                return true;
            }
            uiConfig ui = (uiConfig)o;
            // Decrements before testing, so a start value of 3 gives two more requests (3→2, 2→1)
            // and stops at 0.
            if (--dugsCommands.ui.retries > 0)
            {
                dugsCommands.ui.dugsCommandFailed += new dugsCommandReceivedEventHandler(fetchUiNameRetry);
                dugsCommands.ui.dugsCommandReceived -= new dugsCommandReceivedEventHandler(fetchUiName); // still on from the first request
                dugsCommands.ui.dugsCommandReceived += new dugsCommandReceivedEventHandler(fetchUiName);
                dugsCommands.ui.request(ui.sourceId, ref dugsUsb);
            }
            return true;
        }

        /// <summary>
        /// Turns the first strLength bytes into lowercase two-digit hex, for example {0x0a, 0xff}
        /// gives "0aff". A strLength larger than the array throws IndexOutOfRangeException.
        /// </summary>
        public string httpHexToString(byte[] hexStr, UInt32 strLength)
        {
            string str = "";
            for (uint i = 0; i < strLength; i++)
            {
                str += string.Format("{0:x2}", hexStr[i]);
            }

            return str;
        }

        /// <summary>
        /// Hashes the id, written as at least four lowercase hex digits, followed by securityToken.
        /// For example, id 0x1a gives "001a" plus the token. The result is the 20-byte SHA-1
        /// digest.
        /// </summary>
        private byte[] createShaSecurityToken(UInt32 id)
        {
            // concatemate the customer it and the security token;

            string idToken = string.Format("{0:x4}", id) + securityToken;

            // sha1 the resulting string and send it along with the customerId
            SHA1 sha = new SHA1CryptoServiceProvider();

            // Encoding.ASCII replaces any non-ASCII character in the token with '?' before
            // hashing.
            Byte[] idTokenBytes = System.Text.Encoding.ASCII.GetBytes(idToken);
            Byte[] hashedIdToken = sha.ComputeHash(idTokenBytes);

            return hashedIdToken;
        }

        /// <summary>
        /// Reports a failed upload both in the status panel and in a modal box that names the
        /// upload (msg) and serverUrl.
        /// </summary>
        public void unableToCommunicateWithServer(string msg)
        {
            statusPanel_message(statusMessages.webServerFailureMsg);
            MessageBox.Show("Device " + msg + " information set, But unable to set on server: " + serverUrl +  ".");
        }

        private void serverCallback(object sender, UploadDataCompletedEventArgs e)
        {
	        // Each upload carries its own result handler and name (UserState), so uploads that overlap
	        // (the wifi page sends two) do not take each other's.
	        var request = (Tuple<UploadDataCompletedEventHandler, string>)e.UserState;
	        // A missing handler counts as failure, as does an error or an empty result, so the
	        // named failure message is shown instead.
	        if ( e.Error == null && e.Result != null && request.Item1 != null )
	        {
		        request.Item1(sender, e);
	        }
	        else
	        {
		        unableToCommunicateWithServer(request.Item2);
	        }
	    }

	    /// <summary>
	    /// Starts one POST and returns at once. It returns false only if building the client or
	    /// starting the upload throws; later network errors arrive in serverCallback through
	    /// e.Error.
	    /// </summary>
	    public bool sendPacketToServer(Uri uri, Byte[] uploadBytes, Tuple<UploadDataCompletedEventHandler, string> request)
        {
	        Console.WriteLine("Trying {0}", serverSecurityProtocol);
	        try
	        {
                // A new WebClient per upload lets uploads overlap without sharing state.
                WebClient serverWebClient = new WebClient();

                serverWebClient.Headers.Add(HttpRequestHeader.UserAgent, httpRequestUserAgent);
                serverWebClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded; charset=UTF-8");
                serverWebClient.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");
	            // ServicePointManager.SecurityProtocol is process-wide, so this also affects every
	            // later connection in the application.
	            ServicePointManager.SecurityProtocol = serverSecurityProtocol;
                serverWebClient.UploadDataCompleted += new UploadDataCompletedEventHandler(serverCallback);
                serverWebClient.UploadDataAsync(uri, "POST", uploadBytes, request);
            }
	        catch(Exception ex)
	        {
                Console.WriteLine("{0} WebRequest Error:{1}\n", serverSecurityProtocol, ex.ToString());
                return false;
	        }
	        return true;
	    }

        public void sendToServer(
                string uriCommand, 
                string urlData, 
                UploadDataCompletedEventHandler result,
                string id)
        {
            Console.WriteLine("sendToServer: " + string.Format(uriCommand, serverUrl) + string.Format("?{0}", urlData));

	        byte[] uploadBytes = Encoding.UTF8.GetBytes(urlData);
	        Uri uri = new Uri(string.Format(uriCommand, serverUrl));
	        // TLS 1.2 is set again before every send, and sendPacketToServer applies it
	        // process-wide.
	        serverSecurityProtocol = SecurityProtocolType.Tls12;
	        // The handler and the id travel together as the upload's UserState, so serverCallback
	        // can route the result or name the failure.
	        if ( sendPacketToServer(uri, uploadBytes, Tuple.Create(result, id)) == false )
	        {
		        unableToCommunicateWithServer(id);
	        }
        }

        /// <summary>
        /// Thread entry for the device info upload; the argument is the form-encoded body built by
        /// sendDeviceInfoToServer.
        /// </summary>
        public void updateServerWithDeviceInfoThread(Object o)
        {
	        string urlData = (string)o;
	        sendToServer("https://{0}/getNewDevice", urlData, uploadDeviceInfoCallback, "info");
       }

        /// <summary>
        /// Success handler for the device info upload; it only logs the server's UTF-8 reply.
        /// </summary>
        private void uploadDeviceInfoCallback(object sender, UploadDataCompletedEventArgs e)
        {
	        if ( e.Error == null && e.Result != null )
	        {
		        // Write the response from the server to the console.
		        byte[] response = e.Result;

		        string rData = Encoding.UTF8.GetString(response);
		        Console.WriteLine(rData);
	        }
	        else
	        {
                unableToCommunicateWithServer("info");
	        }
        }

        /// <summary>
        /// Reports a device to the server; nothing is sent while serverUrl is null or blank.
        /// </summary>
        public void sendDeviceInfoToServer(DeviceInfo device)
        {
	        if ( (serverUrl == null) || serverUrl.Trim().Length == 0)
	        {
		        return;
	        }
	        // The hash binds the customer id to the stored token, so the token itself is not put
	        // in the body.
	        byte[] hashedId = createShaSecurityToken(customerId);

	        // deviceId is 8 hex digits and uniqueId is 16. The enum fields are sent as numbers.
	        // The x40 spec has no effect on a string argument, so the 40 hex characters come from
	        // httpHexToString over the 20-byte hash.
	        string urlData
		        = string.Format("deviceId={0:x8}&uniqueId={1:x16}&deviceType={2}&configStatus={3}&sensorType={4}&securityToken={5:x40}",
			        device.srcDeviceId, device.uniqueId, (uint)device.deviceType, device.configStatus, (uint)device.sensorType,
			        httpHexToString(hashedId, 20));
	        // Starts the upload on a new thread, so this returns before the POST is even begun.
	        new Thread(new ParameterizedThreadStart(updateServerWithDeviceInfoThread)) { Priority = ThreadPriority.Normal }.Start(urlData);
            
        }

        /// <summary>
        /// Resets the shared ui retry count before the request, so fetchUiNameRetry counts from the
        /// default for this fetch.
        /// </summary>
        public void fetchDeviceName(uint id)
        {
	        Console.WriteLine("fetchDeviceName\n");
	        dugsCommands.ui.retries = dugsCommand.defaultRetries;
	        dugsCommands.ui.dugsCommandReceived += new dugsCommandReceivedEventHandler(fetchUiName);
	        dugsCommands.ui.dugsCommandFailed += new dugsCommandReceivedEventHandler(fetchUiNameRetry);
	        dugsCommands.ui.request(id, ref dugsUsb);
        }

        /// <summary>
        /// Main info handler while logging in. It claims new unclaimed devices, adds devices
        /// already on this account, and offers choices for devices locked to another account.
        /// </summary>
        public bool infoSuccess(object o)
        {
	        DeviceInfo info = (DeviceInfo) o;

	        Console.WriteLine("infoSucces");

	        // received deviceInfo packet so
	        // check to see if a device is already registerd
	        if ( info.dugsPacketSize > 11 )
	        {
		        Console.WriteLine("processing infoSuccess\n");

		        dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(infoSuccess);
		        loggedin = true;

		        DugsDevice device;

		        // onlySetDeviceId forces the not-found path, so the setId write below runs even
		        // for a listed device.
		        if ( onlySetDeviceId )
		        {
                    device = null;
                }
                else
                {
			        device = devices.find(info.srcDeviceId);
		        }
		        if ( device == null )
		        {
			        alreadyRetreivedUiName  = false;
			        Console.WriteLine("did not find device\n");
			        // Counts devices only while discovery is still running.
			        if ( dugsCommands.discovery.done == false ) 
			        {
				        dugsCommands.discovery.numDevicesFound++;
			        }
			        if ( onlySetDeviceId )
			        {
				        // this is here just in case the device is already set
				        dugsCommands.info.srcDeviceId = setId;
				        dugsCommands.info.dugsCommandFailed = null;
				        dugsCommands.info.dugsCommandReceived = new dugsCommandReceivedEventHandler(setIdExit);
				        dugsCommands.info.create(ref dugsUsb);
				        return true;
			        }
			        // An unclaimed device becomes the setup device and is given this account's
			        // host settings.
			        if ( info.clientId == 0 )
			        {
			            Console.WriteLine("make it ours\n");
			            loggedin = true;
				
				        setupDevice = info.sourceId & dugsCommand.deviceIdMask;
				        setNewDeviceHostId(info);
			        }
			        else if (info.clientId == customerId && customerId != 0)
			        {
				        Console.WriteLine("setupInfo - already ours\n");
				        loggedin = true;
				
				        setupDevice = info.sourceId & dugsCommand.deviceIdMask;
				        // Already on this account: it is added to the list, and it is uploaded to
				        // the server only when updateDeviceOnServer was set, which is then
				        // cleared.
				        devices.addingNewDevice(info, editLocations, disableDeviceTextCheckBox.Checked, changeDoseRate, useSerialNumberCheckBox.Checked);
				        if ( updateDeviceOnServer == true )
				        {
					        sendDeviceInfoToServer(info);
					        updateDeviceOnServer = false;
				        }
				        Console.WriteLine("Exiting already Ours");
			        }
			        else
			        {
				        // parseBuffer is unhooked while the modal dialogs are open, so USB packets
				        // are not processed meanwhile. Every exit from the loop below hooks it
				        // again.
				        dugsUsb.dugsUsbDataReceived -= new usbDugsDeviceDataReceivedEventHandler(parseBuffer);
				        Console.WriteLine("setupInfo - not ours\n");
				        bool finished = false;
				
				        // The loop repeats when the user picks relogin but cancels registration,
				        // or when OK comes back with neither choice.
				        while ( finished == false )
				        {
			                lockedDevice = new deviceAlreadyLocked();
				            if ( lockedDevice.ShowDialog() == DialogResult.OK )
				            {
					            if ( lockedDevice.userChoice == deviceAlreadyLocked.relogin )
					            {
						            RegisterUserForm registerUserDialog = new RegisterUserForm(usingDxAssistant);
						            registerUserDialog.ServerUrl = serverUrl;
						            registerUserDialog.ShowDialog();
						
						            if ( registerUserDialog.DialogResult == DialogResult.OK)
						            {
						                dugsUsb.dugsUsbDataReceived +=new usbDugsDeviceDataReceivedEventHandler(parseBuffer);
						                loggedin = false;
							            // ClientId is parsed as hex, so a value that is not valid
							            // hex throws FormatException here.
							            customerId = Convert.ToUInt32(registerUserDialog.ClientId, 16);
							            adminUserName = registerUserDialog.AdminName;
							            serverUrl = registerUserDialog.ServerUrl;
							            securityToken = registerUserDialog.AdminPassword;
							            usingDxAssistant = registerUserDialog.usingDxAssistant;
							            emailServerAddress = "";
							            saveAppRegistrySettings(customerId, true);
							
							            adminUserNameTextBox.Text =  adminUserName;
							            customerIdTextBox.Text = string.Format("{0:x4}", customerId);
							            serverUrlTextBox.Text =  serverUrl;
							            adminPasswordTextBox.Text =  securityToken;
							
							            helperModeSetScreenState(false);
							
							            // The device list is emptied and updateDeviceOnServer is
							            // set, so devices found under the new account are re-added
							            // and uploaded. A broadcast info request restarts
							            // discovery.
							            devices.deviceList.Clear();
							            updateDeviceOnServer = true;
							            dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
							            dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
							            dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
							            return true;
						            }
					            }
					            else if (lockedDevice.userChoice == deviceAlreadyLocked.switchDeviceToCurrentAccount)
					            {
						            uint customDeviceId = info.sourceId;
						            statusPanel_message(statusMessages.sendConfigMsg);
						            // Moves the device into this account by writing customerId
						            // into the high part of its address while keeping its device
						            // bits. changeCustomerId then sends the host command when the
						            // reply arrives.
						            dugsCommands.info.srcDeviceId = ( customerId << dugsCommand.panIdShift) | (customDeviceId & dugsCommand.deviceIdMask);
						            dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
						            dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(changeCustomerId);
						            dugsCommands.info.dugsCommandFailed += new dugsCommandReceivedEventHandler(hostSetConfigFailed);
						            dugsUsb.dugsUsbDataReceived += new usbDugsDeviceDataReceivedEventHandler(parseBuffer);
						            updateDeviceOnServer = true;
						            dugsCommands.info.create(ref dugsUsb);
						            finished = true;
					            }
				            }
				            else
				            {
					            // Cancel: the device is ignored from then on and the user is asked
					            // to remove it.
					            updateDeviceOnServer = true;
					            dugsCommands.ignoreDevice = (info.sourceId & dugsCommand.deviceIdMask);
					            dugsUsb.dugsUsbDataReceived += new usbDugsDeviceDataReceivedEventHandler(parseBuffer);
					            if ( lockedDevice != null )
					            {
						            statusPanel_message(statusMessages.removeDeviceMsg);
					            }
					            return true;
				            }
				        }
			        }
		        }
		        else
		        {
			        // Known device: its name is fetched unless the time chain already finished.
			        // deviceTimeConfigSuccess sets this flag true, and the not-found path clears
			        // it.
			        if ( alreadyRetreivedUiName == false )
			        {
				        fetchDeviceName(info.sourceId);
			        }
		        }
		        // The proxy tab appears only for the four ASE device types.
		        if ( ((info.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAse) 
			            || (info.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse))
                        || (info.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse)
                        || (info.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse))
		        {
			        if ( deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage) < 0 )
			        {
				        deviceConfigurationTabControl.TabPages.Add(proxyTabPage);
			        }
		        }
		        else
		        {
			        // Checked before removal, because IndexOf returns -1 once the tab is gone. If
			        // the tab is already absent and the stored index is -1, it also falls back to
			        // the communications tab.
			        if ( ( lastSelectedDeviceConfigurationTab == deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage)))
			        {
				        lastSelectedDeviceConfigurationTab = deviceConfigurationTabControl.TabPages.IndexOf(communicationsConfigTabPage);
			        }
			        if ( deviceConfigurationTabControl.TabPages.IndexOf(proxyTabPage) >= 0 )
			        {
				        deviceConfigurationTabControl.TabPages.Remove(proxyTabPage);
			        }
		        }
		        // check for the device to reside off the window
		        if ( device != null && device.deviceImage.image.Top < -5000 && device.deviceImage.image.Left < -5000 )
		        {
			        device.deviceImage.flipDeviceLocation();
			        homeScreenAddDugsControl(device, EventArgs.Empty);
			        devices.saveLocations();
			        this.Refresh();
		        }
	        }
	        Console.WriteLine("Exiting InfoSuccess");
	        return true;
        }

        /// <summary>
        /// Returning false keeps this handler hooked. It unhooks itself only after it has selected
        /// a listed device that is not ignored.
        /// </summary>
        public bool selectNewDevice(object o)
        {
	        DeviceInfo info = (DeviceInfo)o;
	        Console.WriteLine("selectNewDevice In");
	        // A device being claimed is added only by a later deviceInfo reply; wait for it.
	        if ( dugsCommands.ignoreDevice == (info.sourceId & dugsCommand.deviceIdMask) || devices.find(info.srcDeviceId) == null )
	        {
		        return false;
	        }
	        devices.selectConnectedDevice(info.srcDeviceId);
	        dugsCommands.info.dugsCommandReceived -= new dugsCommandReceivedEventHandler(selectNewDevice);
	        Console.WriteLine("selectNewDevice exit");
	        return true;
        }

        /// <summary>
        /// Sends this account's host settings to an unclaimed device at info.srcDeviceId. The
        /// handlers are assigned, replacing any earlier host handlers.
        /// </summary>
        private void setNewDeviceHostId(object o)
        {
	        DeviceInfo info = (DeviceInfo)o;

	        Console.WriteLine("setNewDeviceHostId-send host command");
	        dugsCommands.host.setUrl(serverUrl);
	        dugsCommands.host.setToken(securityToken);
	        dugsCommands.host.sourceId = info.srcDeviceId;
	        dugsCommands.host.id = customerId;
	        dugsCommands.host.dugsCommandReceived = new dugsCommandReceivedEventHandler(newDeviceHostIdConfigSuccess);
	        dugsCommands.host.dugsCommandFailed = new dugsCommandReceivedEventHandler(newDeviceHostIdConfigFailure);
	        dugsCommands.host.create(ref dugsUsb);
        }

        /// <summary>
        /// Failure of the time zone write. The handlers are re-hooked only while retries remain,
        /// but the failure message is shown on every failure, including ones that retry.
        /// </summary>
        public bool deviceTimeConfigFailed(Object o)
        {
	        dugsCommands.ui.dugsCommandReceived -= new dugsCommandReceivedEventHandler(deviceTimeConfigSuccess);
	        dugsCommands.ui.dugsCommandFailed -= new dugsCommandReceivedEventHandler(deviceTimeConfigFailed);

	        if ( --dugsCommands.ui.retries > 0 )
	        {
		        dugsCommands.ui.dugsCommandReceived += new dugsCommandReceivedEventHandler(deviceTimeConfigSuccess);
		        dugsCommands.ui.dugsCommandFailed += new dugsCommandReceivedEventHandler(deviceTimeConfigFailed);
		        dugsCommands.ui.create(ref dugsUsb);
	        }
	        Console.WriteLine("deviceTimeConfigFailed\n");
	        statusPanel_message(statusMessages.timeZoneConfigFailedMsg);
	        return true;
        }

        /// <summary>
        /// End of the time setup chain: it requests the mesh key for this device and marks the name
        /// as retrieved, so infoSuccess does not start the chain again.
        /// </summary>
        public bool deviceTimeConfigSuccess(object o)
        {
	        uiConfig ui = (uiConfig)o;
	        dugsCommands.ui.dugsCommandReceived -= new dugsCommandReceivedEventHandler(deviceTimeConfigSuccess);
	        dugsCommands.ui.dugsCommandFailed -= new dugsCommandReceivedEventHandler(deviceTimeConfigFailed);
	        Console.WriteLine("******************deviceTimeConfigSuccess****************\n");

            getMeshKey(ui.sourceId);
            statusPanel_message(statusMessages.timeZoneConfigSuccessMsg);
	        alreadyRetreivedUiName = true;
	        // Re-hooks infoSuccess for the next info reply. For newer protocols a broadcast info
	        // request is sent, because those devices do not send info on their own.
	        dugsCommands.info.dugsCommandReceived += new dugsCommandReceivedEventHandler(infoSuccess);
	        if ( heartBeatNeeded == false )
	        {
		        dugsCommands.info.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
		        dugsCommands.info.request(dugsCommand.broadcastId, ref dugsUsb);
	        }
	        return true;
        }

        /// <summary>
        /// ui reply for the time zone step. Every setting from the reply is copied into the
        /// outgoing command, so create writes them back and only uiTimeZone is replaced.
        /// </summary>
        public bool uiSetTimeZone(object o)
	    {
		    Console.WriteLine("uisetTimeZone\n");
		    uiConfig ui = (uiConfig)o;
		    dugsCommands.ui.dugsCommandReceived -= new dugsCommandReceivedEventHandler(uiSetTimeZone);
		    Array.Copy( ui.uiDeviceName, 0, dugsCommands.ui.uiDeviceName, 0, uiConfig.uiDeviceNameSize ); 
		    dugsCommands.ui.uiScreenNumber = ui.uiScreenNumber;
		    dugsCommands.ui.uiDisplayUnits = ui.uiDisplayUnits;
		    dugsCommands.ui.uiTemperatureUnits = ui.uiTemperatureUnits;
		    dugsCommands.ui.uiGpsUnits = ui.uiGpsUnits;
		    dugsCommands.ui.uiGraphSampleWindow = ui.uiGraphSampleWindow;
		    dugsCommands.ui.uiTouchScreenEnabled = ui.uiTouchScreenEnabled;
		    dugsCommands.ui.uiAlarmVolume = ui.uiAlarmVolume;
		    dugsCommands.ui.uiEnableMotor = ui.uiEnableMotor;
		    dugsCommands.ui.uiTimeZone = ui.uiTimeZone;
		
		    // Clears cached time zone data before reading the offset, so a zone changed since
		    // startup is used.
		    TimeZoneInfo.ClearCachedData();
		    TimeZone localZone = TimeZone.CurrentTimeZone;

		    TimeSpan currentOffset = localZone.GetUtcOffset( DateTime.Now );

		    // The offset is counted in halves of an hour, with integer division on the minutes. If
		    // halfHoursPerHour is 2 and minutesPerHalfHour is 30, +5:30 gives 11 and -3:30 gives
		    // -6 + -1 = -7.
		    int timeZone = halfHoursPerHour*currentOffset.Hours + currentOffset.Minutes/minutesPerHalfHour;

            // During daylight time the offset includes the extra hour, so one hour is taken off to
            // send the standard offset. With the constants above, -4:00 in daylight time gives -8
            // - 2 = -10.
            if (DateTime.Now.IsDaylightSavingTime())
            {
                timeZone -= halfHoursPerHour;
            }	
		    dugsCommands.ui.uiTimeZone = (sbyte)timeZone;
		
		    // Retries are reset here for deviceTimeConfigFailed, which decrements before testing.
		    dugsCommands.ui.retries = dugsCommand.defaultRetries;
		    dugsCommands.ui.dugsCommandReceived = new dugsCommandReceivedEventHandler(deviceTimeConfigSuccess);
		    dugsCommands.ui.dugsCommandFailed = new dugsCommandReceivedEventHandler(deviceTimeConfigFailed);
		
		    dugsCommands.ui.create(ref dugsUsb);
		    return true;
	    }

        /// <summary>
        /// Daylight flag write succeeded; the chain moves to the time zone step for the same
        /// device, taken from misc.sourceId.
        /// </summary>
        public bool deviceSetDaylightSavingSuccess(object o)
        {
	        Console.WriteLine("deviceSetDaylightSavingsSucces");
	        dugsCommands.misc.dugsCommandReceived -= new dugsCommandReceivedEventHandler(deviceSetDaylightSavingSuccess);
	        dugsCommands.misc.dugsCommandFailed -= new dugsCommandReceivedEventHandler(infoRedo);
	        uiSetTime(dugsCommands.misc.sourceId);
	        Console.WriteLine("******************deviceMiscConfig Daylight Savings Success****************\n");
            return true;
        }

        /// <summary>
        /// misc reply for the daylight savings step. Its values are copied into the outgoing misc
        /// command, so create changes only daylightSavingsEnabled, which follows the PC's current
        /// daylight state.
        /// </summary>
        public bool setNewDeviceDaylightSavings(object o)
	    {
		    Console.WriteLine("setNewDeiceDaylightSavings");
		    miscConfig misc = (miscConfig)o;
		    TimeZoneInfo.ClearCachedData();
		
		    dugsCommands.misc.nonAlarmFilterTime_sec = misc.nonAlarmFilterTime_sec;
		    dugsCommands.misc.relaysEnabled = misc.relaysEnabled;
		    dugsCommands.misc.raseAlarmTopScreenEnabled = misc.raseAlarmTopScreenEnabled;
		
		    dugsCommands.misc.daylightSavingsEnabled = TimeZone.CurrentTimeZone.IsDaylightSavingTime( DateTime.Now);
		
		    // Copies numValue8 and numValue32 entries, so the reply's arrays must be at least that
		    // long.
		    for ( int i = 0; i < miscConfig.numValue8; i++ )
		    {
			    dugsCommands.misc.value8[i] = misc.value8[i];
		    }
		    for ( int i = 0; i < miscConfig.numValue32; i++ )
		    {
			    dugsCommands.misc.value32[i] = misc.value32[i];
		    }
		
		    dugsCommands.misc.dugsCommandReceived = new dugsCommandReceivedEventHandler(deviceSetDaylightSavingSuccess);
		    dugsCommands.misc.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
		    dugsCommands.misc.retries = dugsCommand.defaultRetries;
		    // For a listed device, the serial number is recorded and may become the shown name. A
		    // RASE device also has its alarm choice stored and needMiscCommand cleared.
		    DugsDevice device = devices.find( misc.sourceId);
		
		    if ( device != null )
		    {
			    devices.setSerialNumber(misc.sourceId, dugsCommands.misc.serialNumber);
			    if ( useSerialNumberAsDeviceName )
			    {
				    statusPanel_setName(device.serialNumber);
			    }
			    if ( DugsDevice.DugsDeviceTypes.dugsDeviceRase == device.deviceType )
			    {
				    device.needMiscCommand = false;
				    devices.setAlarmToUse(misc.sourceId, dugsCommands.misc.raseAlarmTopScreenEnabled);
			    }
		    }
		    Console.WriteLine("sending misc create");
		    dugsCommands.misc.create(ref dugsUsb);
            return true;
	    }

	    /// <summary>
	    /// First step of the time chain: reads the device's misc settings. The address is built
	    /// from customerId and the device bits, as in accountResetInfo.
	    /// </summary>
	    private void uiSetDaylightSavingsTime(uint id)
	    {
		    dugsCommands.misc.retries = dugsCommand.defaultRetries;
		    dugsCommands.misc.dugsCommandReceived = new dugsCommandReceivedEventHandler(setNewDeviceDaylightSavings);
		    // if it fails we really can't do anything about it.
		    dugsCommands.misc.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
		    dugsCommands.misc.request(((customerId << dugsCommand.panIdShift) | (id & dugsCommand.deviceIdMask)), ref dugsUsb);
	    }
        
        /// <summary>
        /// Reads the device's ui settings at this account's address, so uiSetTimeZone can write
        /// them back with the new time zone.
        /// </summary>
        private void uiSetTime(uint id)
	    {
		    Console.WriteLine("newDeviceHostIdConfigSuccess uiSetTime");
		    dugsCommands.ui.dugsCommandReceived = new dugsCommandReceivedEventHandler(uiSetTimeZone);
		    dugsCommands.ui.dugsCommandFailed = new dugsCommandReceivedEventHandler(infoRedo);
		    dugsCommands.ui.request(((customerId << dugsCommand.panIdShift) | (id & dugsCommand.deviceIdMask)), ref dugsUsb);
	    }
    }
}
