using System;

/// <summary>
/// Device information command (id 0). Layout: device id 11 to 14, device type 15, unique id 16 to
/// 23, sensor type 24, configuration status 25. That is 26 bytes in all. A write sets the
/// device's id to srcDeviceId; a reply carries the device's own id there.
/// </summary>
public class DeviceInfo : dugsCommand
{
    private const byte deviceInfoCommandId = 0;

    private const int srcDeviceIdOffset = dataOffset;
    private const int srcDeviceIdSize = 4;
    private const int deviceTypeOffset = 15;
    private const int uniqueIdOffset = 16;
    private const int uniqueIdSize = 8;
    private const int sensorTypeOffset = 24;
    private const int configStatusOffset = 25;
    private const int packageSize = 26;    //dugs packet header + payload bytes

    public UInt32 srcDeviceId;
    public DugsDevice.DugsDeviceTypes deviceType;
    public UInt64 uniqueId;
    public byte sensorType;
    public byte configStatus;
    public byte[] package = new byte[packageSize];

    /* constructor */
    public DeviceInfo()
    {
        commandId = deviceInfoCommandId;
        srcDeviceId = 0;
        deviceType = DugsDevice.DugsDeviceTypes.dugsDeviceUnknown;
        uniqueId = 0;
        sensorType = 0;
        configStatus = 0;
    }

    public override void parseBuffer(byte[] packet)
    {
        srcDeviceId = fetchBigEndianUint32(packet, srcDeviceIdOffset, srcDeviceIdSize);
        deviceType = (DugsDevice.DugsDeviceTypes)packet[deviceTypeOffset];
        uniqueId = fetchBigEndianUint64(packet, uniqueIdOffset, uniqueIdSize);
        sensorType = packet[sensorTypeOffset];
        configStatus = packet[configStatusOffset];
    }

    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        //create command
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);

        setBigEndianUint32(package, srcDeviceIdOffset, srcDeviceIdSize, srcDeviceId);
        package[deviceTypeOffset] = (byte)deviceType;
        setBigEndianUint64(package, uniqueIdOffset, uniqueIdSize, uniqueId);
        package[sensorTypeOffset] = sensorType;
        package[configStatusOffset] = configStatus;

        //set command time-out
        timeout_ms = timeoutDefault_ms;

        //send packet
        dugsUsb.send(package, packageSize);
    }
}
