/*
 * Checks how the program packs and reads firmware and calibration packages: ZipArchive's listing
 * and reading of zip entries, and createCalibrationFile's output for each device type, read back
 * with SharpZipLib. Package dates come from dateOf, which runs the form's upgradeTypeCheck on the
 * UI thread and reads the date it leaves in a private field.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using RensaTor;
using Xunit;
using Types = DugsDevice.DugsDeviceTypes;

/// <summary>Update and calibration packages, as updateDevice takes them.</summary>
[Collection("program")]
public class FirmwareFileTests
{
    private readonly ProgramFixture program;

    public FirmwareFileTests(ProgramFixture fixture)
    {
        program = fixture;
    }

    static byte[] readAll(Stream s)
    {
        // Copies the rest of the stream into memory; the callers pass entry streams that end where
        // the entry ends.
        using (var m = new MemoryStream()) { s.CopyTo(m); return m.ToArray(); }
    }

    [Fact]
    public void ZipArchiveListsTheFileEntriesInOrderAndReadsEach()
    {
        string path = Path.Combine(ProgramFixture.Temp, "entries.zip");
        using (var zip = new ZipOutputStream(File.Create(path)))
        {
            // dir/ is a directory entry written with no data, so the listing must leave it out and
            // keep b.bin before dir/a.txt.
            foreach (string name in new[] { "b.bin", "dir/", "dir/a.txt" })
            {
                zip.PutNextEntry(new ZipEntry(name));
                byte[] data = Encoding.ASCII.GetBytes("data of " + name);
                if (!name.EndsWith("/")) zip.Write(data, 0, data.Length);
            }
        }
        using (ZipArchive archive = ZipArchive.OpenOnFile(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            Assert.Equal(new[] { "b.bin", "dir/a.txt" }, archive.FileNames);
            Assert.All(archive.Files, f => Assert.Equal("data of " + f.Name, Encoding.ASCII.GetString(readAll(f.GetStream(FileMode.Open, FileAccess.Read)))));
            // A name that is not in the archive gives null.
            Assert.Null(archive.GetFile("c.bin"));
        }
    }

    /// <summary>The date updateADevice takes from a package's name (upgradeTypeCheck).</summary>
    DateTime dateOf(string fileName)
    {
        // upgradeTypeCheck leaves its result in calibrationDateTime, so both run in one UI call.
        return program.Ui(() => { program.Form.upgradeTypeCheck(fileName); return program.Field<DateTime>("calibrationDateTime"); });
    }

    [Fact]
    public void FactoryCalibrationOfEachAcceptedTypeIsAPackageUpdateDeviceTakesWithTheFactoryDate()
    {
        foreach (Types type in new[] { Types.dugsDeviceAse, Types.dugsDeviceHighDoseAse, Types.dugsDeviceFalconAse, Types.dugsDeviceFalconHighDoseAse, Types.dugsDeviceRase })
        {
            // Adding the type to the id gives each type's device an id of its own.
            var device = new DugsDevice { id = 0x0f070000 + (uint)type, deviceType = type };
            string name = program.Ui(() => program.Form.createCalibrationFile(device, null));
            byte[] block;
            if (type == Types.dugsDeviceRase)
            {
                // as restoreToFactoryCalibrationButton_Click: the zip beside the returned .bin
                string bin = name;
                // The returned name is the .bin; the zip beside it must hold one entry whose bytes
                // equal that file.
                name = name.Replace(".bin", ".zip");
                using (ZipArchive zip = ZipArchive.OpenOnFile(name, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.Equal(new[] { "a0003e800_calPmt.bin" }, zip.FileNames);
                    block = readAll(zip.Files.Single().GetStream(FileMode.Open, FileAccess.Read));
                }
                Assert.Equal(File.ReadAllBytes(bin), block);
            }
            else
            {
                Assert.EndsWith("_upgrade.tgz", name);
                using (var tar = new TarInputStream(new GZipInputStream(File.OpenRead(name)), Encoding.ASCII))
                {
                    Assert.Equal("calPmt.bin", tar.GetNextEntry().Name);
                    block = readAll(tar);
                    Assert.Null(tar.GetNextEntry());
                }
            }
            // eight header words, then the interpolation pairs whose count is word 7
            int pairs = (block[28] << 24) | (block[29] << 16) | (block[30] << 8) | block[31];
            Assert.Equal((8 + 2 * pairs) * 4, block.Length);
            DateTime date = dateOf(name);
            // A factory package must carry resetToFactoryDateTime, and that date must differ from
            // the epoch.
            Assert.Equal(program.Field<DateTime>("resetToFactoryDateTime"), date);
            Assert.NotEqual(program.Field<DateTime>("unixEpochTime"), date);
        }

        // a unit's own calibration is dated now; a type that cannot be calibrated gets no file
        var ase = new DugsDevice { id = 0x0f070100, deviceType = Types.dugsDeviceAse };
        // Passing a CalibrationInfo instead of null makes the file the unit's own calibration.
        string own = program.Ui(() => program.Form.createCalibrationFile(ase, new CalibrationInfo { device = ase }));
        Assert.InRange(dateOf(own), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddSeconds(1)); // dateTime2time_t rounds to the second
        var hub = new DugsDevice { id = 0x0f070101, deviceType = Types.dugsDeviceHub };
        // A hub gets an empty name in place of a file.
        Assert.Equal("", program.Ui(() => program.Form.createCalibrationFile(hub, null)));
    }
}
