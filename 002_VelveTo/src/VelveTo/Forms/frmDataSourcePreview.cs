/*
 * Shows a DataTable in a read-only, full-row-select grid and reports which row the user picks. The
 * caller sets DataSource and DesignerKey before the form loads. Load binds the table and turns off
 * column sorting, and DataSourceRefresh can rebind it later. Each selection change sends the row
 * index on the shared EventTopic under DesignerKey and to RowIndexChangedHandle subscribers, and
 * closing the form sends index 0. Row headers are painted with 1-based row numbers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VelveTo.Common.EventBroker;
using VelveTo.Common;
namespace VelveTo.Forms
{
	public class frmDataSourcePreview : BaseChildForm
	{
		/// <summary>
		/// Set only through DataSource; Load and DataSourceRefresh bind it to the grid.
		/// </summary>
		private DataTable dataTable = null;
		/// <summary>
		/// Key passed with every EventTopic.Fire call for the "OnDataSourceIndexChanged" topic.
		/// </summary>
		private string designerKey = string.Empty;
		private RowIndexChanged rowIndexChanged;
		#region designer components declaration

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView ViewDataSourceGridView;
		private VelveTo.Controls.GroupBox dataGroupBox;
		private VelveTo.Controls.GlassButton glassButton;
		private System.Windows.Forms.Button btn_Excel;

		#endregion
		#region constructor and destructor

		public frmDataSourcePreview()
		{
			InitializeComponent();
		}

		#endregion
		#region method to set data table
		public DataTable DataSource
		{
			get
			{
				return this.dataTable;
			}
			set
			{
				this.dataTable = value;
			}
		}
		public string DesignerKey
		{
			get
			{
				return designerKey;
			}
			set
			{
				designerKey = value;
			}
		}

		public event RowIndexChanged RowIndexChangedHandle
		{
			add
			{
				
				rowIndexChanged += value;
			}
			remove
			{
				
				rowIndexChanged -= value;
			}
		}

		public void DataSourceRefresh()
		{
			// DataSource must be non-null here because its GetHashCode is called. After rebinding,
			// the formatting is applied again so that the bound columns are also made not
			// sortable.
			if (this.ViewDataSourceGridView != null && !this.ViewDataSourceGridView.GetHashCode().Equals(this.DataSource.GetHashCode()))
			{
				this.ViewDataSourceGridView.DataSource = this.DataSource;
				this.FormattingDataSource();
			}


		}
		private void FormattingDataSource()
		{
			
			
			// With sorting off, header clicks cannot reorder rows, so the index sent on selection
			// follows the bound order.
			for (int columnIndex = 0; columnIndex < this.ViewDataSourceGridView.Columns.Count; columnIndex++)
			{
				
				
				this.ViewDataSourceGridView.Columns[columnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			
		}
		#endregion
		#region events of the form
		private void frmDataSourcePreview_Load(object sender, EventArgs e)
		{
			this.ViewDataSourceGridView.DataSource = this.DataSource;
			FormattingDataSource();
		}
		private void ViewDataSourceGridView_SelectionChanged(object sender, EventArgs e)
		{
			// Selection changes that leave no row selected send nothing. Otherwise the first
			// selected row's index goes to both the topic and the local delegate.
			if (this.ViewDataSourceGridView.SelectedRows.Count > 0)
			{
				EventArgs<int> Args = new EventArgs<int>(this.ViewDataSourceGridView.SelectedRows[0].Index);
				EventTopic.EventTopicInstance.Fire(DesignerKey, "OnDataSourceIndexChanged", this, Args);
				if(rowIndexChanged != null)
				{
					rowIndexChanged(this.ViewDataSourceGridView.SelectedRows[0].Index);
				}
			}

		}
		private void button1_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void frmDataSourcePreview_FormClosing(object sender,FormClosingEventArgs e)
		{
			// Closing sends index 0 whatever row was last selected.
			EventArgs<int> Args = new EventArgs<int>(0);
			EventTopic.EventTopicInstance.Fire(DesignerKey, "OnDataSourceIndexChanged", this, Args);
		}

		#endregion

		private void btn_Excel_Click(object sender, EventArgs e)
		{
			
		}

		private void ViewDataSourceGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgView = sender as DataGridView;
            if (dgView != null)
            {
                // The text box is the row header minus 4 pixels and is right-aligned, so row index
                // 0 shows "1" just inside the header's right edge.
                Rectangle rect = new Rectangle(e.RowBounds.Location.X,
                    e.RowBounds.Location.Y,
                    dgView.RowHeadersWidth - 4,
                    e.RowBounds.Height);

                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                    dgView.RowHeadersDefaultCellStyle.Font,rect, 
                    dgView.RowHeadersDefaultCellStyle.ForeColor, 
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
            }
        }
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelveTo.Forms.frmDataSourcePreview));
			this.ViewDataSourceGridView = new System.Windows.Forms.DataGridView();
			this.dataGroupBox = new VelveTo.Controls.GroupBox();
			this.glassButton = new VelveTo.Controls.GlassButton();
			this.btn_Excel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.ViewDataSourceGridView)).BeginInit();
			this.dataGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ViewDataSourceGridView
			// 
			this.ViewDataSourceGridView.AllowUserToAddRows = false;
			this.ViewDataSourceGridView.AllowUserToDeleteRows = false;
			this.ViewDataSourceGridView.AllowUserToResizeRows = false;
			this.ViewDataSourceGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ViewDataSourceGridView.BackgroundColor = System.Drawing.Color.GhostWhite;
			this.ViewDataSourceGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ViewDataSourceGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.ViewDataSourceGridView.Location = new System.Drawing.Point(7, 31);
			this.ViewDataSourceGridView.Name = "ViewDataSourceGridView";
			this.ViewDataSourceGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ViewDataSourceGridView.Size = new System.Drawing.Size(548, 206);
			this.ViewDataSourceGridView.TabIndex = 0;
			this.ViewDataSourceGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.ViewDataSourceGridView_RowPostPaint);
			this.ViewDataSourceGridView.SelectionChanged += new System.EventHandler(this.ViewDataSourceGridView_SelectionChanged);
			// 
			// dataGroupBox
			// 
			this.dataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dataGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.dataGroupBox.Controls.Add(this.ViewDataSourceGridView);
			this.dataGroupBox.Location = new System.Drawing.Point(6, 6);
			this.dataGroupBox.Name = "dataGroupBox";
			this.dataGroupBox.Size = new System.Drawing.Size(561, 244);
			this.dataGroupBox.StartPosition = (int)VelveTo.Controls.GroupBox.StartPositions.Left;
			this.dataGroupBox.TabIndex = 1;
			this.dataGroupBox.Text = "Data";
			// 
			// glassButton
			// 
			this.glassButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.glassButton.BackColor = System.Drawing.Color.Transparent;
			this.glassButton.BackImage = ((System.Drawing.Image)(resources.GetObject("glassButton.BackImage")));
			this.glassButton.CornerRadius = 0;
			this.glassButton.Location = new System.Drawing.Point(493, 255);
			this.glassButton.Name = "glassButton";
			this.glassButton.Size = new System.Drawing.Size(74, 32);
			this.glassButton.TabIndex = 2;
			this.glassButton.Text = "OK";
			this.glassButton.UseVisualStyleBackColor = true;
			this.glassButton.Click += new System.EventHandler(this.button1_Click);
			// 
			// btn_Excel
			// 
			this.btn_Excel.Location = new System.Drawing.Point(321, 263);
			this.btn_Excel.Name = "btn_Excel";
			this.btn_Excel.Size = new System.Drawing.Size(101, 23);
			this.btn_Excel.TabIndex = 3;
			this.btn_Excel.Text = "btn_Excel";
			this.btn_Excel.UseVisualStyleBackColor = true;
			this.btn_Excel.Visible = false;
			this.btn_Excel.Click += new System.EventHandler(this.btn_Excel_Click);
			// 
			// frmDataSourcePreview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(573, 293);
			this.Controls.Add(this.btn_Excel);
			this.Controls.Add(this.glassButton);
			this.Controls.Add(this.dataGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(589, 331);
			this.Name = "frmDataSourcePreview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Data View";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataSourcePreview_FormClosing);
			this.Load += new System.EventHandler(this.frmDataSourcePreview_Load);
			((System.ComponentModel.ISupportInitialize)(this.ViewDataSourceGridView)).EndInit();
			this.dataGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
