/*
 * Runs a dialog that edits one label-sheet configuration (printer, paper, orientation, row and
 * column grid, margins, spacing, label shape, print order and zoom) and shows a live preview. On
 * load, InitPrinterIfno fills the controls from the stored application settings for a new label,
 * or from LabelConfigInstance otherwise, then hands the config to the preview control. Changes to
 * size and grid go through LabelConfigEntity, which either derives the label size from page,
 * margins, gaps and grid or checks that a fixed label size fits. Changes to style and print order
 * go through RemberLabelConfigInstance, and both paths end in a preview refresh. The _ischanged
 * flag stops the text-change handler from rebuilding the preview while the code itself writes into
 * the boxes. OK, unless the preview is in error, copies everything into LabelConfigInstance, saves
 * it to SettingsManager and fires the "LabelSettingChanged" topic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using VelveTo.Common.EventBroker;
using System.Diagnostics;
using VelveTo.Common;
using System.Windows.Forms.Design;
using VelveTo.Controls;
using VelveTo.Properties;
using AppSettings;
using Dialogs;
using Geometry;
using LabelPrinting5;

namespace VelveTo.Forms
{
    public partial class frmLabelSettings : BaseChildForm
    {
        #region field
        /// <summary>
        /// Configuration the dialog edits; callers read or replace it through LabelConfigInstance,
        /// and btnOk_Click writes every confirmed value back into it.
        /// </summary>
        private LabelConfig _labelConfig = new LabelConfig();
        /// <summary>
        /// Number of installed printers, taken once in the constructor; it sizes PrinterCollection.
        /// </summary>
        int printerCount = 0;
        /// <summary>
        /// Snapshot of installed printer names taken at construction; frmLabelSettings_Load puts
        /// them into cbbPrinterName.
        /// </summary>
        string[] PrinterCollection;
        /// <summary>
        /// Turns true at the first ReversalPaper call and nothing shown resets it. After that,
        /// unchecking rbnPortrait swaps the dimensions back as well; before it, an uncheck leaves
        /// them as they are.
        /// </summary>
        bool isModel = false;
        /// <summary>
        /// Gate for textBox_TextChanged: while false, text written by the code itself does not
        /// rebuild the preview. Methods that fill several boxes set it false first and true when
        /// done, so a single rebuild follows the whole batch.
        /// </summary>
        private bool _ischanged = true;
        /// <summary>
        /// Maps each cbbPaperSize item index to that paper's size after
        /// UnitConverter.ChangeWidthHeight. GetPaperSize fills both in the same loop, so the keys
        /// line up with the combo positions.
        /// </summary>
        Dictionary<int ,SizeF> papersize=new Dictionary<int,SizeF>();
        #endregion
        public frmLabelSettings()
        {
            // The controls must exist before the focus handlers below can be attached to them.
            InitializeComponent();
            // Leaving any size, margin or spacing box resets the preview's highlight to
            // FocusPosition.N.
            floatLabelWidth.LostFocus += valueChanged;
            floatLabelHIgth.LostFocus += valueChanged;
            floatPageHspace.LostFocus += valueChanged;
            floatPageWspace.LostFocus += valueChanged;
            floatLabelSizeWidth.LostFocus += valueChanged;
            floatLabelSizeHeight.LostFocus += valueChanged;
            floatPageRMargin.LostFocus += valueChanged;
            floatPageTMargin.LostFocus += valueChanged;
            floatPageLMargin.LostFocus += valueChanged;
            floatPageBMargin.LostFocus += valueChanged;
            floatLabelWidth.LostFocus += valueChanged;

            // Entering one of these boxes highlights the matching dimension in the preview; see
            // textBox_Enter.
            floatLabelWidth.Enter += textBox_Enter;
            floatLabelHIgth.Enter += textBox_Enter;
            floatPageHspace.Enter += textBox_Enter;
            floatPageWspace.Enter += textBox_Enter;
            floatLabelSizeWidth.Enter += textBox_Enter;
            floatLabelSizeHeight.Enter += textBox_Enter;
            floatPageRMargin.Enter += textBox_Enter;
            floatPageTMargin.Enter += textBox_Enter;
            floatPageLMargin.Enter += textBox_Enter;
            floatPageBMargin.Enter += textBox_Enter;
            floatLabelWidth.Enter += textBox_Enter;

            // Printer names are read once here, so a printer installed while the dialog is open
            // does not appear in the list.
            printerCount = PrinterSettings.InstalledPrinters.Count;
            PrinterCollection = new string[printerCount];
            // Copied one by one: Mono does not implement the collection's CopyTo.
            for (int i = 0; i < printerCount; i++)
                PrinterCollection[i] = PrinterSettings.InstalledPrinters[i];

        }

        private void valueChanged(object sender, EventArgs e)
        {
            // Set on every LostFocus of the dimension boxes, so N is the preview's state between
            // two focused boxes.
            labelPreview.FocusPosition = FocusPosition.N;
        }

        void textBox_Enter(object sender, EventArgs e)
        {
            // Compares by reference against each known box. Any other sender, including null from
            // a control that is not a NumbericTextBox, matches nothing and leaves the highlight as
            // it was. Paper width and height map to PW and PH, label size to LW and LH, margins to
            // L, R, T and B, and the two spacing boxes to V and H.
            NumbericTextBox t = sender as NumbericTextBox;
            if (t == floatLabelHIgth)
                labelPreview.FocusPosition = FocusPosition.PH;
            else if (t == floatLabelWidth)
                labelPreview.FocusPosition = FocusPosition.PW;
            else if (t == floatLabelSizeHeight)
                labelPreview.FocusPosition = FocusPosition.LH;
            else if (t == floatLabelSizeWidth)
                labelPreview.FocusPosition = FocusPosition.LW;
            else if (t == floatPageLMargin)
                labelPreview.FocusPosition = FocusPosition.L;
            else if (t == floatPageRMargin)
                labelPreview.FocusPosition = FocusPosition.R;
            else if (t == floatPageTMargin)
                labelPreview.FocusPosition = FocusPosition.T;
            else if (t == floatPageBMargin)
                labelPreview.FocusPosition = FocusPosition.B;
            else if (t == floatPageWspace)
                labelPreview.FocusPosition = FocusPosition.V;
            else if (t == floatPageHspace)
                labelPreview.FocusPosition = FocusPosition.H;
        }

        /// <summary>
        /// Chooses where InitPrinterIfno loads from: true reads the stored application settings,
        /// false reads LabelConfigInstance. It has to be set before the form loads.
        /// </summary>
        public bool IsNewLabel { get; set; }

        /// <summary>
        /// InitPrinterIfno passes this object to the preview during Load, so any replacement has to
        /// happen before the form is shown.
        /// </summary>
        public LabelConfig LabelConfigInstance
        {
            get { return _labelConfig; }
            set { _labelConfig = value; }
        }

        #region event handler
        private void cbxCustomerSize_CheckedChanged(object sender, EventArgs e)
        {
            // Custom paper size and the paper list exclude each other. Checking enables the width
            // and height boxes and clears the list selection to -1, which
            // cbbPaperSize_SelectedIndexChanged ignores. Unchecking goes back to the first listed
            // paper, and that selection's handler refills both boxes.
            if (cbxCustomerSize.Checked)
            {
                floatLabelWidth.Enabled = true;
                floatLabelHIgth.Enabled = true;
                cbbPaperSize.Enabled = false;
                cbbPaperSize.SelectedIndex = -1;
            }
            else
            {
                floatLabelWidth.Enabled = false;
                floatLabelHIgth.Enabled = false;
                cbbPaperSize.Enabled = true;
                cbbPaperSize.SelectedIndex = 0;
            }
        }

        private void frmLabelSettings_Load(object sender, EventArgs e)
        {
            // With no printer installed, OK stays disabled and the dialog can only be cancelled.
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageDialog.ShowInfo(StringTables.MessageText.No_Printer);
                btnOk.Enabled = false;
            }
            else
            {
                cbbPrinterName.Items.AddRange(PrinterCollection);
                btnPrinterProperty.Enabled = true;
            }
            // Runs after the printer list is filled, so the printer name it selects can be found
            // in the combo.
            InitPrinterIfno();
            // When neither the settings nor the config named a printer in the list, falls back to
            // the default printer that a fresh PrintDocument reports.
            if (cbbPrinterName.SelectedIndex < 0)
            {
                using (PrintDocument pd = new PrintDocument())
                {
                    cbbPrinterName.SelectedItem = pd.PrinterSettings.PrinterName;
                }
            }

            // Only an empty name is filled in. For new labels InitPrinterIfno has just cleared
            // PrinterName, so this records whichever printer ended up selected.
            if (string.IsNullOrEmpty(LabelConfigInstance.PrinterName) && cbbPrinterName.SelectedItem != null)
            {
                LabelConfigInstance.PrinterName = cbbPrinterName.SelectedItem.ToString();
            }
        }


        #region ui
        private void InitPrinterIfno()
        {
            // Each control assignment below can raise its own handler, and keeping _ischanged
            // false stops textBox_TextChanged from rebuilding the preview for each one. Handlers
            // such as radioButton1_CheckedChanged and cbbPaperSize_SelectedIndexChanged set it
            // back to true when they finish, so later text changes in this method can still
            // refresh the preview.
            _ischanged = false;
            // Elsewhere the selected index of each list is cast directly to StartPosition or
            // PrintOrder, and it is stored as a number in the settings. The order of the
            // '|'-separated texts therefore decides which enum value each entry stands for.
            cbbPrintOrder.Items.AddRange(StringTables.UiText.LabelPrintStart.Split('|'));
            cbbLablePrintSquence.Items.AddRange(StringTables.UiText.LabelSequence.Split('|'));
            // New labels take their defaults from the stored settings, which hold every value as
            // text. The parse calls below throw on empty or non-numeric text.
            if (IsNewLabel)
            {
                // A stored IsLandScape of "true" checks rbnPortrait, and btnOk_Click saves the
                // same key from rbnPortrait.Checked, so the mapping round-trips. Checking the box
                // runs radioButton1_CheckedChanged, which swaps paper and grid.
                if (SettingsManager.SettingsInstance.GetValue("IsLandScape").Equals("true"))
                {
                    rbnPortrait.Checked = true;
                    
                }
                else
                {
                    rbnPortrait.Checked = false;
                }
                // Selecting the printer runs cbbPrinterName_SelectedIndexChanged, which reloads
                // the paper list before the paper settings below are applied.
                cbbPrinterName.SelectedItem = SettingsManager.SettingsInstance.PrinterName;
                // Flags are compared case-sensitively with "true"; any other text counts as false.
                if (SettingsManager.SettingsInstance.GetValue("IsCustomerPaperSize").Equals("true"))
                {
                    cbxCustomerSize.Checked = true;
                    floatLabelWidth.Text = SettingsManager.SettingsInstance.GetValue("PaperWidth");
                    floatLabelHIgth.Text = SettingsManager.SettingsInstance.GetValue("PaperHidth");
                }
                else
                {
                    // If the stored name is not in this printer's list, the selection stays
                    // unchanged.
                    cbbPaperSize.SelectedItem = SettingsManager.SettingsInstance.GetValue("DefaultPaperSize");
                }

                if (SettingsManager.SettingsInstance.GetValue("IsCustomerLabelSize") == "true")
                {
                    cbxLabelSize.Checked = true;
                    floatLabelSizeWidth.Text = SettingsManager.SettingsInstance.GetValue("LabelWidth");
                    floatLabelSizeHeight.Text = SettingsManager.SettingsInstance.GetValue("LabelHeight");

                }
                // decimal.Parse throws for non-numeric text, and a NumericUpDown also throws when
                // given a value outside its Minimum and Maximum.
                numLabelRow.Value = decimal.Parse(SettingsManager.SettingsInstance.GetValue("LabelRow"));
                numLabelClo.Value = decimal.Parse(SettingsManager.SettingsInstance.GetValue("LabelClo"));
                floatPageLMargin.Text = SettingsManager.SettingsInstance.GetValue("LeftMargin");
                floatPageTMargin.Text = SettingsManager.SettingsInstance.GetValue("TopMargin");
                floatPageRMargin.Text = SettingsManager.SettingsInstance.GetValue("RightMargin");
                floatPageBMargin.Text = SettingsManager.SettingsInstance.GetValue("Bmargin");

                if (SettingsManager.SettingsInstance.GetValue("IsCustomerSpace") == "true")
                {
                    cbxSpace.Checked = true;
                    floatPageHspace.Text = SettingsManager.SettingsInstance.GetValue("HSpace");
                    floatPageWspace.Text = SettingsManager.SettingsInstance.GetValue("WSpace");
                }
                // The stored index is applied as is; a number outside the item range makes
                // SelectedIndex throw.
                cbbPrintOrder.SelectedIndex = int.Parse(SettingsManager.SettingsInstance.GetValue("LabelPrintStart"));
                cbbLablePrintSquence.SelectedIndex = int.Parse(SettingsManager.SettingsInstance.GetValue("LabelSequence"));
                if (SettingsManager.SettingsInstance.GetValue("Is180Degrees").Equals("true"))
                {
                    cbk180.Checked = true;
                }
                else
                {
                    cbk180.Checked = false;
                }
                if (SettingsManager.SettingsInstance.GetValue("IsPrintLaberBorders").Equals("true"))
                {
                    cbxShowBorder.Checked = true;
                }
                else
                {
                    cbxShowBorder.Checked = false;
                }
                // Stored style numbers: 0 is rectangle, 1 is rounded rectangle with its radius,
                // and 2 is circle with an optional hole. Any other number leaves the rectangle
                // radio checked, as it is by default.
                switch (int.Parse(SettingsManager.SettingsInstance.GetValue("LabelStyle")))
                {
                    case 0:
                        rbtnRect.Checked = true;
                        break;
                    case 1:
                        rbtnRoundRect.Checked = true;
                        numericRadius.Text = SettingsManager.SettingsInstance.GetValue("Radius");
                        break;
                    case 2:
                        rbtnCircle.Checked = true;
                        if (SettingsManager.SettingsInstance.GetValue("HasHole").Equals("true"))
                        {
                            cbxHoleExist.Checked = true;
                        }
                        else
                        {
                            cbxHoleExist.Checked = false;
                        }
                        if (LabelConfigInstance.HasHole)
                        {
                            floatHoleWidth.Text = SettingsManager.SettingsInstance.GetValue("Dimeter");
                        }
                        break;
                }
                // Cleared so that frmLabelSettings_Load fills it from whichever printer is
                // selected.
                LabelConfigInstance.PrinterName = "";

            }
            else
            {
                // The printer is selected first, so GetPaperSize has already picked a paper before
                // the config's own page size overwrites the two paper boxes below.
                cbbPrinterName.SelectedItem = LabelConfigInstance.PrinterName;
                // rbnPortrait mirrors IsLandScape, the same mapping that RemberLabelConfigInstance
                // and btnOk_Click write back.
                rbnPortrait.Checked = LabelConfigInstance.IsLandScape;
                floatLabelWidth.Value = LabelConfigInstance.PageSize.MMVlaue.Width;
                floatLabelHIgth.Value = LabelConfigInstance.PageSize.MMVlaue.Height;
                cbbPrintOrder.SelectedIndex = (int)LabelConfigInstance.PrintStartLabelPosition;
                cbbLablePrintSquence.SelectedIndex = (int)LabelConfigInstance.LabelSequence;
                cbxCustomerSize.Checked = LabelConfigInstance.IsCustomerPaperSize;
                cbxLabelSize.Checked = LabelConfigInstance.IsCustomerLabelSize;
                floatLabelSizeWidth.Value = LabelConfigInstance.LabelSize.MMVlaue.Width;
                floatLabelSizeHeight.Value = LabelConfigInstance.LabelSize.MMVlaue.Height;
                cbxSpace.Checked = LabelConfigInstance.IsCustomerSpace;
                numLabelClo.Value = LabelConfigInstance.LabelColumns;
                numLabelRow.Value = LabelConfigInstance.LabelRows;
                floatPageLMargin.Value = LabelConfigInstance.LeftMargin.MMVlaue;
                floatPageRMargin.Value = LabelConfigInstance.RightMargin.MMVlaue;
                floatPageTMargin.Value = LabelConfigInstance.TopMargin.MMVlaue;
                floatPageBMargin.Value = LabelConfigInstance.BottomMargin.MMVlaue;
                floatReferenceLLeft.Value = LabelConfigInstance.RefLineLeft.MMVlaue;
                floatReferenceRight.Value = LabelConfigInstance.RefLineRight.MMVlaue;
                floatReferenceTop.Value = LabelConfigInstance.RefLineTop.MMVlaue;
                floatReferenceBottom.Value = LabelConfigInstance.RefLineBottom.MMVlaue;
                floatReferenceWidth.Value = LabelConfigInstance.RefLineWidth.MMVlaue;
                floatPageHspace.Value = LabelConfigInstance.HorizontalSpace.MMVlaue;
                floatPageWspace.Value = LabelConfigInstance.VerticalSpace.MMVlaue;
                cbk180.Checked = LabelConfigInstance.IsRoate180;
                cbxShowBorder.Checked = LabelConfigInstance.IsPrintLaberBorders;

                // Only the value that belongs to the chosen shape is loaded; radius and hole boxes
                // for other shapes keep their empty defaults.
                switch (LabelConfigInstance.LabelStyle)
                {
                    case ShapeStyle.Rectangle:
                        rbtnRect.Checked = true;
                        break;
                    case ShapeStyle.RoundRect:
                        rbtnRoundRect.Checked = true;
                        numericRadius.Value = LabelConfigInstance.RectangleRadius.MMVlaue;
                        break;
                    case ShapeStyle.Ellipse:
                        rbtnCircle.Checked = true;
                        cbxHoleExist.Checked = LabelConfigInstance.HasHole;
                        if (LabelConfigInstance.HasHole)
                        {
                            floatHoleWidth.Value = LabelConfigInstance.HoleDiameter.MMVlaue;
                        }
                        break;
                }
                numericZoom.Value = LabelConfigInstance.BarcodeZoom;
            }

            // From here on, the preview's config is the one that LabelConfigEntity and
            // RemberLabelConfigInstance write into.
            labelPreview.LabelConfigInstance = LabelConfigInstance;
            // One full rebuild after all controls are set; after it, text changes drive the
            // preview again.
            PreviewLabLayout();
            _ischanged = true;
        }

        private void PreviewLabLayout()
        {
            PreviewLabLayout(true);
        }

        private void PreviewLabLayout(bool change)
        {
            // change=false is used by the style and print-order handlers. They have already
            // written their own fields and need no recalculation of the layout.
            if (change)
            {
                LabelConfigEntity(labelPreview.LabelConfigInstance);
            }
            labelPreview.LabelPreviewRefresh();
        }

        private void cbbPrinterName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means nothing is selected; the paper group and the printer property button are
            // then disabled.
            if (cbbPrinterName.SelectedIndex > -1)
            {
                grpLabelParameter.Enabled = true;
                GetPaperSize(cbbPrinterName.Text);
                btnPrinterProperty.Enabled = true;

                // When the printer supports script printing, 180-degree rotation is offered and
                // switched on; otherwise it is disabled and cleared. btnOk_Click stores
                // cbk180.Enabled as PrintByScript, so the enabled state carries this answer.
                if (PrintComponent.CanUseScript(cbbPrinterName.Text))
                {
                    cbk180.Enabled = true;
                    cbk180.Checked = true;
                }
                else
                {
                    cbk180.Enabled = false;
                    cbk180.Checked = false;
                }
            }
            else
            {
                btnPrinterProperty.Enabled = false;
                grpLabelParameter.Enabled = false;
            }
            // GetPaperSize leaves the list disabled without touching the check box when the config
            // is marked custom; with the box unchecked, this puts the list back on its first
            // paper.
            if (!cbxCustomerSize.Checked && !cbbPaperSize.Enabled)
            {
                cbbPaperSize.Enabled = true;
                cbbPaperSize.SelectedIndex = 0;
            }
        }

        private void GetPaperSize(string printerName)
        {
            // The list and the index map are rebuilt together, so item i always maps to
            // papersize[i].
            cbbPaperSize.Items.Clear();
            papersize = new Dictionary<int, SizeF>();
            using (PrintDocument pd = new PrintDocument())
            {
                // PaperSize.Width and Height are in hundredths of an inch; the ChangeWidthHeight
                // result is what cbbPaperSize_SelectedIndexChanged later writes into the boxes.
                pd.PrinterSettings.PrinterName = printerName;
                PrinterSettings.PaperSizeCollection pages = pd.PrinterSettings.PaperSizes;
                int index = 0;
                foreach (PaperSize item in pages)
                {
                    cbbPaperSize.Items.Add(item.PaperName);
                    papersize.Add(index, UnitConverter.ChangeWidthHeight(new SizeF((float)item.Width, (float)item.Height)));
                    index++;
                }

                // A custom page keeps its typed size: the list stays disabled and nothing is
                // selected.
                if (LabelConfigInstance.IsCustomerPaperSize)
                {
                    cbbPaperSize.Enabled = false;
                    return;
                }
                cbbPaperSize.Enabled = true;
                // Selecting the saved paper name runs cbbPaperSize_SelectedIndexChanged. If this
                // printer has no paper of that name, the dialog switches to custom size instead
                // and keeps the current width and height.
                if (cbbPaperSize.Items.Contains(LabelConfigInstance.PaperName))
                {
                    cbbPaperSize.SelectedItem = LabelConfigInstance.PaperName;
                }
                else
                {
                    cbbPaperSize.Enabled = false;
                    cbxCustomerSize.Checked = true;
                }
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

            // Only rbnPortrait is wired here, so this runs on both its check and its uncheck.
            // _ischanged stays false while ReversalPaper writes four values, and one preview
            // rebuild follows.
            _ischanged = false;
            // Example: paper 210 × 297 with 2 columns and 3 rows becomes 297 × 210 with 3 columns
            // and 2 rows when rbnPortrait is checked. Unchecking afterwards swaps back, because
            // isModel is true by then.
            if (rbnPortrait.Checked)
            {
                picPortLand.Image = Resources.landscape;
                ReversalPaper();
            }
            else
            {
                picPortLand.Image = Resources.portrait;
                if (isModel)
                {
                    ReversalPaper();
                }
            }
            PreviewLabLayout(true);
            _ischanged = true;
        }


        private void ReversalPaper()
        {
            // Swaps paper width with height and column count with row count. When the counts
            // differ, each NumericUpDown assignment raises numLabel_ValueChanged, which
            // recalculates with only one count swapped; the caller's PreviewLabLayout then
            // recalculates with both.
            float temp = floatLabelWidth.Value;
            floatLabelWidth.Value = floatLabelHIgth.Value;
            floatLabelHIgth.Value = temp;
            decimal dem = numLabelClo.Value;
            numLabelClo.Value = numLabelRow.Value;
            numLabelRow.Value = dem;
            isModel = true;
        }

        private void cbxLabelSize_CheckedChanged(object sender, EventArgs e)
        {
            // Checking lets the user type a fixed label size. While unchecked, LabelConfigEntity
            // derives the size and writes it into these disabled boxes. No preview refresh happens
            // here.
            if (cbxLabelSize.Checked)
            {
                floatLabelSizeWidth.Enabled = true;
                floatLabelSizeHeight.Enabled = true;
            }
            else
            {
                floatLabelSizeWidth.Enabled = false;
                floatLabelSizeHeight.Enabled = false;
            }
        }


        private void cbxSpace_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables typing; LabelConfigEntity reads both spacing boxes whether they are
            // enabled or not.
            if (cbxSpace.Checked)
            {
                floatPageWspace.Enabled = true;
                floatPageHspace.Enabled = true;
            }
            else
            {
                floatPageHspace.Enabled = false;
                floatPageWspace.Enabled = false;
            }
        }

        private void cbxHoleExist_CheckedChanged(object sender, EventArgs e)
        {
            // The diameter box is usable only when a hole is wanted, and the hole box itself is
            // enabled only for the circle style in labelLayoutType_CheckedChanged.
            if (cbxHoleExist.Checked)
            {
                floatHoleWidth.Enabled = true;
            }
            else
            {
                floatHoleWidth.Enabled = false;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Skips text written by the code while _ischanged is false. That includes the label
            // size LabelConfigEntity writes back, which would otherwise re-enter this handler.
            if (!_ischanged)
            {
                return;
            }
            PreviewLabLayout(true);
        }
        #endregion

        private void LabelConfigEntity(LabelConfig instance)
        {
            // Kept false for the whole method because writing floatLabelSizeWidth and
            // floatLabelSizeHeight raises TextChanged; every exit sets it back to true.
            _ischanged = false;
            // A null preview config is replaced by a local one so the checks and box updates still
            // run.
            if (instance == null) instance = new LabelConfig();
            ClearErrorMessage();

            UnitTypeEntity<SizeF> ps;
            ps = new UnitTypeEntity<SizeF>();
            // MMVlaue holds the millimetre values as typed. PiexlVlaue, like the first
            // UnitTypeEntity argument below, holds UnitConverter.ConvertToUnits of them.
            ps.MMVlaue = new SizeF(floatLabelWidth.Value, floatLabelHIgth.Value);
            ps.PiexlVlaue = new SizeF(UnitConverter.ConvertToUnits(ps.MMVlaue.Width), UnitConverter.ConvertToUnits(ps.MMVlaue.Height));
            instance.PageSize = ps;
            instance.LabelColumns = (int)numLabelClo.Value;
            instance.LabelRows = (int)numLabelRow.Value;
            instance.LeftMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageLMargin.Value), floatPageLMargin.Value);
            instance.RightMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageRMargin.Value), floatPageRMargin.Value);
            instance.TopMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageTMargin.Value), floatPageTMargin.Value);
            instance.BottomMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageBMargin.Value), floatPageBMargin.Value);
            // HorizontalSpace (floatPageHspace) is the gap between rows and VerticalSpace
            // (floatPageWspace) the gap between columns, as the formulas below use them.
            instance.HorizontalSpace = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageHspace.Value), floatPageHspace.Value);
            instance.VerticalSpace = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageWspace.Value), floatPageWspace.Value);
            //计算自动标签尺寸
            float w, h;
            float totalWidth = 0;
            float totalHeight = 0;
            // Fixed label size: the whole grid must fit on the page. Example: width 60, 3 columns,
            // margins 5 and 5, column gap 2 gives 60×3 + 10 + 2×2 = 194, which fits a 210 page.
            if (cbxLabelSize.Checked)
            {
                w = floatLabelSizeWidth.Value;
                h = floatLabelSizeHeight.Value;
                totalWidth = w * instance.LabelColumns + instance.LeftMargin.MMVlaue + instance.RightMargin.MMVlaue +
                    (instance.LabelColumns - 1) * instance.VerticalSpace.MMVlaue;
                totalHeight = h * instance.LabelRows + instance.TopMargin.MMVlaue + instance.BottomMargin.MMVlaue +
                    (instance.LabelRows - 1) * instance.HorizontalSpace.MMVlaue;
            }
            else
            {
                // Derived label size: the space left after margins and the gaps between cells,
                // split evenly. Example: page 210, margins 5 and 5, 3 columns, gap 2 gives (210 −
                // 10 − 4) / 3 ≈ 65.33. Both counts have a NumericUpDown minimum of 1, so this
                // never divides by zero.
                w = (ps.MMVlaue.Width - instance.LeftMargin.MMVlaue - instance.RightMargin.MMVlaue -
                    (instance.LabelColumns - 1) * instance.VerticalSpace.MMVlaue) / instance.LabelColumns;
                h = (instance.PageSize.MMVlaue.Height - instance.TopMargin.MMVlaue - instance.BottomMargin.MMVlaue -
                     (instance.LabelRows - 1) * instance.HorizontalSpace.MMVlaue) / instance.LabelRows;
            }
            //when the col and row of label bigger than page，the two propertys is minnus
            if (w <= 0 || totalWidth > ps.MMVlaue.Width)
            {
                // In derived mode totalWidth stays 0, so only a non-positive width fails; in fixed
                // mode an oversized grid fails as well. The method stops here, skips the height
                // check and leaves LabelSize unchanged; btnOk_Click will not close while IsError
                // is set.
                labelPreview.IsError = true;
                labelPreview.Message = StringTables.UiText.LabelWidthOutofRange;
                _ischanged = true;
                return;
            }
            ClearErrorMessage();
            // Reached only when the width passes, so a derived width is shown even if the height
            // check then fails.
            floatLabelSizeWidth.Value = w;
            if (h <= 0 || totalHeight > ps.MMVlaue.Height)
            {
                labelPreview.IsError = true;
                labelPreview.Message = StringTables.UiText.LabelHeightOutofRange;
                _ischanged = true;
                return;
            }
            ClearErrorMessage();
            floatLabelSizeHeight.Value = h;

            // LabelSize is written only when both directions fit.
            instance.LabelSize = new UnitTypeEntity<SizeF>(new SizeF(UnitConverter.ConvertToUnits(w), UnitConverter.ConvertToUnits(h)),
                new SizeF(w, h));

            _ischanged = true;
        }

        private void ClearErrorMessage()
        {
            // btnOk_Click reads IsError and Message to decide whether the dialog may close.
            labelPreview.IsError = false;
            labelPreview.Message = string.Empty;
        }

        private void numLabel_ValueChanged(object sender, EventArgs e)
        {
            // Runs for both row and column changes and ignores the _ischanged gate, so the swap in
            // ReversalPaper reaches it too. PreviewLabLayout() then recalculates once more before
            // refreshing.
            LabelConfigEntity(labelPreview.LabelConfigInstance);
            PreviewLabLayout();
        }


        private void btnPrinterProperty_Click(object sender, EventArgs e)
        {
            using (Process process = new Process())
            {
                try
                {
                    // Opens the Windows printer properties dialog through printui.dll's
                    // PrintUIEntry: /p for properties, /n for the named printer. Quote characters
                    // are removed from the name so it stays one quoted argument.
                    process.StartInfo.FileName = "rundll32.exe";
                    process.StartInfo.Arguments = string.Format("printui.dll,PrintUIEntry /p /n\"{0}\"", cbbPrinterName.SelectedItem.ToString().Replace("\"", string.Empty));
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                    // Close releases the process handle without waiting for the dialog. Any
                    // failure, including a missing selection that makes SelectedItem.ToString
                    // throw, ends in the catch and is swallowed.
                    process.Close();
                }
                catch
                {
                    process.Close();
                }
            }     
        }

        private void cbbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 comes from the custom-size path and from clearing the list; in that case the
            // boxes are left alone.
            if (cbbPaperSize.SelectedIndex >= 0)
            {
                SizeF size = papersize[cbbPaperSize.SelectedIndex];
                // Both boxes are written with the gate closed, so one preview rebuild follows
                // instead of one per box.
                _ischanged = false;
                floatLabelWidth.Value = size.Width;
                floatLabelHIgth.Value = size.Height;
                PreviewLabLayout();
                _ischanged = true;
            }
        }


        private void labelLayoutType_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio raises this on both check and uncheck, so switching style runs it twice;
            // the second run sees the final state.
            if (rbtnCircle.Checked)
            {
                cbxHoleExist.Enabled = true;
            }
            else
            {
                cbxHoleExist.Enabled = false;
            }

            if (rbtnRoundRect.Checked)
            {
                numericRadius.Enabled = true;
            }
            else
            {
                numericRadius.Enabled = false;
            }
            // Only style fields change, so the preview is refreshed without recalculating the
            // layout.
            RemberLabelConfigInstance(labelPreview.LabelConfigInstance);
            PreviewLabLayout(false);
        }

        private void printOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cbbPrintOrder and cbbLablePrintSquence share this handler, and both indices are
            // stored on every change.
            RemberLabelConfigInstance(labelPreview.LabelConfigInstance);
            PreviewLabLayout(false);
        }

        private void numericRadius_TextChanged(object sender, EventArgs e)
        {
            // Shared by the radius box and the hole diameter box.
            RemberLabelConfigInstance(labelPreview.LabelConfigInstance);
            PreviewLabLayout(false);
        }

        private void RemberLabelConfigInstance(LabelConfig instance)
        {
            // Writes style fields for the checked shape only. The radius is written only for the
            // rounded rectangle, and with the hole box unchecked neither hole field is written.
            if (rbtnRect.Checked)
            {
                instance.LabelStyle = ShapeStyle.Rectangle;
            }
            else if (rbtnRoundRect.Checked)
            {
                instance.LabelStyle = ShapeStyle.RoundRect;
                instance.RectangleRadius = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(numericRadius.Value), numericRadius.Value);
            }
            else if (rbtnCircle.Checked)
            {
                instance.LabelStyle = ShapeStyle.Ellipse;
                if (cbxHoleExist.Checked)
                {
                    instance.HasHole = true;
                    instance.HoleDiameter = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatHoleWidth.Value), floatHoleWidth.Value);
                }
            }
            // SelectedIndex is cast directly to the enum, so index i becomes value i, and -1 when
            // nothing is selected.
            instance.LabelSequence = (PrintOrder)cbbLablePrintSquence.SelectedIndex;
            instance.PrintStartLabelPosition = (StartPosition)cbbPrintOrder.SelectedIndex;
            instance.IsLandScape = rbnPortrait.Checked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An error set by LabelConfigEntity keeps the dialog open and shows that message.
            if (labelPreview.IsError)
            {
                MessageDialog.ShowInfo(labelPreview.Message);
            }
            else
            {
                // Page size is rebuilt from the boxes as in LabelConfigEntity, with the
                // millimetres as typed and converted units beside them.
                UnitTypeEntity<SizeF> ps;
                ps = new UnitTypeEntity<SizeF>();
                ps.MMVlaue = new SizeF(floatLabelWidth.Value, floatLabelHIgth.Value);
                ps.PiexlVlaue = new SizeF(UnitConverter.ConvertToUnits(ps.MMVlaue.Width), UnitConverter.ConvertToUnits(ps.MMVlaue.Height));
                // A custom page keeps its previous PaperName.
                if (!cbxCustomerSize.Checked)
                {
                    LabelConfigInstance.PaperName = cbbPaperSize.Text;
                }
                LabelConfigInstance.PageSize = ps;
                LabelConfigInstance.PrinterName = cbbPrinterName.Text;
                // Records whether the selected printer supports script printing, as decided in
                // cbbPrinterName_SelectedIndexChanged.
                LabelConfigInstance.PrintByScript = cbk180.Enabled;
                LabelConfigInstance.PrinterDPI = PrintComponent.PrintDpi;
                LabelConfigInstance.LabelColumns = (int)numLabelClo.Value;
                LabelConfigInstance.LabelRows = (int)numLabelRow.Value;
                LabelConfigInstance.LeftMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageLMargin.Value), floatPageLMargin.Value);
                LabelConfigInstance.RightMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageRMargin.Value), floatPageRMargin.Value);
                LabelConfigInstance.TopMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageTMargin.Value), floatPageTMargin.Value);
                LabelConfigInstance.BottomMargin = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageBMargin.Value), floatPageBMargin.Value);
                LabelConfigInstance.HorizontalSpace = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageHspace.Value), floatPageHspace.Value);
                LabelConfigInstance.VerticalSpace = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatPageWspace.Value), floatPageWspace.Value);
                LabelConfigInstance.PrintStartLabelPosition = (StartPosition)cbbPrintOrder.SelectedIndex;
                LabelConfigInstance.LabelSequence = (PrintOrder)cbbLablePrintSquence.SelectedIndex;
                LabelConfigInstance.IsCustomerPaperSize = cbxCustomerSize.Checked;
                LabelConfigInstance.IsCustomerLabelSize = cbxLabelSize.Checked;
                LabelConfigInstance.IsCustomerSpace = cbxSpace.Checked;
                LabelConfigInstance.IsLandScape = rbnPortrait.Checked;
                LabelConfigInstance.IsRoate180 = cbk180.Checked;
                LabelConfigInstance.IsPrintLaberBorders = cbxShowBorder.Checked;
                // Background settings come from the preview's config, which is where
                // btnOrepName_Click stores a chosen image.
                LabelConfigInstance.BackgroundImage = labelPreview.LabelConfigInstance.BackgroundImage;
                LabelConfigInstance.BackgroundImageAutoFit = labelPreview.LabelConfigInstance.BackgroundImageAutoFit;
                LabelConfigInstance.BarcodeZoom = numericZoom.Value;
                LabelConfigInstance.RefLineLeft = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatReferenceLLeft.Value), floatReferenceLLeft.Value);
                LabelConfigInstance.RefLineRight = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatReferenceRight.Value), floatReferenceRight.Value);
                LabelConfigInstance.RefLineTop = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatReferenceTop.Value), floatReferenceTop.Value);
                LabelConfigInstance.RefLineBottom = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatReferenceBottom.Value), floatReferenceBottom.Value);
                LabelConfigInstance.RefLineWidth = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatReferenceWidth.Value), floatReferenceWidth.Value);

                // Only the settings of the chosen shape are saved; values stored for the other
                // shapes stay as they were for the next new label.
                if (rbtnRect.Checked)
                {
                    LabelConfigInstance.LabelStyle = ShapeStyle.Rectangle;
                    SettingsManager.SettingsInstance.SetValue("LabelStyle", ((int)LabelConfigInstance.LabelStyle).ToString());
                }
                else if (rbtnRoundRect.Checked)
                {
                    LabelConfigInstance.LabelStyle = ShapeStyle.RoundRect;
                    LabelConfigInstance.RectangleRadius = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(numericRadius.Value), numericRadius.Value);
                    SettingsManager.SettingsInstance.SetValue("LabelStyle", ((int)LabelConfigInstance.LabelStyle).ToString());
                    SettingsManager.SettingsInstance.SetValue("Radius", numericRadius.Text);
                }
                else if (rbtnCircle.Checked)
                {
                    LabelConfigInstance.LabelStyle = ShapeStyle.Ellipse;
                    LabelConfigInstance.HasHole = cbxHoleExist.Checked;
                    LabelConfigInstance.HoleDiameter = new UnitTypeEntity<float>(UnitConverter.ConvertToUnits(floatHoleWidth.Value), floatHoleWidth.Value);
                    SettingsManager.SettingsInstance.SetValue("LabelStyle", ((int)LabelConfigInstance.LabelStyle).ToString());
                    SettingsManager.SettingsInstance.SetValue("Dimeter", floatHoleWidth.Text);
                    SettingsManager.SettingsInstance.SetValue("HasHole", cbxHoleExist.Checked ? "true" : "false");
                }
                // These keys are the ones InitPrinterIfno reads for a new label, all stored as
                // text: flags as "true" or "false", counts and indices through ToString.
                SettingsManager.SettingsInstance.SetValue("IsCustomerPaperSize", cbxCustomerSize.Checked ? "true" : "false");
                SettingsManager.SettingsInstance.SetValue("PaperWidth", floatLabelWidth.Text);
                SettingsManager.SettingsInstance.SetValue("PaperHidth", floatLabelHIgth.Text);
                // A disabled list means custom paper, so an empty default paper name is stored.
                if (cbbPaperSize.Enabled)
                {
                    SettingsManager.SettingsInstance.SetValue("DefaultPaperSize", cbbPaperSize.SelectedItem.ToString());
                }
                else
                {
                    SettingsManager.SettingsInstance.SetValue("DefaultPaperSize", "");
                }
                SettingsManager.SettingsInstance.SetValue("IsCustomerLabelSize", cbxLabelSize.Checked ? "true" : "false");
                SettingsManager.SettingsInstance.SetValue("LabelWidth", floatLabelSizeWidth.Text);
                SettingsManager.SettingsInstance.SetValue("LabelHeight", floatLabelSizeHeight.Text);
                SettingsManager.SettingsInstance.SetValue("IsCustomerSpace", cbxSpace.Checked ? "true" : "false");
                SettingsManager.SettingsInstance.SetValue("LeftMargin", floatPageLMargin.Text);
                SettingsManager.SettingsInstance.SetValue("TopMargin", floatPageTMargin.Text);
                SettingsManager.SettingsInstance.SetValue("RightMargin", floatPageRMargin.Text);
                SettingsManager.SettingsInstance.SetValue("Bmargin", floatPageBMargin.Text);
                SettingsManager.SettingsInstance.SetValue("HSpace", floatPageHspace.Text);
                SettingsManager.SettingsInstance.SetValue("WSpace", floatPageWspace.Text);
                SettingsManager.SettingsInstance.SetValue("LabelPrintStart", cbbPrintOrder.SelectedIndex.ToString());
                SettingsManager.SettingsInstance.SetValue("LabelSequence", cbbLablePrintSquence.SelectedIndex.ToString());
                SettingsManager.SettingsInstance.SetValue("PrinterName", cbbPrinterName.Text);
                SettingsManager.SettingsInstance.SetValue("IsLandScape", rbnPortrait.Checked ? "true" : "false");
                SettingsManager.SettingsInstance.SetValue("LabelRow", numLabelRow.Value.ToString());
                SettingsManager.SettingsInstance.SetValue("LabelClo", numLabelClo.Value.ToString());
                SettingsManager.SettingsInstance.SetValue("Is180Degrees", cbk180.Checked ? "true" : "false");
                SettingsManager.SettingsInstance.SetValue("IsPrintLaberBorders", cbxShowBorder.Checked ? "true" : "false");
                // Subscribers to this topic are notified first; setting DialogResult then closes
                // the modal dialog with OK.
                EventTopic.EventTopicInstance.Fire("LabelSettingChanged");
                DialogResult = DialogResult.OK;

            }

        }

        private void btnOrepName_Click(object sender, EventArgs e)
        {
            // Loads the chosen image into the preview's config; btnOk_Click copies it from there
            // into LabelConfigInstance.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringTables.UiText.ImageFilter;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                labelPreview.LabelConfigInstance.BackgroundImage = Image.FromFile(dialog.FileName);
            }
        }



        private void labelPreview1_Paint(object sender, PaintEventArgs e)
        {
            
        }

        #endregion

        #region dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, if any, before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
