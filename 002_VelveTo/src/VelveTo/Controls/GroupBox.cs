using System.ComponentModel;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// Group box that remembers where its caption block goes. The forms set StartPosition either
    /// to a StartPositions member cast to int or to a bare number; the box itself draws as the
    /// standard one.
    /// </summary>
    [ToolboxItem(false)]
    public class GroupBox : System.Windows.Forms.GroupBox
    {
        /// <summary>
        /// Places of the caption block.
        /// </summary>
        public enum StartPositions
        {
            None,
            BlueTop,
            BlueStart,
            Top,
            TopLeft,
            Left,
            BottomLeft
        }

        private int startPosition;

        /// <summary>
        /// Place of the caption block, a StartPositions value as int.
        /// </summary>
        [DefaultValue(0)]
        public int StartPosition
        {
            get
            {
                return startPosition;
            }
            set
            {
                startPosition = value;
                Invalidate();
            }
        }
    }
}
