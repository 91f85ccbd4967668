/*
 * An owner-drawn combo box that shows one picture per item, with a white background or a bisque
 * one for the focused item; the item text itself is never painted.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ImageTypeSelector
{
    class ImageTypeComboBox : ComboBox
    {
        public ImageTypeComboBox()
        {
            // OwnerDrawFixed makes the control raise DrawItem for each item, with every item at
            // the fixed ItemHeight of 30.
            DrawMode = DrawMode.OwnerDrawFixed;
            // Item N is drawn with _img[N], so the list must never hold more items than these
            // three images.
            _img = new Image[]{VelveTo.Properties.Resources.type1,VelveTo.Properties.Resources.type2,VelveTo.Properties.Resources.type3};
            // The three captions are only bound when RuntimeMode is true; otherwise the list is
            // empty and nothing is drawn.
            if (GraphicsUtilities.GraphicsHelper.RuntimeMode)
            {
                DataSource = new string[] { "Employee", "Visitor(Person Type)", "Visitor(Plate Type)" };
            }
            this.ItemHeight = 30;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawItem += new DrawItemEventHandler(ImageTypeComboBox_DrawItem);
        }

        private Image[] _img;
        private void ImageTypeComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 (for example, an empty edit area) has no image and is skipped.
            if (e.Index >= 0)
            {
                if ((e.State & DrawItemState.Focus) == 0)
                {
                    e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                    // The image is drawn at its own size, offset 2 px right and 1 px down inside
                    // the item bounds.
                    e.Graphics.DrawImage(_img[e.Index], new Rectangle(new Point(e.Bounds.X + 2, e.Bounds.Y + 1), _img[e.Index].Size));
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Bisque, e.Bounds);
                    e.Graphics.DrawImage(_img[e.Index], new Rectangle(new Point(e.Bounds.X + 2, e.Bounds.Y + 1), _img[e.Index].Size));
                }
            }
        }
    }
}
