using System;

namespace dugsClient
{
    /// <summary>
    /// Device status event (id 0x40), sent by the device and never acknowledged. It carries the
    /// deviceEventN header: event type 11, time stamp 12 to 15, latitude 16, longitude 20,
    /// battery 24 and link status 25.
    /// </summary>
    public class deviceEvent : dugsCommand
    {
        public const byte eventCommandId = 0x40;

        public byte eventType;
        public UInt32 timeStamp;
        public UInt32 latitude;
        public UInt32 longitude;
        public byte batteryLevel_percent;
        public byte commStatus;

        private DateTime unixEpochTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        // packet offsets
        const Int32 eventTypeOffset = dataOffset;
        const Int32 timeStampOffset = eventTypeOffset + 1;
        const Int32 timeStampSize = 4;
        const Int32 latitudeOffset = timeStampOffset + timeStampSize;
        const Int32 longitudeOffset = latitudeOffset + 4;
        const Int32 batteryLevelPercentOffset = longitudeOffset + 4;
        const Int32 commStatusOffset = batteryLevelPercentOffset + 1;

        public deviceEvent()
        {
            commandId = eventCommandId;
        }

        public override void parseBuffer(byte[] packet)
        {
            eventType = packet[eventTypeOffset];
            timeStamp = fetchBigEndianUint32(packet, timeStampOffset, timeStampSize);
            // If no timestamp is received, use the current unix time
            if (timeStamp == 0)
            {
                timeStamp = Convert.ToUInt32((DateTime.UtcNow - unixEpochTime).TotalSeconds);
            }
            latitude = fetchBigEndianUint32(packet, latitudeOffset, 4);
            longitude = fetchBigEndianUint32(packet, longitudeOffset, 4);
            batteryLevel_percent = packet[batteryLevelPercentOffset];
            commStatus = packet[commStatusOffset];
        }
    }
}
