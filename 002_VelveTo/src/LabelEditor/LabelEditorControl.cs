/*
 * Hosts a label design surface inside a scrolling panel with a horizontal and a vertical ruler,
 * and keeps the rulers' zoom and start offset in step with the design surface. Zoom always goes
 * through ApplyZoom, which resizes the design surface and refreshes both rulers. FitToWindow picks
 * that zoom from the panel size whenever fit mode is on. The file name is empty until a load or a
 * save-as succeeds. Save writes straight to that name and falls back to a save dialog when there
 * is none. Showing the control makes its label config the global active one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LabelEditor
{

    /// <summary>
    /// Designer
    /// </summary>
    internal class LabelEditorControl : VelveTo.Controls.BaseControl
    {
        /// <summary>
        ///  GUID
        /// </summary>
        public readonly string InstanceId;
        private bool isFirstDesigner;
        private bool isFitWindow;
        private EditorState.EditCommandState toolButtonStatus;
        private string fileName = string.Empty;

        /// <summary>
        /// Designer
        /// </summary>
        public LabelEditorControl()
        {
            // InitializeComponent must run first, because it creates the design surface and rulers
            // that the subscriptions and ruler settings below use.
            InitializeComponent();

            #region SubscribeEvents
            // Each instance gets its own GUID so that its entry in the shared event topic can be
            // removed on dispose without touching other editors.
            this.InstanceId = Guid.NewGuid().ToString();

            this.Load += new EventHandler(LabelEditorControl_Load);            
            this.Disposed += new EventHandler(LabelEditorControl_Disposed);
            this.SizeChanged += new EventHandler(LabelEditorControl_SizeChanged);
            this.VisibleChanged += new EventHandler(LabelEditorControl_VisibleChanged);
            this.designer.LocationChanged += new EventHandler(this.Designer_LocationChanged);

            #endregion

            // Fit mode starts on, so every resize of the control refits the label to the panel
            // until a caller turns it off.
            this.IsFitWindow = true;
            this.verticalRuler.RulerUnitType = VelveTo.SystemConfig.SystemUnitType;
            this.horizontalRuler.RulerUnitType = VelveTo.SystemConfig.SystemUnitType;
            // The unit label shows "CM" when the system unit is centimetres, and a resource string
            // otherwise.
            this.UnitLabel.Text = VelveTo.SystemConfig.SystemUnitType == VelveTo.UnitType.CM ? "CM" : Resources2.StringTable.gAxz2GG121(49948);

        }

        private void Designer_LocationChanged(object sender, EventArgs e)
        {

            // When the auto-scrolling panel scrolls, it moves the design surface to negative
            // coordinates. The +1 offsets the initial location of -1, so the unscrolled start
            // value is 0.
            this.verticalRuler.StartValue = this.designer.Location.Y + 1;
            this.horizontalRuler.StartValue = this.designer.Location.X + 1;
        }

        /// <summary>
        /// Each time this editor becomes visible, its label config is made the global active one,
        /// so tools that read SystemConfig.ActiveLabelConfig act on the label that was shown last.
        /// </summary>
        private void LabelEditorControl_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                VelveTo.SystemConfig.ActiveLabelConfig = this.designer.LabelConfigInstance;
            }
        }

        private void LabelEditorControl_SizeChanged(object sender, EventArgs e)
        {
            if (this.IsFitWindow)
            {
                // Refits on every size change while fit mode is on. With fit mode off, resizing
                // leaves the zoom alone.
                this.FitToWindow(this.IsFitWindow);
            }
        }

        private void LabelEditorControl_Disposed(object sender, EventArgs e)
        {
            // Drops this editor's entry from the shared event topic, keyed by the GUID made in the
            // constructor.
            VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Remove(this.InstanceId);
        }

        public string FileName
        {
            get
            {
                // Empty until LoadFile succeeds or a save dialog is confirmed. Save uses its
                // emptiness to decide whether to prompt.
                return this.fileName;
            }
        }
        /// <summary>
        /// Designer
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VelveTo.Controls.Designer WorkDesigner
        {
            get
            {
                return this.designer;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DesignerObjectIsEmpty
        {
            get
            {
                // True when the design surface holds no items.
                return this.designer.Items.Count == 0;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFirstDesigner
        {
            get
            {
                return this.isFirstDesigner;
            }
            set
            {
                this.isFirstDesigner = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFitWindow
        {
            get
            {
                return this.isFitWindow;
            }
            set
            {
                this.isFitWindow = value;
            }
        }
        /// <summary>
        /// 按钮状态
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal EditorState.EditCommandState ToolButtonStatus
        {
            get
            {
                return this.toolButtonStatus;
            }
            set
            {
                this.toolButtonStatus = value;
            }
        }

        /// <summary>
        /// 缩小
        /// </summary>
        public void ZoomOut()
        {
            // Steps down by 0.2 only while the result stays above 0.5. For example, 1.0 becomes
            // 0.8, but at 0.6 the result 0.4 is rejected and the zoom stays 0.6.
            if ((this.designer.Zoom - 0.2f) > 0.5f)
            {
                float zoom = this.designer.Zoom - 0.2f;
                this.ApplyZoom(zoom);
            }
        }

        /// <summary>
        /// 放大
        /// </summary>
        public void ZoomIn()
        {
            // Steps up by 0.2 only while the result stays below 5.0. For example, 4.6 becomes 4.8,
            // but at 4.9 the result 5.1 is rejected.
            if ((this.designer.Zoom + 0.2f) < 5.0f)
            {
                float zoom = this.designer.Zoom + 0.2f;
                this.ApplyZoom(zoom);
            }
        }

        /// <summary>
        /// 尺寸匹配窗体大小
        /// </summary>
        public void SetFitWindow(bool fit)
        {
            // True fits the label to the panel. False resets the zoom to 1.0. Neither value
            // changes IsFitWindow.
            this.FitToWindow(fit);
        }


        public void SetSnapScale(bool snap)
        {
            // Both rulers and the design surface get the same flag, so ruler ticks and item
            // placement snap alike.
            this.verticalRuler.SnapScale = snap;
            this.horizontalRuler.SnapScale = snap;
            this.designer.SnapScale = snap;
        }

        private void LabelEditorControl_Load(object sender, EventArgs e)
        {
            if (this.verticalRuler != null)
            {
                // Copies the ruler's scale percent to the design surface once on load, so both
                // share one scale.
                this.designer.ScalePercent = this.verticalRuler.ScalePercent;
            }
        }

        #region public operations

        /// <summary>
        /// 新建操作
        /// </summary>
        public VelveTo.NewStatus CreateNewLabel()
        {
            // The chooser's result selects the path. OK opens an existing file, Yes creates a new
            // label through the settings dialog, and any other result cancels.
            VelveTo.Forms.frmNewOpen frmNewOpen = new VelveTo.Forms.frmNewOpen();
            System.Windows.Forms.DialogResult result = frmNewOpen.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Success here depends on the open dialog. Cancelling it, or a failed load,
                // reports NewCancel.
                bool opened = this.ShowOpenDialog();

                if (opened)
                {
                    return VelveTo.NewStatus.NewSuccess;
                }
                else
                {
                    return VelveTo.NewStatus.NewCancel;
                }
            }
            else
            {
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Lets pending window messages run after the first modal dialog closes and
                    // before the second one opens.
                    System.Windows.Forms.Application.DoEvents();

                    VelveTo.Forms.frmLabelSettings frmLabelSettings = new VelveTo.Forms.frmLabelSettings();
                    frmLabelSettings.LabelConfigInstance = this.designer.LabelConfigInstance;
                    // The settings dialog edits the design surface's current label config in place
                    // and is told that the label is new.
                    frmLabelSettings.IsNewLabel = true;

                    if (frmLabelSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        return VelveTo.NewStatus.NewSuccess;
                    }
                    else
                    {
                        return VelveTo.NewStatus.NewCancel;
                    }
                }

                return VelveTo.NewStatus.NewCancel;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save()
        {
            // A plain save prompts only when no file name is known yet.
            return this.Save(false);
        }


        /// <param name="isSaveAS">是否另存为</param>
        public bool Save(bool isSaveAS)
        {
            // A save-as always prompts, even when a file name exists.
            if (string.IsNullOrEmpty(this.fileName) | isSaveAS)
            {
                // The change flag stays set only when the dialog is cancelled, and this method
                // then returns false.
                bool saved = this.ShowSaveDialog();
                this.designer.ChangeFlage = !saved;
                return saved;
            }
            else
            {
                DesignerIO.DesignFileIO.SaveDesign(this.designer, this.fileName);
                try
                {
                    // Clipboard failures are ignored, so a busy clipboard never turns a finished
                    // save into a failure.
                    Clipboard.SetText(this.fileName);
                }
                catch { }
            }
            return true;
        }

        bool ShowSaveDialog()
        {
            System.Windows.Forms.FileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
            saveDialog.Filter = LabelPrinting5.StringTables.UiText.ELabel_File_Filter;
            saveDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // The chosen path is stored before the write, so later plain saves go to this
                // file.
                this.fileName = saveDialog.FileName;

                try
                {
                    Clipboard.SetText(this.fileName);
                }
                catch { }

                DesignerIO.DesignFileIO.SaveDesign(this.designer, saveDialog.FileName);
                this.designer.Refresh();

                return true;
            }
            return false;
        }

        /// <summary>
        /// 打开指定标签的文件
        /// </summary>
        public bool LoadFile(string fileName)
        {
            bool loaded = false;

            // DesignFileIO.OpenFile loads the file into the design surface. On failure, fileName
            // keeps its old value and no event is fired.
            loaded = DesignerIO.DesignFileIO.OpenFile(this.designer, fileName);

            if (loaded)
            {
                // A newly loaded label is always fitted to the panel, whatever IsFitWindow says.
                this.FitToWindow(true);
                this.designer.ResetHistory();
                // The loaded label becomes the global active config, so tools act on it at once.
                VelveTo.SystemConfig.ActiveLabelConfig = this.designer.LabelConfigInstance;
                this.fileName = fileName;

                // Fires a topic on the shared event broker to announce the loaded label.
                VelveTo.Common.EventBroker.EventTopic.EventTopicInstance.Fire(Resources2.StringTable.gAxz2GG121(45584));
            }

            return loaded;
        }
                
        public bool ShowOpenDialog()
        {
            bool loaded = false;

            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            openFileDialog.AddExtension = true;
            openFileDialog.Filter = LabelPrinting5.StringTables.UiText.ELabel_File_Filter;
            openFileDialog.FilterIndex = 1;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = "yncx";
            openFileDialog.DereferenceLinks = true;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                loaded = this.LoadFile(openFileDialog.FileName);
            }
            else
            {
                loaded = false;
            }
            // Returns false when the dialog is cancelled, and otherwise the result of LoadFile.
            return loaded;
        }
        #endregion

        private void DesignerPanel_Paint(object sender, PaintEventArgs e)
        {
            // The blend shapes the vertical gradient. At 0, 50, 80 and 100 percent of the height,
            // the mix toward the darker colour is 0, 0.2, 1.0 and 0.3. The background is darkest
            // at 80 percent and lightens again toward the bottom.
            float[] factors = new float[] { 0.0f, 0.2f, 1.0f, 0.3f };
            float[] verticalPositions = new float[] { 0.0f, 0.5f, 0.8f, 1.0f };
            System.Drawing.Drawing2D.Blend blend = new System.Drawing.Drawing2D.Blend();
            blend.Factors = factors;
            blend.Positions = verticalPositions;
            Color colorFrom = Color.FromArgb(239, 246, 253);
            Color colorTo = Color.FromArgb(216, 228, 242);
            System.Drawing.Drawing2D.LinearGradientBrush backgroundBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                new Rectangle(0, 1, this.Width, this.Height),
                colorFrom, colorTo, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            backgroundBrush.Blend = blend;
            e.Graphics.FillRectangle(backgroundBrush, new Rectangle(0, 0, this.Width, this.Height + 1));

        }
        
        private void FitToWindow(bool fit)
        {
            float zoom;

            if (fit)
            {
                // Each ratio is the panel size over the label's pixel size, rounded to 2 places.
                // For example, a 703x508 panel with a 300x200 label gives 2.34 wide and 2.54 high.
                double floatWidth = System.Math.Round(this.designerPanel.Width / (double)this.designer.LabelConfigInstance.LabelSize.PiexlVlaue.Width, 2);

                double floatHeight = System.Math.Round(this.designerPanel.Height / (double)this.designer.LabelConfigInstance.LabelSize.PiexlVlaue.Height, 2);

                // Takes the smaller ratio so that the whole label fits both ways. In the example
                // that is 2.34.
                zoom = (float)(floatWidth > floatHeight ? floatHeight : floatWidth);

                if (zoom > 1.5f)
                {
                    // Zooms above 1.5 are cut by 0.2 to leave a margin, so 2.34 becomes 2.14.
                    zoom -= 0.2f;
                }

                if (zoom > 7.0f)
                {
                    // The fitted zoom is capped at 7.0.
                    zoom = 7.0f;
                }
            }
            else
            {
                zoom = 1.0f;
            }

            this.ApplyZoom(zoom);
        }

        private void RefreshZoom()
        {
            // Reapplies the current zoom. Because the value is unchanged, this only refreshes the
            // rulers and the design surface.
            this.ApplyZoom(this.designer.Zoom);
        }

        private void ApplyZoom(float zoom)
        {
            // Resizing happens only when the zoom actually changes. The three refreshes below
            // always run.
            if (this.designer.Zoom != zoom)
            {
                this.designer.Zoom = zoom;
                // The surface size is the label's pixel size times the zoom, truncated, plus a
                // 200-pixel margin. For example, width 300 at zoom 2.0 gives 800.
                this.designer.Width = (int)(this.designer.LabelConfigInstance.LabelSize.PiexlVlaue.Width * zoom) + 200;

                this.designer.Height = (int)(this.designer.LabelConfigInstance.LabelSize.PiexlVlaue.Height * zoom) + 200;
                // Both rulers take the same zoom so that their ticks match the scaled label.
                this.verticalRuler.Zoom = zoom;
                this.horizontalRuler.Zoom = zoom;
            }

            this.verticalRuler.Refresh();
            this.horizontalRuler.Refresh();
            this.designer.Refresh();
        }

        private void Designer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditLabelSettings();
        }

        public void EditLabelSettings()
        {
            VelveTo.Forms.frmLabelSettings frmLabelSettings = new VelveTo.Forms.frmLabelSettings();
            frmLabelSettings.LabelConfigInstance = this.designer.LabelConfigInstance;

            // Changes are applied only on OK. The label size may have changed, so fit mode refits
            // and otherwise the current zoom is redrawn.
            if (frmLabelSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (this.IsFitWindow)
                {
                    this.FitToWindow(true);
                }
                else
                {
                    this.RefreshZoom();
                }
            }
        }


        #region Dispose Components

        protected override void Dispose(bool disposing)
        {
            // Disposes the container components only on an explicit dispose, not during
            // finalization.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.UnitLabel = new System.Windows.Forms.Label();
            this.designerPanel = new System.Windows.Forms.Panel();
            this.designer = new VelveTo.Controls.Designer();
            this.horizontalRuler = new VelveTo.Controls.Ruler();
            this.verticalRuler = new VelveTo.Controls.Ruler();
            this.designerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UnitLabel
            // 
            this.UnitLabel.BackColor = System.Drawing.Color.White;
            this.UnitLabel.Font = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(15806), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UnitLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.UnitLabel.Location = new System.Drawing.Point(-1, 0);
            this.UnitLabel.Name = Resources2.StringTable.gAxz2GG121(49968);
            this.UnitLabel.Size = new System.Drawing.Size(35, 38);
            this.UnitLabel.TabIndex = 8;
            this.UnitLabel.Text = Resources2.StringTable.gAxz2GG121(49986);
            this.UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // designerPanel
            // 
            this.designerPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.designerPanel.AutoScroll = true;
            this.designerPanel.Controls.Add(this.designer);
            this.designerPanel.Location = new System.Drawing.Point(32, 32);
            this.designerPanel.Name = Resources2.StringTable.gAxz2GG121(49994);
            this.designerPanel.Size = new System.Drawing.Size(703, 508);
            this.designerPanel.TabIndex = 9;
            this.designerPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DesignerPanel_Paint);
            // 
            // designer
            // 
            this.designer.AllowDrop = true;
            this.designer.BackColor = System.Drawing.Color.Transparent;
            this.designer.IsAdd = true;
            this.designer.Location = new System.Drawing.Point(-1, -1);
            this.designer.Name = Resources2.StringTable.gAxz2GG121(49892);
            this.designer.Size = new System.Drawing.Size(626, 443);
            this.designer.TabIndex = 0;
            this.designer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Designer_MouseDoubleClick);
            // 
            // horizontalRuler
            // 
            this.horizontalRuler.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.horizontalRuler.BackColor = System.Drawing.Color.White;
            this.horizontalRuler.ForeColor = System.Drawing.Color.Black;
            this.horizontalRuler.Location = new System.Drawing.Point(31, 0);
            this.horizontalRuler.Name = Resources2.StringTable.gAxz2GG121(50024);
            this.horizontalRuler.RulerOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.horizontalRuler.RulerTextFont = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(15806), 7F);
            this.horizontalRuler.RulerUnitType = VelveTo.UnitType.CM;
            this.horizontalRuler.ScaleHeight = 18;
            this.horizontalRuler.Size = new System.Drawing.Size(765, 32);
            this.horizontalRuler.StartValue = 0;
            this.horizontalRuler.TabIndex = 1;
            this.horizontalRuler.Text = Resources2.StringTable.gAxz2GG121(50024);
            // 
            // verticalRuler
            // 
            this.verticalRuler.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.verticalRuler.BackColor = System.Drawing.Color.White;
            this.verticalRuler.ForeColor = System.Drawing.Color.Black;
            this.verticalRuler.Location = new System.Drawing.Point(0, 31);
            this.verticalRuler.Name = Resources2.StringTable.gAxz2GG121(50040);
            this.verticalRuler.RulerOrientation = System.Windows.Forms.Orientation.Vertical;
            this.verticalRuler.RulerTextFont = new System.Drawing.Font(Resources2.StringTable.gAxz2GG121(15806), 7F);
            this.verticalRuler.RulerUnitType = VelveTo.UnitType.CM;
            this.verticalRuler.ScaleHeight = 18;
            this.verticalRuler.Size = new System.Drawing.Size(32, 559);
            this.verticalRuler.StartValue = 0;
            this.verticalRuler.TabIndex = 0;
            this.verticalRuler.Text = Resources2.StringTable.gAxz2GG121(50040);
            // 
            // LabelEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.verticalRuler);
            this.Controls.Add(this.horizontalRuler);
            this.Controls.Add(this.designerPanel);
            this.Controls.Add(this.UnitLabel);
            this.Name = Resources2.StringTable.gAxz2GG121(50056);
            this.Size = new System.Drawing.Size(735, 540);
            this.designerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private VelveTo.Controls.Ruler verticalRuler;
        private VelveTo.Controls.Ruler horizontalRuler;
        internal System.Windows.Forms.Label UnitLabel;
        private System.Windows.Forms.Panel designerPanel;
        private VelveTo.Controls.Designer designer;

        #endregion
    }
}
