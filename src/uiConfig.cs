/*
 * Holds the device's user-interface settings and converts them to and from a 41-byte command
 * packet with command id 12. parseBuffer copies each setting out of a received packet at a fixed
 * offset and rewrites some device-name prefixes on the way. create writes the public fields back
 * to the same offsets after createCommand fills the header, then sends the packet over the DugsUsb
 * link. Both methods share the offset constants, so a field moved in one must move in the other.
 * getDeviceName turns the stored name bytes into a string cut at the first null.
 */
using System;

public class uiConfig : dugsCommand
{
    private const byte uiCommandId = 12;
    private const byte defaultVolume = 0;

    //display unit options:
    public const byte displayUnitsCps = 0;
    public const byte displayUnitsSeverts = 1;
    public const byte displayUnitsRems = 2;

    //landscape panels
    public const byte screenFlag_time = 1;
    /// <summary>
    /// The screen flags are distinct powers of two, so they can be combined with OR; time plus
    /// graph gives 1 | 4 = 5.
    /// </summary>
    public const byte screenFlag_dose = 2;
    public const byte screenFlag_graph = 4;
    public const byte screenFlag_calibration = 8;

    /// <summary>
    /// Offsets count from the start of the whole packet, header included; the name starts where the
    /// payload begins and spans 21 bytes.
    /// </summary>
    private const int uiDeviceNameOffset = dataOffset;
    public  const int uiDeviceNameSize = 21;
    private const int uiScreenNumberOffset = 32;
    private const int uiScreenNumberSize = 1;
    private const int uiDisplayUnitsOffset = 33;
    private const int uiDisplayUnitsSize = 1;
    private const int uiTemperatureUnitsOffset = 34;
    private const int uiTemperatureUnitsSize = 1;
    private const int uiGpsUnitsOffset = 35;
    private const int uiGpsUnitsSize = 1;
    private const int uiGraphWindowOffset = 36;
    private const int uiGraphWindowSize = 1;
    private const int uiTouchEnableOffset = 37;
    private const int uiTouchEnableSize = 1;
	private const int uiAlarmVolumeOffset = 38;
    private const int uiAlarmVolumeSize = 1;
	private const int uiEnableMotorOffset = 39;
	private const int uiEnableMotorSize = 1;
	private const int uiTimeZoneOffset = 40;
	private const int uiTimeZoneSize = 1;

    /// <summary>
    /// The last field sits at offset 40, so both the outgoing buffer and any packet given to
    /// parseBuffer need at least 41 bytes.
    /// </summary>
    private const int packetSize = 41;

    //member variables
    public byte uiScreenNumber;
    public byte uiDisplayUnits;
    public byte uiTemperatureUnits;
    public byte uiGpsUnits;
    public byte uiGraphSampleWindow;
    public byte uiTouchScreenEnabled;
    public byte[] package = new byte[packetSize];
    public byte[] uiDeviceName = new byte[uiDeviceNameSize];
    public byte uiAlarmVolume;
    public byte uiEnableMotor;
    /// <summary>
    /// This is signed so negative zones survive the byte round trip: -5 is stored as 0xFB (251) by
    /// create and read back as -5 by parseBuffer.
    /// </summary>
    public sbyte uiTimeZone;

    /* constructor */
    public uiConfig()
    {
        /* clear packet buffer */
        Array.Clear(package, 0, packetSize);

        //clear touch ui enabled flag
        uiTouchScreenEnabled = 0;

        this.uiAlarmVolume = defaultVolume;

        /* set command's type */
        commandId = uiCommandId;

        /* set command's timeout */
        timeout_ms = timeoutDefault_ms;
    }

    public string getDeviceName()
    {
        //clip device name at its null terminator
        string test = System.Text.Encoding.ASCII.GetString(uiDeviceName);
        int termLocation = test.IndexOf('\0');
        Console.WriteLine("Position: {0} String: {1}\n",termLocation, (termLocation <= 0) ? test : test.Substring(0, termLocation));
        // IndexOf gives -1 when no null exists. That case and a null in the very first byte both
        // return the full 21-character string, nulls included.
        if (termLocation > 0)
            return test.Substring(0, termLocation);
        else
            return test;

    }

    /* get methods */
    public override void parseBuffer(byte[] packet)
    {
        Array.Copy(packet, uiDeviceNameOffset, uiDeviceName, 0, uiDeviceNameSize);

        // Names beginning with AM801 or AM806 are rewritten. The first two bytes become PM (for 1)
        // or RM (for 6) and the rest shifts left by three, so AM801-ABC becomes PM-ABC.
        if (uiDeviceName[0] == 'A' && uiDeviceName[1] == 'M' && uiDeviceName[2] == '8' && uiDeviceName[3] == '0' &&
                (uiDeviceName[4] == '1' || uiDeviceName[4] == '6'))
        {
            uiDeviceName[0] = (byte)((uiDeviceName[4] == '1') ? 'P' : 'R');
            uiDeviceName[1] = (byte)'M';
            // Copying upward in place works because each source byte at i + 3 is read before
            // anything overwrites it; the last read is index 20, the final byte of the name.
            for (uint i = 2; i < 18; ++i)
            {
                uiDeviceName[i] = uiDeviceName[i + 3];
            }

            // The three bytes freed at the end by the shift are zeroed, so no leftover characters
            // trail the shortened name.
            for (uint i = 18; i < uiDeviceNameSize; ++i)
            {
                uiDeviceName[i] = 0;
            }

        }

        uiScreenNumber = packet[uiScreenNumberOffset];
        uiDisplayUnits = packet[uiDisplayUnitsOffset];
        uiTemperatureUnits = packet[uiTemperatureUnitsOffset];
        uiGpsUnits = packet[uiGpsUnitsOffset];
        uiGraphSampleWindow = packet[uiGraphWindowOffset];
        uiTouchScreenEnabled = packet[uiTouchEnableOffset];       
        uiAlarmVolume = packet[uiAlarmVolumeOffset];
        uiEnableMotor = packet[uiEnableMotorOffset];
		uiTimeZone = (sbyte)(packet[uiTimeZoneOffset]);
    }

    /// <summary>
    /// The flags byte is OR-ed into the command id in the header, e.g. flags 0x80 with id 12 gives
    /// 0x8C. The timeout is reset on every send.
    /// </summary>
    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        //create command
        createCommand(ref package, sourceId, (byte)(uiCommandId | flags), protocolVersion);

        //copy device name to packet
        Array.Copy(uiDeviceName, 0, package, uiDeviceNameOffset, uiDeviceNameSize);

        //fill device config specific data
        package[uiScreenNumberOffset] = uiScreenNumber;
        package[uiDisplayUnitsOffset] = uiDisplayUnits;
        package[uiTemperatureUnitsOffset] = uiTemperatureUnits;
        package[uiGpsUnitsOffset] = uiGpsUnits;
        package[uiGraphWindowOffset] = uiGraphSampleWindow;
        package[uiTouchEnableOffset] = uiTouchScreenEnabled;
        package[uiAlarmVolumeOffset] = uiAlarmVolume;
        package[uiEnableMotorOffset] = uiEnableMotor;
        package[uiTimeZoneOffset] = (byte)uiTimeZone;

        //set command time-out
        timeout_ms = timeoutDefault_ms;

        //send packet
        dugsUsb.send(package, packetSize);
    }
}
