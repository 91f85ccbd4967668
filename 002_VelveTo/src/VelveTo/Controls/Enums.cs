namespace VelveTo.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.ComponentModel.Design;

    #region Enums

    /// <summary>
    /// When to show dropdown arrow in RibbonButton
    /// </summary>
    public enum ArrowDisplay
    {
        /// <summary>
        /// Show always dropdown arrow
        /// </summary>
        Always,
        
        /// <summary>
        /// Show dropdown arrow hover
        /// </summary>
        Hover,
        
        /// <summary>
        /// Never show dropdown arrow
        /// </summary>
        Never
    }

    /// <summary>
    /// All posible renderpasses while drawing images and backgrounds
    /// </summary>
    public enum BlendRender
    {
         /// <summary>
        /// normal
        /// </summary>
        Normal,
         /// <summary>
        /// hover
        /// </summary>
        Hover,
        /// <summary>
        /// Click
        /// </summary>
        Click,
        /// <summary>
        /// Toggled,checked
        /// </summary>
        Check,
        /// <summary>
        /// all items
        /// </summary>
        All = Check
    }

    /// <summary>
    /// The type of Ribbon button
    /// </summary>
    public enum ButtonType
    {
        /// <summary>
        /// A normal RibbonButton
        /// </summary>
        NormalButton,
        
        /// <summary>
        /// A RibbonButton which can work like button, checkbutton and dropdownmenu  
        /// </summary>
        SplitButton,
        /// <summary>
        /// The button is like a menuitem
        /// </summary>
        MenuItem,
        /// <summary>
        /// The button act like a normal button which contains dropdownitems
        /// </summary>
        DropDownButton
    }

    /// <summary>
    /// Type of Grip on ToolStripContainer
    /// </summary>
    public enum GripType
    {
        /// <summary>
        /// 5 dots as in VS2005
        /// </summary>
        Dotted,
        
        /// <summary>
        /// 2 parallel lines as in VS2003
        /// </summary>
        Lines,
        
        /// <summary>
        /// No Grip drawing take no space, also like in Toolstrip and ToolstripPanel
        /// </summary>
        None
    }

    /// <summary>
    /// Used for Rendering of the SubItems
    /// </summary>
    public enum InheritenceType
    {
        /// <summary>
        /// Get this Value from the parent 
        /// </summary>
        FromContentPanel,
        /// <summary>
        /// Set your own value
        /// </summary>
        None
    }

    /// <summary>
    /// Mode of Backgrounddrawing
    /// </summary>
    public enum RenderingMode
    {
        /// <summary>
        /// Draws like toolstrip
        /// </summary>
        System,
        
        /// <summary>
        /// Draws the background like in VS2005 Ribbon Menu
        /// </summary>
        Professional,
        
        /// <summary>
        /// Draws the Background in Custom colors of the Ribbon
        /// </summary>
        Custom
    }

    /// <summary>
    /// Placement of ribbonTabs besides the left and right
    /// </summary>
    public enum RibbonTabPageDockStyle
    {
        Bottom = 2,
        Left =3 ,
        Right = 4
    }

    #endregion
}
