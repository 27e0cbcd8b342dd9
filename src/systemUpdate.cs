/*
 * Builds an update command in a fixed 1500-byte buffer and reads a frame number back from replies.
 * create writes only the header and the operation byte and then sends the whole buffer. Any other
 * payload bytes are whatever the caller has put into the public package array, or zero.
 */
using System;
using SymeRio;

public class systemUpdate : dugsCommand
{
   //package fields **************************************
   const byte systemUpdateCommandId = 0x10;

   const int subCommandOffset  = dataOffset;
   const int subCommandSize    = 1;

   const int operandOffset     = subCommandOffset + subCommandSize;
   const int operandSize       = 81;

   const int operationOffset   = operandOffset + operandSize;
   const int operationSize     = 1;

   /// <summary>
   /// The operand spans 81 bytes from dataOffset + 1, so operation sits at dataOffset + 82 and file
   /// length at dataOffset + 83.
   /// </summary>
   const int fileLengthOffset  = operationOffset + operationSize;

   //this subcommand follows the above
   const int frameNumberOffset = operandOffset;
   /// <summary>
   /// Frame fields reuse the operand area: a 3-byte frame number at operandOffset, with the frame
   /// length right after it.
   /// </summary>
   const int frameNumberSize   = 3;

   const int frameLengthOffset = frameNumberOffset + frameNumberSize;

   public const int filePacketSizeLarge = 1500;
   public const int filePacketSizeSmall = 64;

   const int packageSize       = filePacketSizeLarge;
   //end package fields ********************************

   // These fields are used to access args using this class as its own command
   public uint fileSize;
   public byte operation;
   public string operand;
   public ushort crc;
   public ushort frameLength;
   public uint frameNumber;

   //raw package
   public byte[] package = new byte[filePacketSizeLarge];
	
   public systemUpdate()
   {
      commandId = systemUpdateCommandId;
      Array.Clear(package, 0, filePacketSizeLarge);
   }

   public override void parseBuffer(byte[] packet)
   {
       //small packets
       frameNumber = fetchBigEndianUint32(packet, frameNumberOffset, frameNumberSize);
   }

   public override void create(ref DugsUsb dugsUsb, byte flags)
   {

       createCommand(ref package, sourceId, (byte)(systemUpdateCommandId | flags));
       package[operationOffset] = operation;

       timeout_ms = timeoutDefault_ms;
       dugsUsb.send(package, filePacketSizeLarge);
   }
}
