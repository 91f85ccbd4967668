using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace VelveTo.Forms
{
    /// <summary>
    /// Shows the product, version and copyright that the library's assembly attributes carry.
    /// </summary>
    public class frmAbout : BaseChildForm
    {
        public frmAbout()
        {
            // Attributes come from the assembly that declares frmAbout, not from the running
            // executable.
            Assembly assembly = typeof(frmAbout).Assembly;
            // The assembly must carry AssemblyProduct and AssemblyCopyright. GetCustomAttribute
            // returns null otherwise, and the property access throws.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            Label info = new Label { Location = new Point(12, 12), Size = new Size(336, 80) };
            info.Text = string.Format("{0}\r\n{1}\r\n{2}", product, assembly.GetName().Version,
                ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright);
            VelveTo.Controls.GlassButton btnOK = new VelveTo.Controls.GlassButton { Text = Resources2.StringTable.gAxz2GG121(3000), Location = new Point(282, 100), Size = new Size(66, 37), DialogResult = DialogResult.OK };
            Controls.Add(info);
            Controls.Add(btnOK);
            // Enter closes the dialog with OK. The test closes it through AcceptButton.
            AcceptButton = btnOK;
            ClientSize = new Size(360, 146);
            Name = "frmAbout";
            Text = product;
        }
    }
}
