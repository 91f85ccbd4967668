using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// Text box that takes digits only, plus one '.' when CanInputDot is set, and reads its text
    /// as a number.
    /// </summary>
    [ToolboxItem(false)]
    public class NumbericTextBox : TextBox
    {
        /// <summary>
        /// Whether one decimal point may be typed.
        /// </summary>
        [DefaultValue(false)]
        public bool CanInputDot
        {
            get;
            set;
        }

        /// <summary>
        /// Most digits the text may hold; 0 sets no limit.
        /// </summary>
        [DefaultValue(0)]
        public int NumericLength
        {
            get;
            set;
        }

        /// <summary>
        /// The text as a number; an empty or unreadable text is 0.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float Value
        {
            get
            {
                float value;
                if (float.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return value;
                }
                return 0f;
            }
            set
            {
                Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control keys (backspace, copy, paste) pass; a typed character replaces the
            // selection, so the selected text does not count against the rules.
            if (!char.IsControl(e.KeyChar))
            {
                string rest = Text.Remove(SelectionStart, SelectionLength);
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    int digits = 0;
                    foreach (char c in rest)
                    {
                        if (c >= '0' && c <= '9')
                        {
                            digits++;
                        }
                    }
                    e.Handled = NumericLength > 0 && digits >= NumericLength;
                }
                else
                {
                    e.Handled = !(e.KeyChar == '.' && CanInputDot && rest.IndexOf('.') < 0);
                }
            }
            base.OnKeyPress(e);
        }
    }
}
