/*
 * Declares the Windows spooler entry points in winspool.Drv that send raw bytes straight to a
 * printer. A print job calls them in order: open the printer to get a handle, start a document,
 * start a page, write the byte buffer, end the page, end the document, then close the handle.
 */
using System;
using System.Runtime.InteropServices;
using Interop.TextBuffers;

namespace RawPrinting;

internal class RawPrinterHelper
{
	[DllImport("winspool.Drv", EntryPoint = "OpenPrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long OpenPrinter(string printerName, ref IntPtr printerHandle, int defaults);

	/// <summary>
	/// Level 1 tells the spooler to read docInfo as a DOC_INFO_1 structure.
	/// </summary>
	[DllImport("winspool.Drv", EntryPoint = "StartDocPrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long StartDocPrinter(IntPtr printerHandle, int level, ref DocInfo docInfo);

	[DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long StartPagePrinter(IntPtr printerHandle);

	/// <summary>
	/// written receives how many bytes the spooler accepted, which the caller can compare with
	/// count.
	/// </summary>
	[DllImport("winspool.Drv", EntryPoint = "WritePrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long WritePrinter(IntPtr printerHandle, byte[] buffer, int count, ref int written);

	[DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long EndPagePrinter(IntPtr printerHandle);

	[DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long EndDocPrinter(IntPtr printerHandle);

	[DllImport("winspool.Drv", EntryPoint = "ClosePrinter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
	public static extern long ClosePrinter(IntPtr printerHandle);

	/// <summary>
	/// SetLastError lets Marshal.GetLastWin32Error report why this call failed. A call with
	/// bufferSize 0 fails and fills bytesNeeded, which then sizes the driverInfo buffer for a
	/// second call.
	/// </summary>
	[DllImport("winspool.Drv", EntryPoint = "GetPrinterDriver", SetLastError = true, CharSet = CharSet.Auto)]
	public static extern int GetPrinterDriver(nint printerHandle, string environment, uint level, nint driverInfo, int bufferSize, out int bytesNeeded);
}
