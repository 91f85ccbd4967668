/*
 * Carries three paths in declared order, each marshalled as a pointer to a null-terminated UTF-16
 * string.
 */
using System.Runtime.InteropServices;

namespace Interop.TextBuffers
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct DocInfo
    {
		[MarshalAs(UnmanagedType.LPWStr)]
		public string PrimaryPath;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string SecondaryPath;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string TertiaryPath;
    }
}
