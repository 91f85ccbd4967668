/*
 * Shows the active label's data-source settings read-only and lets the user reconfigure or clear
 * them. BindConfig copies the inherited DataSourceConfigInstance into the controls. It runs on
 * Load, after the configuration dialog opened by Refresh, and after Reset. Reset alone pushes a
 * change out, by storing a blank config on SystemConfig.ActiveLabelConfig and firing
 * "OnDataSourceUpdated". OK and Cancel only set DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TextBoxControls;
using OwnerDrawList;
using LabelPrinting5;
using VelveTo.Common;
using VelveTo.DataSource;
using VelveTo.Controls;
using VelveTo;
using VelveTo.Common.EventBroker;
using DataSourceDialogs;
using Dialogs;

namespace VelveTo.DataSource
{
	public class frmDataSourceMain : DataSourceBaseForm
	{
		private System.ComponentModel.IContainer components;
		private VelveTo.Controls.GroupBox grpData;
		private VelveTo.Controls.GroupBox grpConfig;
		private VelveTo.Controls.GroupBox grpQueryPreview;
		private System.Windows.Forms.TableLayoutPanel tableLayoutConfig;
		private VelveTo.Controls.CustomLabel lblSourceCaption;
		private VelveTo.Controls.CustomLabel lblFileCaption;
		private VelveTo.Controls.CustomLabel lblSeparatorCaption;
		private VelveTo.Controls.CustomLabel lblConnectionCaption;
		private TextBoxControls.PlainTextBox txtConnectionString;
		private VelveTo.Controls.CustomLabel lblSeparator;
		private VelveTo.Controls.CustomLabel lblSourceType;
		private TextBoxControls.PlainTextBox txtQuerySql;
		private OwnerDrawList.OwnerDrawListBox lstColumns;
		private VelveTo.Controls.GlassButton btnReset;
		private VelveTo.Controls.GlassButton btnRefresh;
		private VelveTo.Controls.GlassButton btnCancel;
		private VelveTo.Controls.GlassButton btnOK;
		private TextBoxControls.PlainTextBox txtFile;
		
		public frmDataSourceMain ()
		{
			this.InitializeComponent();
		}
		
		void btnRefresh_Click (object sender, System.EventArgs e)
		{
			// The dialog gets the current instance, and BindConfig then re-reads that instance
			// into the controls.
			DataSourceLoader.ShowConfigDialog(DataSourceConfigInstance);
			BindConfig();
		}
		
		void frmDataSourceMain_Load (object sender, System.EventArgs e)
		{
			BindConfig();
		}
		
		/// <summary>
		/// Overwrites every displayed field from DataSourceConfigInstance, so it must run again
		/// whenever that property is replaced or edited.
		/// </summary>
		void BindConfig ()
		{
			txtFile.Text = DataSourceConfigInstance.File;
			// The enum member's name is formatted into the option key, and the resulting key is
			// translated for display.
			lblSourceType.Text = StringTables.UiText.Translate(System.String.Format(OptionKey.Option_DataSourceType, System.Enum.GetName(typeof(DataSourceType), DataSourceConfigInstance.DataSourceType)));
			lblSeparator.Text = DataSourceConfigInstance.SplitChar;
			txtConnectionString.Text = DataSourceConfigInstance.ConnectionString;
			txtQuerySql.Text = DataSourceConfigInstance.QuerySql;
			lstColumns.LoadPaths(DataSourceConfigInstance.Columns);
			// A None source disables Reset, so a completed reset also disables its own button.
			btnReset.Enabled = (DataSourceConfigInstance.DataSourceType != DataSourceType.None);
			
		}
		
		void btnOK_Click (object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal form; the Reset handler is the only one here
			// that stores the config anywhere.
			DialogResult = DialogResult.OK;
		}
		
		void btnReset_Click (object sender, System.EventArgs e)
		{
			// Any answer other than OK leaves the configuration untouched.
			if (MessageDialog.ShowMessage(StringTables.MessageText.DataSource_Reset, MessageType.Ask) != DialogResult.OK) return;
			
			this.lstColumns.Items.Clear();
			DataSourceConfig config = new DataSourceConfig();
			config.DataSourceType = DataSourceType.None;
			// Replacing the instance before BindConfig and before publishing makes the UI, the
			// active label and subscribers all see the same cleared config.
			DataSourceConfigInstance = config;
			BindConfig();
			// The reset takes effect right away, even if the dialog is later cancelled.
			SystemConfig.ActiveLabelConfig.DataSourceConfigure = this.DataSourceConfigInstance;
			EventTopic.EventTopicInstance.Fire("OnDataSourceUpdated");
		}
		
		///<summary>
        /// Clean up any resources being used.
        ///</summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		///<summary>
        /// Required method for Designer support - do not modify
        /// using the code editor.
        ///</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSourceMain));
			this.grpData = new VelveTo.Controls.GroupBox();
			this.btnReset = new VelveTo.Controls.GlassButton();
			this.btnRefresh = new VelveTo.Controls.GlassButton();
			this.lstColumns = new OwnerDrawList.OwnerDrawListBox();
			this.grpConfig = new VelveTo.Controls.GroupBox();
			this.tableLayoutConfig = new System.Windows.Forms.TableLayoutPanel();
			this.lblSourceCaption = new VelveTo.Controls.CustomLabel();
			this.lblFileCaption = new VelveTo.Controls.CustomLabel();
			this.lblSeparatorCaption = new VelveTo.Controls.CustomLabel();
			this.lblConnectionCaption = new VelveTo.Controls.CustomLabel();
			this.txtConnectionString = new TextBoxControls.PlainTextBox();
			this.lblSeparator = new VelveTo.Controls.CustomLabel();
			this.lblSourceType = new VelveTo.Controls.CustomLabel();
			this.txtFile = new TextBoxControls.PlainTextBox();
			this.grpQueryPreview = new VelveTo.Controls.GroupBox();
			this.txtQuerySql = new TextBoxControls.PlainTextBox();
			this.btnCancel = new VelveTo.Controls.GlassButton();
			this.btnOK = new VelveTo.Controls.GlassButton();
			this.grpData.SuspendLayout();
			this.grpConfig.SuspendLayout();
			this.tableLayoutConfig.SuspendLayout();
			this.grpQueryPreview.SuspendLayout();
			this.SuspendLayout();
			
			//
			//grpData
			//
			this.grpData.BackColor = System.Drawing.Color.Transparent;
			this.grpData.Controls.Add(this.btnReset);
			this.grpData.Controls.Add(this.btnRefresh);
			this.grpData.Controls.Add(this.lstColumns);
			this.grpData.Location = new System.Drawing.Point(6, 6);
			this.grpData.Name = "grpData";
			this.grpData.Size = new System.Drawing.Size(208, 354);
			this.grpData.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.BlueTop;
			this.grpData.TabIndex = 0;
			this.grpData.Text = "数据";
			//
			//btnReset
			//
			this.btnReset.BackColor = System.Drawing.Color.Transparent;
			this.btnReset.BackImage = ((System.Drawing.Image)resources.GetObject("btnReset.BackImage"));
			this.btnReset.ButtonMenu = null;
			this.btnReset.CornerRadius = 0;
			this.btnReset.Location = new System.Drawing.Point(30, 313);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(83, 35);
			this.btnReset.TabIndex = 2;
			this.btnReset.Text = "重置数据";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			//
			//btnRefresh
			//
			this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
			this.btnRefresh.BackImage = ((System.Drawing.Image)resources.GetObject("btnRefresh.BackImage"));
			this.btnRefresh.ButtonMenu = null;
			this.btnRefresh.CornerRadius = 0;
			this.btnRefresh.Location = new System.Drawing.Point(119, 313);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(83, 35);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "立即刷新";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			//
			//lstColumns
			//
			this.lstColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.lstColumns.FormattingEnabled = true;
			this.lstColumns.ItemHeight = 20;
			this.lstColumns.Location = new System.Drawing.Point(6, 30);
			this.lstColumns.Name = "lstColumns";
			this.lstColumns.Size = new System.Drawing.Size(196, 277);
			this.lstColumns.TabIndex = 0;
			//
			//grpConfig
			//
			this.grpConfig.BackColor = System.Drawing.Color.Transparent;
			this.grpConfig.Controls.Add(this.tableLayoutConfig);
			this.grpConfig.Location = new System.Drawing.Point(221, 6);
			this.grpConfig.Name = "grpConfig";
			this.grpConfig.Size = new System.Drawing.Size(460, 177);
			this.grpConfig.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.BlueTop;
			this.grpConfig.TabIndex = 1;
			this.grpConfig.Text = "配置";
			//
			//tableLayoutConfig
			//
			this.tableLayoutConfig.ColumnCount = 2;
			this.tableLayoutConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.77778F));
			this.tableLayoutConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.22222F));
			this.tableLayoutConfig.Controls.Add(this.lblSourceCaption, 0, 0);
			this.tableLayoutConfig.Controls.Add(this.lblFileCaption, 0, 1);
			this.tableLayoutConfig.Controls.Add(this.lblSeparatorCaption, 0, 2);
			this.tableLayoutConfig.Controls.Add(this.lblConnectionCaption, 0, 3);
			this.tableLayoutConfig.Controls.Add(this.txtConnectionString, 1, 3);
			this.tableLayoutConfig.Controls.Add(this.lblSeparator, 1, 2);
			this.tableLayoutConfig.Controls.Add(this.lblSourceType, 1, 0);
			this.tableLayoutConfig.Controls.Add(this.txtFile, 1, 1);
			this.tableLayoutConfig.Location = new System.Drawing.Point(3, 29);
			this.tableLayoutConfig.Name = "tableLayoutConfig";
			this.tableLayoutConfig.RowCount = 4;
			this.tableLayoutConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutConfig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutConfig.Size = new System.Drawing.Size(457, 145);
			this.tableLayoutConfig.TabIndex = 0;
			//
			//lblSourceCaption
			//
			this.lblSourceCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSourceCaption.AutoSize = true;
			this.lblSourceCaption.Location = new System.Drawing.Point(34, 5);
			this.lblSourceCaption.Name = "lblSourceCaption";
			this.lblSourceCaption.Size = new System.Drawing.Size(67, 13);
			this.lblSourceCaption.TabIndex = 0;
			this.lblSourceCaption.Text = "数据来源：";
			//
			//lblFileCaption
			//
			this.lblFileCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblFileCaption.AutoSize = true;
			this.lblFileCaption.Location = new System.Drawing.Point(46, 29);
			this.lblFileCaption.Name = "lblFileCaption";
			this.lblFileCaption.Size = new System.Drawing.Size(55, 13);
			this.lblFileCaption.TabIndex = 0;
			this.lblFileCaption.Text = "文件部分";
			//
			//lblSeparatorCaption
			//
			this.lblSeparatorCaption.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblSeparatorCaption.AutoSize = true;
			this.lblSeparatorCaption.Location = new System.Drawing.Point(58, 53);
			this.lblSeparatorCaption.Name = "lblSeparatorCaption";
			this.lblSeparatorCaption.Size = new System.Drawing.Size(43, 13);
			this.lblSeparatorCaption.TabIndex = 0;
			this.lblSeparatorCaption.Text = "分隔符:";
			//
			//lblConnectionCaption
			//
			this.lblConnectionCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblConnectionCaption.AutoSize = true;
			this.lblConnectionCaption.Location = new System.Drawing.Point(34, 75);
			this.lblConnectionCaption.Margin = new System.Windows.Forms.Padding(3);
			this.lblConnectionCaption.Name = "lblConnectionCaption";
			this.lblConnectionCaption.Size = new System.Drawing.Size(67, 13);
			this.lblConnectionCaption.TabIndex = 0;
			this.lblConnectionCaption.Text = "连接字符串";
			//
			//txtConnectionString
			//
			this.txtConnectionString.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtConnectionString.Location = new System.Drawing.Point(107, 75);
			this.txtConnectionString.Multiline = true;
			this.txtConnectionString.Name = "txtConnectionString";
			this.txtConnectionString.ReadOnly = true;
			this.txtConnectionString.Size = new System.Drawing.Size(344, 67);
			this.txtConnectionString.TabIndex = 1;
			//
			//lblSeparator
			//
			this.lblSeparator.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSeparator.AutoSize = true;
			this.lblSeparator.Location = new System.Drawing.Point(107, 53);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(19, 13);
			this.lblSeparator.TabIndex = 0;
			this.lblSeparator.Text = "无";
			//
			//lblSourceType
			//
			this.lblSourceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSourceType.AutoSize = true;
			this.lblSourceType.Location = new System.Drawing.Point(107, 5);
			this.lblSourceType.Name = "lblSourceType";
			this.lblSourceType.Size = new System.Drawing.Size(55, 13);
			this.lblSourceType.TabIndex = 0;
			this.lblSourceType.Text = "文件部分";
			//
			//txtFile
			//
			this.txtFile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtFile.Location = new System.Drawing.Point(107, 27);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new System.Drawing.Size(344, 21);
			this.txtFile.TabIndex = 1;
			//
			//grpQueryPreview
			//
			this.grpQueryPreview.BackColor = System.Drawing.Color.Transparent;
			this.grpQueryPreview.Controls.Add(this.txtQuerySql);
			this.grpQueryPreview.Location = new System.Drawing.Point(221, 189);
			this.grpQueryPreview.Name = "grpQueryPreview";
			this.grpQueryPreview.Size = new System.Drawing.Size(460, 171);
			this.grpQueryPreview.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.BlueTop;
			this.grpQueryPreview.TabIndex = 1;
			this.grpQueryPreview.Text = "查询预览";
			//
			//txtQuerySql
			//
			this.txtQuerySql.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtQuerySql.Location = new System.Drawing.Point(7, 31);
			this.txtQuerySql.Multiline = true;
			this.txtQuerySql.Name = "txtQuerySql";
			this.txtQuerySql.ReadOnly = true;
			this.txtQuerySql.Size = new System.Drawing.Size(447, 134);
			this.txtQuerySql.TabIndex = 1;
			//
			//btnCancel
			//
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackImage = ((System.Drawing.Image)resources.GetObject("btnCancel.BackImage"));
			this.btnCancel.ButtonMenu = null;
			this.btnCancel.CornerRadius = 0;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(600, 366);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(81, 35);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOK
			//
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.BackImage = ((System.Drawing.Image)resources.GetObject("btnOK.BackImage"));
			this.btnOK.ButtonMenu = null;
			this.btnOK.CornerRadius = 0;
			this.btnOK.Location = new System.Drawing.Point(511, 366);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(81, 35);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			//frmDataSourceMain
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(686, 406);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpQueryPreview);
			this.Controls.Add(this.grpConfig);
			this.Controls.Add(this.grpData);
			this.Name = "frmDataSource";
			this.Text = "配置";
			this.Load += new System.EventHandler(this.frmDataSourceMain_Load);
			this.grpData.ResumeLayout(false);
			this.grpConfig.ResumeLayout(false);
			this.tableLayoutConfig.ResumeLayout(false);
			this.tableLayoutConfig.PerformLayout();
			this.grpQueryPreview.ResumeLayout(false);
			this.grpQueryPreview.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
