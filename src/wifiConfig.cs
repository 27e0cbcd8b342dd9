/*
 * Holds wireless network settings and packs them into a 77-byte packet with command id 8. The SSID
 * and security key are fixed-width ASCII fields: the set methods fill them null-padded, and the
 * get methods read them back without trimming. parseBuffer copies every setting out of a received
 * packet at fixed offsets. create writes them back to the same offsets after createCommand builds
 * the header, then sends over DugsUsb.
 */
using System;

public class wifiConfig : dugsCommand
{
    /* securityType codes*/
    public enum securityType : byte { none, wep, wpa, wpa2 };
    /// <summary>
    /// Enum values travel as raw bytes in wirelessSecurityType and wirelessEncryptionType: none is
    /// 0 in both, wpa2 is 3 and tkip is 2.
    /// </summary>
    public enum encryptionType : byte { none, aes, tkip };

    private const byte wifiCommandId = 8;

    private const int ase256KeyLength = 32;

    private const int enableOffset = dataOffset;
    private const int enableSize = 1;
    private const int ssidOffset = 12;
    private const int ssidSize = 30;
    private const int dhcpEnableOffset = 42;
    private const int dhcpEnableSize = 1;
    private const int securityTypeOffset = 43;
    private const int securityTypeSize = 1;
    private const int securityKeyOffset = 44;
    private const int securityKeySize = ase256KeyLength;
    private const int encryptionTypeOffset = 76;
    private const int encryptionTypeSize = 1;
    private const int packageSize = 77;    //dugs packet header + payload bytes

    public byte enable;
    public byte dhcpEnable;
    public byte wirelessSecurityType;
    public byte wirelessEncryptionType;
    public byte[] ssid = new byte[ssidSize];
    public byte[] securityKey = new byte[securityKeySize];
    public byte[] package = new byte[packageSize];

    /* constructor */
    public wifiConfig()
    {
        commandId = wifiCommandId;

        // New instances default to enabled with DHCP on and no security or encryption, so a packet
        // created without further setup carries empty SSID and key fields.
        enable = 1;
        dhcpEnable = 1;
        wirelessSecurityType = (byte)securityType.none;
        wirelessEncryptionType = (byte)encryptionType.none;

        Array.Clear(ssid, 0, ssidSize);
        Array.Clear(securityKey, 0, ase256KeyLength);
    }

    /* set methods */
    public void setSsid(string wifiSsid)
    {
        // Padding to 30 and then copying exactly 30 bytes leaves short names null-filled and cuts
        // long names at 30. Characters outside ASCII become '?', and a null string throws at
        // PadRight.
        Array.Copy(System.Text.Encoding.ASCII.GetBytes(wifiSsid.PadRight(ssidSize, '\0')), 0, ssid, 0, ssidSize);
    }

    /* get methods */
    public string getSsid()
    {
        // Returns all 30 characters, so a short SSID comes back followed by trailing null
        // characters.
        return System.Text.Encoding.ASCII.GetString(ssid);
    }

    /* set methods */
    public void setSecurityKey(string key)
    {
        // Works like setSsid with a 32-byte width: short keys are null-padded and longer ones cut
        // at 32 bytes.
        Array.Copy(System.Text.Encoding.ASCII.GetBytes(key.PadRight(ase256KeyLength, '\0')), 0, securityKey, 0, ase256KeyLength);
    }

    /* get methods */
    public string getSecurityKey()
    {
        return System.Text.Encoding.ASCII.GetString(securityKey);
    }

    /* get methods */
    public override void parseBuffer(byte[] packet)
    {
        // A received packet needs at least 77 bytes, since the encryption type is read from offset
        // 76.
        enable = packet[enableOffset];
        dhcpEnable = packet[dhcpEnableOffset];
        wirelessSecurityType = packet[securityTypeOffset];
        wirelessEncryptionType = packet[encryptionTypeOffset];
        Array.Copy(packet, securityKeyOffset, securityKey, 0, securityKeySize);
        Array.Copy(packet, ssidOffset, ssid, 0, ssidSize);
    }

    public override void create (ref SymeRio.DugsUsb dugsUsb, byte flags) 
	{
        //create command
        createCommand(ref package, sourceId, (byte)(wifiCommandId | flags), protocolVersion);

        package[enableOffset] = enable;
        package[dhcpEnableOffset] = dhcpEnable;
        package[securityTypeOffset] = wirelessSecurityType;
        package[encryptionTypeOffset] = wirelessEncryptionType;
        Array.Copy(securityKey, 0, package, securityKeyOffset, ase256KeyLength);
        Array.Copy(ssid, 0, package, ssidOffset, ssidSize);

        //set command time-out
		timeout_ms = timeoutDefault_ms;
 
		//send packet
        dugsUsb.send (package, packageSize);

    }
}
