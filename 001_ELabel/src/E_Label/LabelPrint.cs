/*
 * Previews a .yncx label template in a Designer control inside a scrolling panel, lists installed
 * printers and the templates under the Label folder beside the executable, and prints a test
 * label. Loading opens Dome.yncx at zoom 1 and fills both combo boxes; choosing a file reopens the
 * designer on it, falling back to Dome.yncx on any exception. The constructor stores each
 * control's size, position and font in its Tag, and Resize rescales from those values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VelveTo.Controls;
using System.Drawing.Printing;

namespace E_label
{
    public class LabelPrint : Form
    {
        /// <summary>
        /// Form width and height captured right after InitializeComponent; Resize divides the
        /// current size by these to get scale ratios.
        /// </summary>
        private float x;
        private float y;
        private Label label1;
        private ComboBox comboBox_printer;
        private Button button_Print;
        private DataTable dataTable = new DataTable();
        private IContainer components = null;
        private Designer designer;
       
        private Panel panel_view;
        private Button button_edit;
        private ComboBox comboBox_files;
        private Label label2;

        public LabelPrint()
        {
            InitializeComponent();
            x = this.Width;
            y = this.Height;
            // Must run after InitializeComponent so every child control exists to be tagged;
            // controls added later get no Tag and Resize skips them.
            setTag(this);
        }

        private void LabelPrint_Load(object sender, EventArgs e)
        {
            string path = Application.StartupPath + "\\Label\\Dome.yncx";
            designer.Open(path);
            designer.CanSelectItem = true;
            LoadDesignerSetting(1);

            //打印机读取
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                comboBox_printer.Items.Add(PrinterSettings.InstalledPrinters[i]);
            }
            if (comboBox_printer.Items.Count > 0)
                comboBox_printer.SelectedIndex = 0;
            //读取所有文件
            bindAllFiles(Application.StartupPath + "\\Label\\",comboBox_files);
        }
        /// <summary>
        /// Sizes the designer to the label's pixel size times the zoom plus a 20-pixel margin; for
        /// example a 400 by 300 label at zoom 1 gives a 420 by 320 designer.
        /// </summary>
        private void LoadDesignerSetting(float tempZoom)
        {
            if (designer.Zoom != tempZoom)
            {
                designer.Zoom = tempZoom;
            }
            this.designer.Width = (int)(this.designer.LabelConfigInstance.LabelSize.PiexlVlaue.Width * tempZoom) + 20;
            this.designer.Height = (int)(this.designer.LabelConfigInstance.LabelSize.PiexlVlaue.Height * tempZoom) + 20;
            this.designer.Refresh();
        }

        private void button_Print_Click(object sender, EventArgs e)
        {
             // Nothing is printed if no printer is selected, since SelectedItem is then null.
             if (comboBox_printer.SelectedItem == null)
                 return;
             // The combo box holds the printer names added from InstalledPrinters, so ToString
             // yields the name itself.
             designer.LabelConfigInstance.PrinterName = comboBox_printer.SelectedItem.ToString(); 
             // Fills the template objects named data1, data2 and data3 with fixed sample values
             // before the designer is redrawn and printed.
             designer.SetObjectValue("data1", "11111");
            designer.SetObjectValue("data2", "22222");
            designer.SetObjectValue("data3", "33333");
            designer.Refresh();

            designer.IsCustomDataSource = true;
            designer.UseDriverPrintLabel = false;
           
            designer.PrintPage();
        }

        #region 窗口适应

        /// <summary>
        /// 设置控件Tag属性相对于窗体的width height x y百分比传递
        /// </summary>
        /// <param name="cons">当前控件或窗体</param>
        private void setTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Stores width;height;left;top;font size, e.g. "103;44;445;577;10" for the print
                // button, replacing any earlier Tag, and recurses into containers such as
                // panel_view.
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                    setTag(con);
            }
        }

        /// <summary>
        /// 设置控件尺寸位置相对于窗体的width height x y百分比
        /// </summary>
        /// <param name="newx">窗体最大化后的宽度</param>
        /// <param name="newy">窗体最大化后的高度</param>
        /// <param name="cons">绘制后的当前控件或窗体</param>
        private void setControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                // Untagged controls and all their children are left unchanged.
                if (con.Tag != null)
                {
                    string[] mytag = con.Tag.ToString().Split(new char[] { ';' });//获取控件上的数值，用来设置大小，位置等；
                    // Each stored value is scaled by the ratio: if the form doubles in width, the
                    // print button's width 103 becomes 206 and its left 445 becomes 890.
                    con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);
                    con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);
                    con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);
                    con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);
                    // 设置缩放后控件字体大小
                    Single currentSize = Convert.ToSingle(mytag[4]) * newy;
                    con.Font = new System.Drawing.Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                    if (con.Controls.Count > 0)
                        setControls(newx, newy, con);
                }
            }
        }
        private void LabelPrint_Resize(object sender, EventArgs e)
        {
            // 获取窗体的宽度和高度
            float newx = (this.Width) / x;
            // Ratios always compare against the original size and stored Tag values, so repeated
            // resizes do not compound rounding.
            float newy = (this.Height) / y;
            setControls(newx, newy, this);
        }
        #endregion

        // 绑定所以文件
        public static void bindAllFiles(string path, ComboBox comboxlist)
        {
            // Collects .yncx names directly in the folder, then every .yncx anywhere below each
            // first-level subfolder, prefixed with that subfolder's name only, e.g. "sub\a.yncx".
            List<string> files = new List<string>();
            DirectoryInfo info = new DirectoryInfo(path);
            FileInfo[] _fileinfo = info.GetFiles("*.yncx", SearchOption.TopDirectoryOnly);
            foreach (FileInfo fileInfo in _fileinfo)
                 files.Add(fileInfo.Name);
            DirectoryInfo[] infoM = info.GetDirectories();
            foreach (DirectoryInfo directoryInfoM in infoM)
            {
                FileInfo[] _fileinfoM = directoryInfoM.GetFiles("*.yncx", SearchOption.AllDirectories);
                foreach (FileInfo fileInfoM in _fileinfoM)
                    files.Add(directoryInfoM.Name + "\\" + fileInfoM.Name);
            }
            comboxlist.DataSource = files;
            comboxlist.SelectedIndex = -1;
        }

        private void button_edit_Click(object sender, EventArgs e)
        {
            Edit obj = new Edit();
            obj.ShowDialog();
        }

        private void comboBox_files_SelectedIndexChanged(object sender, EventArgs e)
        {
            string path = this.comboBox_files.Text;

            try
            {
                // The combo text is the path relative to the Label folder as built by
                // bindAllFiles.
                string path2 = Application.StartupPath + "\\Label\\" + path;
                designer.Open(path2);
                designer.CanSelectItem = true;
                LoadDesignerSetting(1);
            }
            catch
            {
                // Any failure reopens the default template; an exception raised here is not caught
                // and leaves the handler.
                string path1 = Application.StartupPath + "\\Label\\Dome.yncx";
                designer.Open(path1);
                designer.CanSelectItem = true;
                LoadDesignerSetting(1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_printer = new System.Windows.Forms.ComboBox();
            this.button_Print = new System.Windows.Forms.Button();
            this.designer = new VelveTo.Controls.Designer();
            this.panel_view = new System.Windows.Forms.Panel();
            this.button_edit = new System.Windows.Forms.Button();
            this.comboBox_files = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_view.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(16, 589);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "打印机:";
            // 
            // comboBox_printer
            // 
            this.comboBox_printer.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox_printer.FormattingEnabled = true;
            this.comboBox_printer.Location = new System.Drawing.Point(101, 587);
            this.comboBox_printer.Name = "comboBox_printer";
            this.comboBox_printer.Size = new System.Drawing.Size(339, 23);
            this.comboBox_printer.TabIndex = 2;
            // 
            // button_Print
            // 
            this.button_Print.Font = new System.Drawing.Font("宋体", 10F);
            this.button_Print.Location = new System.Drawing.Point(445, 577);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new System.Drawing.Size(103, 44);
            this.button_Print.TabIndex = 3;
            this.button_Print.Text = "打印测试";
            this.button_Print.UseVisualStyleBackColor = true;
            this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
            // 
            // designer
            // 
            this.designer.AsyncPrint = true;
            this.designer.BackColor = System.Drawing.Color.Transparent;
            this.designer.IsAdd = true;
            this.designer.Location = new System.Drawing.Point(4, 4);
            this.designer.Margin = new System.Windows.Forms.Padding(4);
            this.designer.Name = "designer";
            this.designer.ShowPrintWindow = true;
            this.designer.Size = new System.Drawing.Size(525, 378);
            this.designer.TabIndex = 0;
            // 
            // panel_view
            // 
            this.panel_view.AutoScroll = true;
            this.panel_view.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_view.Controls.Add(this.designer);
            this.panel_view.Location = new System.Drawing.Point(13, 52);
            this.panel_view.Margin = new System.Windows.Forms.Padding(4);
            this.panel_view.Name = "panel_view";
            this.panel_view.Size = new System.Drawing.Size(530, 383);
            this.panel_view.TabIndex = 20;
            // 
            // button_edit
            // 
            this.button_edit.Font = new System.Drawing.Font("宋体", 10F);
            this.button_edit.Location = new System.Drawing.Point(451, 505);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(97, 44);
            this.button_edit.TabIndex = 21;
            this.button_edit.Text = "模板编辑";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // comboBox_files
            // 
            this.comboBox_files.Font = new System.Drawing.Font("宋体", 10F);
            this.comboBox_files.FormattingEnabled = true;
            this.comboBox_files.Location = new System.Drawing.Point(101, 12);
            this.comboBox_files.Name = "comboBox_files";
            this.comboBox_files.Size = new System.Drawing.Size(417, 25);
            this.comboBox_files.TabIndex = 22;
            this.comboBox_files.SelectedIndexChanged += new System.EventHandler(this.comboBox_files_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 17);
            this.label2.TabIndex = 23;
            this.label2.Text = "模  板:";
            // 
            // LabelPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1233, 633);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_files);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.panel_view);
            this.Controls.Add(this.button_Print);
            this.Controls.Add(this.comboBox_printer);
            this.Controls.Add(this.label1);
            this.Name = "LabelPrint";
            this.Text = "E-LabelPrint";
            this.Load += new System.EventHandler(this.LabelPrint_Load);
            this.Resize += new System.EventHandler(this.LabelPrint_Resize);
            this.panel_view.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }  

        #endregion
    }
}
