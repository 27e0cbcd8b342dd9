using System;
using System.Windows;
using System.IO.Ports;
using SymeRio;

// It sends a range of times to retrieve from the data log
//  And gets a timestamp for the actual data returned
//  so the software knows when it's done because it doesn't know how many records to expect
public class requestDataLog : dugsCommand
{
    /// <summary>
    /// Starts with request code 0 (allEventData) and a zero range, so each field holds a known
    /// value before the first send.
    /// </summary>
    public requestDataLog()
    {
        this.commandId = requestDataLogCommandId;
        this.requestDataCommand = allEventData;
        this.eventType = 0;
        this.timeStamp = 0;
        this.latitude = 0;
        this.longitude = 0;
        this.alarmLevel = 0;
        this.batteryLevel_percent = 0;
        this.miscStatus = 0;
        this.clientId = 0;
        this.rawSensorValue = 0;
        this.finalSensorValue = 0;
        this.oldest = 0;
        this.newest = 0;
        this.alarmOnly = 0;
        this.finished = false;
        this.busy = false;
    }
    public override void parseBuffer(byte[] packet)
    {
        // A zero timestamp marks the end of the log. A reply to a cancel request also ends the
        // exchange, whatever timestamp it carries.
        timeStamp = fetchBigEndianUint32(packet, timeStampOffset, timeStampSize);
        finished = ((0 == timeStamp) || (requestDataCommand == cancelRequest));
        // The timestamp field doubles as a status word. 0xfffffffe means the packet holds the log
        // range, and 0xffffffff means the device is busy.
        rangeAvailable = (dataLogRangeAvailable == timeStamp);
        busy = (dataLogBusy == timeStamp);
        if (rangeAvailable)
        {
            // Range replies reuse bytes 15 and 19, the same positions that hold latitude and
            // longitude in an event reply.
            rangeOldest = fetchBigEndianUint32(packet, oldestOffset, oldestSize);
            rangeNewest = fetchBigEndianUint32(packet, newestOffset, newestSize);
        }
        else if (!finished)
        {
            // A busy device gets a cancel on the next request. Any other record asks for the next
            // one, so the loop goes on until a zero timestamp arrives.
            requestDataCommand = (busy) ? cancelRequest : continuePreviousRequest;
            latitude = fetchBigEndianUint32(packet, latitudeOffset, latitudeSize);
            longitude = fetchBigEndianUint32(packet, longitudeOffset, longitudeSize);
            rawSensorValue = fetchBigEndianUint32(packet, rawSensorValueOffset, rawSensorValueSize);
            finalSensorValue = fetchBigEndianUint32(packet, finalSensorValueOffset, finalSensorValueSize);
            alarmLevel = packet[alarmLevelOffset];
            batteryLevel_percent = packet[batteryLevelPercentOffset];
            // Only two bytes are read, so the value fits in UInt16 without loss.
            miscStatus = (UInt16)fetchBigEndianUint32(packet, miscStatusOffset, miscStatusSize);
        }
        else
        {
            // This is the last command, so kill the comms
            requestDataCommand = 0;
        }
    }
    public override void create(ref DugsUsb dugsUsb, byte flags)
    {
        createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);
        // Request
        package[requestCommandOffset] = requestDataCommand;

        // Fill in End Time
        setBigEndianUint32(package, endTimeOffset, endTimeSize, newest);

        // Fill in Start Time
        setBigEndianUint32(package, startTimeOffset, startTimeSize, oldest);

        // 300000 ms is five minutes per reply.
        timeout_ms = dataLogTimeoutDefault_ms;
        retries = 2;

        // Only the first txPacketSize bytes (20) go out, not the whole 35-byte buffer.
        dugsUsb.send(package, txPacketSize);    // Send the Data Request
    }
    public int getTxPacketSize()
    {
        return txPacketSize;
    }

    /// <summary>
    /// Stores the record parsed last, only if no row with the same device and timestamp already
    /// exists.
    /// </summary>
    public void saveToDatabase(clientDatabase db)
    {
        string query;
        string row2 = ",0,0,0,0";
        bool entryExists = false;
        System.Data.DataTable dt = new System.Data.DataTable();

        // A record counts as a duplicate when it has the same device (eight hex digits) and the
        // same timestamp. Duplicates are never written again.
        query = string.Format("SELECT * FROM tbl_events WHERE deviceId = '{0:x8}' AND timestamp = '{1}'", (int)sourceId, timeStamp);
        db.loadData(query, ref dt);

        if (dt.Rows != null)
        {
            if (dt.Rows.Count > 0)
            {
                entryExists = true;
            }
        }

        if (!entryExists)
        {
            // row2 starts with one group of four zeros and gains one per sensor past the fourth.
            // With numSensors = 6 that makes 3 groups, or 12 extra columns, and they are appended
            // only when numSensors > 4.
            for (int i = 4; i < db.numSensors; i++)
            {
                row2 += ",0,0,0,0";
            }

            // There is no column list, so the order of these values must match the column order of
            // tbl_events exactly.
            query = string.Format("{0} INTO `tbl_events` VALUES(" +
                "{1}," + // this is the eventId
                "'{2:x8}'," +  // This is the deviceId
                "{3}," +   // This is the EventType
                "{4}," +   // This is the latitude
                "{5}," +   // This is the longitude
                "{6}," +    // This is the raw sensor value
                "0,0,0," +
                "{7}," +    // This is the final sensor value
                "0,0,0," +

                "{8}," +    // Alarm Value
                "0,0,0,0," +
                "{9}," +   // Battery Percent
                "0," +

                "{10}," +     // Status bits
                "{11}{12})",  // Timestamp and the extra sensor columns
                (entryExists ? "REPLACE" : "INSERT"), // Column Value (Replace works because the primary key is deviceId +  timestamp)
                (entryExists ? dt.Rows[0]["eventID"] : "NULL"), // Left Value
                sourceId,  // Column Value
                ((int)Enums.eventTypeSensor0), // Column Value
                (Int32)latitude, // Column Value
                (Int32)longitude, // Column Value
                rawSensorValue,
                finalSensorValue,
                alarmLevel, // Column Value
                batteryLevel_percent, // Column Value
                miscStatus, // Column Value
                timeStamp, // Column Value
                (db.numSensors <= 4) ? "" : row2  // Column Value
                );

            db.executeQuery(query);

        }
    }

    enum Enums
    {
        eventTypeTemp = 0x01,
        eventTypeBattery = 0x02,
        eventTypeSensor0 = 0x04,
        eventTypeSensor1 = 0x08,
        eventTypeSensor2 = 0x10,
        eventTypeSensor3 = 0x20,
        /// <summary>
        /// Covers the four sensor bits, giving 0x3C.
        /// </summary>
        alarmMask = eventTypeSensor0
            | eventTypeSensor1
            | eventTypeSensor2
            | eventTypeSensor3
    }

    /// Public Variables
    public byte requestDataCommand = 0;

    public byte alarmOnly = 0;

    public UInt32 oldest = 0;
    public UInt32 newest = 0;

    public UInt32 rangeOldest = 0;
    public UInt32 rangeNewest = 0;

    public bool rangeAvailable = false;
    public bool finished = false;
    public bool busy = false;

    public uint cancelId = 0;
    public uint clearId = 0;        
    
    public byte eventType = 0;
    public byte alarmLevel = 0;
    public byte batteryLevel_percent = 0;

    public UInt16 miscStatus = 0;
    public UInt32 timeStamp = 0;
    public UInt32 latitude = 0;
    public UInt32 longitude = 0;

    public UInt32 rawSensorValue = 0;
    public UInt32 finalSensorValue = 0;

    public byte[] package = new byte[packetSize];

    /// private constants
    const byte requestDataLogCommandId = 0x1E;

    const UInt32 dataLogBusy = 0xffffffff;
    const UInt32 dataLogRangeAvailable = 0xfffffffe;

    // Could be used to request different data than normal. Might be useful to filter
    //  this program doesn't use this at the moment though
    public const byte allEventData = 0x00;            // Returns all available event fields
    public const byte alarmsEventsOnly = 0x01;        // Returns only events in the specified time range, with alarms attached. Useful for finding battery failures and out of temp. events for a particular device
    public const byte continuePreviousRequest = 0x02; // Continue the previous request
    public const byte cancelRequest = 0x03;           // Cancel the previous request
    public const byte clearLogData = 0x04;            // Clear the Data Log file on the device

    public const UInt32 timeStampSuccesFlag = 0x00000000;

    const int dataLogTimeoutDefault_ms = 300000;

    // For Data Log Request command
    const int requestCommandOffset = dataOffset;
    const int requestCommandSize = 1;

    const int endTimeOffset = requestCommandOffset + requestCommandSize;
    const int endTimeSize = 4;
    const int startTimeOffset = endTimeOffset + endTimeSize;
    const int startTimeSize = 4;
    /// <summary>
    /// Request layout: code at 11, end time at 12, start time at 16, for 20 bytes in all.
    /// </summary>
    const int txPacketSize = startTimeOffset + startTimeSize;

    // Data Log Time Stamp offset and size
    const int timeStampOffset = dataOffset;
    const int timeStampSize = 4;

    // Data Log latitude offset and size
    const int latitudeOffset = timeStampOffset + timeStampSize;
    const int latitudeSize = 4;

    // Data Log longitude offset and size
    const int longitudeOffset = latitudeOffset + latitudeSize;
    const int longitudeSize = 4;

    const int rawSensorValueOffset = 23;
    const int rawSensorValueSize = 4;

    const int finalSensorValueOffset = 27;
    const int finalSensorValueSize = 4;

    // Data Log 
    const int alarmLevelOffset = 31;
    const int alarmLevelSize = 1;

    // Data Log
    const int batteryLevelPercentOffset = 32;
    const int batteryLevelPercentSize = 1;

    // Data Log
    const int miscStatusOffset = 33;
    const int miscStatusSize = 2;

    // Packet File
    const int packetSize = 35;

    // Things used to request data log range
    const int oldestOffset = 15;
    const int oldestSize = 4;
    const int newestOffset = 19;
    const int newestSize = 4;
}
