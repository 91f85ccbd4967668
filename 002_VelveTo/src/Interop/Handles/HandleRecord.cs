/*
 * Packs a MemoryRegion and two pointer-sized handles sequentially, so the region's fields come
 * first when marshalled.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using Interop.MemoryRecords;

namespace Interop.Handles
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct HandleRecord
    {
        public MemoryRegion Region;
        public IntPtr Context;
        public IntPtr Token;
    }
}
