/*
 * Declares what is needed to ask Windows for device-change notifications: the user32
 * RegisterDeviceNotification call, a GUID to filter on, and sequential-layout classes matching the
 * broadcast records passed to and from it.
 */
using System;
using System.Runtime.InteropServices;
namespace Interop
{
	internal static class NativeMethods
	{
		public static Guid UsbDeviceGuid = new Guid("{A5DCBF10-6530-11D2-901F-00C04FB951ED}");
		/// <summary>
		/// SetLastError lets a caller read Marshal.GetLastWin32Error when the call returns a zero
		/// handle.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "RegisterDeviceNotification", SetLastError = true)]
		public static extern IntPtr RegisterDeviceNotification(IntPtr recipient, IntPtr notificationFilter, int flags);
		[StructLayout(LayoutKind.Sequential)]
		public class DeviceBroadcastHeader
		{
			public int Size;
			public int DeviceType;
			public int Reserved;
		}
		[StructLayout(LayoutKind.Sequential)]
		public class DeviceBroadcastInterface
		{
			public int Size;
			public int DeviceType;
			public int Reserved;
			public Guid ClassGuid;
			public short Flags;
		}
		/// <summary>
		/// The 16 GUID bytes and the 128-character name are stored inline at fixed sizes, so the
		/// marshalled record has one fixed length.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public class DeviceNameBuffer
		{
			public int Size;
			public int DeviceType;
			public int Reserved;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
			public byte[] ClassGuidBytes;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
			public char[] Name;
		}
	}
}
