/*
 * Finds a single HID device by vendor and product ID through SetupAPI enumeration, opens it for
 * overlapped read/write, and exchanges 65-byte reports with it. Connect either enumerates or
 * reopens the remembered path, while device-change window messages are turned into a path by
 * getPathOfDevice and compared with that remembered path. Once the device is open, a chain of
 * asynchronous reads reassembles fragments into rxBuffer and raises dugsUsbDataReceived when a
 * report arrives without the continuation bit. send splits a command into 63-byte chunks marked
 * with the same length and continuation byte. deviceConnected, mStream, mHandle and copyStartAt
 * are shared between the connect, read, send and disconnect paths.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace SymeRio
{
    public delegate void usbDugsDeviceInsertedEventHandler(object sender, EventArgs e);
    public delegate void usbDugsDeviceRemovedEventHandler(object sender, EventArgs e);
    public delegate void usbDugsDeviceDataReceivedEventHandler(object sender, usbEventArgs e);

    public class usbEventArgs : EventArgs
    {
        /// <summary>
        /// Set to the shared rxBuffer itself, so handlers see bytes that the next incoming reports
        /// will overwrite. Bytes past the current message may be left over from earlier ones.
        /// </summary>
        public byte[] receivedBuffer;

        public usbEventArgs(byte[] buffer)
        {
            receivedBuffer = buffer;
        }
    }

    public class DugsUsb : IDisposable
    {
        /// <summary>
        /// Sizes both PID and usbVidPidStrings, one entry per accepted product.
        /// </summary>
        public const int numQualenixUsbDevices = 3;
        
        /// <summary>
        /// Matched against the ProductID read from the device; the local count in
        /// FindQualenixDevice shadows numQualenixUsbDevices, which sizes this array.
        /// </summary>
        private readonly int[] PID = new int[numQualenixUsbDevices] { 1, 2, 3 };
        private const int VID = 0x265B; //Vendor ID
        /// <summary>
        /// 65 bytes = report ID byte + length/continuation byte + up to 63 payload bytes, matching
        /// the layout in send and OnReadData.
        /// </summary>
        private const int REPORT_LENGTH = 65;
        private string mDevicePath = String.Empty;
        /// <summary>
        /// Lowercase substrings that Connect(Message) looks for in the lowercased arrival path.
        /// </summary>
        private readonly string[] usbVidPidStrings =  new string[numQualenixUsbDevices] { "hid#vid_265b&pid_0001", "hid#vid_265b&pid_0002", "hid#vid_265b&pid_0003" };
     
        public event usbDugsDeviceInsertedEventHandler dugsUsbInserted;
        public event usbDugsDeviceRemovedEventHandler dugsUsbRemoved;
        public event usbDugsDeviceDataReceivedEventHandler dugsUsbDataReceived;
        
        private readonly byte[] mBuff = new byte[REPORT_LENGTH];

        /// <summary>
        /// Random per instance and exposed only through ID.
        /// </summary>
        private readonly Guid mID = Guid.NewGuid();
        
        /// <summary>
        /// Returned by RegisterDeviceNotification and required to unregister.
        /// </summary>
        private IntPtr m_hUsbEventHandle;

        public Boolean deviceConnected;
        private SafeFileHandle mHandle;
        private FileStream mStream;

        /// <summary>
        /// Reassembly buffer for multi-report messages. Four full fragments fill 252 bytes, so a
        /// fifth fragment of more than 4 bytes is dropped by the check in OnReadData.
        /// </summary>
        private byte[] rxBuffer = new byte[256];
        private int usbLength;
        /// <summary>
        /// Offset in rxBuffer for the next fragment. It is reset to 0 on a completed message, a
        /// read error, connect and Disconnect.
        /// </summary>
        private int copyStartAt = 0;

        public DugsUsb()
        {
            deviceConnected = false;
        }

        /// <summary>
        /// With no remembered path, this enumerates and opens the single match. Otherwise it
        /// reopens the remembered path, which does nothing if already connected.
        /// </summary>
        public void Connect()
        {
            if (String.IsNullOrWhiteSpace(mDevicePath))
            {
                FindQualenixDevice(QualenixUsbFound);
            }
            else
            {
                OpenQualenixUsbDeviceHandle(mDevicePath);
            }
        }

        /// <summary>
        /// Takes a device-arrival message. The same path as before is reopened. A path containing
        /// one of the vid/pid strings drops any current device and enumerates again, and any other
        /// path is ignored. The comparison ignores case.
        /// </summary>
        public void Connect(System.Windows.Forms.Message m)
        {
            var devicePathOfNewDevice = getPathOfDevice(m);
            if (String.Compare(devicePathOfNewDevice, mDevicePath, true) == 0)
            {
                OpenQualenixUsbDeviceHandle(mDevicePath);
            }
            else //! WE ARE ASSIMING THAT THE NEW DEVICE PLUGGED IN IS A SENSOR IF THE COMPARE FAILS!
            {
                foreach (var aVidPid in usbVidPidStrings)
                {
                    if (devicePathOfNewDevice.ToLower().Contains(aVidPid))
                    {
                        if (!String.IsNullOrWhiteSpace(mDevicePath))
                        {
                            Disconnect();
                        }
                        FindQualenixDevice(QualenixUsbFound);
                        break;
                    }
                }
            }
        }

        public delegate Boolean QualenixUsbFoundDelegate(String devicePath);

        /// <summary>
        /// Opens every HID interface just to read its attributes, counting vendor/product matches.
        /// With a callback, a second match shows a message box and ends the process, and exactly
        /// one match is passed to the callback after the list is released. With a null callback
        /// nothing is opened or remembered.
        /// </summary>
        public void FindQualenixDevice(QualenixUsbFoundDelegate QualenixUsbFound)
        {
            var DevicePathIndex = 0;
            var numQualenixUsbDevices = 0;
            var devicePath = String.Empty;
            System.Guid HIDGuid;
            SafeFileHandle fHandle;

            HIDImports.HidD_GetHidGuid(out HIDGuid);

            var DeviceInfoSet = HIDImports.SetupDiGetClassDevs(ref HIDGuid, null, IntPtr.Zero,
                                                            HIDImports.DIGCF_DEVICEINTERFACE);

            var structSize = Marshal.SizeOf(new HIDImports.SP_DEVICE_INTERFACE_DATA());
            // SetupDiEnumDeviceInterfaces requires cbSize to equal the structure size.
            var idDat = new HIDImports.SP_DEVICE_INTERFACE_DATA { cbSize = structSize };

            while (HIDImports.SetupDiEnumDeviceInterfaces(DeviceInfoSet, IntPtr.Zero, ref HIDGuid, DevicePathIndex, ref idDat))
            {
                uint requiredSize;
                // This first call passes no buffer and only obtains requiredSize for the second
                // call.
                HIDImports.SetupDiGetDeviceInterfaceDetail(DeviceInfoSet, ref idDat, IntPtr.Zero, 0, out requiredSize, IntPtr.Zero);
                // cbSize must be the fixed header size for the process bitness, not the marshalled
                // size of the whole structure.
                var mydes = new HIDImports.SP_DEVICE_INTERFACE_DETAIL_DATA { cbSize = (uint)((IntPtr.Size == 8) ? 8 : 5) }; // 8 if 64bit, 5 if 32 bit
                if (HIDImports.SetupDiGetDeviceInterfaceDetail(DeviceInfoSet, ref idDat, ref mydes, requiredSize, out requiredSize, IntPtr.Zero))
                {
                    var secAttr = new HIDImports.SECURITY_ATTRIBUTES
                    {
                        lpSecurityDescriptor = IntPtr.Zero,
                        bInheritHandle = true,
                        nLength = Marshal.SizeOf(new HIDImports.SECURITY_ATTRIBUTES())
                    };
                    // This candidate handle is used only to read attributes and is closed below
                    // whether or not it matched.
                    fHandle = HIDImports.CreateFile(mydes.DevicePath, FileAccess.ReadWrite,
                                                         FileShare.ReadWrite, ref secAttr, FileMode.Open,
                                                         HIDImports.EFileAttributes.Overlapped, IntPtr.Zero);

                    HIDImports.HIDD_ATTRIBUTES devAttrib;
                    devAttrib.Size = Marshal.SizeOf(new HIDImports.HIDD_ATTRIBUTES());
                    if (HIDImports.HidD_GetAttributes(fHandle.DangerousGetHandle(), ref devAttrib))
                    {
                        if ((devAttrib.VendorID == VID) && pidMatches(devAttrib.ProductID))
                        {
                            numQualenixUsbDevices++;
                            if (QualenixUsbFound != null)
                            {
                                if (numQualenixUsbDevices > 1)
                                {
                                    System.Windows.Forms.MessageBox.Show("More than one BrilaNo product detected. Please unplug all of the BrilaNo products and only plug in the product you wish to configure. The program will now quit.", "USB Warning", System.Windows.Forms.MessageBoxButtons.OK);                                
                                    fHandle.Close(); //disconnect before we close
                                    System.Environment.Exit(0);
                                }

                                devicePath = mydes.DevicePath;
                            }
                        }
                    }
                    fHandle.Close();
                }
                // The index advances even when the detail call fails, and enumeration stops once
                // no interface is left at that index.
                DevicePathIndex++;
            }

            HIDImports.SetupDiDestroyDeviceInfoList(DeviceInfoSet);

            // Zero matches leave the remembered path and the connection untouched.
            if (numQualenixUsbDevices == 1 && QualenixUsbFound != null)
            {
                QualenixUsbFound(devicePath);
            }
        }

        private Boolean QualenixUsbFound(String devicePath)
        {
            // Remembered so that later Connect and Disconnect(Message) calls compare against it.
            mDevicePath = devicePath;
            OpenQualenixUsbDeviceHandle(mDevicePath);
            // The return value is not used by FindQualenixDevice.
            return false;
        }
        private Boolean pidMatches(int testPid)
        {
            foreach (var currentPid in PID)
            {
                if (currentPid == testPid)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Opens with the overlapped flag because the FileStream below is created with isAsync
        /// true.
        /// </summary>
        private void OpenQualenixUsbDeviceHandle(String devicePath)
        {
            // An open device keeps its handle, its stream and its one read loop.
            if (deviceConnected)
            {
                return;
            }
            var secAttr = new HIDImports.SECURITY_ATTRIBUTES
            {
                lpSecurityDescriptor = IntPtr.Zero,
                bInheritHandle = true,
                nLength = Marshal.SizeOf(new HIDImports.SECURITY_ATTRIBUTES())
            };

            mHandle = HIDImports.CreateFile(devicePath, FileAccess.ReadWrite,
                                                        FileShare.ReadWrite, ref secAttr, FileMode.Open,
                                                        HIDImports.EFileAttributes.Overlapped, IntPtr.Zero);

            HIDImports.HIDD_ATTRIBUTES devAttrib;
            devAttrib.Size = Marshal.SizeOf(new HIDImports.HIDD_ATTRIBUTES());

            if (HIDImports.HidD_GetAttributes(mHandle.DangerousGetHandle(), ref devAttrib))
            {
                if ((devAttrib.VendorID == VID) && pidMatches(devAttrib.ProductID))
                {
                    mStream = new FileStream(mHandle, FileAccess.ReadWrite, REPORT_LENGTH, true);
                    // Set before the first read, because OnReadData ignores completions while this
                    // is false.
                    deviceConnected = true;
                    
                    if (dugsUsbInserted != null) { dugsUsbInserted(this, EventArgs.Empty); }
                    // Reassembly restarts at offset 0 for a freshly opened device.
                    copyStartAt = 0;
                    BeginAsyncRead();
                }
                else
                {
                    mHandle.Close();
                    deviceConnected = false;
                }
            }
        }

        public void Disconnect()
        {
            // Cleared first, so that a read completing during teardown is ignored by OnReadData.
            deviceConnected = false;

            if (mStream != null)
            {
                mStream.Close();
            }
            
            if (mHandle != null)
            {
                mHandle.Close();
            }

            // Forgetting the path makes the next Connect() enumerate. dugsUsbRemoved fires even if
            // nothing was open.
            mDevicePath = String.Empty;
            copyStartAt = 0;
            if (dugsUsbRemoved != null)
            {
                dugsUsbRemoved(this, EventArgs.Empty);
            }
        }
        public String getPathOfDevice(System.Windows.Forms.Message m)
        {
            String devicePath = "";

            var vol = new DeviceBroadcastInterface_1();
            var hdr = new DeviceBroadcastHeader();

            Marshal.PtrToStructure(m.LParam, hdr); //Marshal data from Ptr m.LParam to the DeviceBroadcastHeader structure "hdr"
            if (hdr.dbch_devicetype == DeviceBroadcastHeader.DBT_DEVTYP_DEVICEINTERFACE)
            {
                // Example: dbch_size 156 gives (156 − 28) / 2 = 64 UTF-16 characters. The array
                // gets one extra slot, and the string takes the first 64.
                var nameSize = (hdr.dbch_size - 28) / 2; // subtract off the size       consist of the length of dbcc_size (long 4bytes)+ dbcc_devicetype(int 4bytes) + dbcc_reserved(int 4bytes) + dbcc_name(GUID 16bytes);
                vol.dbcc_name = new char[nameSize + 1];
                Marshal.PtrToStructure(m.LParam, vol); //Marshall the data from Ptr m.LParam to the DeviceBroadcastInterface_1 structure "vol"
                devicePath = new string(vol.dbcc_name, 0, nameSize);
            }

            // An empty string is returned for any device type other than a device interface.
            return devicePath;
        }

        public void Disconnect(System.Windows.Forms.Message m)
        {
            var devicePath = getPathOfDevice(m); //this refers to the connected device
            // Removal of any other device is ignored, ignoring case.
            if (string.Compare(devicePath, mDevicePath, true) == 0) //mDevicePath refers to the current selected device, not necissarily the on that is connected
            {
                Disconnect();
            }
        }

        private void BeginAsyncRead()
        {
            if (mStream != null && mStream.CanRead)
            {
                var b = new byte[REPORT_LENGTH];
                try
                {
                    // The buffer travels as the async state so that OnReadData can find the bytes
                    // it filled.
                    mStream.BeginRead(b, 0, REPORT_LENGTH, OnReadData, b);
                }
                catch (Exception ex)
                {
                    // After a failed BeginRead no further read is issued until the device is
                    // opened again.
                    copyStartAt = 0;
                    Console.WriteLine("(Read)Device has been removed - OperationCanceledException  ex={0} {1}", ex.Message, ex.ToString());
                }
            }
        }

        private void OnReadData(IAsyncResult asyncResult)
        {
            // OnReadData runs on a thread-pool I/O thread, so handlers of the events raised here
            // must marshal to the UI themselves.
            if (deviceConnected)
            {
                var buf = (byte[])asyncResult.AsyncState;
                try
                {
                    mStream.EndRead(asyncResult);
                    // Example: 0xBF means 63 payload bytes with more to follow, and 0x05 means 5
                    // bytes ending the message.
                    usbLength = (buf[1] & 0x7F); // usb length is in the lower 7 bits, high bit is set when more data follows.
                    if (usbLength > buf.Length - 2 || copyStartAt + usbLength > rxBuffer.Length)
                    {
                        // report does not fit the report or the reassembly buffer: drop it and start over
                        copyStartAt = 0;
                        BeginAsyncRead();
                        return;
                    }
                    Array.Copy(buf, 2, rxBuffer, copyStartAt, usbLength);

                    if ((buf[1] & 0x80) != 0x80) // hight bit is set when more data to follow in file
                    {
                        copyStartAt = 0;
                        if (dugsUsbDataReceived != null) { dugsUsbDataReceived(this, new usbEventArgs(rxBuffer)); }
                    }
                    else
                    {
                        // Example: fragments of 63, 63 and 10 bytes land at offsets 0, 63 and 126,
                        // and the event fires after the third.
                        copyStartAt += usbLength;
                    }

                    // The next read is issued only after this one is processed, so at most one
                    // read is outstanding.
                    BeginAsyncRead();
                }
                catch (Exception ex)
                {
                    // An exception ends the read chain until the device is opened again.
                    copyStartAt = 0;
                    Console.WriteLine("(Read)Device has been removed - OperationCanceledException  ex={0} {1}", ex.Message, ex.ToString());
                }
            }
        }

        /// <summary>
        /// bufLen counts from index 0, which is overwritten with the length. The caller must supply
        /// at least bufLen bytes. Example: bufLen 70 sends one report marked 0xBF with bytes 0–62,
        /// then one marked 7 with bytes 63–69. bufLen 63 fits in one report without the
        /// continuation bit.
        /// </summary>
        public void send(byte[] command, int bufLen)
        {
            if (deviceConnected)
            {


                var buf = new byte[REPORT_LENGTH];
                var buffIndex = 0;
                // The byte cast keeps only the low 8 bits of bufLen.
                command[0] = (byte)bufLen; //message length is first byte of message

                while (bufLen > 0)
                {
                    Array.Clear(buf, 0, REPORT_LENGTH);
                    byte usbReportCountLength;
                    int usbLength;
                    if (bufLen > 63)
                    {
                        usbReportCountLength = 63 | 0x80;
                        usbLength = 63;
                    }
                    else
                    {
                        usbReportCountLength = (byte)bufLen;
                        usbLength = bufLen;
                    }

                    // Report ID 0 precedes the length byte in every report.
                    buf[0] = 0x0;
                    buf[1] = usbReportCountLength;
                    Array.Copy(command, buffIndex, buf, 2, usbLength);
                    buffIndex += 63;
                    bufLen -= 63;

                    if (mStream != null)
                    {
                        try
                        {
                            // The write is synchronous, so send blocks until each report is
                            // written.
                            mStream.Write(buf, 0, REPORT_LENGTH);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("(Write)Device has been removed  ex = {0}\nTargetSize:{1}\nInnerException:{2}\nData:{3}\nToString{4}\n", ex.Message, ex.TargetSite, ex.InnerException, ex.Data, ex.ToString());
                            buffIndex = 0; //don't send rx another command
                            // A failed write stops the remaining chunks from being sent.
                            break;
                        }
                    }
                }
            }
        }

        public Guid ID
        {
            get { return mID; }
        }

        public String HIDDevicePath
        {
            // Empty until enumeration finds a device and again after Disconnect.
            get { return mDevicePath; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);

            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only disconnects, which raises dugsUsbRemoved. Device-change notifications
        /// stay registered.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                Disconnect();
            }
        }
        #endregion

        //*****************************************************************************************
        //  USB event notification routines 
        //*****************************************************************************************

        //***
        //   Routine to register for USB device events - connect/disconnect
        //***
        public void registerForUsbEvents(IntPtr hWnd)
        {
            // Registers the window for arrival and removal broadcasts of HID interfaces. Flag 0
            // means the notifications are delivered to a window handle, as messages whose LParam
            // getPathOfDevice can read.
            System.Guid HIDGuid;
            HIDImports.HidD_GetHidGuid(out HIDGuid);

            DeviceBroadcastInterface dbi = new DeviceBroadcastInterface();

            dbi.Size = Marshal.SizeOf(dbi);
            dbi.ClassGuid = HIDGuid;   //HID device interface

            dbi.DeviceType = DeviceBroadcastInterface.DBT_DEVTYP_DEVICEINTERFACE;
            dbi.Reserved = 0;

            // Register for notification of USB device attached/removed events
            m_hUsbEventHandle = HIDImports.RegisterDeviceNotification(hWnd, dbi, 0x00000000);
        }

        //***
        //   Routine to unregister for USB device events - connect/disconnect
        //***
        public void unregisterForUsbEvents(IntPtr hWnd)
        {
            // Uses the handle saved by registerForUsbEvents.
            HIDImports.UnregisterDeviceNotification(m_hUsbEventHandle);
        }
       
    }
}
