/*
 * Declares a record of file-dialog parameters for native calls: owner and instance handles, title,
 * filter and index, flags, initial directory, file name buffers and their lengths, hook, template
 * name and extended flags.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Interop.DialogParams
{
    /// <summary>
    /// Sequential layout makes declaration order the marshalled field order; CharSet.Auto picks
    /// Unicode or ANSI for the strings by platform.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct OpenFileName
    {
        public uint Size;
        public IntPtr OwnerHandle;
        public IntPtr InstanceHandle;
        public string Title;
        public string Filter;
        public uint FilterIndex;
        public int Flags;
        public string InitialDirectory;
        public uint Reserved;
        public string DefaultExtension;
        public uint CustomFilterLength;
        public string FileName;
        public string FileTitle;
        public uint MaxFile;
        public ushort FileOffset;
        public ushort FileExtension;
        public string DefExt;
        public IntPtr CustomData;
        public OpenFileNameHookProc Hook;
        public string TemplateName;
        public IntPtr Reserved2;
        public uint FlagsEx;
        public uint Mode;
    }
}
