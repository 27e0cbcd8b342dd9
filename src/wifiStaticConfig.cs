/*
 * Carries a static network setup as five 16-byte, null-terminated byte fields in a 91-byte packet
 * with command id 22. The fields are the device address, subnet mask, gateway and two DNS servers.
 * parseBuffer rebuilds each field from a received packet, stopping at the first null. create
 * copies all five fields back to the same offsets after the header and sends the packet.
 */
using System;

public class wifiStaticConfig : dugsCommand
{
    private const byte wifiStaticCommandId = 22;

    /// <summary>
    /// A value shorter than 16 bytes keeps a null after it, while a full 16-byte value has none.
    /// </summary>
    public const int ipAddressSize = 16;
    private const int deviceIpOffset = dataOffset;
    private const int deviceIpSize = ipAddressSize;
    private const int subnetOffset = 27;
    private const int subnetSize = ipAddressSize;
    private const int gatewayOffset = 43;
    private const int gatewaySize = ipAddressSize;
    private const int primaryDnsOffset = 59;
    private const int primaryDnsSize = ipAddressSize;
    private const int secondaryDnsOffset = 75;
    private const int secondaryDnsSize = ipAddressSize;
    private const int packageSize = 91;    //dugs packet header + payload bytes

    public byte[] package = new byte[packageSize];
    public byte[] deviceIp = new byte[ipAddressSize];
    public byte[] subnet = new byte[ipAddressSize];
    public byte[] gateway = new byte[ipAddressSize];
    public byte[] primaryDns = new byte[ipAddressSize];
    public byte[] secondaryDns = new byte[ipAddressSize];

    /* constructor */
    public wifiStaticConfig()
    {
        commandId = wifiStaticCommandId;
        
        Array.Clear(deviceIp, 0, ipAddressSize);
        Array.Clear(subnet, 0, ipAddressSize);
        Array.Clear(gateway, 0, ipAddressSize);
        Array.Clear(primaryDns, 0, ipAddressSize);
        Array.Clear(secondaryDns, 0, ipAddressSize);
    }

    /* get methods */
    public override void parseBuffer(byte[] packet)
    {
        // Clearing first matters because the loops below copy only up to the first null. Without
        // it, a shorter address would keep the tail of the previous one.
        Array.Clear(deviceIp, 0, ipAddressSize);
        Array.Clear(subnet, 0, ipAddressSize);
        Array.Clear(gateway, 0, ipAddressSize);
        Array.Clear(primaryDns, 0, ipAddressSize);
        Array.Clear(secondaryDns, 0, ipAddressSize);

        for(int i = 0; i < deviceIp.Length && packet[deviceIpOffset+i] != 0; ++i)
        {
            deviceIp[i] = packet[deviceIpOffset+i];
        }

        for (int i = 0; i < subnet.Length && packet[subnetOffset + i] != 0; ++i)
        {
            subnet[i] = packet[subnetOffset + i];
        }

        for (int i = 0; i < gateway.Length && packet[gatewayOffset + i] != 0; ++i)
        {
            gateway[i] = packet[gatewayOffset+i];
        }

        for (int i = 0; i < primaryDns.Length && packet[primaryDnsOffset + i] != 0; ++i)
        {
            primaryDns[i] = packet[primaryDnsOffset + i];
        }

        // When this last field is full, the packet is read up to index 90, so it must then be at
        // least 91 bytes.
        for (int i = 0; i < secondaryDns.Length && packet[secondaryDnsOffset + i] != 0; ++i)
        {
            secondaryDns[i] = packet[secondaryDnsOffset + i];
        }
    }

    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {

        //create command
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);

        // Each field is copied whole, all 16 bytes, so any bytes after a null in these arrays are
        // sent too.
        Array.Copy(deviceIp, 0, package, deviceIpOffset, deviceIpSize);
        Array.Copy(subnet, 0, package, subnetOffset, subnetSize);
        Array.Copy(gateway, 0, package, gatewayOffset, gatewaySize);
        Array.Copy(primaryDns, 0, package, primaryDnsOffset, primaryDnsSize);
        Array.Copy(secondaryDns, 0, package, secondaryDnsOffset, secondaryDnsSize);

        //set command time-out
        timeout_ms = timeoutDefault_ms;

        //send packet
        dugsUsb.send(package, packageSize);

    }
}
