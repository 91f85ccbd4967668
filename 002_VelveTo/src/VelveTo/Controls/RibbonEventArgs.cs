using System;

namespace VelveTo.Controls
{
    /// <summary>
    /// Handler of RibbonTabControl.OnRibbonTabClose.
    /// </summary>
    public delegate void RibbonTabCloseHandler(object sender, RibbonEventArgs e);

    /// <summary>
    /// A tab about to close: its button key, and whether a handler keeps it open.
    /// </summary>
    public class RibbonEventArgs : EventArgs
    {
        /// <summary>
        /// Key (page Name) of the closing tab.
        /// </summary>
        public string RibbonTabName
        {
            get;
            set;
        }

        /// <summary>
        /// Set by a handler to keep the tab open.
        /// </summary>
        public bool CancelClose
        {
            get;
            set;
        }
    }
}
