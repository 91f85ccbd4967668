/*
 * Toolbox entry for barcodes. It shows a cross cursor and has the shared label item factory create
 * the barcode at the click location.
 */
using System.Windows.Forms;

namespace VelveTo.Controls
{
	/// <summary>
	/// Barcode
	/// </summary>
	[DrawToolBoxItem("Barcode.png", Order = 30)]
    public class ToolBarcode : DrawToolBoxItemBase
    {
        /// <summary>
        /// Barcode
        /// </summary>
        public ToolBarcode()
        {
            this.ToolCursor = Cursors.Cross;
        }

        public override VelveTo.DrawItems.DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            return LabelFactories.LabelItemFactory.Instance.CreateBarcodeLabel(e.Location);
        }
    }
}
