/*
 * Checks the device protocol classes without hardware, in two facts. The first builds each
 * configuration page with create, decodes it into a fresh object with parse, and compares the
 * fields. The second feeds hand-made packets from packet into one DugsCommands and records in a
 * list which handler each one reaches. Both share one static DugsUsb passed by reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using dugsClient;
using SymeRio;
using Xunit;

/// <summary>
/// Packets built by the command classes and routed by DugsCommands.parse, with no device: a
/// DugsUsb that is not connected sends nothing, and each class keeps the packet it built.
/// </summary>
public class ProtocolTests
{
    /// <summary>
    /// Shared by every test in the class; create and parse take it by reference, and the tests
    /// never connect it.
    /// </summary>
    static DugsUsb usb = new DugsUsb();

    [Fact]
    public void ConfigPagesDecodeToTheFieldsTheyWereBuiltFrom()
    {
        // Both id fields get the same value, so the decoded source and the destination read
        // straight from the packet can be checked against one constant.
        var info = new DeviceInfo { sourceId = 0x00AB0123, srcDeviceId = 0x00AB0123, deviceType = DugsDevice.DugsDeviceTypes.dugsDeviceRase,
                                    uniqueId = 0x0102030405060708, sensorType = 3, configStatus = 1 };
        info.create(ref usb);
        var infoBack = new DeviceInfo();
        infoBack.parse(info.package);
        Assert.Equal(new object[] { 0x00AB0123u, DugsDevice.DugsDeviceTypes.dugsDeviceRase, 0x0102030405060708ul, (byte)3, (byte)1 },
                     new object[] { infoBack.srcDeviceId, infoBack.deviceType, infoBack.uniqueId, infoBack.sensorType, infoBack.configStatus });
        // Reads four bytes big-endian at offset 1 of the built packet, the span that packet below
        // leaves at zero ahead of the source in bytes 5 to 8.
        Assert.Equal(0x00AB0123u, infoBack.fetchBigEndianUint32(info.package, 1, 4)); // destination

        var eth = new EthernetConfig { enable = 1, dhcpEnable = 0 };
        Encoding.ASCII.GetBytes("10.0.0.7").CopyTo(eth.ip, 0);
        Encoding.ASCII.GetBytes("8.8.8.8").CopyTo(eth.secondaryDns, 0);
        eth.create(ref usb);
        var ethBack = new EthernetConfig();
        ethBack.parse(eth.package);
        Assert.Equal((byte)0, ethBack.dhcpEnable);
        Assert.Equal(eth.ip, ethBack.ip);
        Assert.Equal(eth.secondaryDns, ethBack.secondaryDns);

        var wifi = new wifiConfig { enable = 1, dhcpEnable = 0, wirelessSecurityType = 3, wirelessEncryptionType = 1 };
        wifi.setSsid("site-net");
        wifi.setSecurityKey("k3y");
        wifi.create(ref usb);
        var wifiBack = new wifiConfig();
        wifiBack.parse(wifi.package);
        // Compared after trimming trailing NULs, so padding in the decoded field does not count
        // against the string that was set.
        Assert.Equal("site-net", wifiBack.getSsid().TrimEnd('\0'));
        Assert.Equal("k3y", wifiBack.getSecurityKey().TrimEnd('\0'));
        Assert.Equal((byte)3, wifiBack.wirelessSecurityType);

        var proxy = new ProxyConfig { enable = 1, authEnable = 1, proxyPort = 8080 };
        proxy.create(ref usb);
        var proxyBack = new ProxyConfig();
        proxyBack.parse(proxy.package);
        Assert.Equal((ushort)8080, proxyBack.proxyPort);

        // the nine-alarm setter gives the four older alarm fields the values the page decodes to
        var thresholds = new thresholdsConfig();
        Assert.True(thresholds.setRadCountsPerSecondThreshold9Alarms(10, 20, 30, 40, 50, 60, 70, 80, 90));
        thresholds.create(ref usb);
        var thresholdsBack = new thresholdsConfig();
        thresholdsBack.parse(thresholds.package);
        // Traced: the four older fields take the first, second, fourth and sixth of the nine
        // values (10, 20, 40, 60), both on the object that was set and on the one decoded from its
        // package.
        Assert.Equal(new[] { 10u, 20u, 40u, 60u }, new[] { thresholds.alarmWarning, thresholds.alarmLow, thresholds.alarmMedium, thresholds.alarmHigh });
        Assert.Equal(new[] { 10u, 20u, 40u, 60u }, new[] { thresholdsBack.alarmWarning, thresholdsBack.alarmLow, thresholdsBack.alarmMedium, thresholdsBack.alarmHigh });

        var mesh = new meshConfig { rfChannel = 11, rfLongSleep_min = 300 };
        mesh.create(ref usb);
        var meshBack = new meshConfig();
        meshBack.parse(mesh.package);
        Assert.Equal(new[] { 11, 300 }, new[] { (int)meshBack.rfChannel, meshBack.rfLongSleep_min });
    }

    static byte[] packet(byte command, uint source, params byte[] payload)
    {
        // Byte 0 is 11 plus the payload length (13 for a two-byte payload). Bytes 5 to 8 hold the
        // source big-endian, byte 9 the command and byte 10 a fixed value. The payload starts at
        // byte 11, and bytes 1 to 4 stay zero.
        var p = new byte[256];
        p[0] = (byte)(11 + payload.Length);
        p[5] = (byte)(source >> 24); p[6] = (byte)(source >> 16); p[7] = (byte)(source >> 8); p[8] = (byte)source;
        p[9] = command;
        p[10] = 0x46;
        payload.CopyTo(p, 11);
        return p;
    }

    [Fact]
    public void ParseRoutesRepliesAcksPushesAndEventsToTheirHandlers()
    {
        var commands = new DugsCommands();
        var seen = new List<string>();
        commands.info.dugsCommandReceived = o => { seen.Add("info " + ((DeviceInfo)o).deviceType); return true; };
        commands.ethernet.dugsCommandReceived = o => { seen.Add("ethernet ack " + ((EthernetConfig)o).dhcpEnable); return true; };
        commands.systemTime.dugsCommandReceived = o => { seen.Add("time"); return true; };
        commands.de.dugsCommandReceived = o => { seen.Add("event " + ((deviceEvent)o).commStatus); return true; };
        commands.deN.dugsCommandReceived = o => { seen.Add("eventN " + ((deviceEventN)o).numSensors + " " + ((deviceEventN)o).sensorValues[0]); return true; };
        commands.ethernet.dugsCommandFailed = o => { seen.Add("failed"); return true; };
        // With the timeout at 20000 ms, the later checkTimeouts(30000) would call
        // dugsCommandFailed unless the ack had stopped the timer; no "failed" in the expected list
        // shows that it did.
        commands.ethernet.timeout_ms = 20000;

        // reply: parsed first; ack of a write: handler without parse, and the failure timer stops
        commands.parse(packet(0x81, 0x00AB0123, 0, 0, 0x01, 0x23, 5), ref usb);
        commands.parse(packet(0x86, 0x00AB0123, 1, 0), ref usb);
        commands.checkTimeouts(30000);
        // an event carries its values; an N-sensor event its sensor readings
        commands.parse(packet(0x40, 0x00AB0123, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 90, 6), ref usb);
        commands.parse(packet(0x42, 0x00AB0123, 4, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 90, 4, 0, 0, 1,
                              0, 0, 0, 200, 0, 0, 0, 7, 0, 0), ref usb);
        // a push from the device (no bit) is parsed and acknowledged, with no call to the handler
        commands.parse(packet(0x14, 0x00AB0123, 1, 2, 3, 4, 5, 6), ref usb);

        Assert.Equal(new[] { "info dugsDeviceHub", "ethernet ack 1", "event 6", "eventN 1 200" }, seen);

        // a command the device sends while it is ignored is dropped
        commands.ignoreDevice = 0x0123;
        commands.parse(packet(0x81, 0x00AB0123, 0, 0, 0x01, 0x23, 5), ref usb);
        Assert.Equal(4, seen.Count);
    }
}
