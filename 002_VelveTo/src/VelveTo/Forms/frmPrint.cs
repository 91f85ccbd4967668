/*
 * Shows a print-settings dialog and, on confirmation, writes its choices back into
 * LabelConfigInstance and the application settings. Callers set IsPrintPreview, AutoPrint,
 * IsUsedDatasource and DataSourceCount before the form loads, and read PrintCount, StartRowIndex,
 * EndRowIndex, PrintAll and CustomRows after it closes. On Load it fills the printer list,
 * restores saved values and decides whether script printing is offered. The checkbox handlers keep
 * three ways of choosing data source rows apart: all rows, a start/end range, or a custom list.
 * Confirming fires the "PrintNListGird" event topic and sets DialogResult.OK.
 */
using VelveTo.Common.EventBroker;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using VelveTo.Forms;
using VelveTo.Controls;
using Dialogs;
using AppSettings;
using Code128Support;

namespace VelveTo.Forms
{
    public partial class frmPrint : BaseChildForm
    {
        /// <summary>
        /// Read on Load: in preview mode the Print button shows the preview text and the
        /// print-method panel is hidden; the OK handler also skips the offline check.
        /// </summary>
        public bool IsPrintPreview;

        /// <summary>
        /// When true, Load minimizes the form, forces API printing and runs the OK handler at once,
        /// with no user input.
        /// </summary>
        public bool AutoPrint { get; set; }

        public LabelConfig LabelConfigInstance { get; set; }
        /// <summary>
        /// Mirrors cbPrintInfo, which is checked by default.
        /// </summary>
        public bool GetIsShowPrintInfo { get { return cbPrintInfo.Checked; } private set { cbPrintInfo.Checked = value; } }
        /// <summary>
        /// 用户输入的打印份数
        /// </summary>
        public decimal PrintCount
        {
            get { return numprintCopys.Value; }

            set { numprintCopys.Value = value; }
        }

        public decimal StartRowIndex
        {
            // Converts the 1-based spin value to a 0-based index, e.g. 3 gives 2. The setter
            // writes the raw value, so a value set here reads back one lower.
            get { return numStart.Value - 1; }
            set { numStart.Value = value; }
        }

        public decimal EndRowIndex
        {
            // numEnd has no Minimum set, so it can be 0 and this can return -1.
            get { return numEnd.Value - 1; }
            set { numEnd.Value = value; }
        }
        /// <summary>
        /// 全部打印
        /// </summary>
        public bool PrintAll
        {
            // True whenever cbAll is disabled, which is the case when the data source is unused or
            // custom rows are checked, so PrintAll is also true while custom rows are selected.
            get { return !cbAll.Enabled || cbAll.Checked; }
            set { cbAll.Checked = value; }
        }

        /// <summary>
        /// 当前打印记录条数
        /// </summary>
        public int DataSourceCount { get; set; }

        public frmPrint()
        {
            InitializeComponent();
            // Default config; a caller may replace it before Load, because BindUIControls reads it
            // there.
            LabelConfigInstance = new LabelConfig();
        }

        /// <summary>
        /// 自定义打印行,通过tbCustomRows获取，格式为n-m,例如1-5，12,34,45等，返回打印数据的行号，不包含表头
        /// </summary>
        public SortedSet<int> CustomRows
        {
            get
            {
                // Parses the text anew on every read and yields 1-based row numbers as typed. For
                // example, with DataSourceCount 10, "1-3,12" gives {1,2,3,10}. A reversed range
                // such as "8-3" adds no rows.
                if (rbCustomRow.Checked)
                {
                    try
                    {
                        SortedSet<int> rows = new SortedSet<int>();
                        var ranges = tbCustomRows.Text.Split(',');
                        foreach (var range in ranges)
                        {
                            if (range.Contains("-"))
                            {
                                int australis = int.Parse(range.Split('-')[0]);
                                int to = int.Parse(range.Split('-')[1]);
                                // Numbers above DataSourceCount are clamped to it (the exclusive
                                // end to one past it), so an entry past the last row still yields
                                // the last row instead of failing.
                                australis = australis > DataSourceCount ? DataSourceCount : australis;
                                // Turns the inclusive end into an exclusive loop bound: "2-4"
                                // gives to = 5, adding 2, 3 and 4.
                                to = to > DataSourceCount ? DataSourceCount + 1 : to + 1;
                                for (int i = australis; i < to; i++)
                                {
                                    rows.Add(i);
                                }
                            }
                            else
                            {
                                int row = int.Parse(range);
                                row = row > DataSourceCount ? DataSourceCount : row;
                                rows.Add(row);
                            }
                        }
                        return rows;
                    }
                    catch (Exception ex)
                    {
                        // A parse error is shown, and control falls through to return an empty
                        // set.
                        MessageDialog.ShowException(ex);
                    }
                }
                return new SortedSet<int>();
            }

        }
        /// <summary>
        /// Setting Checked raises cbIsUsedDatasource_CheckedChanged, which enables and checks
        /// cbAll.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsUsedDatasource
        {
            get
            {
                return cbIsUsedDatasource.Checked;
            }
            set
            {
                cbIsUsedDatasource.Checked = value;
            }
        }

        private void frmPrint_Load(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // With no printers, Reset printer and Print are both disabled; the next block adds
                // the warning and skips binding.
                btnOk.Enabled = false;
                btnPrinter.Enabled = false;
            }
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                btnPrinter.Enabled = false;
                MessageDialog.ShowMessage(LabelPrinting5.StringTables.MessageText.No_Printer, MessageType.Warning);
            }
            else
            {
                // The list is filled before binding so that BindUIControls can select the saved
                // printer in it.
                LicenseHelper.FillPrinterList(cmpPrinters);
                BindUIControls();
            }
            if (IsPrintPreview)
            {
                btnPrinter.Text = LabelPrinting5.StringTables.UiText.Print_Preview;
                flpPrintTool.Visible = false;
            }
            else
            {
                btnPrinter.Text = LabelPrinting5.StringTables.UiText.Print;
            }
            // If the saved printer was not in the list, nothing is selected yet, so the first
            // printer is picked. This raises SelectedIndexChanged, which refreshes the
            // script-print option.
            if (cmpPrinters.SelectedIndex < 0 && cmpPrinters.Items.Count > 0)
            {
                cmpPrinters.SelectedIndex = 0;
            }
            if (AutoPrint)
            {
                this.WindowState = FormWindowState.Minimized;
                rbApiPrint.Checked = true;
                // If the printer is offline, the handler restores the window so the dialog becomes
                // visible.
                button_OkButton_Click(null, null);
            }
        }
        /// <summary>
        /// 绑定界面控件
        /// </summary>
        private void BindUIControls()
        {
            cmpPrinters.SelectedItem = LabelConfigInstance.PrinterName;
            decimal printCountUserKeyIn = 1;
            // TryParse leaves 0 on failure, so the value is reset to 1; numprintCopys has a
            // minimum of 1 and would reject 0.
            if (!decimal.TryParse(SettingsManager.SettingsInstance.GetValue("dpi_PrintCountUserKeyIn"), out printCountUserKeyIn))
            {
                printCountUserKeyIn = 1;
            }
            numprintCopys.Value = printCountUserKeyIn;
            numUpDown.Value = LabelConfigInstance.PrintCopys;
            // This decides from the value the caller assigned before Load: keep the checkbox
            // usable, or clear and lock it.
            if (IsUsedDatasource)
            {
                cbIsUsedDatasource.Enabled = true;
            }
            else
            {
                cbIsUsedDatasource.Checked = false;
                cbIsUsedDatasource.Enabled = false;
            }
            RefreshScriptPrintRadioBtn();
        }
        /// <summary>
        /// 刷新脚本打印方式的复选框
        /// </summary>
        private void RefreshScriptPrintRadioBtn()
        {
            // When the selected printer supports scripts, script printing is preselected,
            // overriding the designer's API default.
            if (PrintComponent.CanUseScript(cmpPrinters.Text))
            {
                rbScriptPrint.Enabled = true;
                rbScriptPrint.Checked = true;
            }
            else
            {
                rbScriptPrint.Enabled = false;
                rbApiPrint.Checked = true;
            }
        }
        private void cbIsUsedDatasource_CheckedChanged(object sender, EventArgs e)
        {
            // Checking this selects all rows through cbAll, whose handler locks the range and
            // custom controls. Unchecking locks every row control and re-enables the print count.
            if (cbIsUsedDatasource.Checked)
            {
                cbAll.Enabled = true;
                cbAll.Checked = true;
            }
            else
            {
                rbCustomRow.Checked = false;
                rbCustomRow.Enabled = false;
                numStart.Enabled = false;
                numEnd.Enabled = false;
                cbAll.Enabled = false;
                numprintCopys.Enabled = true;
            }
        }
        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking All rows opens the start/end range and the custom-row option.
            if (cbAll.Checked)
            {
                numStart.Enabled = false;
                numEnd.Enabled = false;
                rbCustomRow.Checked = false;
                rbCustomRow.Enabled = false;
            }
            else
            {
                numStart.Enabled = true;
                numEnd.Enabled = true;
                rbCustomRow.Enabled = true;
            }
        }
        /// <summary>
        /// 确定按钮最终返回
        /// </summary>
        private void button_OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The range is only checked while it is in use (numEnd enabled). For example,
                // start 5 and end 3 shows a message and keeps the dialog open.
                if (cbIsUsedDatasource.Checked && numEnd.Enabled && numEnd.Value < numStart.Value)
                {
                    MessageDialog.ShowInfo(LabelPrinting5.StringTables.MessageText.RecordStartMustGreaterThanEnd);
                    return;
                }
                if (rbCustomRow.Checked)
                {
                    if (string.IsNullOrEmpty(tbCustomRows.Text))
                    {
                        // An empty box becomes "0", which the pattern rejects because each number
                        // must start with 1-9, so the user gets the example message.
                        tbCustomRows.Text="0";
                    }
                    // Accepts comma-separated positive integers or ranges such as 1-5,8, with no
                    // spaces.
                    Regex regex = new Regex("^[1-9]\\d*(-[1-9]\\d*)?(,[1-9]\\d*(-[1-9]\\d*)?)*$");
                    bool mactch = regex.IsMatch(tbCustomRows.Text);
                    if (!mactch)
                    {
                        MessageDialog.ShowInfo(string.Format(LabelPrinting5.StringTables.MessageText.Mandatory_Info, "Customer_Rows_Example"));
                        return;
                    }
                }
                // With no printer selected, SelectedItem is null; the resulting exception is
                // caught and shown below.
                LabelConfigInstance.PrinterName = cmpPrinters.SelectedItem.ToString();
                LabelConfigInstance.PrintCopys = (int)numUpDown.Value;
                if (rbApiPrint.Checked)
                {
                    LabelConfigInstance.PrintByScript = false;
                }
                else
                {
                    LabelConfigInstance.PrintByScript = true;
                }
                PrintComponent.PrinterName = LabelConfigInstance.PrinterName;
                // The offline check applies only to real printing. If the dialog was minimized by
                // AutoPrint, it is restored so the user can respond.
                if (!IsPrintPreview && PrintComponent.IsOffLine)
                {
                    MessageDialog.ShowMessage(LabelPrinting5.StringTables.MessageText.Printer_OffLine, MessageType.Warning);
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
                //维护和保存程序设置的打印机名称
                SettingsManager.SettingsInstance.SetValue("dpi_PrintCountUserKeyIn", numprintCopys.Value.ToString());
                SettingsManager.SettingsInstance.PrinterName = LabelConfigInstance.PrinterName;
                // The event fires before DialogResult is set; setting DialogResult closes a
                // modally shown form.
                EventTopic.EventTopicInstance.Fire("PrintNListGird");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }
        /// <summary>
        /// 重置打印机的方法，设置提交请求到打印待命状态
        /// </summary>
        private void button_ResetPrinter_Click(object sender, EventArgs e)
        {
            // Sends one command line through cmd's standard input: stop the spooler, delete the
            // spooled files, restart the spooler, then call PrintUIEntry for the selected printer.
            using (Process p = new Process())
            {
                try
                {
                    string printerName = cmpPrinters.SelectedItem.ToString();
                    // The name is embedded in double quotes in the command line, so a name
                    // containing a quote or percent sign is refused and nothing runs.
                    if (printerName.IndexOfAny(new[] { '"', '%' }) >= 0)
                    {
                        return;
                    }
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.Start();
                    p.StandardInput.WriteLine(string.Format("net stop spooler & del %systemroot%\\system32\\spool\\printers\\* /Q /F /S & net start spooler & rundll32 printui.dll,PrintUIEntry /p /n \"{0}\"", printerName));
                    p.StandardInput.WriteLine("exit");
                    // Close releases the Process object without waiting; the written "exit" lets
                    // cmd end after the commands.
                    p.Close();
                }
                catch
                {
                    p.Close();
                }
            }
        }

        private void rb_RestoreConnection_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to cmpPrinters.SelectedIndexChanged despite its name, so each printer change
            // re-evaluates script printing.
            RefreshScriptPrintRadioBtn();
        }

        private void cbCustomRow_CheckedChanged(object sender, EventArgs e)
        {
            // Custom rows exclude both All rows and the start/end range; unchecking restores them
            // and locks the text box.
            if (rbCustomRow.Checked)
            {
                cbAll.Enabled = false;
                numStart.Enabled = false;
                numEnd.Enabled = false;
                tbCustomRows.Enabled = true;
            }
            else
            {
                cbAll.Enabled = true;
                numStart.Enabled = true;
                numEnd.Enabled = true;
                tbCustomRows.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned components; the
            // controls themselves are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
