/*
 * Adds an image preview panel to a file dialog through FileDialogControlBase events: choosing a
 * file loads a preview via DesignerIO.DesignFileIO.JplfmiLubg, while changing folder or closing
 * the dialog disposes the shown image. The constructor calls InitializeComponent first, which also
 * subscribes the handlers, and then replaces the caption and group text with UI strings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FileDialogExtenders;
using VelveTo;
using OwnerDrawList;

namespace VelveTo.Controls {
	[ToolboxItem(false)]
	public class MyOpenFileDialogControl : FileDialogControlBase {
		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pictureBox1;

		public MyOpenFileDialogControl() {
			InitializeComponent();
			this.FileDlgCaption = LabelPrinting5.StringTables.UiText.OpenFile_Caption;
			this.groupBox1.Text = LabelPrinting5.StringTables.UiText.OpenFile_Preview;
		}

		void OpenFileDialogControl_EventFileNameChanged(IWin32Window sender, string path) {
			Image img = DesignerIO.DesignFileIO.JplfmiLubg(path);
			// Images smaller than the box in both width and height are shown centered at natural
			// size; any larger one is zoomed to fit.
			if(img != null) {
				if(img.Width < this.pictureBox1.Width && img.Height < this.pictureBox1.Height) {
					this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
				} else {
					this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
				}
				this.pictureBox1.Image = img;
			} else {
				if(this.pictureBox1.Image != null) {
					this.pictureBox1.Image = null;
				}
			}
		}

		private void OpenFileDialogControl_EventClosingDialog(object sender, CancelEventArgs e) {
			if(this.pictureBox1.Image != null) {
				this.pictureBox1.Image.Dispose();
			}
			// Closing is always allowed; the handler only releases the preview image.
			e.Cancel = false;
		}

		private void OpenFileDialogControl_EventFolderNameChanged(IWin32Window sender, string path) {
			if(this.pictureBox1.Image != null) {
				this.pictureBox1.Image.Dispose();
			}
			this.pictureBox1.Image = null;
		}

		private void OpenFileDialogControl_HelpRequested(object sender, HelpEventArgs hlpevent) {
			System.Diagnostics.Process.Start(Resources2.StringTable.gAxz2GG121(58590));
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.groupBox1 = new GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.pictureBox1);
			this.groupBox1.Location = new System.Drawing.Point(0, 4);
			this.groupBox1.Name = Resources2.StringTable.gAxz2GG121(3158);
			this.groupBox1.Size = new System.Drawing.Size(303, 291);
			this.groupBox1.StartPosition = 5;
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = Resources2.StringTable.gAxz2GG121(58640);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Location = new System.Drawing.Point(5, 28);
			this.pictureBox1.Name = Resources2.StringTable.gAxz2GG121(58658);
			this.pictureBox1.Size = new System.Drawing.Size(293, 258);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// MyOpenFileDialogControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.groupBox1);
			this.Name = Resources2.StringTable.gAxz2GG121(58682);
			this.Size = new System.Drawing.Size(310, 346);
			this.EventClosingDialog += new System.ComponentModel.CancelEventHandler(this.OpenFileDialogControl_EventClosingDialog);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OpenFileDialogControl_HelpRequested);
			this.EventFolderNameChanged += new FileDialogExtenders.FileDialogControlBase.PathChangedEventHandler(this.OpenFileDialogControl_EventFolderNameChanged);
			this.EventFileNameChanged += new FileDialogExtenders.FileDialogControlBase.PathChangedEventHandler(this.OpenFileDialogControl_EventFileNameChanged);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
