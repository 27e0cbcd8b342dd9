using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using VPDugsControl;

//-----------------------------------------------------------------------------
/// <summary>
/// The sender is always the DugsDevice concerned. Handlers may be called off the UI thread.
/// </summary>
public delegate void dugsDeviceDatabaseChangeEventHandler(object sender, EventArgs e);

//-----------------------------------------------------------------------------
/// <summary>
/// The devices of the current customer account and the one selected in the GUI. It owns the
/// account's clientDatabase and each device's map control and list rows; the per-device work is
/// done by DugsDevice.
/// </summary>
public class DugsDeviceDatabase
{
    /// <summary>
    /// Two readings further apart than this are not joined on a chart: a gap point (NaN) is put
    /// between them. It is twice the time after which a silent device counts as inactive.
    /// </summary>
    private const uint chartGap_sec = 60;

    /// <summary>
    /// The log download asks a device for at most one day of records at a time, walking back from
    /// the time the sync started.
    /// </summary>
    private const uint logPeriod_sec = 86400;

    private const int numChartDetectors = 6;

    private static readonly DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    //-----------------------------------------------------------------------------------------------------------
    // Public state
    //-----------------------------------------------------------------------------------------------------------

    public List<DugsDevice> deviceList = new List<DugsDevice>();
    /// <summary>
    /// Set by checkDevicesForDatalogging while a device's log is being downloaded; the GUI clears it.
    /// </summary>
    public bool dataloggingActive = false;
    public bool audibleAlarm = false;
    public bool includeDxLinkInCalibrationData = false;

    public event dugsDeviceDatabaseChangeEventHandler changed;
    public event dugsDeviceDatabaseChangeEventHandler changeCurrentDevice;
    public event dugsDeviceDatabaseChangeEventHandler updateDeviceStatus;
    public event dugsDeviceDatabaseChangeEventHandler removeItem;
    public event dugsDeviceDatabaseChangeEventHandler doubleClick;

    //-----------------------------------------------------------------------------------------------------------
    // Private state
    //-----------------------------------------------------------------------------------------------------------

    private clientDatabase db;
    private DugsDevice currentDevice = null;

    private int maxX;
    private int maxY;
    private int imageSize;
    private int imageGap;
    private Color textColor;
    private Stream alarmSound;

    private DugsDevice.DoseRates doseRate = DugsDevice.DoseRates.cps;
    private bool hideText = false;
    private bool serialAsName = false;
    private bool dragEnabled = false;

    private string emailServerAddress = "";
    private short emailServerPort = 0;
    private bool emailSsl = false;
    private string smtpUsername = "";
    private string smtpPassword = "";
    private int emailInterval_minutes = 0;

    //-----------------------------------------------------------------------------------------------------------
    /// <summary>
    /// maxX and maxY bound the map, imageSize is the side of a device marker and imageGap the
    /// space kept between markers when a new device is placed.
    /// </summary>
    public DugsDeviceDatabase(uint customerId, int maxX, int maxY, int imageSize, int imageGap, Color textColor, Stream alarmSound)
    {
        this.maxX = maxX;
        this.maxY = maxY;
        this.imageSize = imageSize;
        this.imageGap = imageGap;
        this.textColor = textColor;
        this.alarmSound = alarmSound;
        this.db = new clientDatabase(customerId);
    }

    #region Setup
    //-----------------------------------------------------------------------------------------------------------
    public void initDugsDeviceDatabase(int units, bool hideText, EventHandler doseRateClick, bool serialAsName)
    {
        this.doseRate = (DugsDevice.DoseRates)units;
        this.hideText = hideText;
        this.serialAsName = serialAsName;

        // Every stored device is put in the list, raising changed for each. A device parked off
        // the map stays there until it is seen again.
        DataTable dt = new DataTable();
        this.db.loadData("SELECT * FROM tbl_device", ref dt);
        foreach (DataRow row in dt.Rows)
        {
            DugsDevice device = this.createDevice(row, doseRateClick);
            this.deviceList.Add(device);
            this.raise(this.changed, device, EventArgs.Empty);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void dugsDeviceDatabaseChangeClientId(uint customerId, bool hideText, EventHandler doseRateClick, bool serialAsName)
    {
        // The old account's devices leave the screen, and the new account's database is loaded.
        foreach (DugsDevice device in this.deviceList)
        {
            this.raise(this.removeItem, device, EventArgs.Empty);
            device.remove();
        }
        this.deviceList.Clear();
        this.currentDevice = null;
        this.dataloggingActive = false;

        this.db = new clientDatabase(customerId);
        this.initDugsDeviceDatabase((int)this.doseRate, hideText, doseRateClick, serialAsName);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void addingNewDevice(DeviceInfo info, bool editLocations, bool hideText, EventHandler doseRateClick, bool serialAsName)
    {
        if (this.find(info.srcDeviceId) != null)
        {
            return;
        }

        this.dragEnabled = editLocations;
        this.hideText = hideText;
        this.serialAsName = serialAsName;

        DataTable dt = new DataTable();
        this.db.loadData("SELECT * FROM tbl_device WHERE deviceId = @id", ref dt, new SQLiteParameter("@id", string.Format("{0:x8}", info.srcDeviceId)));

        DugsDevice device;
        if (dt.Rows.Count > 0)
        {
            // Known from an earlier session or parked when it was removed: it keeps its name and
            // place, and comes back onto the map.
            device = this.createDevice(dt.Rows[0], doseRateClick);
            device.deviceType = info.deviceType;
            this.db.executeQuery("UPDATE tbl_device SET deviceType = @type WHERE deviceId = @id",
                new SQLiteParameter("@type", (int)info.deviceType),
                new SQLiteParameter("@id", string.Format("{0:x8}", info.srcDeviceId)));
            if (device.deviceImage.image.Top < -5000 && device.deviceImage.image.Left < -5000)
            {
                device.deviceImage.flipDeviceLocation();
                device.updateLocation(this.db);
            }
        }
        else
        {
            Point location = this.nextLocation();
            this.db.executeQuery("INSERT INTO tbl_device (deviceId, deviceType, deviceName, serialnumber, email, xPosition, yPosition, lastSync) " +
                "VALUES (@id, @type, '', '', 'N', @x, @y, 0)",
                new SQLiteParameter("@id", string.Format("{0:x8}", info.srcDeviceId)),
                new SQLiteParameter("@type", (int)info.deviceType),
                new SQLiteParameter("@x", location.X),
                new SQLiteParameter("@y", location.Y));
            device = this.createDevice(info.srcDeviceId, info.deviceType, "", "", location.X, location.Y, 0, doseRateClick);
        }

        this.deviceList.Add(device);
        this.raise(this.changed, device, EventArgs.Empty);

        // The list is emptied when the connected unit takes a new id (a new account); the unit
        // still current is this one under its new id.
        if (this.currentDevice != null && !this.deviceList.Contains(this.currentDevice)
            && (this.currentDevice.id & dugsCommand.deviceIdMask) == (device.id & dugsCommand.deviceIdMask))
        {
            this.selectConnectedDevice(device.id);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    private DugsDevice createDevice(DataRow row, EventHandler doseRateClick)
    {
        return this.createDevice(
            Convert.ToUInt32(row["deviceId"].ToString(), 16),
            (DugsDevice.DugsDeviceTypes)Convert.ToByte(row["deviceType"]),
            row["deviceName"].ToString(),
            row["serialnumber"].ToString(),
            Convert.ToInt32(row["xPosition"]),
            Convert.ToInt32(row["yPosition"]),
            Convert.ToUInt32(row["lastSync"]),
            doseRateClick);
    }

    //-----------------------------------------------------------------------------------------------------------
    private DugsDevice createDevice(uint id, DugsDevice.DugsDeviceTypes deviceType, string name, string serialNumber, int x, int y, uint lastSync, EventHandler doseRateClick)
    {
        DugsDevice device = new DugsDevice();
        device.id = id;
        device.deviceType = deviceType;
        device.name = name;
        device.serialNumber = serialNumber;
        device.lastSyncTime = lastSync;
        device.useSerialNumberAsDeviceName = this.serialAsName;

        string deviceText = this.serialAsName ? serialNumber : name;

        // Rows of the device list window: name, dose, total. Tag holds the id as a uint, which
        // the window's selection handler unboxes. Sub-item colours are used for alarms.
        device.deviceListItem = new ListViewItem(new string[] { deviceText, "", "" });
        device.deviceListItem.UseItemStyleForSubItems = false;
        device.deviceListItem.Tag = id;
        device.diagListItem = new ListViewItem(new string[] { deviceText });
        device.diagListItem.Tag = id;

        device.deviceImage = new DugsControl(x, y, this.imageSize, this.textColor, this.hideText);
        device.deviceImage.dragEnabled = this.dragEnabled;
        device.deviceImage.setLabelInfo(deviceText, "");
        device.deviceImage.setStatus(device.status);

        // A click on the marker selects the device and a double click opens its portal view. A
        // click on the reading steps to the next dose unit.
        device.deviceImage.image.Click += delegate (object sender, EventArgs e) { this.selectDevice(device); };
        device.deviceImage.image.DoubleClick += delegate (object sender, EventArgs e)
        {
            this.selectDevice(device);
            this.raise(this.doubleClick, device, EventArgs.Empty);
        };
        if (doseRateClick != null)
        {
            device.deviceImage.info.Click += doseRateClick;
        }

        return device;
    }

    //-----------------------------------------------------------------------------------------------------------
    private Point nextLocation()
    {
        // The first free cell of a grid over the map, left to right and top to bottom. A cell
        // leaves room for the label under the marker.
        int step = this.imageSize * 2 + this.imageGap;
        for (int y = this.imageGap; y + step <= this.maxY; y += step)
        {
            for (int x = this.imageGap; x + step <= this.maxX; x += step)
            {
                Rectangle cell = new Rectangle(x, y, step, step);
                bool used = false;
                foreach (DugsDevice device in this.deviceList)
                {
                    if (cell.IntersectsWith(device.deviceImage.image.Bounds))
                    {
                        used = true;
                        break;
                    }
                }
                if (!used)
                {
                    return new Point(x, y);
                }
            }
        }

        return new Point(this.imageGap, this.imageGap);
    }

    //-----------------------------------------------------------------------------------------------------------
    private void raise(dugsDeviceDatabaseChangeEventHandler handler, DugsDevice device, EventArgs e)
    {
        if (handler != null)
        {
            handler(device, e);
        }
    }
    #endregion

    #region Lookup and current device
    //-----------------------------------------------------------------------------------------------------------
    public DugsDevice find(uint fullId)
    {
        foreach (DugsDevice device in this.deviceList)
        {
            if (device.id == fullId)
            {
                return device;
            }
        }
        return null;
    }

    //-----------------------------------------------------------------------------------------------------------
    public void findByName(UInt32 id)
    {
        // The device list window passes the row's Tag, which holds the id.
        DugsDevice device = this.find(id);
        if (device != null)
        {
            this.selectDevice(device);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    private void selectDevice(DugsDevice device)
    {
        this.currentDevice = device;
        this.raise(this.changeCurrentDevice, device, new DeviceChangedEventArgs(DeviceChangedEventArgs.DeviceChangedEvent.deviceSelected));
    }

    //-----------------------------------------------------------------------------------------------------------
    public void selectConnectedDevice(uint id)
    {
        // The device on the USB cable is reachable now: it counts as heard from, without an
        // alarm until a reading says otherwise.
        DugsDevice device = this.find(id);
        if (device != null)
        {
            device.commStatus |= DugsDevice.commUsb;
            device.lastUpdatePc_dateTime = DateTime.UtcNow;
            if (device.status < 0)
            {
                device.status = 0;
                device.deviceImage.setStatus(0);
            }
            this.selectDevice(device);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool deviceSelected()
    {
        return this.currentDevice != null;
    }

    //-----------------------------------------------------------------------------------------------------------
    public uint getCurrentDeviceId()
    {
        return this.currentDevice == null ? DugsDevice.invalidDeviceId : this.currentDevice.id;
    }

    //-----------------------------------------------------------------------------------------------------------
    public DugsDevice.DugsDeviceTypes getCurrentDeviceType()
    {
        return this.currentDevice == null ? DugsDevice.DugsDeviceTypes.dugsDeviceUnknown : this.currentDevice.deviceType;
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getCurrentDeviceName()
    {
        return this.currentDevice == null ? "" : this.currentDevice.name;
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getCurrentDeviceDose()
    {
        return this.currentDevice == null ? "" : this.currentDevice.getDose();
    }

    //-----------------------------------------------------------------------------------------------------------
    public int getCurrentDeviceAlarmLevel()
    {
        return this.currentDevice == null ? -2 : this.currentDevice.status;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool currentDeviceConnected()
    {
        return this.currentDevice != null && this.currentDevice.commStatus != (byte)DugsDevice.CommStatus.deviceInactive;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool currentDeviceConnectedUsb()
    {
        return this.currentDevice != null && (this.currentDevice.commStatus & DugsDevice.commUsb) != 0;
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getManufactorDeviceNameStr(DugsDevice.DugsDeviceTypes deviceType)
    {
        switch (deviceType)
        {
            case DugsDevice.DugsDeviceTypes.dugsDeviceHost:
                return "Host";
            case DugsDevice.DugsDeviceTypes.dugsDeviceGateway:
                return "Gateway";
            case DugsDevice.DugsDeviceTypes.dugsDeviceAse:
                return "Rad-DX";
            case DugsDevice.DugsDeviceTypes.dugsDeviceRase:
                return "mini-DX";
            case DugsDevice.DugsDeviceTypes.dugsDeviceHarvester:
                return "Harvester";
            case DugsDevice.DugsDeviceTypes.dugsDeviceHub:
                return "DX-Link";
            case DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse:
                // Callers add "-ER" for the high-dose model.
                return "Rad-DX";
            case DugsDevice.DugsDeviceTypes.dugsDeviceAM801:
                return "AM801";
            case DugsDevice.DugsDeviceTypes.dugsDeviceAM806:
                return "AM806";
            case DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse:
                return "Falcon";
            case DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse:
                return "Falcon-ER";
            default:
                return "Unknown";
        }
    }
    #endregion

    #region Calls handed to the devices
    //-----------------------------------------------------------------------------------------------------------
    public bool getCurrentDeviceEmail(ref string email)
    {
        email = "";
        if (this.currentDevice == null)
        {
            return false;
        }
        return this.currentDevice.getEmail(this.db, out email);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setCurrentDeviceEmail(bool emailEnabled, string email)
    {
        if (this.currentDevice != null)
        {
            this.currentDevice.setEmail(this.db, emailEnabled, email);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setName(uint id, string name)
    {
        DugsDevice device = this.find(id);
        if (device != null)
        {
            // The dose text on the map already carries its unit, so no unit label is added.
            device.setName(this.db, name, "");
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setSerialNumber(uint id, uint serialNumber)
    {
        DugsDevice device = this.find(id);
        if (device != null)
        {
            device.setSerialNumber(this.db, serialNumber, this.getDoseText());
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setCurrentDeviceSerialNumber(uint serialNumber)
    {
        if (this.currentDevice != null)
        {
            this.currentDevice.setSerialNumber(this.db, serialNumber, this.getDoseText());
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateLastSync(uint id, uint syncTime)
    {
        DugsDevice device = this.find(id);
        if (device != null)
        {
            device.updateLastSync(this.db, syncTime);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void saveLocations()
    {
        foreach (DugsDevice device in this.deviceList)
        {
            device.updateLocation(this.db);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setCurrentDeviceInactive()
    {
        if (this.currentDevice != null)
        {
            this.currentDevice.setToInactive();
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void disconnectAll()
    {
        foreach (DugsDevice device in this.deviceList)
        {
            device.setToInactive();
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateStatus()
    {
        // Devices silent for too long turn inactive. Only a change of the selected device is
        // reported, because the handler shows the sender in the status panel.
        DateTime now = DateTime.UtcNow;
        foreach (DugsDevice device in this.deviceList)
        {
            if (device.updateStatus(now) && device == this.currentDevice)
            {
                this.raise(this.updateDeviceStatus, device, EventArgs.Empty);
            }
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void removeCurrentDevice()
    {
        if (this.currentDevice != null)
        {
            this.removeDevice(this.currentDevice);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void removeDeviceId(uint id)
    {
        DugsDevice device = this.find(id);
        if (device != null)
        {
            this.removeDevice(device);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    private void removeDevice(DugsDevice device)
    {
        // The stored row and its events stay; the row is parked off the map, so the device only
        // comes back onto the map when it is seen again.
        this.raise(this.removeItem, device, new DeviceChangedEventArgs(DeviceChangedEventArgs.DeviceChangedEvent.deviceDeselected));
        if (device.deviceImage.image.Top >= -5000 || device.deviceImage.image.Left >= -5000)
        {
            device.deviceImage.flipDeviceLocation();
        }
        device.updateLocation(this.db);
        device.remove();
        this.deviceList.Remove(device);
        if (device == this.currentDevice)
        {
            this.currentDevice = null;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setAlarmToUse(uint id, bool useAlarm1To9Names)
    {
        DugsDevice device = this.find(id);
        if (device != null)
        {
            device.useAlarm1To9Names = useAlarm1To9Names;
        }
    }
    #endregion

    #region Units
    //-----------------------------------------------------------------------------------------------------------
    public void setDoseRate(DugsDevice.DoseRates newDoseRate)
    {
        this.doseRate = newDoseRate;
    }

    //-----------------------------------------------------------------------------------------------------------
    public DugsDevice.DoseRates getDoseRate()
    {
        return this.doseRate;
    }

    //-----------------------------------------------------------------------------------------------------------
    public void nextDoseRate()
    {
        // cps, uSv/hr, mRem/hr, then cps again.
        this.doseRate = (DugsDevice.DoseRates)(((int)this.doseRate + 1) % (int)DugsDevice.DoseRates.max);
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getDoseText()
    {
        if (this.doseRate == DugsDevice.DoseRates.cps)
        {
            return "cps";
        }
        else if (this.doseRate == DugsDevice.DoseRates.uSvHr)
        {
            return "uSv/hr";
        }
        else
        {
            return "mRem/hr";
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateDoseRateFormat()
    {
        foreach (DugsDevice device in this.deviceList)
        {
            device.updateDoseReading(this.doseRate);
        }
    }
    #endregion

    #region Display
    //-----------------------------------------------------------------------------------------------------------
    public void changeColor(Color newColor)
    {
        this.textColor = newColor;
        foreach (DugsDevice device in this.deviceList)
        {
            device.deviceImage.info.ForeColor = newColor;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void changeTextStatus(bool hide)
    {
        this.hideText = hide;
        foreach (DugsDevice device in this.deviceList)
        {
            device.deviceImage.info.Visible = !hide;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void changeId(bool useSerialNumber)
    {
        this.serialAsName = useSerialNumber;
        foreach (DugsDevice device in this.deviceList)
        {
            device.useSerialNumberAsDeviceName = useSerialNumber;
            string deviceText = useSerialNumber ? device.serialNumber : device.name;
            device.deviceListItem.SubItems[0].Text = deviceText;
            device.diagListItem.SubItems[0].Text = deviceText;
            device.deviceImage.setLabelInfo(deviceText, device.deviceListItem.SubItems[1].Text);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void changeDragStatus(bool enabled)
    {
        this.dragEnabled = enabled;
        foreach (DugsDevice device in this.deviceList)
        {
            device.deviceImage.dragEnabled = enabled;
        }
    }
    #endregion

    #region Charts and logs
    //-----------------------------------------------------------------------------------------------------------
    private static uint toTimeT(DateTime dt)
    {
        double seconds = (dt - unixEpoch).TotalSeconds;
        return seconds <= 0 ? 0 : (uint)seconds;
    }

    //-----------------------------------------------------------------------------------------------------------
    private static ulong column(DataRow row, string name)
    {
        // Stored values are never negative except latitude and longitude, which are read apart.
        return Convert.ToUInt64(row[name]);
    }

    //-----------------------------------------------------------------------------------------------------------
    private double chartValue(DugsDevice device, ulong cps, ulong nRem)
    {
        // An overloaded reading is drawn at the top of the device's range rather than at
        // 0xffffffff, which would flatten every other point.
        if (cps == DugsDevice.overload)
        {
            cps = (ulong)DugsDevice.overloadDose_cps;
        }
        if (nRem == DugsDevice.overload)
        {
            if (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse ||
                device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
            {
                nRem = (ulong)DugsDevice.overloadHighDose_nRem;
            }
            else if (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
            {
                nRem = (ulong)DugsDevice.overloadDoseRase_nRem;
            }
            else
            {
                nRem = (ulong)DugsDevice.overloadDose_nRem;
            }
        }
        return device.convertToDose(this.doseRate, cps, nRem);
    }

    //-----------------------------------------------------------------------------------------------------------
    private static void addChartPoint(Series series, double x, double y)
    {
        int index = series.Points.AddXY(x, y);
        if (double.IsNaN(y))
        {
            series.Points[index].IsEmpty = true;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool currentDeviceLoadChart(ref Chart chart, uint beginTime, uint endTime, bool live)
    {
        // X is the time_t of each event and Y the reading in the current unit, one series per
        // detector. The history chart (live false) also gets its hidden series: timestamp,
        // highest alarm, and the highest raw cps and nRem/hr. Every series gets a point for
        // every event, so one index finds the same event in all of them. A gap point has NaN in
        // every series.
        foreach (Series series in chart.Series)
        {
            series.Points.Clear();
        }
        chart.ChartAreas[0].AxisX.Minimum = Math.Min(beginTime, endTime);
        chart.ChartAreas[0].AxisX.Maximum = Math.Max(beginTime, endTime);

        if (this.currentDevice == null)
        {
            return false;
        }

        DataTable dt = new DataTable();
        if (!this.currentDevice.getSeries(this.db, beginTime, endTime, ref dt) || dt.Rows.Count == 0)
        {
            return false;
        }

        Series[] detectors = new Series[numChartDetectors];
        for (int i = 0; i < numChartDetectors; i++)
        {
            detectors[i] = chart.Series[string.Format("detector{0}", i + 1)];
        }
        Series timestampSeries = live ? null : chart.Series["timestampSeries"];
        Series alarmSeries = live ? null : chart.Series["alarmSeries"];
        Series alarmValueSeriesCps = live ? null : chart.Series["alarmValueSeriesCps"];
        Series alarmValueSeriesnRem = live ? null : chart.Series["alarmValueSeriesnRem"];
        int numSensors = Math.Min(numChartDetectors, this.db.numSensors);

        bool first = true;
        uint previous = 0;
        foreach (DataRow row in dt.Rows)
        {
            uint timestamp = (uint)column(row, "timestamp");
            if (!first && (timestamp > previous ? timestamp - previous : previous - timestamp) > chartGap_sec)
            {
                double gapX = ((double)timestamp + previous) / 2;
                foreach (Series series in chart.Series)
                {
                    addChartPoint(series, gapX, double.NaN);
                }
            }
            first = false;
            previous = timestamp;

            ulong maxCps = 0;
            ulong maxNRem = 0;
            for (int i = 0; i < numChartDetectors; i++)
            {
                if (i < numSensors)
                {
                    ulong cps = column(row, "cps" + i);
                    ulong nRem = column(row, "nRem" + i);
                    maxCps = Math.Max(maxCps, cps);
                    maxNRem = Math.Max(maxNRem, nRem);
                    addChartPoint(detectors[i], timestamp, this.chartValue(this.currentDevice, cps, nRem));
                }
                else
                {
                    addChartPoint(detectors[i], timestamp, double.NaN);
                }
            }

            if (!live)
            {
                addChartPoint(timestampSeries, timestamp, timestamp);
                addChartPoint(alarmSeries, timestamp, column(row, "alarm"));
                addChartPoint(alarmValueSeriesCps, timestamp, maxCps);
                addChartPoint(alarmValueSeriesnRem, timestamp, maxNRem);
            }
        }

        return true;
    }

    //-----------------------------------------------------------------------------------------------------------
    public DugsDevice checkDevicesForDatalogging()
    {
        // The next device whose log still needs downloading: reachable, not a hub (hubs take no
        // readings), not yet synced and not already downloading.
        DugsDevice found = null;
        foreach (DugsDevice device in this.deviceList)
        {
            if (device.commStatus != (byte)DugsDevice.CommStatus.deviceInactive &&
                device.deviceType != DugsDevice.DugsDeviceTypes.dugsDeviceHub &&
                !device.syncComplete && !device.datalogging)
            {
                found = device;
                break;
            }
        }

        this.dataloggingActive = found != null;
        return found;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool setLogPeriod(DugsDevice device, requestDataLog dataLog)
    {
        // The download walks back in steps of logPeriod_sec from lastChecked (which starts at the
        // time the sync started) down to the last sync, or at most a year back. Each step moves
        // lastChecked to the start of the window it asks for. Once nothing is left, the device is
        // synced as of the time its sync started and false is returned.
        uint newest = toTimeT(device.lastChecked);
        uint lowest = Math.Max(device.lastSyncTime, toTimeT(device.syncStarted.AddYears(-1)));

        if (newest <= lowest)
        {
            device.syncComplete = true;
            device.updateLastSync(this.db, toTimeT(device.syncStarted));
            return false;
        }

        uint oldest = newest - lowest > logPeriod_sec ? newest - logPeriod_sec : lowest;
        dataLog.oldest = oldest;
        dataLog.newest = newest;
        device.lastChecked = unixEpoch.AddSeconds(oldest);
        return true;
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateLogReadings(requestDataLog dataLog)
    {
        dataLog.saveToDatabase(this.db);
    }

    //-----------------------------------------------------------------------------------------------------------
    private static string csvText(string text)
    {
        return "\"" + text.Replace("\"", "\"\"") + "\"";
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool downloadData(CheckedListBox deviceCheckedListBox, uint beginTime, uint endTime, bool alarmsOnly, sbyte timeZone, int units)
    {
        // Writes the events of every checked device ("XXXXXXXX:name") between beginTime and
        // endTime to one CSV file in the user's documents folder. Times are shown in the given
        // zone (timeZone counts half hours from UTC). Each sensor has a cps column and, when
        // units is uSv/hr or mRem/hr (a DoseRates value), a dose column in that unit. Returns
        // false when no event was found or the file could not be written.
        DugsDevice.DoseRates unitRate = (DugsDevice.DoseRates)units;
        bool withDose = unitRate == DugsDevice.DoseRates.uSvHr || unitRate == DugsDevice.DoseRates.memHr;
        string unitText = unitRate == DugsDevice.DoseRates.uSvHr ? "uSv/hr" : "mRem/hr";
        TimeSpan zoneOffset = TimeSpan.FromMinutes(timeZone * 30);
        string zoneText = string.Format("UTC{0}{1:hh\\:mm}", timeZone < 0 ? "-" : "+", zoneOffset.Duration());
        int numSensors = this.db.numSensors;
        Gps gps = new Gps();

        StringBuilder csv = new StringBuilder();
        csv.Append("Device Id,Device Name,Date (" + zoneText + "),Time (" + zoneText + "),Alarm,Battery (%),Latitude,Longitude");
        for (int i = 0; i < numSensors; i++)
        {
            csv.AppendFormat(",Sensor {0} (cps)", i + 1);
            if (withDose)
            {
                csv.AppendFormat(",Sensor {0} ({1})", i + 1, unitText);
            }
        }
        csv.AppendLine();

        int rowsWritten = 0;
        foreach (object item in deviceCheckedListBox.CheckedItems)
        {
            string text = item.ToString();
            uint id;
            if (text.Length < 8 || !uint.TryParse(text.Substring(0, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id))
            {
                continue;
            }
            DugsDevice device = this.find(id);
            if (device == null)
            {
                continue;
            }

            DataTable dt = new DataTable();
            device.getSeries(this.db, beginTime, endTime, ref dt);
            foreach (DataRow row in dt.Rows)
            {
                ulong alarm = column(row, "alarm");
                if (alarmsOnly && alarm == 0)
                {
                    continue;
                }

                DateTime time = unixEpoch.AddSeconds(column(row, "timestamp")) + zoneOffset;
                csv.AppendFormat(CultureInfo.InvariantCulture, "{0:X8},{1},{2:yyyy-MM-dd},{2:HH:mm:ss},{3},{4},{5},{6}",
                    device.id,
                    csvText(device.useSerialNumberAsDeviceName ? device.serialNumber : device.name),
                    time,
                    alarm,
                    column(row, "battery"),
                    csvText(gps.location(unchecked((uint)Convert.ToInt64(row["latitude"])))),
                    csvText(gps.location(unchecked((uint)Convert.ToInt64(row["longitude"])))));
                for (int i = 0; i < numSensors; i++)
                {
                    ulong cps = column(row, "cps" + i);
                    ulong nRem = column(row, "nRem" + i);
                    csv.Append(",");
                    csv.Append(cps == DugsDevice.overload ? "Overload" : cps.ToString(CultureInfo.InvariantCulture));
                    if (withDose)
                    {
                        csv.Append(",");
                        csv.Append(cps == DugsDevice.overload || nRem == DugsDevice.overload ? "Overload" :
                            device.convertToDose(unitRate, cps, nRem).ToString("F3", CultureInfo.InvariantCulture));
                    }
                }
                csv.AppendLine();
                rowsWritten++;
            }
        }

        if (rowsWritten == 0)
        {
            return false;
        }

        string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
            string.Format("DUGS data {0:yyyy-MM-dd HHmmss} to {1:yyyy-MM-dd HHmmss}.csv",
                unixEpoch.AddSeconds(Math.Min(beginTime, endTime)) + zoneOffset,
                unixEpoch.AddSeconds(Math.Max(beginTime, endTime)) + zoneOffset));
        try
        {
            // The byte order mark lets spreadsheet programs read the degree signs as UTF-8.
            File.WriteAllText(fileName, csv.ToString(), new UTF8Encoding(true));
        }
        catch (IOException ex)
        {
            Console.WriteLine("downloadData: {0}", ex.Message);
            return false;
        }
        catch (UnauthorizedAccessException ex)
        {
            Console.WriteLine("downloadData: {0}", ex.Message);
            return false;
        }

        Console.WriteLine("downloadData: {0} events written to {1}", rowsWritten, fileName);
        return true;
    }
    #endregion

    #region E-mail
    //-----------------------------------------------------------------------------------------------------------
    public void setEmailAddressAndPort(string serverAddress, short serverPort, bool ssl, string username, string password, int interval_minutes)
    {
        this.emailServerAddress = serverAddress;
        this.emailServerPort = serverPort;
        this.emailSsl = ssl;
        this.smtpUsername = username;
        this.smtpPassword = password;
        this.emailInterval_minutes = interval_minutes;
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateEmailBlackListInterval(int interval_minutes)
    {
        // A device is e-mailed about again only after this many minutes.
        this.emailInterval_minutes = interval_minutes;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool IsValidEmail(string email)
    {
        // A bare address only: "Name <a@b.c>" and lists are refused. Surrounding blanks are
        // allowed, because the caller stores the trimmed text.
        if (string.IsNullOrWhiteSpace(email))
        {
            return false;
        }
        try
        {
            System.Net.Mail.MailAddress address = new System.Net.Mail.MailAddress(email.Trim());
            return address.Address == email.Trim();
        }
        catch (FormatException)
        {
            return false;
        }
    }
    #endregion
}
