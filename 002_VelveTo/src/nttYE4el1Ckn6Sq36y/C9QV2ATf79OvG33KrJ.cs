using System;

namespace nttYE4el1Ckn6Sq36y
{
    /// <summary>
    /// The hook procedure of a common file dialog (OPENFILENAME lpfnHook).
    /// </summary>
    internal delegate IntPtr C9QV2ATf79OvG33KrJ(IntPtr dialog, uint message, IntPtr wParam, IntPtr lParam);
}
