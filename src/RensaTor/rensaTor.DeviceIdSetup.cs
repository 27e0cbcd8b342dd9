/*
 * Handles the callbacks in a chain of device commands that sets a device id, and also covers
 * certificate checks, list selection and device database setup. When the host id reply arrives,
 * its handler detaches itself and builds a source id from customerId and the reply's device bits.
 * It then attaches setIdSuccess to the info command and sends that command. setIdSuccess detaches
 * itself in turn and moves on to daylight-saving setup.
 */
using System;
using System.Windows.Forms;
using SymeRio;

namespace RensaTor {
    public partial class rensaTor : Form{

        // input is HostId.
        private bool newDeviceHostIdConfigSuccess(object o)
        {
            Console.WriteLine("newDeviceHostIdConfigSuccess");
            // Detaches first, so a later host id reply does not run this step again.
            dugsCommands.host.dugsCommandReceived -= newDeviceHostIdConfigSuccess;

            // Compares only the masked device-id bits of the reply with ignoreDevice, and resets
            // ignoreDevice to 0 on a match.
            if ((((HostId)o).sourceId & dugsCommand.deviceIdMask) == dugsCommands.ignoreDevice)
            {
                dugsCommands.ignoreDevice = 0;
            }
            // The customer id is shifted into the high bits and the reply's masked device bits
            // fill the low bits. For example, if panIdShift were 16, customer 0x12 with device
            // bits 0x34 would give 0x00120034.
            dugsCommands.info.srcDeviceId = (customerId << dugsCommand.panIdShift) | (((HostId)o).sourceId & dugsCommand.deviceIdMask);
            dugsCommands.info.dugsCommandFailed = infoRedo;
            dugsCommands.info.dugsCommandReceived += setIdSuccess;

            devices.deviceList.Clear();
            dugsCommands.info.create(ref dugsUsb, 0);
            return true;
        }
        public bool newDeviceHostIdConfigFailure(object o)
        {
            Console.WriteLine("newDeviceHostIdConfigFailure\n");
            dugsCommands.ignoreDevice = 0;
            return true;
        }
        public bool setIdSuccess(object o)
        {
            Console.WriteLine("setIdSuccess\n");
            // Detaches itself so that only the first info reply leads to the daylight-saving step,
            // which uses the info command's sourceId.
            dugsCommands.info.dugsCommandReceived -= setIdSuccess;
            uiSetDaylightSavingsTime(dugsCommands.info.sourceId);
            return true;
        }
        public bool setIdExit(object o)
        {
            MessageBox.Show(String.Format("successfully set device id = {0:X8}", setId));
            // Ends the process once the message box is closed, so the return below is never
            // reached.
            Environment.Exit(0);
            return true;
        }

        private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors) {
            // Accepts a certificate only when the policy check reports no errors at all.
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }


        /* events */
        private void deviceListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (deviceWindow.deviceListView.SelectedItems.Count > 0) {
                // Looks up the device by the UInt32 stored in the changed item's Tag.
                devices.findByName((UInt32)e.Item.Tag);
            }
        }

        // Initializes the devices list so that the grid can be updated
        // by the database.
        //***************************************/
        // set up helper functions to initialize//
        //***************************************/
        private void devicesInit()
        {
            
            // Each call builds a new database, so handlers attached to an earlier one are not
            // carried over.
            devices = new DugsDeviceDatabase(customerId, homeGroupBox.Right, homeGroupBox.Bottom, 35, 5, deviceTextColor, alarmSoundStream);

            // set the call backs for the database changes so that it will call functions in 
            // dx view that update the home screen display and status panel.
            devices.changed += new dugsDeviceDatabaseChangeEventHandler(homeScreenAddDugsControl);
            // Current-device changes and status updates both refresh the status panel through the
            // same handler.
            devices.changeCurrentDevice += new dugsDeviceDatabaseChangeEventHandler(statusPanel_update);
            devices.updateDeviceStatus += new dugsDeviceDatabaseChangeEventHandler(statusPanel_update);
            devices.removeItem += new dugsDeviceDatabaseChangeEventHandler(homeScreenRemoveDugsControl);
            devices.doubleClick += new dugsDeviceDatabaseChangeEventHandler(switchToPortalView);

            // init for settings like radiation units and whether or not to disable device text.
            devices.initDugsDeviceDatabase(applicationRadiationUnits, disableDeviceTextCheckBox.Checked, changeDoseRate, useSerialNumberCheckBox.Checked);
            devices.setEmailAddressAndPort(emailServerAddress, emailServerPort, smtpSslEnabledCheckBox.Checked, smtpUsername, smtpPassword, emailInterval_minutes);
            // The stored units value is cast to the DoseRates enum, so both must share the same
            // numbering.
            devices.setDoseRate((DugsDevice.DoseRates)applicationRadiationUnits);
            devices.audibleAlarm = audibleAlarm;
            devices.includeDxLinkInCalibrationData = false;
        }
    }
}
