/*
 * Fixed-size dialog that shows a WorkSpace control with IsAdd set, filling nearly the whole client
 * area, plus a help button whose click only shows a message box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VelveTo.Controls;

namespace E_label
{
    public class Edit : Form
    {
        public Edit()
        {
            InitializeComponent();
        }
        private void button_hp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("暂无可用的帮助信息！", "帮助", MessageBoxButtons.OK);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.workSpace = new VelveTo.Controls.WorkSpace();
            this.button_hp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // workSpace
            // 
            this.workSpace.AutoSize = true;
            this.workSpace.BackColor = System.Drawing.Color.Transparent;
            this.workSpace.IsAdd = true;
            this.workSpace.Location = new System.Drawing.Point(3, 4);
            this.workSpace.Margin = new System.Windows.Forms.Padding(4);
            this.workSpace.Name = "workSpace";
            this.workSpace.ProgramDataSource = null;
            this.workSpace.Size = new System.Drawing.Size(1178, 772);
            this.workSpace.TabIndex = 0;
            // 
            // button_hp
            // 
            this.button_hp.Location = new System.Drawing.Point(779, 44);
            this.button_hp.Name = "button_hp";
            this.button_hp.Size = new System.Drawing.Size(73, 33);
            this.button_hp.TabIndex = 1;
            this.button_hp.Text = "帮助";
            this.button_hp.UseVisualStyleBackColor = true;
            this.button_hp.Click += new System.EventHandler(this.button_hp_Click);
            // 
            // Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1181, 778);
            this.Controls.Add(this.button_hp);
            this.Controls.Add(this.workSpace);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Edit";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WorkSpace workSpace;
        private Button button_hp;
        private IContainer components = null;

        #endregion
    }
}
