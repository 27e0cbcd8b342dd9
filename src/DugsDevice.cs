/*
 * Holds the state of one dose-measuring device for a desktop client. That state covers its
 * identity, link bits, latest count-rate and dose readings, alarm levels, per-sensor calibration
 * statistics, and the list-view rows and image control that show it. Readings are stored raw (cps,
 * nRem, uRem totals) and only turned into text by convertDose, guiScaleValue and
 * cumulativeDoseReadingString, which updateDoseReading writes into the GUI. Database methods build
 * SQL text for tbl_device and tbl_events keyed by the id as eight hex digits. The GUI fields start
 * null, so they must be assigned before any method that touches rows or the image is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using VPDugsControl;

//-----------------------------------------------------------------------------
public class DeviceChangedEventArgs : EventArgs
{
    public enum DeviceChangedEvent
    {
        deviceDeselected,
        deviceSelected,
    }

    public DeviceChangedEventArgs()
    {
    }

    public DeviceChangedEventArgs(DeviceChangedEvent deviceChangedEvent)
    {
        Event = deviceChangedEvent;
    }

    public DeviceChangedEvent Event { get; set; }
}

//-----------------------------------------------------------------------------
public class DugsDevice
{
    /// <summary>
    /// Offset added to a base device type to form its PELMETRA variant, keeping both in one byte.
    /// </summary>
    private const byte productPELMETRA = 128;

    public enum DugsDeviceTypes : byte
    {
        /// <summary>
        /// Set at 255 so it lies outside both the base range 0–8 and the offset variants.
        /// </summary>
        dugsDeviceUnknown = 255,
        dugsDeviceHost = 0,
        dugsDeviceGateway = 1,
        dugsDeviceAse = 2,
        dugsDeviceRase = 3,
        dugsDeviceHarvester = 4,
        dugsDeviceHub = 5,
        dugsDeviceHighDoseAse = 6,
        dugsDeviceAM801 = 7,
        dugsDeviceAM806 = 8,
        /// <summary>
        /// 128 + 2 = 130.
        /// </summary>
        dugsDeviceFalconAse = productPELMETRA + dugsDeviceAse,       
        /// <summary>
        /// 128 + 6 = 134.
        /// </summary>
        dugsDeviceFalconHighDoseAse = productPELMETRA + dugsDeviceHighDoseAse,      
    }

    /// <summary>
    /// Single-bit link flags, so several can be OR-ed together in the commStatus byte.
    /// </summary>
    public const byte commEthernet = 0x01;
    public const byte commWifi = 0x02;
    public const byte commUsb = 0x04;
    public const byte commMesh = 0x08;

    /// <summary>
    /// Link states as commStatus values, so they fit the status panel's byte of link bits.
    /// </summary>
    public enum CommStatus : byte
    {
        deviceInactive = 0,
        /// <summary>
        /// A connected device sets only the USB bit, and an inactive one clears every bit.
        /// </summary>
        deviceConnected = commUsb,
    }

    /// <summary>
    /// Sentinel reading: convertDose shows "Overload" when cps or nRem equals it exactly, and the
    /// constructor puts it into both GPS fields.
    /// </summary>
    public const uint overload = 0xffffffff;
    /// <summary>
    /// Sentinel compared against cumulativeDose in cumulativeDoseReadingString.
    /// </summary>
    public const uint cumulativeOverload = 0xfffffffe;
    public const double overloadHighDose_nRem = 140000000000;
    public const double overloadHighDose_cps = 100000;
    public const double overloadDose_nRem = 100000000;
    public const double overloadDose_cps = 100000;
    public const double overloadDoseRase_nRem = 85000000;
    public const double overloadDoseCumulative_nRem = 1000000000000;
    public const double mRemToRem = 1000.0;
    public const double uRemTomRem = 1000.0;
    public const double nRemTouRem = 1000.0;
    public const double uSvTomSv = 1000.0;
    public const double uSvToSv = 1000000.0;
    /// <summary>
    /// 1 rem is 0.01 Sv, so nRem/hr divided by 100000 gives uSv/hr; for example, 250000 nRem/hr is
    /// 2.5 uSv/hr.
    /// </summary>
    public const double nRemHrTouSvHr = 100000.0;
    /// <summary>
    /// uRem/hr divided by 100 gives uSv/hr; cumulativeDoseReadingString uses it on the uRem total.
    /// </summary>
    public const double uRemHrTouSvHr = 100.0;
    /// <summary>
    /// 250000 nRem/hr divided by 1000000 is 0.25 mRem/hr.
    /// </summary>
    public const double nRemHrTomRemHr = 1000000.0;
    public const double uRemHrTomRemHr = 1000.0;

    public const double mRemCumulativeMax = 1000000;
    public const double mRemCumulativeMin = 0.001;

    public const double remToSv = 0.1;

    /// <summary>
    /// Display format choice. The code tests for cps and uSvHr, and every other value, max
    /// included, takes the mRem-per-hour branch.
    /// </summary>
    public enum DoseRates
    {
        cps,
        uSvHr,
        memHr,
        max = 3,
    }

    /// <summary>
    /// Seconds without an update after which updateStatus marks the device inactive.
    /// </summary>
    private const int noResponse_sec = 30;
    private const int statusUpdateDelay_sec = 30;

    public const int numDiagnosticSensors = 6;  // The max for rase; mute and gmt are 2 and 1 respecitively

    /// <summary>
    /// Column indexes into deviceListItem.SubItems: name, current dose, cumulative total.
    /// </summary>
    private const int nameItem = 0;
    private const int doseItem = 1;
    private const int totalItem = 2;

    public const ushort portalModeMask = 3;
    public const ushort portalModeShift = 8;

    public const uint invalidDeviceId = 0;

    //-----------------------------------------------------------------------------------------------------------
    // Port state holders
    //-----------------------------------------------------------------------------------------------------------

    public string name;
    public string serialNumber;
    public DugsDeviceTypes deviceType;

    public uint id;
    public byte commStatus;
    public int batteryLevel_percent;
    public int meshHops;

    /// <summary>
    /// Latest readings; convertDose treats dose_nRem as a rate in nRem per hour.
    /// </summary>
    public ulong dose_cps;
    public ulong dose_nRem;
    public uint time_epoch;
    /// <summary>
    /// Both start at the overload sentinel rather than zero.
    /// </summary>
    public uint gpsLatitude;
    public uint gpsLongitude;

    /// <summary>
    /// Compared with the polling time in updateStatus. Until it is set it holds DateTime.MinValue,
    /// so the first poll finds the device overdue.
    /// </summary>
    public DateTime lastUpdatePc_dateTime;
    public DateTime lastEmailPc_dateTime;
    public int lastEmailAlarmLevel;

    //-----------------------------------------------------------------------------------------------------------
    // Gui related variables
    //-----------------------------------------------------------------------------------------------------------

    public ListViewItem deviceListItem = null;
    public ListViewItem diagListItem = null;
    public DugsControl deviceImage = null;

    //-----------------------------------------------------------------------------------------------------------
    // Other
    //-----------------------------------------------------------------------------------------------------------

    public bool datalogging = false;
    public uint lastSyncTime = 0;
    /// <summary>
    /// Starts at -2; setToInactive sets -1. Values above 0 colour the rows red, and the alarm name
    /// lookups index arrays with it, so there it must lie between 0 and 9.
    /// </summary>
    public int status = -2;
    /// <summary>
    /// Index into cumulativeAlarmNames (0–2); above 0 also colours the rows red.
    /// </summary>
    public int cumulativeStatus = 0;
    public bool needMiscCommand = false;
    /// <summary>
    /// Indexes portalModeString for AM801/AM806 devices, so it must be 0–3.
    /// </summary>
    public ushort mode = 0;
    public ulong cumulativeDose = 0;
    public DateTime lastChecked = DateTime.UtcNow;
    public DateTime syncStarted = DateTime.UtcNow;
    public bool syncComplete = false;
    public bool useAlarm1To9Names = false;
    public bool useSerialNumberAsDeviceName = false;

    /// <summary>
    /// Portal mode captions shown in place of a dose for AM801/AM806 devices.
    /// </summary>
    private string[] portalModeString = { "Walk Through", "Area Monitor", "Timed Count", "Drive Through" };

    public bool calculatingCalibration = false;

    /// <summary>
    /// Per-sensor statistics, one slot for each of numDiagnosticSensors sensors.
    /// </summary>
    public ulong[] minCps = new ulong[numDiagnosticSensors];
    public ulong[] maxCps = new ulong[numDiagnosticSensors];
    public ulong[] totalCps = new ulong[numDiagnosticSensors];
    public ulong[] numSamples = new ulong[numDiagnosticSensors];
    public List<double>[] samplesCps = new List<double>[numDiagnosticSensors];
    public double[] variances = new double[numDiagnosticSensors];

    //-----------------------------------------------------------------------------------------------------------
    public DugsDevice()
    {
        this.name = "";
        this.serialNumber = "";
        this.lastSyncTime = 0;
        this.datalogging = false;
        this.needMiscCommand = false;
        this.time_epoch = 0;
        this.dose_cps = 0;
        this.dose_nRem = 0;
        this.cumulativeDose = 0;
        this.lastChecked = DateTime.UtcNow;
        this.syncComplete = false;
        this.syncStarted = this.lastChecked;

        // No position is known yet, so the overload sentinel is stored instead of 0.
        this.gpsLatitude = overload;
        this.gpsLongitude = overload;

        this.status = -2;
        this.useAlarm1To9Names = false;
        this.calculatingCalibration = false;

        // Gives every sensor slot an empty list, so callers can add samples without null checks.
        for (int i = 0; i < this.samplesCps.Length; i++)
        {
            this.samplesCps[i] = new List<double>();
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public delegate void UpdateCalibration(UInt64 sensorValue, UInt64 sensor3, UInt64 nRemSensorValue, uint Id);
    /// <summary>
    /// Callback the owner assigns to receive calibration values for a device id.
    /// </summary>
    public UpdateCalibration updateCalibration;

    #region Events

    //-----------------------------------------------------------------------------------------------------------
    private EventHandler positionChangedDelegate;
    /// <summary>
    /// Subscriptions are updated without a lock. Each pass builds a combined delegate from the
    /// snapshot and stores it only if the field still holds that snapshot. If another thread
    /// changed it in between, CompareExchange returns the newer value and the loop retries with it,
    /// so no subscription is lost.
    /// </summary>
    public event EventHandler positionChanged
    {
        add
        {
            EventHandler handler = this.positionChangedDelegate;
            EventHandler original;
            do
            {
                original = handler;
                EventHandler updated = (EventHandler)Delegate.Combine(original, value);
                handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.positionChangedDelegate, updated, original);
            }
            while (handler != original);
        }

        // Same retry loop as add, using Delegate.Remove; removing a handler that was never added
        // leaves the list unchanged.
        remove
        {
            EventHandler handler = this.positionChangedDelegate;
            EventHandler original;
            do
            {
                original = handler;
                EventHandler updated = (EventHandler)Delegate.Remove(original, value);
                handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.positionChangedDelegate, updated, original);
            }
            while (handler != original);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void positionChangedHandler(object sender, EventArgs e)
    {
        // Forwards the event to subscribers with this device as sender, replacing the incoming
        // sender. Does nothing when there are none.
        if (this.positionChangedDelegate != null)
        {
            this.positionChangedDelegate(this, e);
        }
    }

    #endregion

    #region Methods
    //-----------------------------------------------------------------------------------------------------------
    private static string escapeSql(string value)
    {
        // Doubles single quotes so the value stays inside a quoted SQL literal; for example,
        // O'Neil becomes O''Neil. Null is passed through as null.
        return value == null ? null : value.Replace("'", "''");
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateLocation(clientDatabase db)
    {
        // Stores the image's top-left pixel position. The {2:x8} format writes the id as eight
        // lowercase hex digits; id 255 becomes 000000ff, matching the other queries.
        string command = string.Format("UPDATE tbl_device SET xPosition = '{0}', yPosition = '{1}' WHERE deviceId = '{2:x8}'",
                            this.deviceImage.image.Left, this.deviceImage.image.Top, this.id);
        db.executeQuery(command);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateLastSync(clientDatabase db, uint syncTime)
    {
        // The field is updated before the query runs and is kept whatever executeQuery returns.
        this.lastSyncTime = syncTime;
        string command = string.Format("UPDATE tbl_device SET lastSync = '{0}' WHERE deviceId = '{1:x8}'", syncTime, this.id);
        db.executeQuery(command);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setToInactive()
    {
        // -1 is the inactive marker that updateStatus checks, so a device is set inactive only
        // once per outage.
        this.status = -1;
        this.deviceListItem.SubItems[nameItem].ForeColor = Color.Black;
        this.deviceListItem.SubItems[doseItem].ForeColor = Color.Black;
        this.deviceListItem.SubItems[totalItem].ForeColor = Color.Black;
        this.deviceImage.setStatus(-1);
        this.commStatus = (byte)CommStatus.deviceInactive;
        this.datalogging = false;
        this.needMiscCommand = true;
        calculatingCalibration = false;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool updateStatus(System.DateTime now)
    {
        bool needRepaint = false;

        // Math.Abs also catches a clock that moved backwards. Example: last update at 10:00:00 and
        // now 10:00:31 gives 31 > 30, so the device goes inactive and true is returned. The next
        // poll sees status -1 and returns false.
        if (Math.Abs((now - this.lastUpdatePc_dateTime).TotalSeconds) > noResponse_sec && this.status != -1)
        {
            this.setToInactive();
            needRepaint = true;
        }

        return needRepaint;
    }

    //-----------------------------------------------------------------------------------------------------------
    public double convertToDose(DoseRates doseRateFormat, double cps, double rems)
    {
        // Numeric counterpart of convertDose: cps passes through unchanged, and rems (nRem/hr) is
        // divided into uSv/hr or mRem/hr.
        double newRate;

        if (doseRateFormat == DoseRates.cps)
        {
            newRate = cps;
        }
        else if (doseRateFormat == DoseRates.uSvHr)
        {
            newRate = rems / nRemHrTouSvHr;
        }
        else
        {
            newRate = rems / nRemHrTomRemHr;
        }

        return newRate;
    }

    //-----------------------------------------------------------------------------------------------------------
    private string guiScaleValue(double value, DoseRates doseRateFormat)
    {
        // The input is uSv/hr or mRem/hr, so the starting prefix index is 2 (u) or 1 (m), and the
        // loops shift the prefix in steps of 1000.
        string[] prefix = new string[] { "", "m", "u", "n", "p" };
        string units;
        int index = 0;

        if (doseRateFormat == DoseRates.memHr)
        {
            units = "Rem/Hr";
            index = 1;
        }
        else
        {
            units = "Sv/Hr";
            index = 2;
        }

        // Scales small values up, stopping at the pico prefix. 0.0025 uSv/hr becomes 2.5 at index
        // 3, giving "2.500 nSv/Hr". A zero reading runs down to "0.000 pSv/Hr".
        while (index < 4 && value < 1)
        {
            value *= 1000;
            index++;
        }

        // Values at or above 999.5 move to the next larger prefix; 1500 uSv/hr becomes "1.500
        // mSv/Hr". The loop stops at index 0, so the base unit has no upper limit.
        while (index > 0 && value >= uSvTomSv - 0.5)
        {
            value /= 1000;
            index--;
        }


        return string.Format("{0:F3} {1}{2}", value, prefix[index], units);
    }

    //-----------------------------------------------------------------------------------------------------------
    public string convertDose(DoseRates doseRateFormat, ulong cps, ulong nRem)
    {
        string dose;

        // Either raw reading equal to the sentinel overrides the chosen format.
        if (cps == overload || nRem == overload)
        {
            dose = string.Format("Overload");
        }
        else if (doseRateFormat == DoseRates.cps)
        {
            dose = string.Format("{0} cps", cps);
        }
        else if (doseRateFormat == DoseRates.uSvHr)
        {
            // Dividing by a double constant makes this floating-point division, so fractions of a
            // uSv/hr are kept.
            dose = guiScaleValue(nRem / nRemHrTouSvHr, doseRateFormat);
        }
        else
        {
            dose = guiScaleValue(nRem / nRemHrTomRemHr, doseRateFormat);
        }

        return dose;
    }

    //-----------------------------------------------------------------------------------------------------------
    public string convertDose(DoseRates doseRateFormat)
    {
        // Formats the device's own stored readings.
        return convertDose(doseRateFormat, this.dose_cps, this.dose_nRem);
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getDose()
    {
        // Returns the text already shown in the list row, not a fresh conversion.
        return this.deviceListItem.SubItems[doseItem].Text;
    }

    //-----------------------------------------------------------------------------------------------------------
    public string cumulativeDoseReadingString(DoseRates doseRateFormat)
    {
        // Only RASE devices carry a total. Other types get an empty cell, and a zero total shows
        // "-".
        string readingString;

        if (this.deviceType != DugsDeviceTypes.dugsDeviceRase)
        {
            readingString = "";
        }
        else if (this.cumulativeDose == 0)
        {
            readingString = "-";
        }
        else if (this.cumulativeDose == cumulativeOverload)
        {
            readingString = "Overload";
        }
        else if (doseRateFormat == DoseRates.uSvHr)
        {
            double uSv;
            // The total is held in uRem. For example, 250000 uRem is 2500 uSv, which is at least
            // 1000, so it shows as "2.500 mSv".
            uSv = this.cumulativeDose / uRemHrTouSvHr;

            if (uSv < uSvTomSv)
            {
                readingString = string.Format("{0:F3} uSv", uSv);
            }
            else if (uSv < uSvToSv)
            {
                readingString = string.Format("{0:F3} mSv", uSv / uSvTomSv);
            }
            else
            {
                readingString = string.Format("{0:F3} Sv", uSv / uSvToSv);
            }
        }
        else
        {
            double mRem;
            // Reached by every format other than uSvHr, including cps. 250000 uRem is 250 mRem,
            // shown as "250.000 mRem".
            mRem = this.cumulativeDose / uRemTomRem;

            if (mRem < mRemToRem)
            {
                readingString = string.Format("{0:F3} mRem", mRem);
            }
            else
            {
                readingString = string.Format("{0:F3} Rem", mRem / mRemToRem);
            }
        }

        return readingString;
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateDoseReading(DoseRates doseRateFormat)
    {
        // Portal monitors show their mode caption in place of a dose. Hubs keep whatever dose text
        // the row already holds. Only the remaining types get new dose text and alarm colouring.
        if(this.deviceType == DugsDeviceTypes.dugsDeviceAM801 || this.deviceType == DugsDeviceTypes.dugsDeviceAM806)
        {
            this.deviceListItem.SubItems[doseItem].Text = portalModeString[this.mode];
            this.deviceImage.setLabelInfo(this.useSerialNumberAsDeviceName ? this.serialNumber : this.name, this.deviceListItem.SubItems[doseItem].Text);
        }
        else if (this.deviceType != DugsDeviceTypes.dugsDeviceHub)
        {
            this.deviceListItem.SubItems[doseItem].Text = this.convertDose(doseRateFormat);

            if (this.deviceType == DugsDeviceTypes.dugsDeviceRase)
            {
                this.deviceListItem.SubItems[totalItem].Text = this.cumulativeDoseReadingString(doseRateFormat);

                if (this.cumulativeDose > 0)
                {
                    // The Total line is added to the image label only when a cumulative total
                    // exists.
                    this.deviceImage.setLabelInfo(this.useSerialNumberAsDeviceName ? this.serialNumber : this.name, this.deviceListItem.SubItems[doseItem].Text + Environment.NewLine + "Total:" + deviceListItem.SubItems[totalItem].Text);
                }
                else
                {
                    this.deviceImage.setLabelInfo(this.useSerialNumberAsDeviceName ? this.serialNumber : this.name, this.deviceListItem.SubItems[doseItem].Text);
                }
            }
            else
            {
                this.deviceImage.setLabelInfo(this.useSerialNumberAsDeviceName ? this.serialNumber : this.name, this.deviceListItem.SubItems[doseItem].Text);
            }

            // A current or cumulative alarm above 0 turns the whole row red.
            Color dataColor = this.status > 0 || this.cumulativeStatus > 0 ? Color.Red : Color.Black;

            this.deviceListItem.SubItems[nameItem].ForeColor = dataColor;
            this.deviceListItem.SubItems[doseItem].ForeColor = dataColor;
            this.deviceListItem.SubItems[totalItem].ForeColor = dataColor;
        }
        else
        {
            this.deviceImage.setLabelInfo(this.useSerialNumberAsDeviceName ? this.serialNumber : this.name, this.deviceListItem.SubItems[doseItem].Text);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void updateId(clientDatabase db, uint newId)
    {
        // The id changes in memory only when the update succeeds, so the object and the row keep
        // the same key.
        string command = string.Format("UPDATE tbl_device SET deviceId = '{0:x8}' WHERE deviceId = '{1:x8}'", newId, this.id);
        if (db.executeQuery(command) == true)
        {
            this.id = newId;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool getSeries(clientDatabase db, uint beginTimeStamp, uint endTimeStamp, ref DataTable dt)
    {
        // The table is cleared first, so a failed load leaves it empty rather than holding rows
        // from an earlier range.
        dt.Clear();

        string command;
        // Reversed bounds are swapped and give newest-first order. Example: begin 2000, end 1000
        // selects 1000–2000 in descending order, while begin 1000, end 2000 gives the same rows
        // ascending.
        if (beginTimeStamp > endTimeStamp)
        {
            command = string.Format("SELECT * FROM `tbl_events` WHERE deviceId = '{0:x8}' AND timestamp >= '{1}' AND timestamp <= '{2}' order by timestamp desc",
                            this.id, endTimeStamp, beginTimeStamp);
        }
        else
        {
            command = string.Format("SELECT * FROM `tbl_events` WHERE deviceId = '{0:x8}' AND timestamp >= '{1}' AND timestamp <= '{2}' order by timestamp asc",
                            this.id, beginTimeStamp, endTimeStamp);
        }

        return db.loadData(command, ref dt);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setName(clientDatabase db, string newName)
    {
        // The database always gets newName, but the rows show the serial number when
        // useSerialNumberAsDeviceName is set.
        string deviceText = useSerialNumberAsDeviceName ? this.serialNumber : newName;

        string command = string.Format("UPDATE tbl_device SET deviceName = '{0}' WHERE deviceId = '{1:x8}'", escapeSql(newName), this.id);
        if (db.executeQuery(command) == true)
        {
            this.name = newName;
            // Rows and name change only after the database accepts the update.
            this.deviceListItem.Tag = this.id;

            this.deviceListItem.SubItems[nameItem].Text = deviceText;
            this.diagListItem.SubItems[0].Text = deviceText;
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setName(clientDatabase db, string newName, string doseLabel)
    {
        // Rewrites the image label after renaming. The caller's doseLabel is appended unless the
        // device is a portal monitor.
        this.setName(db, newName);
        string deviceText = useSerialNumberAsDeviceName ? this.serialNumber : newName;

        if (this.showDoseLabel())
        {
            this.deviceImage.setLabelInfo(deviceText, this.deviceListItem.SubItems[doseItem].Text + " " + doseLabel);
        }
        else
        {
            this.deviceImage.setLabelInfo(deviceText, this.deviceListItem.SubItems[doseItem].Text);
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public void setSerialNumber(clientDatabase db, uint _serialNumber, string doseLabel)
    {
        // Held in memory before the query runs. The image label below is refreshed whether or not
        // the update succeeds.
        this.serialNumber = string.Format("{0}", _serialNumber);

        string deviceText = useSerialNumberAsDeviceName ? this.serialNumber : this.name;

        string command = string.Format("UPDATE tbl_device SET serialnumber = '{0}' WHERE deviceId = '{1:x8}'", _serialNumber, this.id);
        if (db.executeQuery(command) == true)
        {
            this.deviceListItem.Tag = this.id;
            this.deviceListItem.SubItems[nameItem].Text = deviceText;
            this.diagListItem.SubItems[0].Text = deviceText;
        }

        this.deviceImage.setLabelInfo(deviceText, this.deviceListItem.SubItems[doseItem].Text);
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool getEmail(clientDatabase db, out string email)
    {
        bool emailEnabled = false;
        DataTable dt = new DataTable();
        string data = "";
        email = "";

        // The email column packs a flag character, Y or N, in front of the address.
        string command = string.Format("SELECT email FROM tbl_device WHERE deviceId = '{0:x8}'", this.id);
        db.loadData(command, ref dt);

        if (dt.Rows != null && dt.Rows.Count > 0)
        {
            data = dt.Rows[0]["email"].ToString();
        }

        // A missing row or blank value leaves an empty address and returns false. Otherwise the
        // first character gives the flag and the rest is the address.
        if (!string.IsNullOrWhiteSpace(data))
        {
            email = data.Substring(1);
            emailEnabled = data[0] == 'Y';
        }

        return emailEnabled;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool setEmail(clientDatabase db, bool emailEnabled, string email)
    {
        // Writes the same layout getEmail reads back: Y or N followed by the escaped address.
        string command = string.Format("UPDATE tbl_device SET email = '{0}{1}' WHERE deviceId = '{2:x8}'",
            emailEnabled ? 'Y' : 'N',
            escapeSql(email),
            this.id);

        return db.executeQuery(command);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void remove()
    {
        // Takes the device out of both lists and disposes its label font, label and image control,
        // so none of them can be used afterwards.
        this.deviceListItem.Remove();
        this.diagListItem.Remove();

        this.deviceImage.info.Font.Dispose();
        this.deviceImage.info.Dispose();
        this.deviceImage.image.Dispose();
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool isDoseRateCpsOnly()
    {
        // Portal monitors (AM801, AM806) are the only types this treats as reporting in cps only.
        return this.deviceType == DugsDeviceTypes.dugsDeviceAM801 || this.deviceType == DugsDeviceTypes.dugsDeviceAM806;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool isEventNSupported()
    {
        return this.deviceType == DugsDeviceTypes.dugsDeviceAM801 || this.deviceType == DugsDeviceTypes.dugsDeviceAM806;
    }

    //-----------------------------------------------------------------------------------------------------------
    public bool showDoseLabel()
    {
        // Exact opposite of the two checks above: every type except the portal monitors gets the
        // unit label.
        return this.deviceType != DugsDeviceTypes.dugsDeviceAM801 && this.deviceType != DugsDeviceTypes.dugsDeviceAM806;
    }
    #endregion

    #region Alarms
    //-----------------------------------------------------------------------------------------------------------
    private string[] cumulativeAlarmNames = new string[] { "", "Total Dose Caution", "Total Dose Alarm" };
    //-----------------------------------------------------------------------------------------------------------
    private int[] alarmNameIndex = new int[] { 0, 1, 1, 2, 2, 3, 3, 4, 4, 4 };
    /// <summary>
    /// alarmNameIndex folds levels 0–9 into these five names: 1–2 Low, 3–4 Medium, 5–6 High, 7–9
    /// Very High.
    /// </summary>
    private string[] alarmNames = new string[] { "", "Low", "Medium", "High", "Very High" };
    //-----------------------------------------------------------------------------------------------------------
    private string[] alarm_1_9Names = new string[] { "", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
    //-----------------------------------------------------------------------------------------------------------
    public string getCumulativeAlarmName()
    {
        // cumulativeStatus must be 0, 1 or 2.
        return this.cumulativeAlarmNames[this.cumulativeStatus];
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getCumulativeAlarmName(int alarm)
    {
        // Both branches return the name at index alarm, so alarm must be 0–2.
        if (alarm == cumulativeStatus)
        {
            return this.cumulativeAlarmNames[this.cumulativeStatus];
        }
        else
        {
            return this.cumulativeAlarmNames[alarm];
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getAlarmName()
    {
        // Numbered names 1–9 apply only to RASE devices with useAlarm1To9Names set. Either lookup
        // needs status between 0 and 9.
        if (this.useAlarm1To9Names && this.deviceType == DugsDeviceTypes.dugsDeviceRase)
        {
            return this.alarm_1_9Names[this.status];
        }
        else
        {
            return this.alarmNames[this.alarmNameIndex[this.status]];
        }
    }

    //-----------------------------------------------------------------------------------------------------------
    public string getAlarmName(int alarm)
    {
        // Same choice of name set as getAlarmName(), applied to the given level; for a level that
        // is not the current one, alarm must be 0–9.
        if (alarm == status)
        {
            if (this.useAlarm1To9Names && this.deviceType == DugsDeviceTypes.dugsDeviceRase)
            {
                return this.alarm_1_9Names[this.status];
            }
            else
            {
                return this.alarmNames[this.alarmNameIndex[this.status]];
            }
        }
        else
        {
            if (this.useAlarm1To9Names && this.deviceType == DugsDeviceTypes.dugsDeviceRase)
            {
                return this.alarm_1_9Names[alarm];
            }
            else
            {
                return this.alarmNames[this.alarmNameIndex[alarm]];
            }
        }
    }

    #endregion
}
