/*
 * Lists Win32 SWP_ window-position flag bits that combine with bitwise OR.
 */
using System;

namespace Interop.WindowFlags
{
    [Flags]
    internal enum WindowPositionFlags
    {
        /// <summary>
        /// SWP_DRAWFRAME and SWP_FRAMECHANGED share 0x0020, as SWP_NOOWNERZORDER and
        /// SWP_NOREPOSITION share 0x0200.
        /// </summary>
        SWP_DRAWFRAME = 0x0020,
        SWP_FRAMECHANGED = 0x0020,
        SWP_HIDEWINDOW = 0x0080,
        SWP_NOACTIVATE = 0x0010,
        SWP_NOMOVE = 0x0002,
        SWP_NOOWNERZORDER = 0x0200,
        SWP_NOREPOSITION = 0x0200,
        SWP_NOSIZE = 0x0001,
        SWP_NOZORDER = 0x0004,
        SWP_SHOWWINDOW = 0x0040,
    }
}
