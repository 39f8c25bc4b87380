/*
 * Gets the shell icon for a file path through the Windows SHGetFileInfo call and wraps the handle
 * it returns in a System.Drawing.Icon. GetFileIcon passes a ShFileInfo record to the native call,
 * which fills it, and then reads its icon handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace PriroTor.Utils
{
    internal class FileIconHelper
    {
        private enum FileInfoFlags : uint
        {
            LargeIcon = 272,
            SmallIcon = 273
        }

        /// <summary>
        /// Sequential layout keeps the fields in the order of the native record the shell fills;
        /// the two strings are inline buffers of 260 and 80 characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct ShFileInfo
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;

            /// <summary>
            /// The argument is never read; the constructor only sets every field to zero or empty.
            /// </summary>
            public ShFileInfo(bool init)
            {
                hIcon = IntPtr.Zero;
                iIcon = 0;
                dwAttributes = 0;
                szDisplayName = "";
                szTypeName = "";
            }
        }

        [DllImport("Shell32.dll", EntryPoint = "SHGetFileInfo")]
        private static extern int SHGetFileInfo(string pszPath, uint dwFileAttributes, out FileIconHelper.ShFileInfo psfi, uint cbFileInfo, FileIconHelper.FileInfoFlags uFlags);
  
        /// <summary>
        /// path must be a string because it is cast before the call, and largeIcon chooses between
        /// the two size flags.
        /// </summary>
        public static Icon GetFileIcon(object path, bool largeIcon)
        {
            FileIconHelper.ShFileInfo shFileInfo = new FileIconHelper.ShFileInfo(true);
            // The record's size is passed so the native call knows how large the buffer is.
            int cbFileInfo = Marshal.SizeOf(shFileInfo);
            FileInfoFlags flags;
            if (largeIcon)
            {
                flags = FileIconHelper.FileInfoFlags.LargeIcon;
            }
            else
            {
                flags = FileIconHelper.FileInfoFlags.SmallIcon;
            }
            FileIconHelper.SHGetFileInfo((string)path, 256u, out shFileInfo, (uint)cbFileInfo, flags);
            Icon result = Icon.FromHandle(shFileInfo.hIcon);
            return result;
        }
    }
}
