/*
 * Shows the keys of the SerialNos dictionary in a list and lets the user either edit them in the
 * frmSerialNo dialog or pick one for a value text entity. Loading sets the Add button caption from
 * IsAdd and keeps the button disabled until a list entry is selected. In add mode a click creates
 * a new SerialNo-type ValueTextEntity; in update mode it renames the selected entity in place.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using VelveTo.SerialNo;

namespace VelveTo.Controls
{
    public class SerialNoSettings : BaseControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox;
        private System.Windows.Forms.ListBox DataList;
        private GlassButton EditButton;
        private GlassButton AddButton;

        /// <summary>
        /// The list shows only these keys; entries appear in the dictionary's enumeration order.
        /// </summary>
        public Dictionary<String, SerialNoEntity> SerialNos = new Dictionary<string, SerialNoEntity>();

        public SerialNoSettings()
        {
            InitializeComponent();
            LanguageName = "SerialNoSettings";
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            frmSerialNo frm = new frmSerialNo();
            frm.SerialNos = SerialNos;

            // Only an OK result rebuilds the list from SerialNos; any other result leaves the list
            // untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                InitList();
            }
        }

        private void SerialForm_Load(object sender, EventArgs e)
        {
            AddButton.Text = IsAdd ? LabelPrinting5.StringTables.UiText.Add_Text : LabelPrinting5.StringTables.UiText.Update_Text;
            // Re-disabled on each load, since the list is refilled and no entry is selected yet.
            AddButton.Enabled = false;

            InitList();
        }

        private void InitList()
        {
            // Clearing first keeps a rebuild from listing the same key twice.
            DataList.Items.Clear();

            foreach (var entity in SerialNos)
            {
                DataList.Items.Add(entity.Key);
            }
        }

        private void DataList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled only while some entry is selected, so the handlers below always read a
            // selected name from DataList.Text.
            AddButton.Enabled = DataList.SelectedItems.Count > 0;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (IsAdd)
            {
                var valueTextEntity = new ValueTextEntity();
                valueTextEntity.TextType = ValueTextType.SerialNo;

                valueTextEntity.SerialNoName = DataList.Text;

                OnFireAddButtonClick(valueTextEntity);
            }
            else
            {
                SelectedValueTextEntity.SerialNoName = DataList.Text;

                // In update mode the change is already made on the existing entity, so null is
                // passed instead of a new one.
                OnFireAddButtonClick(null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialNoSettings));
            this.groupBox = new GroupBox();
            this.DataList = new System.Windows.Forms.ListBox();
            this.EditButton = new GlassButton();
            this.AddButton = new GlassButton();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BackColor = System.Drawing.Color.Transparent;
            this.groupBox.Controls.Add(this.DataList);
            this.groupBox.Controls.Add(this.EditButton);
            this.groupBox.Controls.Add(this.AddButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(209, 181);
            this.groupBox.StartPosition = 5;
            this.groupBox.TabIndex = 0;
            this.groupBox.Text = "Serial No";
            // 
            // DataList
            // 
            this.DataList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataList.FormattingEnabled = true;
            this.DataList.Location = new System.Drawing.Point(4, 27);
            this.DataList.Name = "DataList";
            this.DataList.Size = new System.Drawing.Size(201, 108);
            this.DataList.TabIndex = 2;
            this.DataList.SelectedIndexChanged += new System.EventHandler(this.DataList_SelectedIndexChanged);
            // 
            // EditButton
            // 
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditButton.BackColor = System.Drawing.Color.Transparent;
            this.EditButton.BackImage = ((System.Drawing.Image)(resources.GetObject("EditButton.BackImage")));
            this.EditButton.Location = new System.Drawing.Point(27, 142);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(99, 34);
            this.EditButton.TabIndex = 1;
            this.EditButton.Text = "Edit";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AddButton
            // 
            this.AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddButton.BackColor = System.Drawing.Color.Transparent;
            this.AddButton.BackImage = ((System.Drawing.Image)(resources.GetObject("AddButton.BackImage")));
            this.AddButton.Enabled = false;
            this.AddButton.Location = new System.Drawing.Point(132, 142);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(73, 34);
            this.AddButton.TabIndex = 0;
            this.AddButton.Text = "Add";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // SerialNoSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "SerialNoSettings";
            this.Size = new System.Drawing.Size(209, 181);
            this.Load += new System.EventHandler(this.SerialForm_Load);
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
