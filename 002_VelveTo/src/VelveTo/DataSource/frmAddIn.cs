/*
 * Lets the user choose a DLL from the application's plugins folder and a type in it that
 * implements IELabelDataSource, preview that type's data, and save the choice into the shared
 * DataSourceConfigInstance. On load the file list is filled and the folder is watched, so
 * creating, deleting or renaming a DLL rebuilds the list on the UI thread. Selecting a file loads
 * its types into the plugin combo, whose selection enables the refresh and OK buttons. OK copies
 * the file, display name, columns and type name into the config and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dialogs;
using VelveTo.Controls;
using LabelPrinting5;
using PlugInLoaders;

namespace VelveTo.DataSource
{
    public partial class frmAddIn : DataSourceBaseForm
    {
        /// <summary>
        /// Folder that every plugin path below is built from; it ends with "plugins\\".
        /// </summary>
        string appBasePath = "";

        public frmAddIn()
        {
            InitializeComponent();
            appBasePath = SystemConfig.AppBaseFolder + "plugins\\";
        }

        private void frmAddIn_Load(object sender, EventArgs e)
        {
            InitDLLFiles();
            //侦听文件变化
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = appBasePath;
            watcher.Filter = "*.dll";
            watcher.Renamed += watcher_Renamed;
            watcher.Deleted += watcher_Deleted;
            watcher.Created += watcher_Created;
            watcher.EnableRaisingEvents = true;
        }

        private void watcher_Deleted(object sender, FileSystemEventArgs e)
        {
            // Invoke runs InitDLLFiles synchronously on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker d = InitDLLFiles;
                this.Invoke(d);
            }
            else
            {
                InitDLLFiles();
            }
        }

        private void InitDLLFiles()
        {
            cmbPluginFile.Items.Clear();
            string[] files = Directory.GetFiles(appBasePath, "*.dll", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < files.Length; i++)
            {
                // Keeps only the file name, so the combo shows and the config stores "Foo.dll"
                // rather than the full path.
                files[i] = files[i].Substring(files[i].LastIndexOf('\\') + 1);
            }

            cmbPluginFile.Items.AddRange(files);
            // If the saved file is not in the list, SelectedIndex stays -1 and the first file is
            // chosen instead. Either assignment fires SelectedIndexChanged, which reloads the
            // types.
            cmbPluginFile.SelectedItem = DataSourceConfigInstance.File;
            if (cmbPluginFile.Items.Count > 0 && cmbPluginFile.SelectedIndex < 0)
            {
                cmbPluginFile.SelectedIndex = 0;
            }
        }


        private void btnOpenPluginFile_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(appBasePath);
        }

        private void cmbPluginFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type[] types;
            try
            {
                Assembly assembly = Assembly.LoadFile(appBasePath + "\\" + cmbPluginFile.Text);
                types = assembly.GetTypes();
            }
            catch (Exception)
            {
                types = new Type[0];
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("Value");
            DataRow dr;
            foreach (Type type in types)
            {
                // Compares by identity, so a type matches only if it implements this exact
                // IELabelDataSource type and not merely one with the same full name.
                if (type.GetInterface(typeof(IELabelDataSource).FullName) == typeof(IELabelDataSource))
                {
                    dr = dt.NewRow();
                    // An instance is created only to read its display Name. The full type name in
                    // Value is what later loads the plugin again.
                    dr[0] = PlugInLoader.LoadPlugIn(type.FullName, appBasePath + "\\" + cmbPluginFile.Text).Name;
                    dr[1] = type.FullName;
                    dt.Rows.Add(dr);
                }
            }

            cmbPluginName.DataSource = dt;
            cmbPluginName.DisplayMember = "Name";
            cmbPluginName.ValueMember = "Value";
            if (cmbPluginName.Items.Count > 0)
            {
                // The saved name is matched against the displayed names; if it is not found the
                // first type is selected.
                cmbPluginName.SelectedIndex = cmbPluginName.FindStringExact(DataSourceConfigInstance.PlugInName);
                if (cmbPluginName.SelectedIndex < 0)
                {
                    cmbPluginName.SelectedIndex = 0;
                }
                btnRefreshColumns.Enabled = true;
                btnOK.Enabled = true;
            }
            else
            {
                btnRefreshColumns.Enabled = false;
                btnOK.Enabled = false;
            }

        }

        private void btnRefreshColumns_Click(object sender, EventArgs e)
        {
            // Loads a fresh instance of the selected type and binds whatever its GetDataSource
            // returns to the preview grid.
            IELabelDataSource labelDataSource = PlugInLoader.LoadPlugIn(cmbPluginName.SelectedValue.ToString(), appBasePath + "\\" + cmbPluginFile.Text);
            gridColumns.DataSource = labelDataSource.GetDataSource();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbPluginName.SelectedItem == null || string.IsNullOrEmpty(cmbPluginName.SelectedItem.ToString()))
            {
                MessageDialog.ShowInfo(StringTables.MessageText.DataSource_Invalid);
                return;
            }

            DataSourceConfigInstance.DataSourceType = DataSourceType.PlugIn;
            DataSourceConfigInstance.File = cmbPluginFile.SelectedItem.ToString();
            // Stores the display text, which cmbPluginFile_SelectedIndexChanged later matches with
            // FindStringExact to restore this selection.
            DataSourceConfigInstance.PlugInName = cmbPluginName.GetItemText(cmbPluginName.SelectedItem);
            // Columns come from yet another new instance of the chosen type.
            DataSourceConfigInstance.Columns = PlugInLoader.LoadPlugIn(cmbPluginName.SelectedValue.ToString(), appBasePath + "\\" + cmbPluginFile.Text).Columns;
            DataSourceConfigInstance.InstanceFullName = cmbPluginName.SelectedValue.ToString();
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void btnOpenClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        //重命名
        private void watcher_Renamed(object sender, RenamedEventArgs e)
        {
            // Same marshalling as watcher_Deleted; a rename can add or remove a .dll name from the
            // list.
            if (this.InvokeRequired)
            {
                MethodInvoker d = InitDLLFiles;
                this.Invoke(d);
            }
            else
            {
                InitDLLFiles();
            }
        }

        //创建文件
        private void watcher_Created(object sender, FileSystemEventArgs e)
        {
            // Same marshalling as watcher_Deleted, so a new DLL appears in the list while the form
            // is open.
            if (this.InvokeRequired)
            {
                MethodInvoker d = InitDLLFiles;
                this.Invoke(d);
            }
            else
            {
                InitDLLFiles();
            }
        }
    }
}
