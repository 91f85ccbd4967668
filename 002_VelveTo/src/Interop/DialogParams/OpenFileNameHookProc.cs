using System;

namespace Interop.DialogParams
{
    /// <summary>
    /// The hook procedure of a common file dialog (OPENFILENAME lpfnHook).
    /// </summary>
    internal delegate IntPtr OpenFileNameHookProc(IntPtr dialog, uint message, IntPtr wParam, IntPtr lParam);
}
