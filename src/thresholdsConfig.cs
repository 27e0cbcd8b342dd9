using SymeRio;

/// <summary>
/// Layout: nine big-endian four-byte thresholds at 11, temperature at 47, battery percent at 48,
/// and a two-byte status period at 49; 51 bytes in all.
/// </summary>
public class thresholdsConfig : dugsCommand
{
   const int thresholdCommandId = 0x04;

   //package fields **************************************
   const int sensorAlarmOffset = dataOffset;
   public const int numThresholds = 9;

   const int alarmThresholdSize = 4;
   const int sensorAlarmSize = alarmThresholdSize * numThresholds;

   const int temperatureThresholdOffset = sensorAlarmOffset + sensorAlarmSize; // 47
   const int temperatureThresholdSize = 1;

   const int batteryLevelPercentThresholdOffset = temperatureThresholdOffset + temperatureThresholdSize;
   const int batteryLevelPercentThresholdSize = 1;

   const int statusPeriodOffset = batteryLevelPercentThresholdOffset + batteryLevelPercentThresholdSize;
   const int statusPeriodSize = 2;

   const int packetSize = statusPeriodOffset + statusPeriodSize;
   //end of package fields ********************************

   public const uint invalidThreshold = 0xFFFFFFFF;


   const int defaultStatusPeriod_sec = 10;
   const byte defaultBatteryLevelPercentThreshold = 20; //% battery left when we report... 
   /// <summary>
   /// create sends this signed value as a raw byte, so -5 goes out as 0xFB, and parseBuffer casts
   /// it back to the same value.
   /// </summary>
   const sbyte defaultTemperatureThreshold = 20; //20 C or 68 F


   // These fields are used to access args using this class as its own command
   public uint alarmWarning;
   public uint alarmLow;
   public uint alarmMedium;
   public uint alarmHigh;
   public sbyte temperatureThreshold;
   public byte batteryLevelPercentThreshold;
   public ushort statusPeriod_sec; // 0 = no status updates

   //raw package
   public byte[] package = new byte[packetSize];
   public uint[] radCntsPerSecThreshold = new uint[numThresholds]; //cnt/sec

   public thresholdsConfig()
   {
      commandId = thresholdCommandId;

      statusPeriod_sec             = defaultStatusPeriod_sec;
      temperatureThreshold         = defaultTemperatureThreshold;
      batteryLevelPercentThreshold = defaultBatteryLevelPercentThreshold;

      // All nine thresholds start at 0 until a setter or parseBuffer fills them.
      for (int i = 0; i < numThresholds; i++)
      {
         radCntsPerSecThreshold[i] = 0;
      }
   }

   //a new way to do cnt/sec for the firmware version of the device that allows more than 4 thresholds
   public bool  setRadCountsPerSecondThreshold9Alarms (uint threshold1, uint threshold2, uint threshold3, 
                                                       uint threshold4, uint threshold5, uint threshold6, 
                                                       uint threshold7, uint threshold8, uint threshold9)
   {
      //make sure the alarms are consistent
      if (threshold1 > threshold2 || threshold2 > threshold3 || threshold3 > threshold4
                                  || threshold4 > threshold5 || threshold5 > threshold6 
                                  || threshold6 > threshold7 || threshold7 > threshold8
                                  || threshold8 > threshold9)
      {
         return false;
      }

      alarmWarning = threshold1;
      alarmLow = threshold2;
      alarmMedium = threshold4;
      alarmHigh = threshold6;

      radCntsPerSecThreshold[0] = threshold1;
      radCntsPerSecThreshold[1] = threshold2;
      radCntsPerSecThreshold[2] = threshold3;
      radCntsPerSecThreshold[3] = threshold4;
      radCntsPerSecThreshold[4] = threshold5;
      radCntsPerSecThreshold[5] = threshold6;
      radCntsPerSecThreshold[6] = threshold7;
      radCntsPerSecThreshold[7] = threshold8;
      radCntsPerSecThreshold[8] = threshold9;

      return true;
   }

   /// <summary>
   /// Spreads four thresholds over nine slots as 1,2,2,3,3,4,4, followed by two invalid slots. It
   /// follows the same order rule as the nine-alarm setter and changes nothing on failure.
   /// </summary>
   public bool setRadCountsPerSecondThreshold(uint threshold1, uint threshold2, uint threshold3, uint threshold4)
   {
      if (threshold1 > threshold2 || threshold2 > threshold3 || threshold3 > threshold4)
      {
         return false; //return false and dont set if the thresholds are not consistent.
      }

      alarmWarning = threshold1;
      alarmLow = threshold2;
      alarmMedium = threshold3;
      alarmHigh = threshold4;

      radCntsPerSecThreshold[0] = threshold1;
      radCntsPerSecThreshold[1] = threshold2;
      radCntsPerSecThreshold[2] = threshold2;
      radCntsPerSecThreshold[3] = threshold3;
      radCntsPerSecThreshold[4] = threshold3;
      radCntsPerSecThreshold[5] = threshold4;
      radCntsPerSecThreshold[6] = threshold4;

      // the old alarm style does not use the last two alarms, mark them invalid
      radCntsPerSecThreshold[7] = invalidThreshold;
      radCntsPerSecThreshold[8] = invalidThreshold;

      return true;
   }

   public override void parseBuffer(byte[] packet)
   {
      //set the singular fields
      statusPeriod_sec             = (ushort) fetchBigEndianUint32(packet, statusPeriodOffset, statusPeriodSize);
      temperatureThreshold         = (sbyte)  packet[temperatureThresholdOffset];
      batteryLevelPercentThreshold = packet[batteryLevelPercentThresholdOffset];

      //set the expanded alarm field
      for (int i = 0; i < numThresholds; i++)
      {
         // Threshold i sits at 11 + 4i, so the ninth starts at 43.
         radCntsPerSecThreshold[i] = fetchBigEndianUint32(packet, sensorAlarmOffset + (i*alarmThresholdSize), alarmThresholdSize);
      }

      //copy them back into the original style alarm variables
      alarmWarning = radCntsPerSecThreshold[0];
      alarmLow     = radCntsPerSecThreshold[1];
      alarmMedium  = radCntsPerSecThreshold[3];
      alarmHigh    = radCntsPerSecThreshold[5];
   }

   public override void create(ref DugsUsb dugsUsb, byte flags)
   {
      createCommand(ref package, sourceId, (byte)(commandId | flags));

      //set the singular fields
      package[temperatureThresholdOffset]         = (byte)temperatureThreshold;
      package[batteryLevelPercentThresholdOffset] = batteryLevelPercentThreshold;
      setBigEndianUint32(package, statusPeriodOffset, statusPeriodSize, statusPeriod_sec);

      //setup the expanded alarm fields
      for (int i = 0; i < numThresholds; i++)
      {
         setBigEndianUint32(package, sensorAlarmOffset + (i * alarmThresholdSize), alarmThresholdSize, radCntsPerSecThreshold[i]);
      }

      timeout_ms = timeoutDefault_ms;
      dugsUsb.send(package, packetSize);
   }
}
