/*
 * Declares a P/Invoke binding to the Win32 SetProcessWorkingSetSize function, which sets a
 * process's minimum and maximum working set sizes.
 */
using System;
using System.Runtime.InteropServices;

namespace CysaRix.MSOutlook.PublicFolderWatcher.Utils
{
    internal static class NativeMethods
    {
        /// <summary>
        /// The sizes are IntPtr so they match SIZE_T width in both 32-bit and 64-bit processes, and
        /// the Win32 BOOL result is marshalled to a bool.
        /// </summary>
        [DllImport("kernel32")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetProcessWorkingSetSize(IntPtr hProcess, IntPtr dwMinimumWorkingSetSize, IntPtr dwMaximumWorkingSetSize);
    }
}
