/*
 * Formats a packed 32-bit GPS coordinate as degrees and decimal minutes. The top bit gives the
 * sign, the next eight bits the degrees, six bits the whole minutes and the low seventeen bits the
 * fractional minute digits. The reserved all-ones value yields an empty string.
 */
using System;

public class Gps {
    private const UInt32 directionBit = 0x80000000;
    private const int degreesShift = 23;
    private const UInt32 degreesMask = 0xff;
    private const int wholeMinutesShift = 17;
    private const UInt32 wholeMinutesMask = 0x3f;
    private const UInt32 fractionalMinutesMask = 0x1ffff;
    public const UInt32 invalidCoordinate = UInt32.MaxValue;

    private const int fractionalMinutesLength = 5; // pad to 5 digits
    public string location(UInt32 gpsCoordinates) {
        String loc = "";
        if (gpsCoordinates != invalidCoordinate) {

            String fractionalMinutes = String.Format("{0}", gpsCoordinates & fractionalMinutesMask);
            // Left-pads the fraction to five digits, so 321 becomes 00321. Values above 99999, up
            // to 131071, keep all six digits.
            while (fractionalMinutes.Length < fractionalMinutesLength) {
               fractionalMinutes = "0" + fractionalMinutes;
            }

            // show 59.321250' instead of .321250
            loc = String.Format("{0}{1}\u00B0 {2}.{3}'",
                (gpsCoordinates & directionBit) == 0 ? "" : "-",
                (gpsCoordinates >> degreesShift) & degreesMask,
                (gpsCoordinates >> wholeMinutesShift) & wholeMinutesMask,
                fractionalMinutes);
        }
        return loc;
    }
}
