/*
 * Collects the design-time text of a form's controls into a name-to-text map and, where the
 * language catalog returns a translation for "productName/controlName", writes it onto the
 * control. ApplyLanuages resets the map and the product name and version, then either walks the
 * two context menus of a Designer or recursively walks the given control tree. SaveLanguageXMLFile
 * can write the collected map as an .lgs XML file under the startup Language folder, escaping
 * values with SetXMLString. Entries are keyed by control name, so the first text recorded for a
 * name is kept, and recording only happens while languageDataFlag is true, which it is from the
 * start.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VelveTo.Controls;
using VelveTo;
using System.IO;

namespace VelveTo
{
    public class LanguageUtility
    {
        Control changeFormControl;
        string PGName = string.Empty;
        string PGver = string.Empty;
        /// <summary>
        /// Gates every addition to LanguageData; nothing in this class changes it from true.
        /// </summary>
        bool languageDataFlag = true;
        /// <summary>
        /// Keyed by control or item name; each collector checks ContainsKey first, so a later
        /// control with the same name never replaces the text recorded first.
        /// </summary>
        Dictionary<string, string> LanguageData = new Dictionary<string, string>();

        /// <summary>
        /// Lanuage Singleton
        /// </summary>
        private static LanguageUtility instance = new LanguageUtility();
        public static LanguageUtility Instance
        {
            get
            {
                if (instance == null)
                    instance = new LanguageUtility();
                return instance;
            }
        }
        /// <summary>
        /// The constructor is public, so callers can create instances besides Instance, each with
        /// its own map and product name.
        /// </summary>
        public LanguageUtility()
        {

        }

        /// <summary>
        /// 呼叫Lanuage Tool Menu要Refresh的Formn
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ApplyLanuages(Control form, Control[] controls,bool clearFile,string productName,string productVer)
        {
            changeFormControl = form;
            this.PGName = productName;
            this.PGver = productVer;
            // The map is emptied on every call, so it only ever holds the texts of the most recent
            // walk.
            LanguageData.Clear();
            // For a Designer the controls array is not used; only the top-level menu items of
            // cmMenu and objectSelect are handled, and their submenus are not walked.
            if (form is Designer)
            {
                ContextMenuStrip strip = (form as Designer).cmMenu;
                List<ToolStripItem> items = new List<ToolStripItem>();
                for (int i = 0; i < strip.Items.Count; i++)
                {
                    if (strip.Items[i] is ToolStripMenuItem)
                    {
                        items.Add(strip.Items[i]);
                    }
                }
                this.UpdateToolStripItemLanuage(items.ToArray());

                strip = (form as Designer).objectSelect;
                items = new List<ToolStripItem>();
                for (int i = 0; i < strip.Items.Count; i++)
                {
                    if (strip.Items[i] is ToolStripMenuItem)
                    {
                        items.Add(strip.Items[i]);
                    }
                }
                this.UpdateToolStripItemLanuage(items.ToArray());
            }
            else
            {
                UpdateControlsLanuage(controls);
            }
            
        }

        public void ApplyLanuages(Control[] controls, bool clearFile, string productName, string productVer)
        {
            // A null form is never a Designer, so this overload always takes the control-tree
            // walk.
            ApplyLanuages(null, controls, clearFile, productName, productVer);
        }


        #region 將翻譯儲存到檔案中
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveLanguageXMLFile()
        {
            // With an empty map nothing is written, so an existing .lgs file is left as it was.
            if (LanguageData.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?> <Language version=\"{0}\">", SetXMLString(PGver)));
                foreach (KeyValuePair<string, string> lang in LanguageData)
                {
                    if (!string.IsNullOrEmpty(lang.Key))
                        builder.AppendLine(string.Format("	<Control id=\"{0}\" txt=\"{1}\" version=\"{2}\" />", lang.Key, SetXMLString(lang.Value), SetXMLString(PGver)));
                }
                builder.AppendLine("</Language>");
                if (!Directory.Exists(Application.StartupPath + "\\Language\\")) Directory.CreateDirectory(Application.StartupPath + "\\Language\\");
                // FileMode.Create replaces any existing file of the same product name, so each
                // save holds only the current map.
                FileStream fileStreamObj = new FileStream(Application.StartupPath + "\\Language\\" + this.PGName + ".lgs", FileMode.Create);
                StreamWriter streamWriterObj = new StreamWriter(fileStreamObj);
                streamWriterObj.Write(builder.ToString());
                streamWriterObj.Close();
                fileStreamObj.Close();
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string SetXMLString(string value)
        {
            string ret = value;
            // The ampersand must be replaced first; doing it later would turn the "&" of the other
            // entities into "&amp;".
            ret = ret.Replace("&", "&amp;");
            ret = ret.Replace("\"", "&quot;");
            ret = ret.Replace("'", "&#39;");
            ret = ret.Replace("<", "&lt;");
            ret = ret.Replace(">", "&gt;");
            // For example a<"b" comes out as a&lt;&quot;b&quot;.
            return ret;
        }
        #endregion

        #region 更新Form中的language屬性

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateControlsLanuage(Control[] controls)
        {

            /// 假如遇到集合物件時, 利用遞回的方式進行走訪
            foreach (Control ctrl in controls)
            {
                // Input and drawing controls are skipped along with all their children, so nothing
                // inside them is translated or recorded.
                if (!(ctrl is TextBox) &&
                    !(ctrl is ComboBox) &&
                    !(ctrl is PictureBox) &&
                    !(ctrl is NumericUpDown) &&
                    !(ctrl is NumbericTextBox) &&
                    !(ctrl is Ruler) &&
                    !(ctrl is BaseControl))
                {
                    #region CustomLabel
                    /// CustomLabel特別例外
                    if (ctrl is CustomLabel)
                    {
                        CustomLabel label = (CustomLabel)ctrl;
                        if (
                            label.IsUnitLabel ||
                            label.IgnoreLanguage
                            )
                        {
                            // Unit labels and labels marked to be ignored are skipped completely,
                            // together with their children.
                            continue;
                        }


                        // A CustomLabel's text is recorded even when it is empty, unlike the
                        // generic recording at the end of the loop.
                        if (!LanguageData.ContainsKey(label.Name) && languageDataFlag)
                            LanguageData.Add(label.Name, label.Text);
                        if (!string.IsNullOrEmpty(LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, label.Name))))
                        {
                            label.Text = LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, label.Name));
                        }
                    }

                    #endregion

                    if (
                        (ctrl is RibbonButton) ||
                        (ctrl is VelveTo.Controls.GroupBox) ||
                        ctrl is Label ||
                        ctrl is RadioButton ||
                        ctrl is CheckBox ||
                        ctrl is GlassButton ||
                        ctrl is RibbonTabPage ||
                        ctrl is System.Windows.Forms.GroupBox
                        )
                    {
                        // Each control is looked up by its own name under the product name, e.g.
                        // "MyApp/btnOk"; controls with no translation keep their text here and are
                        // recorded by the final step instead.
                        if (LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, ctrl.Name)).Length > 0)
                        {
                            // The design-time caption is collected before it is replaced, as the
                            // CustomLabel and tool strip paths do.
                            if (!string.IsNullOrEmpty(ctrl.Text) && !LanguageData.ContainsKey(ctrl.Name) && languageDataFlag)
                                LanguageData.Add(ctrl.Name, ctrl.Text);
                            ctrl.Text = LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, ctrl.Name));
                        }
                    }

                    // A ListBox is only repainted: continue skips its children and the final
                    // recording of its text.
                    if (ctrl is ListBox)
                    {
                        ctrl.Invalidate();
                        continue;
                    }

                    if (ctrl.Controls.Count > 0)
                    {
                        // The child collection is copied into an array and that copy is walked
                        // recursively, before this control's own text is recorded below.
                        Control[] _ctrls = new Control[ctrl.Controls.Count];
                        ctrl.Controls.CopyTo(_ctrls, 0);
                        UpdateControlsLanuage(_ctrls);
                    }
                    if (ctrl is RibbonTabControl)
                    {
                        // The tab pages were already visited by the child recursion above; this
                        // second walk repeats their translation, and the ContainsKey checks keep
                        // the map free of duplicates.
                        RibbonTabControl tabControl = ctrl as RibbonTabControl;
                        RibbonTabPage[] _ctrlsTabPage = new RibbonTabPage[tabControl.Controls.Count];
                        for (int i = 0; i < tabControl.Controls.Count; i++)
                        {
                            _ctrlsTabPage[i] = tabControl.Controls[i] as RibbonTabPage;
                        }
                        if (LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, ctrl.Name)).Length > 0)
                        {
                            // The tab control's own translation goes to its default button text,
                            // not to its Text.
                            tabControl.DefaultButtonText = LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, ctrl.Name));
                        }
                        Control[] _ctrlsTabPageinControl = _ctrlsTabPage;
                        UpdateControlsLanuage(_ctrlsTabPageinControl);
                    }
                    else if (ctrl is MenuStrip || ctrl is ContextMenuStrip)
                    {
                        // Only menu items are taken; separators, text boxes and combo boxes are left
                        // out, as the Designer's context menus are walked above.
                        MenuStrip menuStrip = ctrl as MenuStrip;
                        List<ToolStripMenuItem> _ctrlsMenuStrip = new List<ToolStripMenuItem>();
                        foreach (ToolStripItem item in menuStrip.Items)
                        {
                            if (item is ToolStripMenuItem)
                                _ctrlsMenuStrip.Add(item as ToolStripMenuItem);
                        }
                        // This overload only records the items' texts; it does not apply
                        // translations, unlike UpdateToolStripItemLanuage.
                        UpdateToolStripMenuItemLanuage(_ctrlsMenuStrip.ToArray());
                    }
                    else if (ctrl is StatusStrip)
                    { }
                    else if (ctrl is ToolStrip)
                    {
                        ToolStrip toolStrip = (ctrl as ToolStrip);
                        List<ToolStripItem> items = new List<ToolStripItem>();
                        foreach (ToolStripItem item in toolStrip.Items)
                        {
                            // Separators are dropped; all other items are recorded and translated,
                            // including buttons, labels and drop-downs.
                            if (!(item is ToolStripSeparator))
                            {
                                items.Add(item);
                            }
                        }
                        this.UpdateToolStripItemLanuage(items.ToArray());
                    }
                    else if (ctrl is DrawItemToolBox)
                    {
                        DrawItemToolBox toolbox = (ctrl as DrawItemToolBox);
                        List<ToolStripButton> items = new List<ToolStripButton>();
                        foreach (object item in toolbox.Items)
                        {
                            if (item is ToolStripButton)
                                items.Add(item as ToolStripButton);
                        }
                        // Toolbox buttons are only recorded, never translated.
                        this.UpdateToolStripButton(items.ToArray());
                    }
                    else if (ctrl is SmartGrid)
                    {
                        SmartGrid smartGrid = (ctrl as SmartGrid);
                        if (smartGrid.ContextMenuStrip != null)
                        {
                            // Unlike the ToolStrip branch, every context menu item is passed on
                            // here, separators included.
                            ToolStripItem[] items = new ToolStripItem[smartGrid.ContextMenuStrip.Items.Count];
                            smartGrid.ContextMenuStrip.Items.CopyTo(items, 0);
                            this.UpdateToolStripItemLanuage(items);
                        }
                    }

                    // A RibbonTabControl's text is recorded only while its default button is
                    // shown, and layout panels never are. Controls translated above already have
                    // an entry, so their translated text is not stored in its place.
                    if (!(ctrl is RibbonTabControl) || (ctrl as RibbonTabControl).ShowDefaultButton)
                    {
                        if (!string.IsNullOrEmpty(ctrl.Text) && !(ctrl is TableLayoutPanel) && !(ctrl is FlowLayoutPanel) && !LanguageData.ContainsKey(ctrl.Name) && languageDataFlag)
                            LanguageData.Add(ctrl.Name, ctrl.Text);
                    }
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateToolStripButton(ToolStripButton[] items)
        {
            foreach (ToolStripButton i in items)
            {
                if (!LanguageData.ContainsKey(i.Name) && languageDataFlag)
                    LanguageData.Add(i.Name, i.Text);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateToolStripMenuItemLanuage(ToolStripMenuItem[] items)
        {
            foreach (ToolStripMenuItem i in items)
            {
                if (!LanguageData.ContainsKey(i.Name) && languageDataFlag)
                    LanguageData.Add(i.Name, i.Text);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateToolStripItemLanuage(ToolStripItem[] items)
        {
            foreach (ToolStripItem i in items)
            {
                // The text is recorded before it is replaced, so the map keeps the untranslated
                // caption.
                if (!LanguageData.ContainsKey(i.Name) && languageDataFlag)
                    LanguageData.Add(i.Name, i.Text);
                string data = LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, i.Name));
                if (data.Length > 0)
                {
                    // The translation becomes both the item's caption and its tooltip.
                    i.ToolTipText = i.Text = data;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateToolStripMenuItemLanuage(Control ctrl)
        {
            // Replaces the control's text only when the catalog returns a non-empty translation
            // for its name.
            string data = LanguageCatalog.LanguageManager.LanguageInstance.GetTooltip(string.Format("{0}/{1}", this.PGName, ctrl.Name));
            if (data.Length > 0)
            {
                ctrl.Text = data;
            }
        }
        #endregion
    }
}
