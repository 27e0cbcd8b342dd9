/*
 * Holds the working state for calibrating one unit: the device, an update file name and option
 * flags, plus lists of figures such as field mRem, count-rate minimum, maximum and totals, nRem
 * totals and sample counts.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace RensaTor {
    public class CalibrationInfo {
        public DugsDevice device;
        public string updateFileName;
        public bool highDoseUnit;
        public bool setToFactoryValues;
        public bool getWifiSettings;
        public bool wifiEnabled;

        public ListViewItem unit; // reference

        // best field mRem values at each salt soak
        public List<double> field_mRem = new List<double>();
        public List<ulong> minCps = new List<ulong>();
        public List<ulong> maxCps = new List<ulong>();
        public List<ulong> totalCps = new List<ulong>();
        public List<ulong> totalnRem = new List<ulong>();
        public List<ulong> numSamples = new List<ulong>();
        public List<ulong> numnRemSamples = new List<ulong>();
        /// <summary>
        /// These indices run from 1 to 6, and numFieldsPerSoak of 7 matches positions 0 through 6.
        /// </summary>
        public const int mRemAveIndex = 1;
        public const int cpsAvgIndex = 2;
        public const int mRemIndex = 3;
        public const int cpsIndex = 4;
        public const int percentError = 5;
        public const int numSamplesIndex = 6;
        public const int numFieldsPerSoak = 7;
    }
}
