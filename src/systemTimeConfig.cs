/*
 * Sends the current UTC time to the device as six single-byte fields placed after the header:
 * second, minute, hour, day, month and year. The command carries no other arguments and has no
 * parseBuffer override.
 */
using System;
using SymeRio;

public class systemTimeConfig : dugsCommand
{
   const byte systemTimeCommandId      = 0x14;

   //package fields **************************************
   const int secondOffset              = dataOffset;
   const int secondSize                = 1;

   const int minuteOffset              = secondOffset + secondSize;
   const int minuteSize                = 1;

   const int hourOffset                = minuteOffset + minuteSize;
   const int hourSize                  = 1;

   const int dayOffset                 = hourOffset + hourSize;
   const int daySize                   = 1;

   const int monthOffset               = dayOffset + daySize;
   const int monthSize                 = 1;

   const int yearOffset                = monthOffset + monthSize;
   const int yearSize                  = 1;

   const int packageSize               = yearOffset + yearSize;
   //end package fields ********************************

   //raw package
   public byte[] package = new byte[packageSize];

   // This command has no arguments

   public systemTimeConfig()
   {
      commandId = systemTimeCommandId;
   }

   public override void create(ref DugsUsb dugsUsb, byte flags)
   {
      // The clock is read once so all six fields come from the same instant.
      DateTime now = DateTime.UtcNow;

      // Month is written 0-based (month 12 becomes 11) and year as year minus 1900, so the year
      // fits the byte only up to 1900 + 255.
      createCommand(ref package, sourceId, (byte)(systemTimeCommandId | flags));

      package[secondOffset] = (byte)now.Second;
      package[minuteOffset] = (byte)now.Minute;
      package[hourOffset]   = (byte)now.Hour;
      package[dayOffset]    = (byte)now.Day;
      package[monthOffset]  = (byte)(now.Month - 1);
      package[yearOffset]   = (byte)(now.Year - 1900);

      timeout_ms = timeoutDefault_ms;
      dugsUsb.send(package, packageSize);
   }
}
