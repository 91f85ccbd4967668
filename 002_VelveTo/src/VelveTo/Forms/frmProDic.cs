/*
 * Edits a string-to-string term dictionary held in SystemConfig.ProgramDic through a grid bound to
 * a local DataTable. Load copies the shared dictionary, fillProgDic turns it into table rows, and
 * the add, edit and delete handlers change only the grid and table. btnOK_Click alone rebuilds a
 * dictionary from the grid rows, replaces the shared one and writes it out through DesignFileIO.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using VelveTo.Controls;
using Dialogs;
using DesignerIO;
using LabelPrinting5;

namespace VelveTo.Forms
{
    public partial class frmProDic : BaseForm
    {
        public frmProDic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Private copy of the shared dictionary, so grid edits never touch SystemConfig until OK;
        /// btnOK_Click also uses its count to tell whether anything was stored.
        /// </summary>
        Dictionary<string, string> ProgramDic = new Dictionary<string, string>();
        System.Data.DataTable dt = new System.Data.DataTable();

        private void frmProDic_Load(object sender, EventArgs e)
        {
            if (SystemConfig.ProgramDic != null)
            {
                foreach (KeyValuePair<string, string> keyValuePair in SystemConfig.ProgramDic)
                {
                    ProgramDic.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }
            fillProgDic();
        }

        private void fillProgDic()
        {
            // Column names must match the designer's DataPropertyName values; adding them a second
            // time would throw, so this runs once, from Load.
            dt.Columns.Add("Colomn");
            dt.Columns.Add("ColDesc");
            if (ProgramDic != null && ProgramDic.Count > 0)
            {
                foreach (KeyValuePair<string, string> keyValuePair in ProgramDic)
                {
                    System.Data.DataRow r = dt.NewRow();
                    r[0] = keyValuePair.Key;
                    r[1] = keyValuePair.Value;
                    dt.Rows.Add(r);
                }
                // With an empty dictionary the grid stays unbound; btnAddNew_Click binds it on the
                // first added row.
                lvProgDic.DataSource = dt;
            }
        }

        private void deleteMenuitem_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the selection check, and only the first selected row is
            // removed.
            if (MessageDialog.ShowMessage(StringTables.MessageText.Delete_SelectedItem, MessageType.Ask) == DialogResult.OK)
            {
                if (lvProgDic.SelectedRows.Count <= 0)
                    return;
                lvProgDic.Rows.RemoveAt(lvProgDic.SelectedRows[0].Index);
            }
        }

        private void editMenuitem_Click(object sender, EventArgs e)
        {
            if (lvProgDic.SelectedRows.Count > 0)
            {
                string col = lvProgDic.SelectedRows[0].Cells[0].Value.ToString();
                string val = lvProgDic.SelectedRows[0].Cells[1].Value.ToString();
                frmAddProgamDic frmAdd = new frmAddProgamDic();
                frmAdd.Column = col;
                frmAdd.ColDesc = val;
                frmAdd.IsUpdate = true;
                // Changed values go back into the selected row's cells, which the grid passes on
                // to its bound table row.
                if (frmAdd.ShowDialog() == DialogResult.OK)
                {
                    lvProgDic.SelectedRows[0].Cells[0].Value = frmAdd.Column;
                    lvProgDic.SelectedRows[0].Cells[1].Value = frmAdd.ColDesc;
                }

            }
        }

        private void lvProgDic_DoubleClick(object sender, EventArgs e)
        {
            // The edit handler ignores its arguments, so passing null is enough.
            editMenuitem_Click(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When the grid is empty and nothing was stored, the shared configuration and the file
            // are left as they were.
            if (lvProgDic.Rows.Count > 0 || ProgramDic.Count > 0)
            {
                // Built from the grid in row order. If three stored terms were all deleted, the
                // grid count is 0 but ProgramDic.Count is 3, so an empty dictionary is saved.
                Dictionary<string, string> newDic = new Dictionary<string, string>();
                foreach (DataGridViewRow item in lvProgDic.Rows)
                {
                    // Every row's first cell has to be unique; a repeated term keeps the dialog
                    // open, and a null cell value would fail at ToString.
                    string key = item.Cells[0].Value.ToString();
                    if (newDic.ContainsKey(key))
                    {
                        item.Selected = true;
                        MessageDialog.ShowInfo("列名已经存在");
                        return;
                    }
                    newDic.Add(key, item.Cells[1].Value.ToString());
                }
                SystemConfig.ProgramDic = newDic;
                DesignFileIO.WriteReportFile(SystemConfig.ProgramDic);
            }
            // Closes the modal dialog, which is reached only when no duplicate was found.
            this.DialogResult = DialogResult.OK;
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            frmAddProgamDic frmAdd = new frmAddProgamDic();
            if (frmAdd.ShowDialog() == DialogResult.OK)
            {
                // No duplicate check happens here; a repeated term is caught only in btnOK_Click.
                DataRow r = dt.NewRow();
                r[0] = frmAdd.Column;
                r[1] = frmAdd.ColDesc;
                dt.Rows.Add(r);
                lvProgDic.DataSource = dt;
            }
        }

    }
}
