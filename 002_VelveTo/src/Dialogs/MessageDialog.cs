/*
 * Shows modal, top-most frmMessage dialogs and returns the button the user chose. When
 * SystemConfig.ThrowMessage is set, each method throws instead of showing anything.
 */
using System;
using System.Windows.Forms;
using VelveTo;
using VelveTo.Common;
namespace Dialogs
{
	internal class MessageDialog
	{
		private static frmMessage messageForm;
		public static DialogResult ShowException(Exception ex)
		{
			// Copying the stack trace and closing the print info are best effort; any failure
			// there is ignored so the error can still be reported.
			try
			{
				Clipboard.SetText(ex.StackTrace);
				PrintProcess.ClosePrintInfo();
			}
			catch
			{
			}
			if (SystemConfig.ThrowMessage)
			{
				throw ex;
			}
			messageForm = new frmMessage(ex.Message, MessageType.Error);
			messageForm.TopMost = true;
			return messageForm.ShowDialog();
		}
		public static DialogResult ShowInfo(string message)
		{
			return ShowMessage(message, MessageType.Info);
		}
		public static DialogResult ShowMessage(string message, MessageType messageType)
		{
			if (SystemConfig.ThrowMessage)
			{
				throw new Exception(message);
			}
			messageForm = new frmMessage(message, messageType);
			messageForm.TopMost = true;
			return messageForm.ShowDialog();
		}
		public static DialogResult ShowMessageWithNo(string message, MessageType messageType, bool enableNo)
		{
			if (SystemConfig.ThrowMessage)
			{
				throw new Exception(message);
			}
			messageForm = new frmMessage(message, messageType);
			// Shows the extra No button, which closes the dialog with DialogResult.No.
			messageForm.EnableNo = enableNo;
			messageForm.TopMost = true;
			return messageForm.ShowDialog();
		}
	}
}
