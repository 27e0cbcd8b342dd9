/*
 * Encodes and decodes a fixed-layout host-id packet. Its payload follows dataOffset and holds, in
 * order, a 4-byte id, a 71-byte URL, a 6-byte port id and a 21-byte token. The constructor fills
 * in defaults, and setUrl and setToken fill the fixed-width byte fields. create writes every field
 * into package and sends it, and parseBuffer reads the same offsets back.
 */
using System;
using SymeRio;
using System.Text;

public class HostId : dugsCommand
{
   const byte hostIdCommandId   = 2;

   const uint defaultPortId = 0;
   const string defaultUrl = "d1.brarania.net";

   //offsets into package
   const int hostIdOffset       = dataOffset;
   const int hostIdSize         = 4;

   const int urlOffset          = hostIdOffset + hostIdSize;
   const int urlSize            = 71;
   const int portIdOffset       = urlOffset + urlSize;
   const int portIdSize         = 6;

   const int tokenOffset        = portIdOffset + portIdSize;
   public const int tokenSize   = 21;

   /// <summary>
   /// The payload is 4 + 71 + 6 + 21 = 102 bytes, so the packet is dataOffset + 102 bytes.
   /// </summary>
   const int packetSize         = tokenOffset + tokenSize; //last offset + size of that array = total size

   //raw package
   public byte[] package = new byte[packetSize];

   // These fields are used to access args using this class as its own command
   public uint id;
   public uint portId;
   public byte[] url = new byte[urlSize];
   public byte[] token = new byte[tokenSize];

   public HostId()
   {
      commandId = hostIdCommandId;

      id = 0;
      portId = 0;

      this.setUrl(defaultUrl);
      Array.Clear(token, 0, tokenSize);
   }

   public void setToken(string tokenStr)
   {
      // Padding with '\0' and then encoding exactly tokenSize characters truncates longer strings
      // and zero-fills shorter ones: "abc" gives 3 bytes and then 18 zeros.
      Encoding.ASCII.GetBytes(tokenStr.PadRight(tokenSize, '\0'),0, tokenSize, token, 0);
   }

   public void setUrl(string urlStr)
   {
      Encoding.ASCII.GetBytes(urlStr.PadRight(urlSize, '\0'), 0, urlSize, url, 0);
   }

   public override void parseBuffer(byte[] packet)
   {
      id = fetchBigEndianUint32(packet, hostIdOffset, hostIdSize);
      Array.Copy(packet, urlOffset, url, 0, urlSize);
      Array.Copy(packet, tokenOffset, token, 0, tokenSize);
      portId = fetchBigEndianUint32(packet, portIdOffset, portIdSize);
   }

   public override void create(ref DugsUsb dugsUsb, byte flags)
   {
      createCommand(ref package, sourceId, (byte)(hostIdCommandId | flags));
      Array.Copy(url, 0, package, urlOffset, urlSize);
      Array.Copy(token, 0, package, tokenOffset, tokenSize);
      setBigEndianUint32(package, hostIdOffset, hostIdSize, id);
      setBigEndianUint32(package, portIdOffset, portIdSize, portId);
      timeout_ms = timeoutDefault_ms;
      dugsUsb.send(package, packetSize);
   }
}
