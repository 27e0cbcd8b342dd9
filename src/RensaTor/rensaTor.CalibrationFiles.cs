using System.Collections.Generic;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using RensaTor;

namespace RensaTor {
    public partial class rensaTor : System.Windows.Forms.Form {

        /// <summary>
        /// Seconds after the epoch put in the name of a factory-restore file. upgradeTypeCheck
        /// turns it back into resetToFactoryDateTime, which calibrateDateGet writes as 0. The
        /// epoch itself cannot be used, since it means "no date to write".
        /// </summary>
        const ulong resetToFactoryCalibrationDate_sec = 1;

        /// <summary>
        /// Name parts that upgradeTypeCheck looks for: the date follows "S_" and ends at the type
        /// suffix. The Rase name is returned ending in ".bin", and the caller swaps that for
        /// ".zip".
        /// </summary>
        const string calibrationDateTag = "S_";
        const string aseCalibrationFileSuffix = "_upgrade.tgz";
        const string raseCalibrationFileSuffix = "_a0003e800_calPmt";

        /// <summary>
        /// The single entry of each package. A zip entry is sent under its own name, so it is kept
        /// flat and short; a tgz is sent whole as /home/update/local/update.tgz.
        /// </summary>
        const string raseCalibrationEntryName = "a0003e800_calPmt.bin";
        const string aseCalibrationEntryName = "calPmt.bin";

        /// <summary>
        /// Maps a device type to its calibration type, as calibrateCheckBoxSetup pairs them.
        /// </summary>
        private CalibrateDevice calibrationTypeOf(DugsDevice.DugsDeviceTypes deviceType)
        {
            if (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                return CalibrateDevice.miniDX;

            if (deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                || deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse)
                return CalibrateDevice.radDXER;

            return CalibrateDevice.radDX;
        }

        /// <summary>
        /// The fixed curve constants of one calibration type. radDXER uses the radDX interpolation
        /// tables, as tabPageCalculateCalibration_Enter does.
        /// </summary>
        private void calibrationConstants(CalibrateDevice type, out uint lastCps, out double lastInLinearArea_mRem, out int power,
            out uint[] atTable, out uint[] valueTable)
        {
            switch (type)
            {
                case CalibrateDevice.miniDX:
                    lastCps = miniDXLastCpsInLinearArea;
                    lastInLinearArea_mRem = miniDXLastInLinearArea;
                    power = miniDxPower;
                    atTable = miniDxInterpolateAt;
                    valueTable = miniDxInterpolateValue;
                    break;
                case CalibrateDevice.radDXER:
                    lastCps = radDxERLastCpsInLinearArea;
                    lastInLinearArea_mRem = radDxERLastInLinearArea;
                    power = radDxERPower;
                    atTable = radDxInterpolateAt;
                    valueTable = radDxInterpolateValue;
                    break;
                default:
                    lastCps = radDxLastCpsInLinearArea;
                    lastInLinearArea_mRem = radDxLastInLinearArea;
                    power = radDxPower;
                    atTable = radDxInterpolateAt;
                    valueTable = radDxInterpolateValue;
                    break;
            }
        }

        /// <summary>
        /// Sets lowA..highB to the factory curve of the type: a straight line from the origin to
        /// (LastCpsInLinearArea, LastInLinearArea), then mRem = highA * cps^highB with highB the
        /// type's power, meeting the line at LastCpsInLinearArea.
        /// </summary>
        private void setFactoryCalibrationCoefficients(CalibrateDevice type)
        {
            uint lastCps;
            double lastInLinearArea_mRem;
            int power;
            uint[] atTable, valueTable;

            calibrationConstants(type, out lastCps, out lastInLinearArea_mRem, out power, out atTable, out valueTable);

            lowA = lastInLinearArea_mRem / lastCps;
            lowB = 0.0;
            highB = power;
            highA = lastInLinearArea_mRem / System.Math.Pow(lastCps, power);
        }

        /// <summary>
        /// Least-squares straight line mRem = a * cps + b. Both are NaN when the points cannot
        /// define a line.
        /// </summary>
        private void calibrationLinearFit(List<double> cps, List<double> mRem, out double a, out double b)
        {
            double n = cps.Count, sx = 0.0, sy = 0.0, sxx = 0.0, sxy = 0.0;

            for (int i = 0; i < cps.Count; i++)
            {
                sx += cps[i];
                sy += mRem[i];
                sxx += cps[i] * cps[i];
                sxy += cps[i] * mRem[i];
            }

            double d = n * sxx - sx * sx;
            if (n < 2 || d == 0.0)
            {
                a = b = double.NaN;
                return;
            }
            a = (n * sxy - sx * sy) / d;
            b = (sy - a * sx) / n;
        }

        /// <summary>
        /// Least-squares power line mRem = a * cps^b, fitted as a straight line through
        /// (ln cps, ln mRem). All values must be above zero.
        /// </summary>
        private void calibrationPowerFit(List<double> cps, List<double> mRem, out double a, out double b)
        {
            List<double> lnCps = new List<double>();
            List<double> lnmRem = new List<double>();
            double lnA;

            for (int i = 0; i < cps.Count; i++)
            {
                lnCps.Add(System.Math.Log(cps[i]));
                lnmRem.Add(System.Math.Log(mRem[i]));
            }

            calibrationLinearFit(lnCps, lnmRem, out b, out lnA);
            a = System.Math.Exp(lnA);
        }

        /// <summary>
        /// Writes a big-endian 32-bit word, the byte order of every DUGS packet.
        /// </summary>
        private static void putCalibrationWord(byte[] buf, int wordIndex, uint value)
        {
            buf[wordIndex * 4] = (byte)(value >> 24);
            buf[wordIndex * 4 + 1] = (byte)(value >> 16);
            buf[wordIndex * 4 + 2] = (byte)(value >> 8);
            buf[wordIndex * 4 + 3] = (byte)value;
        }

        /// <summary>
        /// A coefficient as IEEE single-precision bits. NaN, a coefficient that was not fitted,
        /// is written as defaultAB so the device keeps its own value.
        /// </summary>
        private static uint calibrationCoefficientWord(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
                return defaultAB;

            return System.BitConverter.ToUInt32(System.BitConverter.GetBytes((float)value), 0);
        }

        /// <summary>
        /// The calibration parameter block, in big-endian 32-bit words:
        /// 0 LastCpsInLinearArea; 1 order of the low curve (linear); 2 lowA, 3 lowB (mRem/hr per
        /// cps, mRem/hr); 4 order of the high curve (the type's power); 5 highA, 6 highB
        /// (mRem/hr = highA * cps^highB); 7 number of interpolation points n; then n pairs of
        /// interpolateAt and interpolateValue. Coefficients are floats or defaultAB.
        /// </summary>
        private byte[] calibrationParameterBlock(CalibrateDevice type)
        {
            uint lastCps;
            double lastInLinearArea_mRem;
            int power;
            uint[] atTable, valueTable;

            calibrationConstants(type, out lastCps, out lastInLinearArea_mRem, out power, out atTable, out valueTable);

            const int headerWords = 8;
            byte[] block = new byte[(headerWords + 2 * atTable.Length) * 4];

            putCalibrationWord(block, 0, lastCps);
            putCalibrationWord(block, 1, linear);
            putCalibrationWord(block, 2, calibrationCoefficientWord(lowA));
            putCalibrationWord(block, 3, calibrationCoefficientWord(lowB));
            putCalibrationWord(block, 4, (uint)power);
            putCalibrationWord(block, 5, calibrationCoefficientWord(highA));
            putCalibrationWord(block, 6, calibrationCoefficientWord(highB));
            putCalibrationWord(block, 7, (uint)atTable.Length);
            for (int i = 0; i < atTable.Length; i++)
            {
                putCalibrationWord(block, headerWords + 2 * i, atTable[i]);
                putCalibrationWord(block, headerWords + 2 * i + 1, valueTable[i]);
            }
            return block;
        }

        /// <summary>
        /// Writes the calibration package for one device into calibrationTempFolderPath and
        /// returns its name. Ase family: "IDS_secs_upgrade.tgz" holding calPmt.bin. Rase:
        /// "IDS_secs_a0003e800_calPmt.bin" is returned, with the zip of the same name holding
        /// a0003e800_calPmt.bin beside it. info null or setToFactoryValues gives the type's factory
        /// curve and the resetToFactoryDateTime marker as date; otherwise lowA..highB must hold the
        /// unit's fit (calculateCalibrationFiles sets them) and the date is now. Other device types
        /// get no file and an empty name.
        /// </summary>
        public string createCalibrationFile(DugsDevice device, CalibrationInfo info)
        {
            bool rase = (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase);
            bool ase = (device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceAse
                || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceHighDoseAse
                || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconAse
                || device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceFalconHighDoseAse);

            // Same list as restoreToFactoryCalibrationButton_Click. An empty name makes
            // updateDevice ask for a file instead of sending anything.
            if (!rase && !ase)
                return string.Empty;

            CalibrateDevice type = calibrationTypeOf(device.deviceType);
            ulong date_sec;

            if (info == null || info.setToFactoryValues)
            {
                setFactoryCalibrationCoefficients(type);
                date_sec = resetToFactoryCalibrationDate_sec;
                // calibrateDateGet compares the date parsed from the name with this, so both are
                // built from the same seconds.
                resetToFactoryDateTime = unixEpochTime.AddSeconds(date_sec);
            }
            else
            {
                date_sec = dateTime2time_t(System.DateTime.UtcNow);
            }

            byte[] block = calibrationParameterBlock(type);

            // Unlike the Update folder this one is created here, since nothing else makes it.
            calibrationTempFolderPath = string.Format("{0}\\Calibration", Constants.RensaTorCommonAppDataDir);
            System.IO.Directory.CreateDirectory(calibrationTempFolderPath);

            // The id is 8 hex digits, which never contain "S_", so the date tag is the last one in
            // the name.
            string baseName = string.Format("{0}\\{1:X8}{2}{3}", calibrationTempFolderPath, device.id, calibrationDateTag, date_sec);

            if (rase)
            {
                string binFileName = baseName + raseCalibrationFileSuffix + ".bin";
                string zipFileName = baseName + raseCalibrationFileSuffix + ".zip";

                System.IO.File.WriteAllBytes(binFileName, block);

                using (ZipOutputStream zipStream = new ZipOutputStream(System.IO.File.Create(zipFileName)))
                {
                    ZipEntry entry = new ZipEntry(raseCalibrationEntryName);
                    entry.DateTime = System.DateTime.Now;
                    entry.Size = block.Length;
                    zipStream.PutNextEntry(entry);
                    zipStream.Write(block, 0, block.Length);
                    zipStream.CloseEntry();
                }
                return binFileName;
            }
            else
            {
                string tgzFileName = baseName + aseCalibrationFileSuffix;

                // The tar stream owns the gzip stream, which owns the file, so one Dispose closes
                // all three in order.
                using (TarOutputStream tarStream = new TarOutputStream(
                    new GZipOutputStream(System.IO.File.Create(tgzFileName)), System.Text.Encoding.ASCII))
                {
                    TarEntry entry = TarEntry.CreateTarEntry(aseCalibrationEntryName);
                    entry.Size = block.Length;
                    entry.ModTime = System.DateTime.UtcNow;
                    entry.TarHeader.Mode = 420; // 0644
                    tarStream.PutNextEntry(entry);
                    tarStream.Write(block, 0, block.Length);
                    tarStream.CloseEntry();
                }
                return tgzFileName;
            }
        }

        /// <summary>
        /// Computes each unit's calibration and writes its file into updateFileName. Units set to
        /// factory values get the factory curve. Otherwise the averages of each point are split
        /// at LastCpsInLinearArea: a straight line below (at least minStraightLinePointsRequried
        /// points) and a power line above (at least minPowerLinePointsRequired points). A curve
        /// with too few points is left at defaultAB, so the device keeps that part.
        /// </summary>
        public void calculateCalibrationFiles()
        {
            foreach (CalibrationInfo uut in unitsToCalibrate)
            {
                CalibrateDevice type = calibrationTypeOf(uut.device.deviceType);

                if (!uut.setToFactoryValues)
                {
                    uint lastCps;
                    double lastInLinearArea_mRem;
                    int power;
                    uint[] atTable, valueTable;
                    List<double> lowCps = new List<double>(), lowmRem = new List<double>();
                    List<double> highCps = new List<double>(), highmRem = new List<double>();

                    calibrationConstants(type, out lastCps, out lastInLinearArea_mRem, out power, out atTable, out valueTable);

                    lowA = lowB = highA = highB = double.NaN;

                    // Repeated points are merged first; null means no point has samples.
                    int[] points = sortField_mRem(uut);
                    if (points != null)
                    {
                        foreach (int p in points)
                        {
                            // Above the first extend-range point the ER readings come from the
                            // third sensor, which is not part of this curve.
                            if (type == CalibrateDevice.radDXER && uut.field_mRem[p] > radDXERextendRange1_mRem)
                                continue;

                            double cps = (double)uut.totalCps[p] / uut.numSamples[p];
                            if (cps <= lastCps)
                            {
                                lowCps.Add(cps);
                                lowmRem.Add(uut.field_mRem[p]);
                            }
                            else
                            {
                                highCps.Add(cps);
                                highmRem.Add(uut.field_mRem[p]);
                            }
                        }
                    }

                    if (lowCps.Count >= minStraightLinePointsRequried)
                        calibrationLinearFit(lowCps, lowmRem, out lowA, out lowB);
                    if (highCps.Count >= minPowerLinePointsRequired)
                        calibrationPowerFit(highCps, highmRem, out highA, out highB);
                }

                uut.updateFileName = createCalibrationFile(uut.device, uut);
                // Same swap as restoreToFactoryCalibrationButton_Click, so the name is the one
                // updateDevice takes.
                if (uut.device.deviceType == DugsDevice.DugsDeviceTypes.dugsDeviceRase)
                    uut.updateFileName = uut.updateFileName.Replace(".bin", ".zip");
            }
        }

        /// <summary>
        /// Sets the calibration date of unitsToCalibrate[unitIndex] and then of each later unit,
        /// through the same misc read and write as after an upload (calibrateDateGet), without
        /// sending a file. The date is now.
        /// </summary>
        public void justSetCalibrationDate(int unitIndex)
        {
            calibrationDeviceIndex = unitIndex;

            if (unitIndex < unitsToCalibrate.Count)
            {
                calibrationDevice = unitsToCalibrate[unitIndex].device;
                calibrationDateTime = unixEpochTime.AddSeconds(dateTime2time_t(System.DateTime.UtcNow));
                calibrateStatus.Text = string.Format("Setting calibration date of {0:X8}", calibrationDevice.id);

                // calibrateDateSetSuccess and the failure handlers end in these, which move on to
                // the next unit.
                upgradeSuccessHandler = new dugsCommandReceivedEventHandler(calibrateDateJustSetNext);
                upgradeFailedHandler = new dugsCommandReceivedEventHandler(calibrateDateJustSetNext);

                dugsCommands.misc.retries = 3;
                dugsCommands.misc.dugsCommandReceived = new dugsCommandReceivedEventHandler(calibrateDateGet);
                dugsCommands.misc.dugsCommandFailed = new dugsCommandReceivedEventHandler(calibrateDateGetFailed);
                dugsCommands.misc.request(calibrationDevice.id, ref dugsUsb);
            }
            else
            {
                // The epoch means no date is pending, as after a failed update.
                calibrationDateTime = unixEpochTime;
                foreach (CalibrationInfo uut in unitsToCalibrate)
                {
                    uut.device.calculatingCalibration = false;
                }
                calibrateStatus.Text = "";
                calibrateDisplayMode(CalibrateDisplayModes.calibrationSetup);
            }
        }

        /// <summary>
        /// Success or failure of one unit's date write; either way the next unit follows.
        /// </summary>
        public bool calibrateDateJustSetNext(object o)
        {
            justSetCalibrationDate(calibrationDeviceIndex + 1);
            return true;
        }
    }

}
