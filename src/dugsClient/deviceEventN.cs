/*
 * Decodes a multi-sensor device event packet into public fields that callers read after parse.
 * These cover event type, timestamp, position, battery, communication and miscellaneous status,
 * and, for up to seven sensors, a count, a dose, an alarm level and a status byte. parseBuffer
 * zeroes the sensor slots beyond the reported count, so the arrays hold no readings from an
 * earlier packet. aveSensors reports the largest readings, and saveToDatabase turns the same
 * fields into one INSERT on tbl_events through the supplied clientDatabase.
 */
using System;
using SymeRio;

namespace dugsClient
{
    public class deviceEventN : dugsCommand
    {
        /// <summary>
        /// Event-type bit flags; alarmMask 0x3c is the four sensor bits 0x04 | 0x08 | 0x10 | 0x20
        /// combined.
        /// </summary>
        enum Enums : int
        {
            eventTypeTemp = 0x01,
            eventTypeBattery = 0x02,
            eventTypeSensor0 = 0x04,
            eventTypeSensor1 = 0x08,
            eventTypeSensor2 = 0x10,
            eventTypeSensor3 = 0x20,
            eventTypeSensorCumulative = 0x40,
            alarmMask = 0x3c
        }

        // command id

        public const byte eventNCommandId = 0x42;

        public const uint highDoseMultiplier = 100;
        public byte eventType;

        public byte highestAlarmLevel;
        public byte batteryLevel_percent;
        public byte commStatus; // bit 0 and bit 1
        public UInt16 miscStatus;
        public UInt32 timeStamp;
        public UInt32 latitude;
        public UInt32 longitude;
        public UInt16 numSensors;
        public byte [] package = new byte[maxPacketSize];

        public byte[] alarmLevel = new byte[maxNumSensors];
        public UInt64 [] sensorValues = new UInt64[maxNumSensors];
        public UInt64 [] dose_nRemsPerHr = new UInt64[maxNumSensors];
        public byte [] sensorStatus = new byte[maxNumSensors];
        /// <summary>
        /// Caps numSensors and sizes the four per-sensor arrays, so a packet that claims more
        /// sensors is read as seven.
        /// </summary>
        public const Int32 maxNumSensors = 7;

        /// <summary>
        /// Used only to turn the current UTC time into seconds since 1970 when a packet carries a
        /// zero timestamp.
        /// </summary>
        private DateTime unixEpochTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        // packet offsets
        const Int32 eventTypeOffset = dataOffset;
        const Int32 eventTypeOffsetSize = 1;
        const Int32 timeStampOffset = eventTypeOffset + eventTypeOffsetSize;
        const Int32 timeStampSize = 4;

        const Int32 latitudeOffset = timeStampOffset + timeStampSize;
        const Int32 latitudeSize = 4;

        const Int32 longitudeOffset = latitudeOffset + latitudeSize;
        const Int32 longitudeSize = 4;
        const Int32 batteryLevelPercentOffset = longitudeOffset + longitudeSize;
        const Int32 batteryLevelPercentSize = 1;

        const Int32 commStatusOffset = batteryLevelPercentOffset + batteryLevelPercentSize;
        const Int32 commStatusSize = 1;

        // 11 = configuration mismatch, 10 = change detected, 01 = discovery, 00 = normal operations}
        const Int32 miscStatusOffset = commStatusOffset + commStatusSize;
        const Int32 miscStatusSize = 2;

        const Int32 numSensorsOffset = miscStatusOffset + miscStatusSize;
        const Int32 numSensorsSize = 1;

        /// <summary>
        /// Header fields end at byte 28 (the sensor count), so per-sensor data starts at byte 29.
        /// </summary>
        const Int32 rawOffset = numSensorsOffset + numSensorsSize;
        const Int32 rawSize = 4;
        const Int32 finalSize = 4;
        const Int32 alarmLevelSize = 1;
        const Int32 sensorStatusSize = 1;
        const Int32 sensorDataSize = 10;

        public deviceEventN()
        {
            commandId = eventNCommandId;

            eventType = 0;
            timeStamp = 0;
            latitude = 0;
            longitude = 0;
            highestAlarmLevel = 0;
            batteryLevel_percent = 0;
            commStatus = 0;
            miscStatus = 0;
            
            clientId = 0;
            numSensors = 0;

            Array.Clear(sensorValues, 0, maxNumSensors);
            Array.Clear(dose_nRemsPerHr, 0, maxNumSensors);
            Array.Clear(sensorStatus, 0, maxNumSensors);
            Array.Clear(alarmLevel, 0, maxNumSensors);
        }

        /// <summary>
        /// Returns the largest count and the largest dose among the first numSensors sensors. Each
        /// is chosen on its own, so the two may come from different sensors: counts 5, 9 and doses
        /// 7, 3 give 9 and 7.
        /// </summary>
        public void aveSensors(out UInt64 cpsAvg, out UInt64 nRemsAvg)
        {
            cpsAvg = sensorValues[0];
            nRemsAvg = dose_nRemsPerHr[0];
            // Starts at 1 because sensor 0 seeds both results; when no sensors were reported,
            // parseBuffer has zeroed slot 0, so both results are 0.
            for (int i = 1; i < numSensors; i++)
            {
                if (sensorValues[i] > cpsAvg)
                {
                    cpsAvg = sensorValues[i];
                }
                if (dose_nRemsPerHr[i] > nRemsAvg)
                {
                    nRemsAvg = dose_nRemsPerHr[i];
                }
            }
        }

        public override void parseBuffer(byte[] packet)
        {
            eventType = packet[eventTypeOffset];

            timeStamp = fetchBigEndianUint32(packet, timeStampOffset, timeStampSize);
            // If no timestamp is received, use the current unix time
            if (timeStamp == 0)
            {
                // Convert.ToUInt32 rounds the fractional seconds to the nearest whole second.
                timeStamp = Convert.ToUInt32((DateTime.UtcNow - unixEpochTime).TotalSeconds);
            }

            latitude = fetchBigEndianUint32(packet, latitudeOffset, latitudeSize);
            longitude = fetchBigEndianUint32(packet, longitudeOffset, longitudeSize);
            batteryLevel_percent = packet[batteryLevelPercentOffset];
            commStatus = packet[commStatusOffset];
            // The two status bytes at 26-27 are read big-endian and narrowed to 16 bits.
            miscStatus = (UInt16)fetchBigEndianUint32(packet, miscStatusOffset, miscStatusSize);
            numSensors = packet[numSensorsOffset];
            // Clamping keeps the per-sensor offsets and array writes within seven slots; a count
            // byte of 9 is read as 7.
            if (numSensors > maxNumSensors)
            {
                numSensors = maxNumSensors;
            }
            // Reset so the maximum below reflects only this packet's sensors.
            highestAlarmLevel = 0;
            // Sensor data is grouped by field: n 4-byte counts, n 4-byte doses, n alarm bytes,
            // then n status bytes. With n = 3: counts 29-40, doses 41-52, alarms 53-55, status
            // 56-58.
            int sensorvaluesOffset = rawOffset;
            // For n = 7 the groups span counts 29-56, doses 57-84, alarms 85-91 and status 92-98,
            // inside the 105-byte maximum.
            int dose_nRemsPerHrOffset = sensorvaluesOffset + (numSensors * rawSize);
            int alarmLevelOffset = dose_nRemsPerHrOffset + (numSensors * finalSize);
            int sensorStatusOffset = alarmLevelOffset + numSensors;
            for (int i = 0; i < maxNumSensors; i++)
            {
                // For sensor i, the status byte is the last byte read, so checking it against
                // packet.Length also covers that sensor's count, dose and alarm. In a truncated
                // packet the missing sensors are zeroed and nothing is read past the end.
                if (i < numSensors && sensorStatusOffset + i < packet.Length)
                {
                    sensorValues [i] = fetchBigEndianUint32(packet, rawOffset + (i * rawSize), rawSize);
                    dose_nRemsPerHr[i] = fetchBigEndianUint32(packet, dose_nRemsPerHrOffset + (i * finalSize), finalSize);
                    alarmLevel[i] = packet[alarmLevelOffset + i];
                    sensorStatus[i] = packet[sensorStatusOffset + i];
                    if (alarmLevel[i] > highestAlarmLevel)
                    {
                        highestAlarmLevel = alarmLevel[i];
                    }
                }
                else
                {
                    // Slots beyond the reported count are cleared so that readings from an earlier
                    // packet do not remain.
                    alarmLevel[i] = 0;
                    sensorValues [i] = 0;
                    dose_nRemsPerHr[i] = 0;
                    sensorStatus[i] = 0;
                }
            }
        }

        public void saveToDatabase(clientDatabase db)
        {
            byte alarmLevelMax = 0;
            string alarmsString = "";
            string sensorVals = "";
            string doseVals = "";
            string sensorStatusStr = "";

            // The number of sensors written comes from db.checkNumSensors, not from the packet;
            // slots beyond numSensors are zeroed below before use.
            UInt16 numSensorsFound = db.checkNumSensors(numSensors);

            for (int i = 0; i < numSensorsFound; i++)
            {
                if (i >= numSensors)
                {
                    alarmLevel[i] = 0;
                    sensorValues[i] = 0;
                    dose_nRemsPerHr[i] = 0;
                    sensorStatus[i] = 0;
                }

                if (alarmLevel[i] > alarmLevelMax)
                {
                    alarmLevelMax = alarmLevel[i];
                }
                
                // The first four sensors go into their own column groups (counts, doses, status,
                // each with a trailing comma). Their alarm levels, and every field of sensors five
                // onward, build up in alarmsString, which is appended only when more than four
                // sensors are recorded.
                if (i < 4)
                {
                    alarmsString += string.Format(",{0}", alarmLevel[i]);
                    sensorVals += string.Format("{0}", sensorValues[i]) + ",";
                    doseVals += string.Format("{0}", dose_nRemsPerHr[i]) + ",";
                    sensorStatusStr += "" + sensorStatus[i] + ",";
                }
                else
                {
                    alarmsString += string.Format(",{0},{1},{2},{3}", alarmLevel[i], sensorValues[i], dose_nRemsPerHr[i], sensorStatus[i]);
                }
            }
            // With two sensors, counts 10 and 20, doses 5 and 6, highest alarm 2 and status 0 and
            // 1, the middle reads 10,20,5,6,2,0,1 and is followed by battery, comm status, misc
            // status and timestamp. sourceId goes in as eight quoted hex digits and latitude and
            // longitude as signed ints.
            string query = string.Format("INSERT INTO  `tbl_events` VALUES(NULL,'{0:x8}',{1},{2},{3},{4}{5}{6},{7}{8},{9},{10},{11}{12})", sourceId, eventType, (int) latitude,
                (int) longitude, sensorVals, doseVals, alarmLevelMax, sensorStatusStr, batteryLevel_percent, commStatus,
                miscStatus, timeStamp, numSensorsFound <= 4 ? "" : alarmsString);

            db.executeQuery(query);
        }
    }
}
