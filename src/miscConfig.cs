/*
 * Holds a device configuration packet of 16 one-byte values followed by 20 four-byte values, and
 * keeps typed public fields in step with those raw slots. parseBuffer copies the packet into
 * value8 and value32 and then decodes the fields. create encodes the fields back into the arrays,
 * serialises both arrays into package and sends it. The setters write a field and its slot
 * together. Slots without a typed field keep whatever parseBuffer last stored, so a parse then
 * create round trip carries them back unchanged; on a new object they are zero.
 */
using System;
using SymeRio;

public class miscConfig : dugsCommand
{
   //defaults for alarms 1,2,3,4
   const uint defaultAlarmWarningDose_nRemHr = 2500;   // (Trip1)
   const uint defaultAlarmLowDose_nRemHr     = 5000;   // (Trip2)
   const uint defaultAlarmMediumDose_nRemHr  = 10000;  // (Trip3)
   const uint defaultAlarmHighDose_nRemHr    = 20000;  // (Trip4)
                                                       //defaults in nRem/hr

   //relay local grid: currently only one of the grid is used
   public const byte relayFailed = 1 << 0;
   /// <summary>
   /// setRelaysEnabled maps relay1 to relay4 onto bits 0 to 3, so relay1 and relay3 together give 1
   /// | 4 = 5.
   /// </summary>
   public const byte relayLow    = 1 << 1;
   public const byte relayMedium = 1 << 2;
   public const byte relayHigh   = 1 << 3;

   //relay grid-wide
   public const uint relayGridAllOn = 0xFFFF; //all bits high
   public const byte relayGridPort1 = 1 << 0;
   public const byte relayGridPort2 = 1 << 1;
   public const byte relayGridPort3 = 1 << 2;
   public const byte relayGridPort4 = 1 << 3;


   //list of shifts for relayGrid
   public const int shiftLow      = 4*0;
   /// <summary>
   /// Each shift is a multiple of 4, giving 4-bit groups at bits 0, 4, 8, 12 and 16; relayGridAllOn
   /// (0xFFFF) sets only the first four of those groups.
   /// </summary>
   public const int shiftMed      = 4*1;
   public const int shiftHigh     = 4*2;
   public const int shiftVeryHigh = 4*3;
   public const int shiftFailure  = 4*4;

   const byte miscCommandId = 0x1A;

   //value8 fields ****************************
   const int value8Offset       = dataOffset;
   const int value8Size         = 1;
   public const int numValue8   = 16;

   //value32 fields ****************************
   const int value32Offset      = value8Offset + numValue8*value8Size;
   const int value32Size        = 4;
   public const int numValue32  = 20;

   //value8 usage
   const int relayIndexV8                 = 0;

   const int minRelaySwitchTime_sec       = 1;
   const int daylightSavingsIndex         = 2;
   const int raseScreenBrightness         = 3;
   const int raseGpsEnabled               = 4;

   const int raseAlarmTopScreenEnabledIndex = 5;

   const int totalDoseAlarmEnabledIndex       = 7;
   const int totalDoseAlarmShowThresholdIndex = 8;
   const int lockConfigurationIndex           = 9;
   const int audioConfirmEnabledIndex         = 10;



   //value32 fields for multi-bit values
   const int nonAlarmFilterIndexV32       = 0;
   const int frontScreenSleeptTime_sec    = 1;
   const int topScreenSleepTime_sec       = 2;

   const int miniTotalAlarm1              = 3;
   const int miniTotalAlarm2              = 4;
   const int miniTotalAlarm3              = 5;
   const int miniTotalAlarm4              = 6;

   const int relayPortGridV32             = 7;

   const int serialNumberIndex            = 8;


   /// <summary>
   /// The 64-bit calibration value is split across two 32-bit slots, so 0x100000002 is stored as
   /// high 1 and low 2.
   /// </summary>
   const int calibrateDateHigh            = 9;
   const int calibrateDateLow             = 10;

   //meta data for validation:

   const int numCumulativeAlarms = 4;

   public const int activeCumulativeAlarms = 2;

   const int alarmThresholdSize = 4;

   const int defaultRelaysEnabled = 0;
   const int defaultNonAlarmFilterTime_sec = 64;

   /// <summary>
   /// The total is dataOffset + 16 + 20 * 4 = dataOffset + 96 bytes.
   /// </summary>
   const int packageSize = value32Offset + numValue32 * value32Size;

   //raw package
   public byte[] package = new byte[packageSize];
   public byte[] value8 = new byte[numValue8];
   public uint[] value32 = new uint[numValue32];

   // These fields are used to access args using this class as its own command
   //value8 FIELD CEILING *********************************
   //value8 usage
   public uint relayPortGrid;          // which multi relay ports are enabled (mini delegate mask also) (32 bit value encoded in seperate 4 bits of value32 array)
   public byte relaysEnabled;          // # of local relays enabled for this device
   public bool daylightSavingsEnabled; // whether day light savings is in affect for this device.
   //value32 FIELD CEILING*********************


   public uint nonAlarmFilterTime_sec; // how long alamm have to be on to get considered for alarms
   public bool raseAlarmTopScreenEnabled;
   public bool totalDoseAlarmEnabled;
   public bool totalDoseAlarmShowThreshold;
   public bool lockConfiguration;
   public bool confirmAudioEnabled;
   public uint serialNumber;
   public UInt64 lastCalibrateDate_t;

   //relays that are available
   uint[] relays = { 25000, 50000, 100000, 200000 };
   public uint[] cumulativeAlarmLevels = new uint[numCumulativeAlarms]; //enabled alarm thresholds

   public miscConfig()
   {
      commandId = miscCommandId;

      relaysEnabled = defaultRelaysEnabled;
      // This is taken from the local clock when the object is built, not when create runs.
      daylightSavingsEnabled = DateTime.Now.IsDaylightSavingTime();
      nonAlarmFilterTime_sec = defaultNonAlarmFilterTime_sec;
      raseAlarmTopScreenEnabled = false;
      totalDoseAlarmEnabled = false;
      totalDoseAlarmShowThreshold = false;
      lockConfiguration = false;
      confirmAudioEnabled = false;
      relayPortGrid = 0;
      serialNumber = 0;
      lastCalibrateDate_t = 0;

      Array.Clear(value8, 0, numValue8);
      Array.Clear(value32, 0, numValue32);

      Array.Clear(cumulativeAlarmLevels, 0, numCumulativeAlarms);
   }

   public void setRelaysEnabled(bool relay1, bool relay2, bool relay3, bool relay4)
   {
      // Clearing first means a relay passed as false is turned off rather than kept from an
      // earlier call.
      relaysEnabled = 0;

      if (relay1) relaysEnabled |= relayFailed;
      if (relay2) relaysEnabled |= relayLow;
      if (relay3) relaysEnabled |= relayMedium;
      if (relay4) relaysEnabled |= relayHigh;

      // create does not copy relaysEnabled into value8, so the value sent comes from this slot (or
      // from parseBuffer), not from a direct assignment to the field.
      value8[relayIndexV8] = relaysEnabled; //fill package
   }

   public void setRelayGridEnabled(uint relayGridValue)
   {
      value32[relayPortGridV32] = relayGridValue;
      relayPortGrid = relayGridValue;
   }

   public void setNonAlarmFilterTime_sec(uint value)
   {
      // create does not copy nonAlarmFilterTime_sec into value32, so the filter time reaches the
      // packet only when set through this method or by parseBuffer.
      value32[nonAlarmFilterIndexV32] = value;
      nonAlarmFilterTime_sec = value;
   }


   public override void parseBuffer(byte[] packet)
   {
      // copy packet to command specific memory
      for (int i = 0; i < numValue8; i++)
      {
         value8[i] = packet[value8Offset + i];
      }

      for (int i = 0; i < numValue32; i++)
      {
         // Slot i starts at value32Offset + 4i; for example, the relay grid at index 7 starts at
         // dataOffset + 16 + 28 = dataOffset + 44.
         value32[i] = fetchBigEndianUint32(packet, value32Offset + i * value32Size, value32Size);
      }

      nonAlarmFilterTime_sec            = value32[nonAlarmFilterIndexV32];
      relaysEnabled                     = value8[relayIndexV8];
      // Any nonzero byte reads as true; create writes 1 back, so a stored 2 becomes 1 after a
      // round trip.
      daylightSavingsEnabled            = value8[daylightSavingsIndex]           == 0 ? false : true;
      raseAlarmTopScreenEnabled         = value8[raseAlarmTopScreenEnabledIndex] == 0 ? false : true;
      totalDoseAlarmEnabled             = value8[totalDoseAlarmEnabledIndex]     == 0 ? false : true;
      totalDoseAlarmShowThreshold       = value8[totalDoseAlarmShowThresholdIndex] == 0 ? false : true;
      lockConfiguration                 = value8[lockConfigurationIndex]         == 0 ? false : true;
      confirmAudioEnabled               = value8[audioConfirmEnabledIndex]       == 0 ? false : true;
      
      relayPortGrid                     = value32[relayPortGridV32];

      // The four cumulative alarm levels occupy value32 slots 3 to 6 in order.
      for (int i = 0; i < numCumulativeAlarms; i++)  cumulativeAlarmLevels[i] = value32[miniTotalAlarm1 + i];

      lastCalibrateDate_t               = ((UInt64)value32[calibrateDateHigh] << 32) + value32[calibrateDateLow];

      serialNumber                      = value32[serialNumberIndex];
   }

   public override void create(ref DugsUsb dugsUsb, byte flags)
   {
      // The header is written first; the payload loops below then fill the bytes from value8Offset
      // onward.
      createCommand(ref package, sourceId, (byte)(commandId | flags));

      value8[daylightSavingsIndex]           = daylightSavingsEnabled ? (byte)1 : (byte)0;
      value8[raseAlarmTopScreenEnabledIndex] = raseAlarmTopScreenEnabled ? (byte)1 : (byte)0;
      value8[totalDoseAlarmEnabledIndex]     = totalDoseAlarmEnabled ? (byte)1 : (byte)0;
      value8[lockConfigurationIndex]         = lockConfiguration ? (byte)1 : (byte)0;
      value8[audioConfirmEnabledIndex]       = confirmAudioEnabled ? (byte)1 : (byte)0;

      if (!(totalDoseAlarmEnabled))
      {
         // The show-threshold flag is sent as enabled only when the total dose alarm is enabled;
         // the field itself is cleared here, so the caller also sees false after create.
         totalDoseAlarmShowThreshold = false;
      }
      value8[totalDoseAlarmShowThresholdIndex] = totalDoseAlarmShowThreshold ? (byte)1 : (byte)0;

      for (int i = 0; i < numCumulativeAlarms; i++)  value32[miniTotalAlarm1 + i] = cumulativeAlarmLevels[i];

      value32[relayPortGridV32]                = relayPortGrid;

      value32[calibrateDateHigh]               = (uint)(lastCalibrateDate_t >> 32);
      value32[calibrateDateLow]                = (uint)(lastCalibrateDate_t & 0xFFFFFFFF);

      value32[serialNumberIndex]               = serialNumber;

      for (int i = 0; i < numValue8; i++)
      {
         package[value8Offset + i] = value8[i];
      }

      // Every value32 slot is written, including those with no typed field.
      for (int i = 0; i < numValue32; i++)
      {
         setBigEndianUint32(package, value32Offset + i * value32Size, value32Size, value32[i]);
      }

      timeout_ms = timeoutDefault_ms;
      // The full packageSize bytes are sent whichever slots are in use.
      dugsUsb.send(package, packageSize);
   }
}
