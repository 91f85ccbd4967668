using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// Renderer the designer installs for all tool strips; it draws as the professional renderer.
    /// </summary>
    public class Office2007Renderer : ToolStripProfessionalRenderer
    {
    }
}
