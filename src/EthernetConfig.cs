/*
 * Holds the Ethernet settings of one device and moves them to and from the DUGS packet byte
 * layout. parseBuffer copies a received packet into the public fields, and create writes those
 * fields into the package buffer and sends it. Both methods use the same offset table. Worked
 * offsets: the subnet is at 29, the gateway at 45, primary DNS at 61 and secondary DNS at 77.
 */
using System;

/// <summary>
/// Ethernet settings command (id 6). Layout: enable 11, DHCP 12, then the address, subnet,
/// gateway and two DNS servers as 16-byte ASCII fields from 13, so 13 + 5 × 16 = 93 bytes.
/// </summary>
public class EthernetConfig : dugsCommand
{
    private const byte ethernetCommandId = 6;

    public const int ipAddressSize = 16;
    private const int enableOffset = dataOffset;
    private const int dhcpEnableOffset = 12;
    private const int ipOffset = 13;
    private const int subnetOffset = ipOffset + ipAddressSize;
    private const int gatewayOffset = subnetOffset + ipAddressSize;
    private const int primaryDnsOffset = gatewayOffset + ipAddressSize;
    private const int secondaryDnsOffset = primaryDnsOffset + ipAddressSize;
    private const int packageSize = secondaryDnsOffset + ipAddressSize;    //dugs packet header + payload bytes

    public byte enable;
    public byte dhcpEnable;
    public byte[] ip = new byte[ipAddressSize];
    public byte[] subnet = new byte[ipAddressSize];
    public byte[] gateway = new byte[ipAddressSize];
    public byte[] primaryDns = new byte[ipAddressSize];
    public byte[] secondaryDns = new byte[ipAddressSize];
    public byte[] package = new byte[packageSize];

    /* constructor */
    public EthernetConfig()
    {
        commandId = ethernetCommandId;
        enable = 1;
        dhcpEnable = 1;
    }

    public override void parseBuffer(byte[] packet)
    {
        // The packet must hold at least packageSize (93) bytes, or the index or Array.Copy throws.
        // Values are copied into the existing arrays, so any references callers hold to ip and the
        // others see the new bytes.
        enable = packet[enableOffset];
        dhcpEnable = packet[dhcpEnableOffset];
        Array.Copy(packet, ipOffset, ip, 0, ipAddressSize);
        Array.Copy(packet, subnetOffset, subnet, 0, ipAddressSize);
        Array.Copy(packet, gatewayOffset, gateway, 0, ipAddressSize);
        Array.Copy(packet, primaryDnsOffset, primaryDns, 0, ipAddressSize);
        Array.Copy(packet, secondaryDnsOffset, secondaryDns, 0, ipAddressSize);
    }

    /// <summary>
    /// The flags are ORed into the command id byte: id 6 with flags 0x80 is sent as 0x86. The
    /// header is built first, and then the payload from the enable byte on is filled in.
    /// </summary>
    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        //create command
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);

        package[enableOffset] = enable;
        package[dhcpEnableOffset] = dhcpEnable;
        // Each array is copied as exactly 16 bytes. If a caller has assigned a shorter array to
        // one of these public fields, Array.Copy throws before anything is sent.
        Array.Copy(ip, 0, package, ipOffset, ipAddressSize);
        Array.Copy(subnet, 0, package, subnetOffset, ipAddressSize);
        Array.Copy(gateway, 0, package, gatewayOffset, ipAddressSize);
        Array.Copy(primaryDns, 0, package, primaryDnsOffset, ipAddressSize);
        Array.Copy(secondaryDns, 0, package, secondaryDnsOffset, ipAddressSize);

        //set command time-out
        timeout_ms = timeoutDefault_ms;

        //send packet
        dugsUsb.send(package, packageSize);
    }
}
