/*
 * Lays out a uint Size, two hTlCRhRWCBGRETw7oO.jnsdALalph7mFjCm8g items, five further uint fields
 * and a ushort width and height in sequential order for marshalling.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Interop.ShellRecords
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct NotifyHeader
    {
        public uint Size;
        public hTlCRhRWCBGRETw7oO.jnsdALalph7mFjCm8g PrimaryItem;
        public hTlCRhRWCBGRETw7oO.jnsdALalph7mFjCm8g SecondaryItem;
        public uint Value;
        public uint Attributes;
        public uint Status;
        public uint Reserved;
        public uint Timestamp;
        public ushort Width;
        public ushort Height;
    }
}
