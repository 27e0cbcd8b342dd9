/*
 * Tests that drive the device data layer without its form: each opens a device list for its own
 * customer, adds devices, builds raw device packets byte by byte and runs them through the same
 * parsers that handle device traffic, then checks what the database, charts and CSV export give
 * back. The helpers open and add set up the list, eventN and logRecord build packets, and chart
 * and ys make and read Chart objects with the series names the loaders fill. Opening a second list
 * for the same customer is how persistence is checked. Events are saved through a clientDatabase
 * of the same customer, and findByName is called on the device before currentDeviceLoadChart.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using dugsClient;
using SymeRio;
using Xunit;
using Types = DugsDevice.DugsDeviceTypes;

/// <summary>
/// The data layer without the form: each test has a database of its own (customer 0f0N) in the
/// tests' data folder, and device ids of that customer.
/// </summary>
public class DataTests
{
    /// <summary>
    /// Every timestamp below is an offset in seconds from this one, so T0 + 3600 is one hour later.
    /// </summary>
    const uint T0 = 1700000000; // 2023-11-14 22:13:20 UTC
    /// <summary>
    /// Shared by all packets, and passed by ref to parse, so whatever a parse leaves in it is what
    /// the next parse receives.
    /// </summary>
    static DugsUsb usb = new DugsUsb();

    public DataTests()
    {
        // xUnit builds a new instance for each test, so the data folder is set before any database
        // in that test is opened.
        ProgramFixture.UseDataFolder();
    }

    /// <summary>The device list of an account, set up as devicesInit sets it up.</summary>
    static DugsDeviceDatabase open(uint customer)
    {
        // Each call makes a new list over the customer's stored data, so a second call shows what
        // the first one saved.
        var devices = new DugsDeviceDatabase(customer, 800, 500, 35, 5, Color.Black, new MemoryStream());
        devices.initDugsDeviceDatabase(0, false, (s, e) => { }, false);
        return devices;
    }

    static DugsDevice add(DugsDeviceDatabase devices, uint id, Types type)
    {
        devices.addingNewDevice(new DeviceInfo { srcDeviceId = id, deviceType = type }, false, false, (s, e) => { }, false);
        // A duplicate id leaves the list unchanged, so this then returns the entry that was
        // already listed.
        return devices.find(id);
    }

    static void put(byte[] p, int at, uint v)
    {
        // Big-endian: 0x0f010001 becomes the bytes 0f 01 00 01 at p[at] to p[at + 3].
        p[at] = (byte)(v >> 24); p[at + 1] = (byte)(v >> 16); p[at + 2] = (byte)(v >> 8); p[at + 3] = (byte)v;
    }

    const uint latitude = 0x81234567; // high bit set: stored as a negative int

    /// <summary>
    /// An N-sensor event as the device sends it (header, type, time, position, battery, link,
    /// misc, n, then n counts, n doses, n alarms, n status bytes), parsed by DugsCommands.
    /// </summary>
    static deviceEventN eventN(uint source, uint time, uint[] cps, uint[] nRem, byte[] alarm)
    {
        int n = cps.Length;
        // 29 fixed bytes, then 4 bytes per count, 4 per dose, 1 per alarm and 1 status byte per
        // sensor, which stay zero. With n = 2 that is 49 bytes: counts at 29..36, doses at 37..44,
        // alarms at 45..46.
        var p = new byte[29 + 10 * n];
        // The first byte holds the packet length, which fits in a byte only while n is at most 22.
        p[0] = (byte)p.Length;
        put(p, 5, source);
        p[9] = deviceEventN.eventNCommandId;
        p[10] = 0x45;
        p[11] = 0x04;
        put(p, 12, time);
        put(p, 16, latitude);
        // The invalid longitude is why the download test expects an empty quoted longitude.
        put(p, 20, Gps.invalidCoordinate);
        // Battery level: 77 is what the CSV battery column shows.
        p[24] = 77;
        p[25] = DugsDevice.commUsb;
        p[28] = (byte)n;
        for (int i = 0; i < n; i++)
        {
            put(p, 29 + 4 * i, cps[i]);
            put(p, 29 + 4 * n + 4 * i, nRem[i]);
            p[29 + 8 * n + i] = alarm[i];
        }
        var commands = new DugsCommands();
        deviceEventN parsed = null;
        // The handler keeps the parsed event; if parse never calls it, eventN returns null.
        commands.deN.dugsCommandReceived = o => { parsed = (deviceEventN)o; return true; };
        commands.parse(p, ref usb);
        return parsed;
    }

    /// <summary>A data-log record as the device sends it, parsed as DugsCommands parses it.</summary>
    static requestDataLog logRecord(requestDataLog log, uint source, uint time, uint cps, uint nRem, byte alarm)
    {
        var p = new byte[35];
        put(p, 5, source);
        p[9] = 0x1E | 0x81;
        // A log record uses other offsets: time at 11, latitude at 15, count at 23, dose at 27,
        // alarm at 31 and battery at 32.
        put(p, 11, time);
        put(p, 15, latitude);
        put(p, 23, cps);
        put(p, 27, nRem);
        p[31] = alarm;
        p[32] = 50;
        // getAddress runs on the packet before parse, and the same log object is filled and
        // returned, so a caller can reuse it.
        log.getAddress(p);
        log.parse(p);
        return log;
    }

    static Chart chart(bool history)
    {
        var chart = new Chart();
        chart.ChartAreas.Add(new ChartArea());
        var names = Enumerable.Range(1, 6).Select(i => "detector" + i);
        // The history loader also fills these four series, and the tests read them by name.
        if (history) names = names.Concat(new[] { "timestampSeries", "alarmSeries", "alarmValueSeriesCps", "alarmValueSeriesnRem" });
        foreach (string name in names) chart.Series.Add(new Series { Name = name });
        return chart;
    }

    static double[] ys(Chart chart, string series)
    {
        // Only the first Y value of each point is read, so the gap point shows as NaN.
        return chart.Series[series].Points.Select(p => p.YValues[0]).ToArray();
    }

    [Fact]
    public void AddedDeviceIsStoredFoundByANewListAndComesBackToItsPlaceAfterRemoval()
    {
        var devices = open(0x0f01);
        DugsDevice rase = add(devices, 0x0f010001, Types.dugsDeviceRase);
        DugsDevice ase = add(devices, 0x0f010002, Types.dugsDeviceAse);
        devices.setName(rase.id, "Gate O'Brien");
        add(devices, rase.id, Types.dugsDeviceAse); // already listed: ignored
        Assert.Equal(2, devices.deviceList.Count);
        // a device silent for over 30 s, such as 2 min 5 s, turns inactive
        rase.lastUpdatePc_dateTime = DateTime.UtcNow.AddSeconds(-125);
        Assert.True(rase.updateStatus(DateTime.UtcNow));
        // Each new device image gets a place that does not overlap the others.
        Assert.False(rase.deviceImage.image.Bounds.IntersectsWith(ase.deviceImage.image.Bounds));
        var stored = new DataTable();
        new clientDatabase(0x0f01).loadData("SELECT deviceId, deviceType FROM tbl_device ORDER BY deviceId", ref stored);
        // From this check, the types are stored as the numbers 3 for Rase and 2 for Ase.
        Assert.Equal(new[] { "0f010001:3", "0f010002:2" }, stored.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));

        // A new list reads back the type, the name with its apostrophe and the map position from
        // the database.
        var again = open(0x0f01);
        DugsDevice back = again.find(rase.id);
        Assert.Equal(new object[] { Types.dugsDeviceRase, "Gate O'Brien", rase.deviceImage.image.Location },
                     new object[] { back.deviceType, back.name, back.deviceImage.image.Location });

        // removed: off the list, its row parked off the map; seen again, it returns to its place
        again.removeDeviceId(rase.id);
        Assert.Null(again.find(rase.id));
        // The removed row is kept with its image far off the map, which is how a later add gets
        // its old name and place back.
        Assert.True(open(0x0f01).find(rase.id).deviceImage.image.Left < -5000);
        DugsDevice returned = add(again, rase.id, Types.dugsDeviceRase);
        Assert.Equal(new object[] { "Gate O'Brien", rase.deviceImage.image.Location },
                     new object[] { returned.name, returned.deviceImage.image.Location });
        Assert.Equal(rase.deviceImage.image.Location, open(0x0f01).find(rase.id).deviceImage.image.Location);
    }

    [Fact]
    public void SavedEventsComeBackOnTheChartsForTheirTimeRangeOnly()
    {
        var devices = open(0x0f02);
        uint id = 0x0f020001;
        add(devices, id, Types.dugsDeviceAse);
        var db = new clientDatabase(0x0f02);
        foreach (uint t in new[] { T0, T0 + 10, T0 + 100, T0 + 1000 })
            eventN(id, t, new[] { t - T0 + 1, 5u }, new[] { 200000u, 300000u }, new byte[] { 0, (byte)(t == T0 + 10 ? 3 : 0) }).saveToDatabase(db);
        // This event is from another device, so it must not appear on this device's chart.
        eventN(0x0f020002, T0 + 5, new[] { 9u }, new[] { 9u }, new byte[] { 9 }).saveToDatabase(db);
        devices.findByName(id);

        Chart history = chart(true);
        Assert.True(devices.currentDeviceLoadChart(ref history, T0, T0 + 200, false));
        // three events, with a gap point halfway between two that are more than a minute apart
        Assert.Equal(new double[] { T0, T0 + 10, T0 + 55, T0 + 100 }, history.Series["detector1"].Points.Select(p => p.XValue));
        // The gap from +10 to +100 is 90 s, more than a minute, so an empty point goes at their
        // midpoint, +55.
        Assert.Equal(new[] { 1, 11, double.NaN, 101 }, ys(history, "detector1"));
        Assert.True(history.Series["detector1"].Points[2].IsEmpty);
        // This series holds the highest count of the event: max(1, 5) = 5, then 11, then 101.
        Assert.Equal(new[] { 5, 11, double.NaN, 101 }, ys(history, "alarmValueSeriesCps"));
        Assert.Equal(new[] { 0, 3, double.NaN, 0 }, ys(history, "alarmSeries"));
        Assert.All(history.Series, s => Assert.Equal(4, s.Points.Count));

        // the live chart in uSv/hr (nRem/hr / 100000), for a range given newest first
        Chart live = chart(false);
        devices.setDoseRate(DugsDevice.DoseRates.uSvHr);
        // Only the event at +100 falls in this range: doses of 200000 and 300000 nRem/hr give 2.0
        // and 3.0 uSv/hr.
        Assert.True(devices.currentDeviceLoadChart(ref live, T0 + 200, T0 + 100, true));
        Assert.Equal(new[] { 2.0 }, ys(live, "detector1"));
        Assert.Equal(new[] { 3.0 }, ys(live, "detector2"));
        // No event in the range: it returns false and the series are left empty.
        Assert.False(devices.currentDeviceLoadChart(ref live, T0 + 2000, T0 + 3000, true));
        Assert.Empty(live.Series["detector1"].Points);
    }

    [Fact]
    public void DoseUnitsCycleWithTheirLabelsAndTheDeviceReadingFollows()
    {
        var devices = open(0x0f03);
        DugsDevice ase = add(devices, 0x0f030001, Types.dugsDeviceAse);
        ase.dose_cps = 12;
        ase.dose_nRem = 99970000;
        var seen = Enumerable.Range(0, 4).Select(i =>
        {
            // The label and the device reading are read only after updateDoseRateFormat has
            // applied the current unit.
            devices.updateDoseRateFormat();
            string shown = devices.getDoseText() + " " + ase.deviceListItem.SubItems[1].Text;
            devices.nextDoseRate();
            return shown;
        }).ToArray();
        // 99970000 nRem/hr is 999.7 uSv/hr, which is shown as 1.000 mSv/Hr, and 99.970 mRem/Hr;
        // after the third step the cycle is back at cps.
        Assert.Equal(new[] { "cps 12 cps", "uSv/hr 1.000 mSv/Hr", "mRem/hr 99.970 mRem/Hr", "cps 12 cps" }, seen);
        ase.dose_nRem = DugsDevice.overload;
        devices.updateDoseRateFormat();
        Assert.Equal("Overload", ase.deviceListItem.SubItems[1].Text);
    }

    [Fact]
    public void DownloadWritesTheRowsOfTheCheckedDevicesAndPeriodAlarmsOnlyWhenAsked()
    {
        var devices = open(0x0f04);
        uint a = 0x0f040001, b = 0x0f040002, c = 0x0f040003;
        foreach (uint id in new[] { a, b, c }) add(devices, id, Types.dugsDeviceAse);
        devices.setName(a, "North \"A\"");
        var db = new clientDatabase(0x0f04);
        Action<uint, uint, uint, byte> save = (id, t, cps, alarm) =>
            eventN(id, t, new[] { cps }, new[] { 250000u }, new[] { alarm }).saveToDatabase(db);
        save(a, T0, 10, 0);
        save(a, T0 + 60, DugsDevice.overload, 2);
        // Two hours after T0, so outside the one-hour range that is downloaded.
        save(a, T0 + 7200, 10, 2);
        save(b, T0 + 30, 30, 1);
        save(c, T0 + 30, 30, 4);
        var list = new CheckedListBox();
        // The list text gives only the id. The CSV takes the name from the database and writes its
        // quotes doubled.
        list.Items.Add(string.Format("{0:X8}:North", a), true);
        list.Items.Add(string.Format("{0:X8}:", b), true);
        // Unchecked, so device c is left out even though its event is in the range and has an
        // alarm.
        list.Items.Add(string.Format("{0:X8}:", c), false);
        string docs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        Directory.CreateDirectory(docs);

        Assert.True(devices.downloadData(list, T0, T0 + 3600, false, 2, (int)DugsDevice.DoseRates.uSvHr));
        // The file name and the date and time columns show UTC+01:00, so T0 (22:13:20 UTC) appears
        // as 23:13:20.
        string[] lines = File.ReadAllLines(Path.Combine(docs, "DUGS data 2023-11-14 231320 to 2023-11-15 001320.csv"));
        Assert.StartsWith("Device Id,Device Name,Date (UTC+01:00),Time (UTC+01:00),Alarm,Battery (%),Latitude,Longitude,Sensor 1 (cps),Sensor 1 (uSv/hr),", lines[0]);
        string lat = new Gps().location(latitude), zeros = ",0,0.000,0,0.000,0,0.000";
        // A dose of 250000 nRem/hr is 2.500 uSv/hr, and an overloaded count shows as Overload in
        // both columns.
        Assert.Equal(new[] {
            "0F040001,\"North \"\"A\"\"\",2023-11-14,23:13:20,0,77,\"" + lat + "\",\"\",10,2.500" + zeros,
            "0F040001,\"North \"\"A\"\"\",2023-11-14,23:14:20,2,77,\"" + lat + "\",\"\",Overload,Overload" + zeros,
            "0F040002,\"\",2023-11-14,23:13:50,1,77,\"" + lat + "\",\"\",30,2.500" + zeros }, lines.Skip(1));

        Assert.True(devices.downloadData(list, T0, T0 + 3600, true, 0, (int)DugsDevice.DoseRates.memHr));
        lines = File.ReadAllLines(Path.Combine(docs, "DUGS data 2023-11-14 221320 to 2023-11-14 231320.csv"));
        Assert.Contains("Sensor 1 (mRem/hr)", lines[0]);
        // With alarms only, the alarm-free event of a at T0 is dropped, which leaves a with alarm
        // 2 and b with alarm 1.
        Assert.Equal(new[] { "0F040001,2", "0F040002,1" }, lines.Skip(1).Select(l => l.Split(',')[0] + "," + l.Split(',')[4]));

        // nothing logged in the period: no file
        Assert.False(devices.downloadData(list, T0 + 3000, T0 + 4000, false, 0, 1));
        Assert.False(File.Exists(Path.Combine(docs, "DUGS data 2023-11-14 230320 to 2023-11-14 232000.csv")));
    }

    [Fact]
    public void LogDownloadWalksBackADayAtATimeStoresEachRecordOnceAndKeepsTheSyncTime()
    {
        var devices = open(0x0f05);
        DugsDevice hub = add(devices, 0x0f050001, Types.dugsDeviceHub);
        add(devices, 0x0f050002, Types.dugsDeviceRase); // never heard from
        DugsDevice ase = add(devices, 0x0f050003, Types.dugsDeviceAse);
        devices.selectConnectedDevice(hub.id);
        devices.selectConnectedDevice(ase.id);
        Assert.Same(ase, devices.checkDevicesForDatalogging());
        Assert.True(devices.dataloggingActive);

        // The last sync is 1.5 days (129600 s) before T0.
        devices.updateLastSync(ase.id, T0 - 129600);
        ase.syncStarted = ase.lastChecked = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(T0);
        var log = new requestDataLog();
        Assert.True(devices.setLogPeriod(ase, log));
        // Windows go back one day at a time from syncStarted, and the second one stops at the last
        // sync time.
        Assert.Equal(new[] { T0 - 86400, T0 }, new[] { log.oldest, log.newest });
        Assert.True(devices.setLogPeriod(ase, log));
        Assert.Equal(new[] { T0 - 129600, T0 - 86400 }, new[] { log.oldest, log.newest });
        logRecord(log, ase.id, T0 - 100000, 42, 4200, 1);
        devices.updateLogReadings(log);
        devices.updateLogReadings(log); // the same record again
        // Once the window has reached the last sync time, there is no further period: the sync is
        // done and data logging stops.
        Assert.False(devices.setLogPeriod(ase, log));
        Assert.True(ase.syncComplete);
        Assert.Null(devices.checkDevicesForDatalogging());
        Assert.False(devices.dataloggingActive);

        DugsDevice again = open(0x0f05).find(ase.id);
        // The saved sync time is syncStarted, T0, and not the time of the newest record.
        Assert.Equal(T0, again.lastSyncTime);
        var dt = new DataTable();
        Assert.True(again.getSeries(new clientDatabase(0x0f05), 0, T0, ref dt));
        // The record was stored only once, though it was given to updateLogReadings twice.
        Assert.Equal(new[] { "42 4200 1 50" }, dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["cps0"], r["nRem0"], r["alarm"], r["battery"])));
    }

    [Fact]
    public void ASixSensorEventGrowsTheEventTableAndBothRecordFormatsStillFitIt()
    {
        var db = new clientDatabase(0x0f06);
        uint id = 0x0f060001;
        // seven sensors, the most an event carries: the seventh is read, and its alarm counts
        deviceEventN seven = eventN(id, T0, new uint[] { 1, 2, 3, 4, 5, 6, 7 }, new uint[] { 1, 2, 3, 4, 5, 6, 70 }, new byte[] { 0, 0, 0, 0, 0, 0, 3 });
        // A seventh sensor is parsed, and its alarm of 3 is the highest alarm of the event.
        Assert.Equal(new object[] { 7ul, 70ul, (byte)3 }, new object[] { seven.sensorValues[6], seven.dose_nRemsPerHr[6], seven.highestAlarmLevel });
        eventN(id, T0, new uint[] { 1, 2, 3, 4, 5, 6 }, new uint[] { 10, 20, 30, 40, 50, 600000 }, new byte[] { 0, 0, 0, 1, 2, 5 }).saveToDatabase(db);
        // Saving a six-sensor event adds the columns for sensors five and six, and a database
        // opened again also sees six.
        Assert.Equal(6, db.numSensors);
        var reopened = new clientDatabase(0x0f06);
        Assert.Equal(6, reopened.numSensors);
        eventN(id, T0 + 1, new uint[] { 7, 8, 9 }, new uint[] { 70, 80, 90 }, new byte[] { 0, 0, 0 }).saveToDatabase(reopened);
        logRecord(new requestDataLog(), id, T0 + 2, 42, 4200, 1).saveToDatabase(reopened);

        var dt = new DataTable();
        reopened.loadData("SELECT * FROM tbl_events ORDER BY timestamp", ref dt);
        // Missing sensors are stored as 0. The record alarm is the highest sensor alarm (5), and a
        // log record fills only sensor 0 and the record alarm.
        Assert.Equal(new[] { "1 5 6 600000 2 5 5", "7 0 0 0 0 0 0", "42 0 0 0 0 0 1" },
            dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["cps0"], r["cps4"], r["cps5"], r["nRem5"], r["alarm4"], r["alarm5"], r["alarm"])));

        // the fifth and sixth detectors reach the chart
        var devices = open(0x0f06);
        add(devices, id, Types.dugsDeviceRase);
        devices.findByName(id);
        Chart live = chart(false);
        // A range of T0 to T0 takes the event at exactly T0. Its detector5 and detector6 values
        // are the counts 5 and 6.
        Assert.True(devices.currentDeviceLoadChart(ref live, T0, T0, true));
        Assert.Equal(new[] { 5.0, 6.0 }, new[] { ys(live, "detector5")[0], ys(live, "detector6")[0] });
    }
}
