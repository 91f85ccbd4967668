/*
 * Selects a label printer driver for a named printer by reading the manufacturer from the shared
 * print component and matching it against table strings. The resulting driver is cached and reused
 * while later calls pass the same name.
 */
using System;
using System.Runtime.CompilerServices;
using Dialogs;
using LabelPrinting6;
using Resources2;

namespace PrinterDrivers
{
	internal static class PrinterDriverFactory
	{
		/// <summary>
		/// Holds the last driver built. It is shared by every caller and checked against the
		/// requested name on each call.
		/// </summary>
		private static LabelPrinterBase cachedDriver;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static LabelPrinterBase ResolvePrinterDriver(string printerName)
		{
			// A name mismatch rebuilds the driver; if no manufacturer matches, no driver is cached
			// and null is returned for the new printer.
			if (cachedDriver == null || cachedDriver.PrinterName != printerName)
			{
				try
				{
					// The name is assigned before ManufacterName is read. The branches below then
					// compare that value in order, and the first match wins.
					VelveTo.PrintComponent.PrinterName = printerName;
					string manufacturer = VelveTo.PrintComponent.ManufacterName;

					if (manufacturer == StringTable.gAxz2GG121(5486))
					{
						cachedDriver = new BarcodeLabelPrinting.BarcodeLabelPrinter();
					}
					else if (manufacturer == StringTable.gAxz2GG121(5382))
					{
						cachedDriver = new LabelPrinting4.LabelPrinter();
					}
					else if (manufacturer == StringTable.gAxz2GG121(5458))
					{
						cachedDriver = new LabelPrinting7.LabelPrinter();
					}
					else if (manufacturer == StringTable.gAxz2GG121(5442))
					{
						cachedDriver = new LabelPrinting3.LabelPrinter();
					}
					else if (manufacturer == StringTable.gAxz2GG121(5392))
					{
						cachedDriver = new LabelPrinting8.LabelPrinter();
					}
					else if (manufacturer == StringTable.gAxz2GG121(5344))
					{
						cachedDriver = new LabelPrinting2.LabelPrinter();
					}
					else if (manufacturer == StringTable.gAxz2GG121(5414))
					{
						cachedDriver = new LabelPrinting.LabelPrinter();
					}
					else
					{
						cachedDriver = null;
					}
				}
				catch (TypeLoadException ex)
				{
					// After the exception is shown, cachedDriver keeps whatever value it held
					// before this call, and that value is returned.
					MessageDialog.ShowException(ex);
				}
			}
			return cachedDriver;
		}
	}
}
