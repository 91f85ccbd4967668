/*
 * Describes a memory range by base address, uint size and uint protection value.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop.MemoryRecords
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct MemoryRegion
    {
        public IntPtr BaseAddress;
        public uint RegionSize;
        public uint Protection;
    }
}
