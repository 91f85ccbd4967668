using System;
using System.Windows.Forms;

namespace E_Label
{
    static class Program
    {
        /// <summary>
        /// Starts the label designer; the first argument is a label file to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new E_Label(args.Length > 0 ? args[0] : null));
        }
    }
}
