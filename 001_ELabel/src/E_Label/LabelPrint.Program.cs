using System;
using System.Windows.Forms;

namespace E_label
{
    static class Program
    {
        /// <summary>
        /// Starts the print window on the Label\Dome.yncx template beside the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new LabelPrint());
        }
    }
}
