using System.Drawing.Design;

namespace VelveTo.Controls
{
    /// <summary>
    /// Design-time editor named on RibbonTabControl.SelectedRibbonTabPage; it keeps the default
    /// editing of UITypeEditor.
    /// </summary>
    public class TabPageEditor : UITypeEditor
    {
    }
}
