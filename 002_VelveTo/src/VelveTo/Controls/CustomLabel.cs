/*
 * A label that, when IsUnitLabel is true, ignores its stored text and returns the millimetre or
 * inch string for the current SystemConfig.SystemUnitType. Otherwise it behaves like a plain
 * Label. Setting Text always stores the value in the base label, even for unit labels, so clearing
 * IsUnitLabel shows that stored text again.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VelveTo.Common;
using VelveTo.Common.EventBroker;

namespace VelveTo.Controls
{
    [ToolboxItem(false)]
    public class CustomLabel : Label
    {
        
        public CustomLabel()
        {
            this.IsUnitLabel = false;
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool IsUnitLabel
        {
            get;
            set;
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public bool IgnoreLanguage
        {
            get;
            set;
        }

        public override string Text
        {
            get
            {
                if(this.IsUnitLabel)
                {
                    // The unit type is read on every get, so a changed unit setting is returned on
                    // the next read without resetting Text.
                    if (SystemConfig.SystemUnitType == UnitType.MM)
                    {
                        return LabelPrinting5.StringTables.UiText.MillimeterText;
                    }
                    else
                    {
                        return LabelPrinting5.StringTables.UiText.Inch;
                    }
                }
                else
                {
                    return base.Text;
                }                
            }
            set
            {
                base.Text = value;
            }
        }
    }
}
