/*
 * Defines the base class that each command type derives from. Every packet starts with an 11-byte
 * header: a length byte, a 4-byte destination id, a 4-byte source id, a command byte and a
 * protocol byte, and command data begins at byte 11. createCommand writes this header into a
 * caller's buffer. getAddress reads the sender back out of a received packet before DugsCommands
 * calls parse, which hands off to the derived parseBuffer. request and the derived sends set
 * timeout_ms, which DugsCommands.checkTimeouts counts down while dugsCommandFailed is set.
 */
using System;
using System.IO.Ports;
using SymeRio;

/// <summary>
/// Every reply and failure handler takes the command object and says whether it handled it.
/// </summary>
public delegate bool dugsCommandReceivedEventHandler(object sender);

/// <summary>
/// Command byte that the ignored device may still send; parse lets it through.
/// </summary>
public static class commandEncrypted
{
    public const byte commandEncEnable = 0xD0;
}

// packet structure
// total packet size
public class dugsCommand
{
    public byte dugsPacketSize;

    // unit specific
    public UInt32 clientId;
    public UInt32 sourceId;
    public UInt32 destId;
    /// <summary>
    /// Raw copy of the four source-id bytes from the last getAddress or setId call.
    /// </summary>
    public byte[] deviceId = new byte[ addressSize ];

    /// <summary>
    /// Source id as eight upper-case hex digits in single quotes; 0x00A1B2C3 gives '00A1B2C3'.
    /// </summary>
    protected string deviceIdStr;
    public byte commandId;
    public byte protocol;
    public dugsCommandReceivedEventHandler dugsCommandReceived;
    /// <summary>
    /// DugsCommands clears this when an acknowledgement arrives. When timeout_ms runs out it clears
    /// it and calls it, so it fires only once.
    /// </summary>
    public dugsCommandReceivedEventHandler dugsCommandFailed;
    public Int32 timeout_ms;
    public Int32 retries;

    // acknowledge request
    public byte[] requestCommand = new byte[ protocolVersionOffset + 1 ];

    // constants

    public const byte protocolVersionHeartBeatNotNeededAnyMore = 6; // hold down heartbeat, no longer needed
    private const byte protocolServer = 1 << 5;
    private const byte protocolPc = 2 << 5;
    private const byte protocolReserved = 1 << 7;
    private const byte protocolVer = 5;	// version 5, protocol uses 5-7
    /// <summary>
    /// On receive only the low four bits are kept, so 0x45 reads back as protocol 5.
    /// </summary>
    private const byte protocolMask = 15;
    /// <summary>
    /// 5 | (2 &lt;&lt; 5) = 5 | 64 = 69, or 0x45.
    /// </summary>
    public const byte protocolVersion = protocolVer | protocolPc;

    public const Int32 maxPacketSize = 105;

    // Commands
    public const byte acknowledgementBit = 128;
    /// <summary>
    /// DugsCommands strips bit 7 and bit 0 before looking up a command by id; a reply to a request
    /// carries both bits, so 0x12 becomes 0x93.
    /// </summary>
    public const byte requestBit = 1;

    // deviceId has form 16bits high, 16 bits low but is seen as 32 bits remotely
    public const Int32 panIdShift = 16; // right shift 16 bits to get high 16 bits
    public const UInt32 panIdMask = 0xffff0000; // mask high bits to get high 16 bits
    /// <summary>
    /// 0x12345678 splits into a high part 0x1234 (shift right 16) and a low part 0x5678.
    /// </summary>
    public const UInt32 deviceIdMask = 0xffff; // mask low bits to get low 16 bits 
    /// <summary>
    /// createCommand always writes this as the source id of outgoing packets.
    /// </summary>
    public const UInt32 broadcastId = 0xffffffff; // broadcast address

    // packet offsets
    public const Int32 packetSizeOffset = 0;
    const Int32 packetSizeSize = 1;

    const Int32 addressSize = 4;

    const Int32 destinationIdOffset = packetSizeOffset + packetSizeSize;
    const Int32 destinationIdSize = addressSize;

    const Int32 sourceIdOffset = destinationIdOffset + destinationIdSize;
    const Int32 sourceIdSize = addressSize;

    public const Int32 commandOffset = sourceIdOffset + sourceIdSize;
    const Int32 commandSize = 1;

    const Int32 protocolVersionOffset = commandOffset + commandSize;
    const Int32 protocolVersionSize = 1;

    /// <summary>
    /// Layout: length at 0, destination 1-4, source 5-8, command 9, protocol 10, so data begins at
    /// 11.
    /// </summary>
    protected const Int32 dataOffset = protocolVersionOffset + protocolVersionSize;

    const Int32 clientIdSize = 2;
    const Int32 macAddrSize = 2;
    const Int32 macAddrOffset = sourceIdOffset + 2;

    // command response timeouts (ms)
    public const Int32 timeoutDefault_ms = 20000;

    public const Int32 defaultRetries = 3;

    private byte[] aesKey = new byte[16];
    private byte[] aesIV = new byte[16];

    /// <summary>
    /// Writes the low size bytes of value, most significant first, filling from the last position
    /// backwards and dropping higher bytes; 0x12345678 with size 2 stores 0x56 0x78.
    /// </summary>
    protected void setBigEndianUint32(byte[] buf, Int32 offset, Int32 size, UInt32 value)
    {
        while(size > 0)
        {
            size -= 1;
            buf [offset + size] = (byte)(value & 0xff);
            value >>= 8;
        }
    }

    protected void setBigEndianUint64(byte[] buf, Int32 offset, Int32 size, UInt64 value)
    {
        while (size > 0)
        {
            size -= 1;
            buf[offset + size] = (byte)(value & 0xff);
            value >>= 8;
        }
    }

    /// <summary>
    /// Reads size bytes, most significant first; sizes 1 to 4 fit, and a larger size shifts the
    /// leading bytes out.
    /// </summary>
    public UInt32 fetchBigEndianUint32(byte[] buf, Int32 offset, Int32 size)
    {
        UInt32 v = 0;
        for( int i = 0; i < size; i++ )
        {
            v <<= 8;
            v |= buf[i + offset];
        }
        return v;
    }

    protected UInt64 fetchBigEndianUint64(byte[] buf, Int32 offset, Int32 size)
    {
        UInt64 v = 0;
        for (int i = 0; i < size; i++)
        {
            v <<= 8;
            v |= buf[i + offset];
        }
        return v;
    }

    public void getAddress(byte[] packet )
    {
        Array.Copy(packet, sourceIdOffset, deviceId, 0, sourceIdSize);
        sourceId = fetchBigEndianUint32(packet, sourceIdOffset, sourceIdSize);
        // clientId is the first two source bytes, the high 16 bits, the same as setId(UInt32)
        // gives; source 0x12345678 yields 0x1234.
        clientId = fetchBigEndianUint32(packet, sourceIdOffset, clientIdSize);
        deviceIdStr = string.Format("'{0:X8}'", sourceId);

        protocol = (byte)(packet[protocolVersionOffset] & protocolMask);
        dugsPacketSize = packet[packetSizeOffset];
    }

    public void getAddress(byte[] packet, out UInt32 sourceAddress, out UInt32 destinationAddress)
    {
        sourceAddress = fetchBigEndianUint32(packet, sourceIdOffset, sourceIdSize);
        destinationAddress = fetchBigEndianUint32(packet, destinationIdOffset, destinationIdSize);
    }

    public byte getCommand(byte[]packet)
    {
        return packet[commandOffset];
    }

    public void setId(byte[] id)
    {
        // id must hold at least four bytes; it is read the same way getAddress reads a packet's
        // source field.
        Array.Copy(id, 0, deviceId, 0, sourceIdSize);
        clientId = fetchBigEndianUint32(id, 0, clientIdSize);
        sourceId = fetchBigEndianUint32(id, 0, sourceIdSize);
        deviceIdStr = string.Format("'{0:X8}'", sourceId);
    }

    public void setId(UInt32 id)
    {
        sourceId = id;
        clientId = (id >> panIdShift) & deviceIdMask;
        deviceIdStr = string.Format("'{0:X8}'", sourceId);
    }

    /// <summary>
    /// DugsCommands calls getAddress before parse, so overrides need not read the ids again.
    /// </summary>
    public virtual void parseBuffer(byte[] packet)
    {
        sourceId = fetchBigEndianUint32(packet, sourceIdOffset, sourceIdSize);
        destId = fetchBigEndianUint32(packet, destinationIdOffset, destinationIdSize);
    }
    /// <summary>
    /// Does nothing here; when answering a request, DugsCommands passes both flag bits to the
    /// override.
    /// </summary>
    public virtual void create(ref DugsUsb dugsUsb, byte flags)
    {
    }

    /// <summary>
    /// A plain write, with neither the request nor the acknowledgement bit.
    /// </summary>
    public void create(ref DugsUsb dugsUsb)
    {
        create(ref dugsUsb, 0);
    }

    /// <summary>
    /// Creates an acknowledgment command and sends it.
    /// </summary>
    /// <param name="dugsUsb">The connection the acknowledgment is sent on.</param>
    public void acknowledge(ref DugsUsb dugsUsb)
    {
        // Goes to sourceId, the sender recorded by the last getAddress, with bit 7 set; unlike
        // request, it sets no timeout.
        createCommand(ref requestCommand, sourceId, (byte)(commandId | acknowledgementBit),
            protocolVersion);
        dugsUsb.send(requestCommand, dataOffset);
    }

    public Int32 acknowledgeSize()
    {
        return dataOffset; 
    }
    public void request(UInt32 destinationId, ref DugsUsb dugsUsb)
    {
        createCommand(ref requestCommand, destinationId, (byte) (commandId | requestBit), protocolVersion);
        // Sets the 20-second timeout, which counts down only once dugsCommandFailed has been set.
        timeout_ms = timeoutDefault_ms;

        dugsUsb.send(requestCommand, dataOffset);
    }

    public void requestEncrypted(UInt32 destinationId, ref DugsUsb dugsUsb)
    {
        createEncryptedCommand(ref requestCommand, destinationId, (byte)(commandId | requestBit), protocolVersion);
        timeout_ms = timeoutDefault_ms;
        dugsUsb.send(requestCommand, dataOffset);
    }

    public Int32 requestSize()
    {
        return dataOffset;
    }

    public void parse(byte[] packet)
    {
        parseBuffer(packet);
    }

    public void createCommand(ref byte[] packet, UInt32 destinationId, byte command, byte protocolVersion = dugsCommand.protocolVersion) 
    {
        // Byte 0 is set to the header size 11 even when more bytes follow; the number of bytes
        // actually sent is passed separately to dugsUsb.send.
        packet[packetSizeOffset] = dataOffset;
        setBigEndianUint32(packet, destinationIdOffset, destinationIdSize, destinationId);
        setBigEndianUint32(packet, sourceIdOffset, sourceIdSize, broadcastId);
        packet[commandOffset] = command;
        packet[protocolVersionOffset] = protocolVersion;
    }

    public void createEncryptedCommand(ref byte[] packet, UInt32 destinationId, byte command, byte protocolVersion) 
    {
        packet[packetSizeOffset] = dataOffset;
        setBigEndianUint32(packet, destinationIdOffset, destinationIdSize, destinationId);
        setBigEndianUint32(packet, sourceIdOffset, sourceIdSize, broadcastId);
        packet[commandOffset] = command;
        packet[protocolVersionOffset] = protocolVersion;
    }

    private enum Enums : int
    {
        eventTypeTemp = 0x01,
        eventTypeBattery = 0x02,
        eventTypeSensor0 = 0x04,
        eventTypeSensor1 = 0x08,
        eventTypeSensor2 = 0x10,
        eventTypeSensor3 = 0x20,
        alarmMask = 0x3c
    }

};
