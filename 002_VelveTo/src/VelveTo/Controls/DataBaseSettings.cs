/*
 * A panel that lists the columns of DataSourceConfigInstance and hands the chosen one on as a
 * data-source ValueTextEntity. On Load, LoadConfig fills the list. The Add button then either
 * raises OnFireAddButtonClick with a new entity (when IsAdd is true) or renames
 * SelectedValueTextEntity in place and raises it with null. Both config handlers open the
 * data-source dialog and reload the list afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelveTo.DataSource;
using OwnerDrawList;
using DataSourceDialogs;
using Dialogs;
using LabelPrinting5;

namespace VelveTo.Controls
{
    public class DataBaseSettings : BaseControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private OwnerDrawListBox lstDataBase;
        private GlassButton btnAddDataSource;
        private GlassButton btnDataSourceConfig;
        private GlassButton btnRefresh;
        public DataBaseSettings()
        {
            InitializeComponent();
            LanguageName = "DataBaseSettings";
        }

        void AddInSettings_Load(object sender, EventArgs e)
        {
            LoadConfig();
            // The caption is chosen from IsAdd each time the control loads.
            btnAddDataSource.Text = IsAdd ? StringTables.UiText.Add_Text : StringTables.UiText.Update_Text;
        }

        protected override void LoadConfig()
        {
            // Clearing first keeps a reload from appending the columns a second time.
            if (lstDataBase.Items.Count > 0)
            {
                lstDataBase.Items.Clear();
            }
            lstDataBase.LoadPaths(DataSourceConfigInstance.Columns);
            if (lstDataBase.Items.Count > 0)
            {
                // Selecting the first item fires lstDataBase_SelectedIndexChanged, which enables
                // the Add button; an empty list disables it instead.
                lstDataBase.SelectedIndex = 0;
            }
            else
            {
                btnAddDataSource.Enabled = false;
            }
        }

        /// <summary>
        /// This handler is wired to the visible "&amp;Config" button. It edits the current config
        /// and reloads the list whatever the dialog returns.
        /// </summary>
        private void btnDataSourceRefresh_Click(object sender, EventArgs e)
        {
            DataSourceLoader.ShowConfigDialog(DataSourceConfigInstance);
            LoadConfig();
        }

        public ValueTextEntity DataEntity
        {
            get
            {
                // With nothing selected, the property returns null instead of an entity with an
                // empty name.
                if (string.IsNullOrEmpty(lstDataBase.Text))
                {
                    return null;
                }
                var model = new ValueTextEntity();
                model.DataSourceName = lstDataBase.Text;
                model.TextType = ValueTextType.DataSource;
                return model;
            }
        }


        private void btnAddDataSource_Click(object sender, EventArgs e)
        {
            if (IsAdd)
            {
                var model = new ValueTextEntity();
                model.DataSourceName = lstDataBase.Text;
                model.TextType = ValueTextType.DataSource;
                OnFireAddButtonClick(model);
            }
            else
            {
                // In update mode no new entity is built; the existing one is changed directly and
                // null is passed on.
                SelectedValueTextEntity.DataSourceName = lstDataBase.Text;
                OnFireAddButtonClick(null);
            }
        }

        private void lstDataBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnAddDataSource.Enabled = lstDataBase.SelectedItem != null;
        }

        /// <summary>
        /// This handler is wired to the hidden "&amp;Refresh" button. After confirmation it edits a
        /// fresh DataSourceConfig and replaces the current one only when the dialog returns OK, so
        /// cancelling keeps the old config.
        /// </summary>
        private void btnDataSourceConfig_Click(object sender, EventArgs e)
        {
            if (MessageDialog.ShowMessage(StringTables.MessageText.DataSource_Reset,MessageType.Ask) == DialogResult.OK)
            {
                var config = new VelveTo.DataSource.DataSourceConfig();
                if (DataSourceLoader.ShowConfigDialog(config) == DialogResult.OK)
                {
                    DataSourceConfigInstance = config;
                    LoadConfig();
                }
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBaseSettings));
            this.groupBox1 = new GroupBox();
            this.btnRefresh = new GlassButton();
            this.btnDataSourceConfig = new GlassButton();
            this.btnAddDataSource = new GlassButton();
            this.lstDataBase = new OwnerDrawListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.btnDataSourceConfig);
            this.groupBox1.Controls.Add(this.btnAddDataSource);
            this.groupBox1.Controls.Add(this.lstDataBase);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 197);
            this.groupBox1.StartPosition = 5;
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "Database";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackImage")));
            this.btnRefresh.Location = new System.Drawing.Point(6, 157);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 34);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnDataSourceConfig_Click);
            // 
            // btnDataSourceConfig
            // 
            this.btnDataSourceConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnDataSourceConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnDataSourceConfig.BackImage = ((System.Drawing.Image)(resources.GetObject("btnDataSourceConfig.BackImage")));
            this.btnDataSourceConfig.Location = new System.Drawing.Point(115, 157);
            this.btnDataSourceConfig.Name = "btnDataSourceConfig";
            this.btnDataSourceConfig.Size = new System.Drawing.Size(67, 34);
            this.btnDataSourceConfig.TabIndex = 1;
            this.btnDataSourceConfig.Text = "&Config";
            this.btnDataSourceConfig.UseVisualStyleBackColor = true;
            this.btnDataSourceConfig.Click += new System.EventHandler(this.btnDataSourceRefresh_Click);
            // 
            // btnAddDataSource
            // 
            this.btnAddDataSource.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddDataSource.BackColor = System.Drawing.Color.Transparent;
            this.btnAddDataSource.Location = new System.Drawing.Point(188, 157);
            this.btnAddDataSource.Name = "btnAddDataSource";
            this.btnAddDataSource.Size = new System.Drawing.Size(67, 34);
            this.btnAddDataSource.TabIndex = 0;
            this.btnAddDataSource.Text = "&Add";
            this.btnAddDataSource.UseVisualStyleBackColor = true;
            this.btnAddDataSource.Click += new System.EventHandler(this.btnAddDataSource_Click);
            // 
            // lstDataBase
            // 
            this.lstDataBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDataBase.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstDataBase.FormattingEnabled = true;
            this.lstDataBase.ItemHeight = 20;
            this.lstDataBase.Location = new System.Drawing.Point(6, 28);
            this.lstDataBase.Name = "lstDataBase";
            this.lstDataBase.Size = new System.Drawing.Size(249, 124);
            this.lstDataBase.TabIndex = 2;
            this.lstDataBase.SelectedIndexChanged += new System.EventHandler(this.lstDataBase_SelectedIndexChanged);
            // 
            // DataBaseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DataBaseSettings";
            this.Size = new System.Drawing.Size(261, 197);
            this.Load += new System.EventHandler(this.AddInSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
