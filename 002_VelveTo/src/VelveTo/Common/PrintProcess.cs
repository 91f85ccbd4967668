/*
 * Keeps one shared frmPrintInfo window for print runs of at least ten, plus a static counter that
 * ReportProcess adds to.
 */
namespace VelveTo.Common
{
	public class PrintProcess
	{
		private static VelveTo.Forms.frmPrintInfo printInfoForm;

		public static int NowPrintCount;

		public static void OpenPrintInfo(int TotalPrintCount)
		{
			// Runs of fewer than ten open no window.
			if (TotalPrintCount >= 10)
			{
				// A form shown this way is disposed when closed, so a new one is made and the
				// count restarts at 0; an open one is reused and keeps its count.
				if (printInfoForm == null || printInfoForm.IsDisposed)
				{
					printInfoForm = new VelveTo.Forms.frmPrintInfo(TotalPrintCount);
					NowPrintCount = 0;
				}
				printInfoForm.TopMost = true;
				printInfoForm.Show();
			}
		}

		public static void ClosePrintInfo()
		{
			if (printInfoForm != null && !printInfoForm.IsDisposed)
			{
				printInfoForm.Close();
			}
		}

		public static void ReportProcess(int addValue)
		{
			NowPrintCount += addValue;
		}
	}
}
