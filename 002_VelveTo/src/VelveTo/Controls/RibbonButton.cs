using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// Large button of the new/open chooser.
    /// </summary>
    [ToolboxItem(false)]
    public class RibbonButton : Button
    {
        /// <summary>
        /// Smaller second font of the button; stored for the forms that set it.
        /// </summary>
        public Font SmallFont
        {
            get;
            set;
        }
    }
}
