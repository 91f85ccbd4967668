/*
 * Holds one WorkSpace that fills the form; the constructor keeps a startup file path, and when the
 * form is first shown the workspace either starts a new label or opens that path. Closing is
 * cancelled whenever the workspace's Exit returns false.
 */
using System;
using System.IO;
using VelveTo;
using System.Windows.Forms;
using VelveTo.Controls;


namespace E_Label
{
    partial class E_Label:Form
    {
        /// <summary>
        /// 程序最开始打开的文件
        /// </summary>
        public string OpenFilePath
        {   get;
            
            set;
        }
        public E_Label(string file)
        {
            this.OpenFilePath = file;
            InitializeComponent();
        }

        private void ribbonTabControl1_OnSelectIndexChanged(object sender, EventArgs e)
        {

        }

        private void E_Label_Load(object sender, EventArgs e)
        {
            
        }
        private void E_Label_Shown(object sender, EventArgs e)
        {
            // A null or empty path means no startup file, so a blank label is made instead.
            if (string.IsNullOrEmpty(this.OpenFilePath))
            {
                this.workSpace1.NewLabel();
            }
            else
            {
                // The extension is lowercased, so ".YNCX" also matches; only then is the path
                // added to the title, but every other file is still opened.
                if (Path.GetExtension(this.OpenFilePath).ToLower() == ".yncx")
                {
                    this.Text = this.Text + "-" + this.OpenFilePath;
                }
                this.workSpace1.Open(this.OpenFilePath);
            }
        }

        private void E_Label_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.workSpace1.Exit())
            {
                e.Cancel = true;
            }
        }
    }
}
