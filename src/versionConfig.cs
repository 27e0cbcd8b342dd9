/*
 * Carries six firmware component versions, each a 5-byte field, in a 41-byte packet with command
 * id 24. The fields lie back to back from the payload start through offset 40, in the same order
 * in parseBuffer and create. parseBuffer copies each field out of a received packet. create writes
 * the public arrays into the buffer after createCommand builds its header, then sends it.
 */
using System;

public class versionConfig : dugsCommand
{
    private const byte versionCommandId = 24;
    private const int aseParserOffset = dataOffset;
    private const int versionSize = 5;
    private const int sensorOffset = 16;
    private const int fileSystemOffset = 21;
    private const int linuxOffset = 26;
    private const int ubootOffset = 31;
    private const int ublOffset = 36;
    /// <summary>
    /// The last field starts at 36 and ends at 40, so a received packet shorter than 41 bytes makes
    /// Array.Copy throw.
    /// </summary>
    private const int packageSize = 41;

    public byte[] aseParserVersion = new byte[versionSize];
    public byte[] sensorVersion = new byte[versionSize];
    public byte[] fileSystemVersion = new byte[versionSize];
    public byte[] linuxVersion = new byte[versionSize];
    public byte[] ubootVersion = new byte[versionSize];
    public byte[] ublVersion = new byte[versionSize];
    public byte[] package = new byte[packageSize];

    /* constructor */
    public versionConfig()
    {
        commandId = versionCommandId;

        //clear fields
        Array.Clear(aseParserVersion, 0, versionSize);
        Array.Clear(sensorVersion, 0, versionSize);
        Array.Clear(fileSystemVersion, 0, versionSize);
        Array.Clear(linuxVersion, 0, versionSize);
        Array.Clear(ubootVersion, 0, versionSize);
        Array.Clear(ublVersion, 0, versionSize);
    }

    /* get methods */
    public override void parseBuffer(byte[] packet)
    {
        // Bytes are copied raw with no terminator or format check, so whatever the device sends in
        // each 5-byte slot is kept as is.
        Array.Copy(packet, aseParserOffset, aseParserVersion, 0, versionSize);
        Array.Copy(packet, sensorOffset, sensorVersion, 0, versionSize);
        Array.Copy(packet, fileSystemOffset, fileSystemVersion, 0, versionSize);
        Array.Copy(packet, linuxOffset, linuxVersion, 0, versionSize);
        Array.Copy(packet, ubootOffset, ubootVersion, 0, versionSize);
        Array.Copy(packet, ublOffset, ublVersion, 0, versionSize);
    }

    public override void create(ref SymeRio.DugsUsb dugsUsb, byte flags)
    {
        // The header is built first and the version bytes are then copied into the same buffer, so
        // the packet sent holds whatever the six arrays contain, zeros unless set.
        createCommand(ref package, sourceId, (byte)(versionCommandId | flags), protocolVersion);
        //fill device config specific data
        Array.Copy(aseParserVersion, 0, package, aseParserOffset, versionSize);
        Array.Copy(sensorVersion, 0, package, sensorOffset, versionSize);
        Array.Copy(fileSystemVersion, 0, package, fileSystemOffset, versionSize);
        Array.Copy(linuxVersion, 0, package, linuxOffset, versionSize);
        Array.Copy(ubootVersion, 0, package, ubootOffset, versionSize);
        Array.Copy(ublVersion, 0, package, ublOffset, versionSize);
        //set command time-out
        timeout_ms = timeoutDefault_ms;

        //send packet
        dugsUsb.send(package, packageSize);
    }
}
