/*
 * Wraps a SharpZipLib ZipFile that is opened over a FileStream, and gives name-based access to its
 * file entries. Each ZipFileInfo keeps a reference to the same ZipFile, so its stream only works
 * while the archive has not been disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace RensaTor
{
    /// <summary>
    /// Read-only view of a firmware package: its file entries, in archive order, and a stream for
    /// each.
    /// </summary>
    public class ZipArchive : IDisposable
    {
        private readonly ZipFile zipFile;

        private ZipArchive(ZipFile file)
        {
            zipFile = file;
        }

        public static ZipArchive OpenOnFile(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return new ZipArchive(new ZipFile(new FileStream(path, mode, access, share)));
        }

        public IEnumerable<ZipFileInfo> Files
        {
            // Directory entries are dropped. ToList builds a new snapshot list on every get.
            get { return zipFile.Cast<ZipEntry>().Where(e => e.IsFile).Select(e => new ZipFileInfo(zipFile, e)).ToList(); }
        }

        public IEnumerable<string> FileNames
        {
            // Each enumeration goes through Files again, so it builds a fresh list each time.
            get { return Files.Select(f => f.Name); }
        }

        public ZipFileInfo GetFile(string name)
        {
            ZipEntry entry = zipFile.GetEntry(name);
            // Returns null for a name that is not in the archive.
            return entry == null ? null : new ZipFileInfo(zipFile, entry);
        }

        public void Dispose()
        {
            zipFile.Close();
        }

        public class ZipFileInfo
        {
            private readonly ZipFile zipFile;
            private readonly ZipEntry entry;

            internal ZipFileInfo(ZipFile file, ZipEntry zipEntry)
            {
                zipFile = file;
                entry = zipEntry;
            }

            public string Name
            {
                get { return entry.Name; }
            }

            public Stream GetStream(FileMode mode, FileAccess access)
            {
                // Returns the decompressed input stream of this entry, read from the shared
                // ZipFile.
                return zipFile.GetInputStream(entry);
            }
        }
    }
}
