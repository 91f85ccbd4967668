// Example host of DesignerActiveX: ActiveXHost label.yncx [key [command.xml]]. It sets the key,
// loads the label and runs the command file (the form GetXmlCommand() gives), as a web page would.
using System;
using System.IO;
using System.Windows.Forms;
using VelveTo.Controls;

namespace ActiveXHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var control = new DesignerActiveX { Dock = DockStyle.Fill };
            if (args.Length > 1)
                control.Key = args[1];
            control.LoadFile(args[0]);
            var form = new Form { Text = args[0], Width = 800, Height = 600 };
            form.Controls.Add(control);
            if (args.Length > 2)
                form.Shown += (sender, e) => control.Execute(File.ReadAllText(args[2]));
            Application.Run(form);
        }
    }
}
