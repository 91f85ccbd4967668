/*
 * Edits one barcode item in a dialog. On Load, the item's properties are copied into the controls.
 * When the OK button is clicked, the control values are written back into that same item,
 * DialogResult is set to OK and the form closes. The Cancel button returns Cancel without changing
 * the item. SelectItem must be assigned before the form loads.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using VelveTo;

namespace BarcodeDesigner
{
    partial class BarcodeEditForm : BaseChildForm
    {
        public BarcodeEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The item is changed in place, so the caller sees the edits through its own reference.
        /// </summary>
        public Barcodes3.BarcodeItem SelectItem { get; set; }
        /// <summary>
        /// Holds the X shown when the form loaded, already normalized and clamped, so Btnset_Click
        /// can tell whether the user changed it.
        /// </summary>
        decimal BeforeX = 0;
        decimal BeforeY = 0;
        void FrmQRProp_Load(object sender, EventArgs e)
        {
            this.cboEnCode.DataSource = SystemConfig.EncodesTable;
            this.cboEnCode.DisplayMember = "Name";
            this.cboEnCode.ValueMember = "CodePage";
            // Selects the encoding row by its code page; when no row matches, SelectedIndex stays
            // -1 and UTF-8 is chosen instead.
            this.cboEnCode.SelectedValue = SelectItem.ValueEncodeing.CodePage;
            if (cboEnCode.SelectedIndex < 0)
                cboEnCode.SelectedValue = SystemConfig.UTF_8_CodePage;
            // Entries are added in key enumeration order, so SizeIndex is a position in this list,
            // not a key.
            foreach (int n in SystemConfig.ActiveLabelConfig.MinBarWidthList.Keys)//列出所有线宽
                cbobarsize.Items.Add(SystemConfig.ActiveLabelConfig.MinBarWidthList[n]);

            dataSourceSettings1.DataSource = SelectItem.TextValue;

            cboOrientation.SelectedIndex = (int)SelectItem.Orientation;
            cbobarsize.SelectedIndex = SelectItem.SizeIndex;
            // QRSize counts from 1 while the list counts from 0, so QRSize 1 selects index 0.
            cboQRSize.SelectedIndex = (int)SelectItem.QRSize - 1;
            cboErrorCorrecting.SelectedIndex = (int)SelectItem.ErrorLevel;
            cboMask.SelectedIndex = (int)SelectItem.Mask;

            numX.Increment = SystemConfig.Increment;
            numX.DecimalPlaces = SystemConfig.NumericPrecision;
            numY.Increment = SystemConfig.Increment;
            numY.DecimalPlaces = SystemConfig.NumericPrecision;

            // Negative positions are shown as 0. For example, a normalized X of -2.5 displays as
            // 0, while 12.3 displays as 12.3.
            numX.Value = BeforeX = (decimal)(Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.X) < 0 ? 0 : Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.X));
            numY.Value = BeforeY = (decimal)(Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.Y) < 0 ? 0 : Geometry.UnitConverter.Normalize(SelectItem.ItemRectangle.Y));

            txtfuncValue.Text = SelectItem.ObjectId;
            chkLock.Checked = SelectItem.Locked;
            // The checkbox is the inverse of CopyToPrinter.
            chkRe.Checked = !SelectItem.CopyToPrinter;
            this.btnbarColor.BackColor = SelectItem.BarColor;
            chkIsGS1.Checked = SelectItem.IsGS1;
            chkSetWidth.Checked = SelectItem.LimitSize;
            if (SelectItem.LimitSize)
                numMaxWidth.Value = (decimal)SelectItem.LimitWidth;
        }
        void Btnset_Click(object sender, EventArgs e)
        {                        
            // Pending edits are committed first so that DataSource includes them.
            dataSourceSettings1.SaveChange();
            SelectItem.TextValue = dataSourceSettings1.DataSource;
            SelectItem.Orientation = (enumOrientation)this.cboOrientation.SelectedIndex;
            SelectItem.SizeIndex = cbobarsize.SelectedIndex;
            SelectItem.ObjectId = this.txtfuncValue.Text;
            //坐标有变动，则重新设置
            float x = BeforeX != numX.Value ? Geometry.UnitConverter.ConvertToUnits((float)numX.Value) : SelectItem.ItemRectangle.X;
            float y = BeforeY != numY.Value ? Geometry.UnitConverter.ConvertToUnits((float)numY.Value) : SelectItem.ItemRectangle.Y;


            SelectItem.ItemRectangle = new RectangleF(x, y , SelectItem.ItemRectangle.Width, SelectItem.ItemRectangle.Height);
            SelectItem.Locked = chkLock.Checked;
            SelectItem.CopyToPrinter = !chkRe.Checked;//镜像
            
            SelectItem.Mask = (enumMask)cboMask.SelectedIndex;
            SelectItem.ErrorLevel = (enumLevel)cboErrorCorrecting.SelectedIndex;
            SelectItem.QRSize = (enumVersion)( cboQRSize.SelectedIndex + 1);
            SelectItem.SizeIndex = cbobarsize.SelectedIndex;
            // SelectedValue holds the CodePage column, which is parsed from its string form.
            SelectItem.ValueEncodeing = Encoding.GetEncoding(int.Parse(cboEnCode.SelectedValue.ToString()));
            SelectItem.BarColor = btnbarColor.BackColor;
            SelectItem.LimitSize = chkSetWidth.Checked;
            SelectItem.LimitWidth =(float) numMaxWidth.Value;
            SelectItem.IsGS1 = chkIsGS1.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnbarColor_Click(object sender, EventArgs e)
        {
            ColorDialog d = new ColorDialog();
            d.Color = btnbarColor.BackColor;
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A transparent choice is replaced with black.
                if (d.Color == Color.Transparent)
                {
                    d.Color = Color.Black;
                }
                btnbarColor.BackColor = d.Color;
            }
        }
    }
}
