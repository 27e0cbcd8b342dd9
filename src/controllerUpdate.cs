/*
 * Builds and sends the packets of a controller firmware upgrade over a DugsUsb link, and reads the
 * controller's replies. An initiate packet carries the file name and size, numbered file frames
 * carry data with a CRC, and a complete packet ends the transfer. setFileName and fileSize must be
 * set before controllerUpgrade_init, since init copies them into the packet. All sends share one
 * 1520-byte package buffer, so a resend replays whatever the last file frame left there. Each send
 * also sets timeout_ms.
 */
using System;
using System.IO.Ports;
using System.Text;
using SymeRio;

// Upgrades the controller
public class controllerUpdate : dugsCommand
{
    /// <summary>
    /// Set by parseBuffer from the reply's sub-command byte; true only when byte 11 equals
    /// resultAck.
    /// </summary>
    public bool ackReceived;
    // constants
    public const byte controllerUpdateCommandId = 18;
    const Int32 subCommandOffset = dataOffset;
    const Int32 subCommandSize = 1;
    public const Int32 subCommandInitiate = 0;
    public const Int32 subCommandFileFrame = 1;
    public const Int32 subCommandTransferComplete = 2;
    /// <summary>
    /// The complete packet is just the header plus the sub-command byte, so 11 + 1 = 12 bytes are
    /// sent.
    /// </summary>
    const Int32 transferCompletePackageSize = subCommandOffset + subCommandSize;

    const Int32 operandOffset = subCommandOffset + subCommandSize;
    const Int32 operandSize = 81; // 80+1
    const Int32 operationOffset = operandOffset + operandSize;
    const Int32 operationSize = 1;
    public ushort crc;
    public const Int32 operationUpload = 0;
    public const Int32 operationExecute = 1;

    const Int32 fileLengthOffset = operationOffset + operationSize;
    const Int32 fileLengthSize = 4;

    /// <summary>
    /// Initiate layout: name at bytes 12-92, operation at 93 and file length at 94-97, giving 98
    /// bytes sent.
    /// </summary>
    const Int32 transferInitPackageSize = fileLengthOffset + fileLengthSize;

    /// <summary>
    /// A file frame reuses the operand area: frame number at bytes 12-15, frame length at 16-17 and
    /// data from byte 18.
    /// </summary>
    const Int32 frameNumberOffset = operandOffset;
    const Int32 frameNumberSize = 4;
   

    const Int32 frameLengthOffset = operandOffset + frameNumberSize;
    const Int32 frameLengthSize = 2;
    public ushort frameLength;
   
    const Int32 frameDataOffset = frameLengthOffset + frameLengthSize;
    public const Int32 filePacketSizeLarge = 1500;
    const Int32 filePacketSizeSmall = 64;

    public UInt32 frameNumber = 0x00;

    // Large packet = 1500 bytes + header, frameNumber(4), checksum (2), so 1518
    // Small packet = 64 bytes + header, frameNumber(4), checksum(2), so 82

    const Int32 crcPacketSmallOffset = frameDataOffset + filePacketSizeSmall;
    const Int32 crcSize = 2;
    const Int32 transferFileFrameSmallPackageSize = crcPacketSmallOffset + crcSize;

    const Int32 crcPacketLargeOffset = frameDataOffset + filePacketSizeLarge;
    /// <summary>
    /// Large frames always put the CRC at 18 + 1500 = 1518 and send 1520 bytes; this size also sets
    /// the package length.
    /// </summary>
    const Int32 transferFileFrameLargePackageSize = crcPacketLargeOffset + crcSize;

    const Int32 packageSize = transferFileFrameLargePackageSize;
    public UInt32 fileSize = 0;
    public UInt32 rxFrameNumber = 0;
    private byte[] currentFileName = new byte[operandSize];

    public byte[] package = new byte[packageSize];

    /// <summary>
    /// Length of the last file frame sent, so controllerUpgrade_resend replays exactly the same
    /// bytes.
    /// </summary>
    public Int32 lastFramePacketSize = 0;

    public controllerUpdate()
    {
        commandId = controllerUpdateCommandId;
        Array.Clear(package, 0, packageSize);
    }

    public override void parseBuffer(byte[] packet)
    {
        ackReceived = packet[subCommandOffset] == resultAck;
        // Byte 0 holds the packet length; the frame number at bytes 12-15 is read only when that
        // length exceeds 12, otherwise rxFrameNumber keeps its previous value.
        if (packet[packetSizeOffset] > frameNumberOffset)
        {
            rxFrameNumber = fetchBigEndianUint32(packet, frameNumberOffset, frameNumberSize);
        }
    }

    /// <summary>
    /// Padding to 81 characters and then encoding exactly 81 means a short name is zero-filled and
    /// a longer one is cut to its first 81 characters; the ASCII encoder turns non-ASCII characters
    /// into '?'.
    /// </summary>
    public void setFileName(string filename)
    {
        // fill with 80 '\0' and replace initial values with filename
        Encoding.ASCII.GetBytes(filename.PadRight(operandSize, '\0'), 0, operandSize,
            currentFileName, 0);
    }

    public void controllerUpgrade_init(bool useShortTimeout, ref DugsUsb dugsUsb)
    {
        createCommand(ref package, sourceId, commandId, dugsCommand.protocolVersion);
        Array.Copy(currentFileName, 0, package, operandOffset, operandSize);
        package[subCommandOffset] = subCommandInitiate;
        package[operationOffset] = operationUpload;
        setBigEndianUint32(package, fileLengthOffset, fileLengthSize, fileSize);
        // The short timeout applies only to this step; every later send resets timeout_ms to the
        // default.
        timeout_ms = useShortTimeout ? upgradeTimeoutShort_ms : upgradeTimeoutDefault_ms;
        dugsUsb.send(package, transferInitPackageSize);
        // Nothing in this class advances frameNumber after this reset; controllerUpgrade_fileFrame
        // only writes its current value.
        frameNumber = 0;
    }
    public void controllerUpgrade_complete(ref DugsUsb dugsUsb)
    {
        createCommand(ref package, sourceId, commandId, dugsCommand.protocolVersion);

        package[subCommandOffset] = subCommandTransferComplete;
        timeout_ms = upgradeTimeoutDefault_ms;
        // Only the first 12 bytes go out, so frame data left in package is not sent.
        dugsUsb.send(package, transferCompletePackageSize);
    }

    /// <summary>
    /// Folds one byte into a 16-bit CRC accumulator with a byte swap, shifts and XORs instead of a
    /// lookup table. The ushort casts drop bits shifted above bit 15. Feed bytes in order, starting
    /// from 0.
    /// </summary>
    public ushort crc16_add(byte b, ushort acc)
    {
        acc ^= b;
        acc = (ushort)((acc >> 8) | (acc << 8));
        acc ^= (ushort)((acc & 0xff00) << 4);
        acc ^= (ushort)((acc >> 8) >> 4);
        acc ^= (ushort)((acc & 0xff00) >> 5);
        return acc;
    }

    /// <summary>
    /// Resends the last file frame package.
    /// </summary>
    public void controllerUpgrade_resend(ref DugsUsb dugsUsb)
    {
        // Relies on package being unchanged since the last controllerUpgrade_fileFrame; an init or
        // complete call rebuilds its header.
        timeout_ms = upgradeTimeoutDefault_ms;
        dugsUsb.send(package, lastFramePacketSize);
    }

    public void controllerUpgrade_fileFrame(ref DugsUsb dugsUsb, byte[] data, UInt32 packetSize, UInt32 framePacketSize)
    {
        // initialize package
        createCommand(ref package, sourceId, commandId, dugsCommand.protocolVersion);
        timeout_ms = upgradeTimeoutDefault_ms;

        package[subCommandOffset] = subCommandFileFrame;
        setBigEndianUint32(package, frameNumberOffset, frameNumberSize, frameNumber);
        // Only the low 16 bits of packetSize fit in the 2-byte length field.
        setBigEndianUint32(package, frameLengthOffset, frameLengthSize,  packetSize);

        Array.Copy(data, 0, package, frameDataOffset, (long) packetSize);

        // The CRC covers only the packetSize data bytes, not the header or the frame number.
        UInt16 crc = 0;
        for (int i = 0; i < packetSize; i++)
        {
            crc = crc16_add(package[i + frameDataOffset], crc);
        }
        setBigEndianUint32(package, frameDataOffset + (Int32) packetSize, crcSize, crc);
        Console.WriteLine("FrameNumber = {0}  size = {1}\n" ,frameNumber, packetSize);
        if (framePacketSize == filePacketSizeSmall)
        {
            // Small mode sends only the filled part: 30 data bytes give 30 + 18 + 2 = 50, and a
            // full 64-byte frame gives 84.
            lastFramePacketSize = (Int32)packetSize + frameDataOffset + crcSize;
            setBigEndianUint32(package, frameDataOffset + (Int32) packetSize, crcSize, crc);
            dugsUsb.send(package, lastFramePacketSize);
        }
        else
        {
            // Large mode also copies the CRC to the fixed offset 1518 and always sends 1520 bytes,
            // so a short final frame still goes out at full size.
            setBigEndianUint32(package, crcPacketLargeOffset, crcSize, crc);
            dugsUsb.send(package, transferFileFrameLargePackageSize);
            lastFramePacketSize = transferFileFrameLargePackageSize;
        }
    }

    // constants
    public const Int32 upgradeTimeoutDefault_ms = 20000; // total guess
    const Int32 upgradeTimeoutShort_ms = 5000; // total guess

    public const Int32 resultAck = 6;
    public const Int32 resultNak = 21;

    public const Int32 commandResult = 11;
}
