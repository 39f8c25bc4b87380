// Stand-in for Microsoft.VisualBasic.Devices.Computer (Debian's Mono has no Microsoft.VisualBasic.dll):
// only FileSystem.RenameFile, which FrmBatch calls; it renames the file on disk for real.
using System;
using System.IO;

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
        public ComputerFileSystem FileSystem { get; } = new ComputerFileSystem();
    }

    public class ComputerFileSystem
    {
        /// <summary>Renames a file in its own folder; newName is a name only, not a path.</summary>
        public void RenameFile(string file, string newName)
        {
            if (string.IsNullOrEmpty(newName) || newName.IndexOfAny(new[] { '/', '\\' }) >= 0)
                throw new ArgumentException("newName must be a file name without a path.", nameof(newName));
            File.Move(file, Path.Combine(Path.GetDirectoryName(file), newName));
        }
    }
}
