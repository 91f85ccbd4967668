/*
 * Collects database connection details and a SQL query, tests the connection, previews the query
 * result, and writes the settings into the inherited DataSourceConfigInstance. The steps must run
 * in order. A successful connection test stores the connection string in dataSourceConfig and
 * enables the Query button. A query that runs without error records its SQL and column names and
 * enables OK. OK copies the fields and the working config into DataSourceConfigInstance and closes
 * the dialog. Editing any connection box disables both later steps, and editing the SQL disables
 * OK, so each step must be repeated after a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.SqlClient;
using Dialogs;
using DataSourceDialogs;
using LabelPrinting5;
using ResourceHelpers;
using TextBoxControls;
using MySqlConnector;

namespace VelveTo.DataSource
{
    public class frmDataBase : DataSourceBaseForm
    {
        private IContainer components = null;
        private VelveTo.Controls.GlassButton btnCancel;
        private VelveTo.Controls.GlassButton btnNext;
        private VelveTo.Controls.GroupBox grpQuery;
        private VelveTo.Controls.GlassButton btnConfirm;
        private System.Windows.Forms.TextBox txtSqlExpression;
        private VelveTo.Controls.GroupBox grpConnection;
        private TableLayoutPanel tableLayoutPanel1;
        private VelveTo.Controls.CustomLabel lblServer;
        private VelveTo.Controls.CustomLabel lblPassword;
        private PlainTextBox txtServer;
        private PlainTextBox txtPassword;
        private VelveTo.Controls.GlassButton btnTestConnection;
        private VelveTo.Controls.GroupBox grpResult;
        private VelveTo.Controls.SmartGrid dgvResult;
        private PlainTextBox txtDataBase;
        private PlainTextBox txtUserName;
        private VelveTo.Controls.CustomLabel lblDataBase;
        private VelveTo.Controls.CustomLabel lblUserName;
        private VelveTo.Controls.CustomLabel lblEncoding;
        private PlainTextBox txtEncoding;
        private VelveTo.Controls.CustomLabel lblTip;

        /// <summary>
        /// Placeholders: {0} server, {1} user, {2} password, {3} database; this string is opened
        /// through OleDb.
        /// </summary>
        private string SqlserverConnectionString =
            "Provider=SQLOLEDB;Data Source={0};User ID={1};Password={2};Initial Catalog={3}";

        /// <summary>
        /// Has no database placeholder, so the Database box, which is disabled for Oracle on load,
        /// never reaches the string.
        /// </summary>
        private string OracleConnectionString = "Provider=OraOLEDB.Oracle;Data Source={0};User Id={1};Password={2}";

        /// <summary>
        /// {0} server, {1} user, {2} password, {3} database, {4} port, {5} encoding.
        /// </summary>
        private string MysqlConnectionString = "server={0};user id={1}; password={2}; Character Set={5}; database={3}; Port={4}";

        /// <summary>
        /// Working config filled in step by step by the connection test and the query; its
        /// ConnectionString and Columns reach DataSourceConfigInstance only when OK is clicked.
        /// </summary>
        public DataSourceConfig dataSourceConfig = new DataSourceConfig();

        private DataSourceType _SelectedDataBaseType;

        public frmDataBase()
        {
            InitializeComponent();
            this.SelectedDataBaseType = DataSourceType.SqlServer;
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the SqlServer default set there is replaced
        /// by selectedType.
        /// </summary>
        public frmDataBase(DataSourceType selectedType) : this()
        {
            this.SelectedDataBaseType = selectedType;
        }
        public DataSourceType SelectedDataBaseType
        {
            get { return _SelectedDataBaseType; }
            set
            {
                _SelectedDataBaseType = value;
            }
        }
        /// <summary>
        /// Only MySQL shows the encoding row and only Oracle disables the Database box; SqlServer
        /// keeps the designer layout.
        /// </summary>
        private void frmDataBase_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = StringTables.UiText.Translate(Enum.GetName(typeof(DataSourceType), this.SelectedDataBaseType));
                switch (this.SelectedDataBaseType)
                {
                    case DataSourceType.MySql:
                        lblEncoding.Visible = txtEncoding.Visible = true;
                        break;
                    case DataSourceType.Oracle:
                        txtDataBase.Enabled = false;
                        break;
                }
                // Filling the boxes raises their TextChanged handlers, which only disable buttons
                // that the designer already starts as disabled.
                if (this.DataSourceConfigInstance != null)
                {
                    txtUserName.Text = this.DataSourceConfigInstance.UserName;
                    txtServer.Text = this.DataSourceConfigInstance.Server;
                    txtPassword.Text = this.DataSourceConfigInstance.PassWord;
                    txtSqlExpression.Text = this.DataSourceConfigInstance.QuerySql;
                    txtDataBase.Text = this.DataSourceConfigInstance.DefaultDataBase;
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                string server = txtServer.Text.Trim();
                string port = "3306";// 端口号
                // Example: "host:3307" gives server "host" and port "3307"; text without a colon
                // keeps port 3306. For other types the server text is passed on unchanged.
                if (this.SelectedDataBaseType == DataSourceType.MySql)
                {
                    // 因为端口号集成在了服务器地址输入框里，所以必须先把它提取出来，要不然连接的时候报错
                    int colonIndex = server.IndexOf(':');
                    if (colonIndex >= 0)
                    {
                        port = server.Substring(colonIndex + 1);
                        server = server.Substring(0, colonIndex);
                    }
                }
                string user = txtUserName.Text.Trim();
                string password = txtPassword.Text.Trim();
                string dataBase = txtDataBase.Text.Trim();


                string connString = string.Empty;
                switch (this.SelectedDataBaseType)
                {
                    case DataSourceType.SqlServer:
                        connString = string.Format(this.SqlserverConnectionString,
                            server, user, password, dataBase);
                        break;
                    case DataSourceType.Oracle:
                        connString = string.Format(this.OracleConnectionString,
                            server, user, password);
                        break;
                    case DataSourceType.MySql:

                        // Encoding is taken untrimmed from the box, which the designer presets to
                        // "utf8".
                        connString = string.Format(this.MysqlConnectionString,
                            server, user, password, dataBase, port, txtEncoding.Text);
                        break;
                }

                // MySQL opens through the MySQL client, the other types through OleDb.
                using (DbConnection conn = this.SelectedDataBaseType == DataSourceType.MySql ? (DbConnection)new MySqlConnection(connString) : new OleDbConnection(connString))
                {
                    // 连接
                    conn.Open();
                    conn.Close();
                }
                // Stored only after a successful open; Query and the saved config read the
                // connection string from here.
                this.dataSourceConfig.ConnectionString = connString;
                // Reached only if Open did not throw. btnConfirm is the button captioned Query,
                // wired to btnQuery_Click.
                btnConfirm.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// The SQL is stored before the try, so it stays in dataSourceConfig even when the query
        /// fails. OK is enabled only if GetDataView returns without an exception.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.dataSourceConfig.QuerySql = txtSqlExpression.Text;
            try
            {
                this.GetDataView();
                btnNext.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageDialog.ShowException(ex);
            }
        }

        /// <summary>
        /// Reads through the loader that matches the type, using dataSourceConfig's
        /// ConnectionString and QuerySql. When HasRows reports rows, the grid is bound and Columns
        /// is replaced by a new list of column names in table order. Otherwise the grid and Columns
        /// keep the values from the previous query.
        /// </summary>
        private void GetDataView()
        {
            DataTable dt;
            
            if (this.SelectedDataBaseType == DataSourceType.MySql)
            {
                dt = DataSourceLoader.ReadMySql(this.dataSourceConfig);
            }
            else
            {
                dt = DataSourceLoader.ReadOleDb(this.dataSourceConfig);
            }
            if (ResourceLoader.HasRows(dt))
            {
                this.dgvResult.DataSource = dt;
                this.dataSourceConfig.Columns = new List<string>();
                foreach (DataColumn dc in dt.Columns)
                {
                    this.dataSourceConfig.Columns.Add(dc.ColumnName);
                }
            }
        }
        /// <summary>
        /// Runs from btnNext, the button captioned OK. Copies the box text as typed, plus the type
        /// and the connection string and column list from the last successful test and query.
        /// Setting DialogResult closes the form when it is shown modally.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.DataSourceConfigInstance.UserName = this.txtUserName.Text;
            this.DataSourceConfigInstance.Server = this.txtServer.Text;
            this.DataSourceConfigInstance.PassWord = this.txtPassword.Text;
            this.DataSourceConfigInstance.QuerySql = this.txtSqlExpression.Text;
            this.DataSourceConfigInstance.DefaultDataBase = this.txtDataBase.Text;
            this.DataSourceConfigInstance.DataSourceType = this.SelectedDataBaseType;
            this.DataSourceConfigInstance.ConnectionString = this.dataSourceConfig.ConnectionString;
            this.DataSourceConfigInstance.Columns = this.dataSourceConfig.Columns;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A changed query has not been previewed yet, so OK must wait for another Query run.
        /// </summary>
        private void txtSqlExpression_TextChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = false;
        }

        /// <summary>
        /// Shared by all five connection boxes; the stored connection string no longer matches the
        /// inputs, so both Query and OK need a new test.
        /// </summary>
        private void DbTextBox_TextChanged(object sender, EventArgs e)
        {
            this.btnConfirm.Enabled = false;
            this.btnNext.Enabled = false;
        }

        /// <summary>
        /// Releases designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Button names and captions differ: btnConfirm shows "Query" and calls
        /// btnQuery_Click, while btnNext shows "OK", calls btnConfirm_Click and is the
        /// AcceptButton. Both start disabled. The encoding row starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDataBase));
            DataGridViewCellStyle alternatingRowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.btnCancel = new VelveTo.Controls.GlassButton();
            this.btnNext = new VelveTo.Controls.GlassButton();
            this.grpQuery = new VelveTo.Controls.GroupBox();
            this.btnConfirm = new VelveTo.Controls.GlassButton();
            this.txtSqlExpression = new System.Windows.Forms.TextBox();
            this.grpConnection = new VelveTo.Controls.GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblServer = new VelveTo.Controls.CustomLabel();
            this.txtServer = new PlainTextBox();
            this.txtDataBase = new PlainTextBox();
            this.txtUserName = new PlainTextBox();
            this.lblDataBase = new VelveTo.Controls.CustomLabel();
            this.lblUserName = new VelveTo.Controls.CustomLabel();
            this.lblPassword = new VelveTo.Controls.CustomLabel();
            this.lblEncoding = new VelveTo.Controls.CustomLabel();
            this.txtPassword = new PlainTextBox();
            this.txtEncoding = new PlainTextBox();
            this.btnTestConnection = new VelveTo.Controls.GlassButton();
            this.grpResult = new VelveTo.Controls.GroupBox();
            this.dgvResult = new VelveTo.Controls.SmartGrid();
            this.lblTip = new VelveTo.Controls.CustomLabel();
            this.grpQuery.SuspendLayout();
            this.grpConnection.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpResult.SuspendLayout();
            ((ISupportInitialize)this.dgvResult).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackImage = (Image)resources.GetObject("btnCancel.BackImage");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(662, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(68, 33);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = Color.Transparent;
            this.btnNext.BackImage = (Image)resources.GetObject("btnNext.BackImage");
            this.btnNext.Enabled = false;
            this.btnNext.Location = new Point(588, 552);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(68, 33);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = "OK";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // grpQuery
            // 
            this.grpQuery.BackColor = Color.Transparent;
            this.grpQuery.Controls.Add(this.btnConfirm);
            this.grpQuery.Controls.Add(this.txtSqlExpression);
            this.grpQuery.Location = new Point(302, 347);
            this.grpQuery.Name = "grpQuery";
            this.grpQuery.Size = new Size(428, 200);
            this.grpQuery.StartPosition = 5;
            this.grpQuery.TabIndex = 7;
            this.grpQuery.Text = "Query";
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = Color.Transparent;
            this.btnConfirm.BackImage = (Image)resources.GetObject("btnConfirm.BackImage");
            this.btnConfirm.Enabled = false;
            this.btnConfirm.Location = new Point(348, 165);
            this.btnConfirm.Margin = new Padding(3, 1, 3, 1);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(74, 28);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "Query";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new EventHandler(this.btnQuery_Click);
            // 
            // txtSqlExpression
            // 
            this.txtSqlExpression.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSqlExpression.Font = new Font("Courier New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtSqlExpression.Location = new Point(6, 31);
            this.txtSqlExpression.Multiline = true;
            this.txtSqlExpression.Name = "txtSqlExpression";
            this.txtSqlExpression.Size = new Size(416, 130);
            this.txtSqlExpression.TabIndex = 4;
            this.txtSqlExpression.TextChanged += new EventHandler(this.txtSqlExpression_TextChanged);
            // 
            // grpConnection
            // 
            this.grpConnection.BackColor = Color.Transparent;
            this.grpConnection.Controls.Add(this.tableLayoutPanel1);
            this.grpConnection.Controls.Add(this.btnTestConnection);
            this.grpConnection.Location = new Point(6, 347);
            this.grpConnection.Name = "grpConnection";
            this.grpConnection.Size = new Size(290, 200);
            this.grpConnection.StartPosition = 5;
            this.grpConnection.TabIndex = 5;
            this.grpConnection.Text = "Connection";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.69565f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.30435f));
            this.tableLayoutPanel1.Controls.Add(this.lblServer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtServer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDataBase, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUserName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDataBase, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblUserName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblEncoding, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtEncoding, 1, 4);
            this.tableLayoutPanel1.Location = new Point(6, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(276, 118);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblServer
            // 
            this.lblServer.Anchor = AnchorStyles.Right;
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new Point(46, 5);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new Size(43, 13);
            this.lblServer.TabIndex = 1;
            this.lblServer.Text = "Server:";
            // 
            // txtServer
            // 
            this.txtServer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtServer.BackColor = Color.White;
            this.txtServer.Location = new Point(95, 1);
            this.txtServer.Margin = new Padding(3, 1, 3, 1);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(178, 21);
            this.txtServer.TabIndex = 0;
            this.txtServer.TextChanged += new EventHandler(this.DbTextBox_TextChanged);
            // 
            // txtDataBase
            // 
            this.txtDataBase.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDataBase.BackColor = Color.White;
            this.txtDataBase.Location = new Point(95, 24);
            this.txtDataBase.Margin = new Padding(3, 1, 3, 1);
            this.txtDataBase.Name = "txtDataBase";
            this.txtDataBase.Size = new Size(178, 21);
            this.txtDataBase.TabIndex = 1;
            this.txtDataBase.TextChanged += new EventHandler(this.DbTextBox_TextChanged);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = AnchorStyles.Left;
            this.txtUserName.BackColor = Color.White;
            this.txtUserName.Location = new Point(95, 47);
            this.txtUserName.Margin = new Padding(3, 1, 3, 1);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(124, 21);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.TextChanged += new EventHandler(this.DbTextBox_TextChanged);
            // 
            // lblDataBase
            // 
            this.lblDataBase.Anchor = AnchorStyles.Right;
            this.lblDataBase.AutoSize = true;
            this.lblDataBase.Location = new Point(22, 28);
            this.lblDataBase.Name = "lblDataBase";
            this.lblDataBase.Size = new Size(67, 13);
            this.lblDataBase.TabIndex = 1;
            this.lblDataBase.Text = "Database:";
            // 
            // lblUserName
            // 
            this.lblUserName.Anchor = AnchorStyles.Right;
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(46, 51);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(43, 13);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "User:";
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = AnchorStyles.Right;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(58, 74);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(31, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Password:";
            // 
            // lblEncoding
            // 
            this.lblEncoding.Anchor = AnchorStyles.Right;
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Location = new Point(22, 98);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new Size(67, 13);
            this.lblEncoding.TabIndex = 1;
            this.lblEncoding.Text = "Encoding:";
            this.lblEncoding.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Left;
            this.txtPassword.Location = new Point(95, 70);
            this.txtPassword.Margin = new Padding(3, 1, 3, 1);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(124, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextChanged += new EventHandler(this.DbTextBox_TextChanged);
            // 
            // txtEncoding
            // 
            this.txtEncoding.Anchor = AnchorStyles.Left;
            this.txtEncoding.Location = new Point(95, 94);
            this.txtEncoding.Margin = new Padding(3, 1, 3, 1);
            this.txtEncoding.Name = "txtEncoding";
            this.txtEncoding.Size = new Size(124, 21);
            this.txtEncoding.TabIndex = 3;
            this.txtEncoding.Text = "utf8";
            this.txtEncoding.Visible = false;
            this.txtEncoding.TextChanged += new EventHandler(this.DbTextBox_TextChanged);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Anchor = AnchorStyles.Right;
            this.btnTestConnection.BackColor = Color.Transparent;
            this.btnTestConnection.BackImage = (Image)resources.GetObject("btnTestConnection.BackImage");
            this.btnTestConnection.Location = new Point(181, 166);
            this.btnTestConnection.Margin = new Padding(3, 1, 3, 1);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new Size(101, 28);
            this.btnTestConnection.TabIndex = 2;
            this.btnTestConnection.Text = "Test connection";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new EventHandler(this.btnTestConnection_Click);
            // 
            // grpResult
            // 
            this.grpResult.BackColor = Color.Transparent;
            this.grpResult.Controls.Add(this.dgvResult);
            this.grpResult.Location = new Point(6, 5);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new Size(724, 336);
            this.grpResult.StartPosition = 5;
            this.grpResult.TabIndex = 6;
            this.grpResult.Text = "Result";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToDeleteRows = false;
            alternatingRowsCellStyle.BackColor = Color.FromArgb(238, 247, 255);
            this.dgvResult.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            this.dgvResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvResult.ColumnHeadersHeight = 18;
            this.dgvResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.Location = new Point(6, 30);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.RowHeadersWidth = 28;
            this.dgvResult.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.SelectionBackColor = Color.FromArgb(251, 250, 232);
            rowsCellStyle.SelectionForeColor = SystemColors.ControlText;
            this.dgvResult.RowsDefaultCellStyle = rowsCellStyle;
            this.dgvResult.RowTemplate.Height = 23;
            this.dgvResult.Size = new Size(713, 301);
            this.dgvResult.TabIndex = 10;
            // 
            // lblTip
            // 
            this.lblTip.BackColor = Color.Transparent;
            this.lblTip.Location = new Point(9, 558);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(562, 20);
            this.lblTip.TabIndex = 8;
            this.lblTip.Text = "Test the connection first, then run the query.";
            this.lblTip.TextAlign = ContentAlignment.MiddleRight;
            // 
            // frmDataBase
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(736, 590);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.grpQuery);
            this.Controls.Add(this.grpConnection);
            this.Controls.Add(this.grpResult);
            this.Name = "frmDataBase";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database";
            this.Load += new EventHandler(this.frmDataBase_Load);
            this.grpQuery.ResumeLayout(false);
            this.grpQuery.PerformLayout();
            this.grpConnection.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpResult.ResumeLayout(false);
            ((ISupportInitialize)this.dgvResult).EndInit();
            this.ResumeLayout(false);
        }
    }
}
