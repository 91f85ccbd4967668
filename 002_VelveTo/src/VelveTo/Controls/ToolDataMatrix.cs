/*
 * A toolbox tool that reuses the barcode tool's behaviour with a cross cursor. When asked for a
 * new item, it returns what LabelItemFactory.Instance.CreateTertiaryBarcode builds at the event's
 * location.
 */
#region Imports

using System.Windows.Forms;

using VelveTo.Controls;
using VelveTo.DrawItems;
using LabelFactories;

#endregion

namespace VelveTo.Controls
{
    /// <summary>
    /// ToolDataMatrix
    /// </summary>
    [DrawToolBoxItem("DataMatrix.png", Order = 35, Enable = true)]
    public class ToolDataMatrix : ToolBarcode
    {
        /// <summary>
        /// ToolDataMatrix
        /// </summary>
        public ToolDataMatrix()
        {
            this.ToolCursor = Cursors.Cross;
        }

        /// <summary>
        /// GetNewObject
        /// </summary>
        public override DrawItemBase GetNewObject(ToolBoxEventArgs e)
        {
            return LabelItemFactory.Instance.CreateTertiaryBarcode(e.Location);
        }
    }
}
