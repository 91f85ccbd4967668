/*
 * An empty subclass of the standard text box, hidden from the designer toolbox.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TextBoxControls
{
    [ToolboxItem(false)]
    internal class PlainTextBox : TextBox
    {
    }
}
