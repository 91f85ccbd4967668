/*
 * Modal message box whose type sets its icon, caption and layout, with Yes, No and Cancel buttons
 * and an optional read-only details pane. Setting MessageBoxType shrinks the form to the compact
 * layout and hides the details group. The details constructor then enlarges the form and shows the
 * details, so the type must be set before the details are applied. The buttons close the form
 * through their DialogResult values: OK, No and Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VelveTo.Controls;
using VelveTo.Properties;
namespace VelveTo
{
	public class frmMessage : BaseChildForm
	{
		private MessageType messageBoxType;
		private string[] messageArgs;
		private string extraText = string.Empty;
		private IContainer components;
		private TableLayoutPanel mainLayout;
		private TableLayoutPanel contentLayout;
		private PictureBox imgMessageIcon;
		private Label lblMessage;
		private TextBox txtDetails;
		private VelveTo.Controls.GroupBox grpDetails;
		private FlowLayoutPanel buttonLayout;
		private GlassButton btnYes;
		private GlassButton btnCancel2;
		private GlassButton btnNo;
		public frmMessage()
		{
			InitializeComponent();
		}
		public frmMessage(string message, MessageType messageBoxType, params string[] args)
			: this()
		{
			lblMessage.Text = message;
			MessageBoxType = messageBoxType;
			messageArgs = args;
		}
		public frmMessage(string message, MessageType messageBoxType)
			: this()
		{
			lblMessage.Text = message;
			MessageBoxType = messageBoxType;
		}
		public frmMessage(string message, string detailMessage, MessageType messageBoxType)
			: this()
		{
			lblMessage.Text = message;
			MessageBoxType = messageBoxType;
			// A null or empty detail keeps the compact layout chosen by the type.
			if (!string.IsNullOrEmpty(detailMessage))
			{
				txtDetails.Text = detailMessage;
				ApplyDetailLayout();
			}
		}
		public bool EnableNo
		{
			get
			{
				return btnNo.Visible;
			}
			set
			{
				btnNo.Visible = value;
			}
		}
		public MessageType MessageBoxType
		{
			get
			{
				return messageBoxType;
			}
			set
			{
				messageBoxType = value;
				switch (value)
				{
				// Any other value only stores the type, keeping whatever icon, caption and layout
				// are already set.
				default:
					return;
				case MessageType.Info:
					imgMessageIcon.Image = global::VelveTo.Properties.Resources.message_info;
					ApplyCompactLayout();
					btnCancel2.Visible = false;
					base.Text = LabelPrinting5.StringTables.UiText.Info;
					return;
				case MessageType.Ask:
					imgMessageIcon.Image = global::VelveTo.Properties.Resources.message_ask;
					ApplyCompactLayout();
					btnCancel2.Visible = true;
					base.Text = LabelPrinting5.StringTables.UiText.Ask;
					return;
				case MessageType.Error:
					imgMessageIcon.Image = global::VelveTo.Properties.Resources.message_error;
					// Errors use the compact layout: 200 pixels high with the details group
					// hidden.
					ApplyCompactLayout();
					btnCancel2.Visible = false;
					base.Text = LabelPrinting5.StringTables.UiText.Error;
					return;
				case MessageType.Warning:
					imgMessageIcon.Image = global::VelveTo.Properties.Resources.message_warning;
					ApplyCompactLayout();
					btnCancel2.Visible = false;
					base.Text = LabelPrinting5.StringTables.UiText.Warning;
					return;
				}
			}
		}
		private void frmMessage_Load(object sender, EventArgs e)
		{
			// An icon is still shown when no type case set one, for example with the parameterless
			// constructor.
			if (imgMessageIcon.Image == null)
			{
				imgMessageIcon.Image = global::VelveTo.Properties.Resources.message_info;
			}
		}
		private void ApplyCompactLayout()
		{
			// Sets the whole form height, not the client area; the main layout's fixed 120 and 49
			// pixel rows leave the details row little room.
			base.Height = 200;
			grpDetails.Visible = false;
		}
		private void ApplyDetailLayout()
		{
			base.ClientSize = new System.Drawing.Size(base.ClientSize.Width, 438);
			grpDetails.Visible = true;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The main layout has three rows: message and icon at a fixed 120 pixels, the details
		/// group taking the remaining space, and the buttons at a fixed 49 pixels. btnNo starts
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmMessage));
			mainLayout = new System.Windows.Forms.TableLayoutPanel();
			buttonLayout = new System.Windows.Forms.FlowLayoutPanel();
			btnYes = new VelveTo.Controls.GlassButton();
			btnNo = new VelveTo.Controls.GlassButton();
			btnCancel2 = new VelveTo.Controls.GlassButton();
			grpDetails = new VelveTo.Controls.GroupBox();
			txtDetails = new System.Windows.Forms.TextBox();
			contentLayout = new System.Windows.Forms.TableLayoutPanel();
			imgMessageIcon = new System.Windows.Forms.PictureBox();
			lblMessage = new System.Windows.Forms.Label();
			mainLayout.SuspendLayout();
			buttonLayout.SuspendLayout();
			grpDetails.SuspendLayout();
			contentLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)imgMessageIcon).BeginInit();
			SuspendLayout();
			mainLayout.BackColor = System.Drawing.Color.Transparent;
			mainLayout.ColumnCount = 1;
			mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			mainLayout.Controls.Add(buttonLayout, 0, 2);
			mainLayout.Controls.Add(grpDetails, 0, 1);
			mainLayout.Controls.Add(contentLayout, 0, 0);
			mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			mainLayout.Location = new System.Drawing.Point(0, 0);
			mainLayout.Name = "mainLayout";
			mainLayout.RowCount = 3;
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120f));
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49f));
			mainLayout.Size = new System.Drawing.Size(556, 438);
			mainLayout.TabIndex = 0;
			buttonLayout.Anchor = System.Windows.Forms.AnchorStyles.None;
			buttonLayout.AutoSize = true;
			buttonLayout.BackColor = System.Drawing.Color.Transparent;
			buttonLayout.Controls.Add(btnYes);
			buttonLayout.Controls.Add(btnNo);
			buttonLayout.Controls.Add(btnCancel2);
			buttonLayout.Location = new System.Drawing.Point(165, 395);
			buttonLayout.Name = "buttonLayout";
			buttonLayout.Size = new System.Drawing.Size(225, 36);
			buttonLayout.TabIndex = 0;
			btnYes.BackColor = System.Drawing.Color.Transparent;
			btnYes.BackImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnYes.BackImage");
			btnYes.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnYes.Location = new System.Drawing.Point(3, 3);
			btnYes.Name = "btnYes";
			btnYes.Size = new System.Drawing.Size(69, 30);
			btnYes.TabIndex = 0;
			btnYes.Tag = "btnYes";
			btnYes.Text = "确认";
			btnYes.UseVisualStyleBackColor = true;
			btnNo.BackColor = System.Drawing.Color.Transparent;
			btnNo.BackImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnNo.BackImage");
			btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			btnNo.Location = new System.Drawing.Point(78, 3);
			btnNo.Name = "btnNo";
			btnNo.Size = new System.Drawing.Size(69, 30);
			btnNo.TabIndex = 1;
			btnNo.Tag = "btnCancel2";
			btnNo.Text = "取消";
			btnNo.UseVisualStyleBackColor = true;
			btnNo.Visible = false;
			btnCancel2.BackColor = System.Drawing.Color.Transparent;
			btnCancel2.BackImage = (global::System.Drawing.Image)componentResourceManager.GetObject("btnCancel2.BackImage");
			btnCancel2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel2.Location = new System.Drawing.Point(153, 3);
			btnCancel2.Name = "btnCancel2";
			btnCancel2.Size = new System.Drawing.Size(69, 30);
			btnCancel2.TabIndex = 2;
			btnCancel2.Tag = "btnCancel2";
			btnCancel2.Text = "取消";
			btnCancel2.UseVisualStyleBackColor = true;
			grpDetails.BackColor = System.Drawing.Color.Transparent;
			grpDetails.Controls.Add(txtDetails);
			grpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			grpDetails.Location = new System.Drawing.Point(3, 123);
			grpDetails.Name = "grpDetails";
			grpDetails.Size = new System.Drawing.Size(550, 263);
			grpDetails.StartPosition = 5;
			grpDetails.TabIndex = 1;
			grpDetails.Text = "详细信息";
			txtDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			txtDetails.BackColor = System.Drawing.Color.WhiteSmoke;
			txtDetails.Location = new System.Drawing.Point(5, 31);
			txtDetails.Multiline = true;
			txtDetails.Name = "txtDetails";
			txtDetails.ReadOnly = true;
			txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtDetails.Size = new System.Drawing.Size(540, 226);
			txtDetails.TabIndex = 0;
			contentLayout.BackColor = System.Drawing.Color.Transparent;
			contentLayout.ColumnCount = 2;
			contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.10839f));
			contentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.89162f));
			contentLayout.Controls.Add(imgMessageIcon, 0, 0);
			contentLayout.Controls.Add(lblMessage, 1, 0);
			contentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			contentLayout.Location = new System.Drawing.Point(0, 0);
			contentLayout.Margin = new System.Windows.Forms.Padding(0);
			contentLayout.Name = "contentLayout";
			contentLayout.RowCount = 1;
			contentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			contentLayout.Size = new System.Drawing.Size(556, 120);
			contentLayout.TabIndex = 0;
			imgMessageIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
			imgMessageIcon.Location = new System.Drawing.Point(40, 36);
			imgMessageIcon.Name = "imgMessageIcon";
			imgMessageIcon.Size = new System.Drawing.Size(48, 48);
			imgMessageIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			imgMessageIcon.TabIndex = 0;
			imgMessageIcon.TabStop = false;
			lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			lblMessage.Location = new System.Drawing.Point(136, 8);
			lblMessage.Margin = new System.Windows.Forms.Padding(8);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(412, 104);
			lblMessage.TabIndex = 1;
			lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(556, 438);
			base.Controls.Add(mainLayout);
			base.Name = "frmMessage";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Text = "frmMessage";
			base.Load += new System.EventHandler(frmMessage_Load);
			mainLayout.ResumeLayout(false);
			mainLayout.PerformLayout();
			buttonLayout.ResumeLayout(false);
			grpDetails.ResumeLayout(false);
			grpDetails.PerformLayout();
			contentLayout.ResumeLayout(false);
			contentLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)imgMessageIcon).EndInit();
			ResumeLayout(false);
		}
	}
}
