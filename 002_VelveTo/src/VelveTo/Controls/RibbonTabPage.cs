using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// One page of a RibbonTabControl. Its Name is the key of its tab button, its Text the tab
    /// caption.
    /// </summary>
    [ToolboxItem(false)]
    public class RibbonTabPage : Panel
    {
        private bool showStart;

        /// <summary>
        /// Raised when Text or ShowStart changes, so the tab control rebuilds its buttons.
        /// </summary>
        public new event EventHandler OnTextChanged;

        public RibbonTabPage()
        {
            TextChanged += new EventHandler(RaiseOnTextChanged);
        }

        /// <summary>
        /// Side of the tab control the tab buttons sit on; set by the tab control.
        /// </summary>
        [DefaultValue(RibbonTabPageDockStyle.Bottom)]
        public RibbonTabPageDockStyle DockStyle
        {
            get;
            set;
        } = RibbonTabPageDockStyle.Bottom;

        /// <summary>
        /// Identifier of the page.
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        /// <summary>
        /// Unsaved-changes mark: the tab shows a '*' after its caption while it is set.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowStart
        {
            get
            {
                return showStart;
            }
            set
            {
                if (showStart != value)
                {
                    showStart = value;
                    RaiseOnTextChanged(this, EventArgs.Empty);
                }
            }
        }

        private void RaiseOnTextChanged(object sender, EventArgs e)
        {
            if (OnTextChanged != null)
            {
                OnTextChanged(this, e);
            }
        }
    }
}
