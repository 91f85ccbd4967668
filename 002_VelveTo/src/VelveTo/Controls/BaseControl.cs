/*
 * Base user control for editors that raise add, update and cancel events carrying a
 * ValueTextEntity, and that hold a data source configuration and a selected entity. Setting
 * DataSourceConfigInstance stores the config and then calls the virtual LoadConfig hook, so
 * derived classes load from it. Setting SelectedValueTextEntity switches IsAdd from its
 * constructor default of true to false, which marks the control as editing an existing entry. When
 * the control loads, multilingual text is applied to it and its child controls.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using VelveTo.Common.EventBroker;
using VelveTo.DataSource;

#endregion

namespace VelveTo.Controls
{
    /// <summary>
    ///     所有控件基类,处理增删改查
    /// </summary>
    public class BaseControl : UserControl
    {
        #region Init

        public BaseControl()
        {
            InitializeComponent();
            // New controls start in add mode; assigning SelectedValueTextEntity is what turns it
            // to update mode.
            IsAdd = true;
        }

        #endregion

        #region Field

        /// <summary>
        ///     多语言控件名称
        /// </summary>
        protected string LanguageName { get; set; }

        /// <summary>
        ///     添加按钮事件
        /// </summary>
        public event EventHandler<EventArgs<ValueTextEntity>> OnAddButtonClick;

        /// <summary>
        ///     修改按钮事件
        /// </summary>
        public event EventHandler<EventArgs<ValueTextEntity>> OnUpdateButtonClick;

        /// <summary>
        ///     取消按钮事件
        /// </summary>
        public event EventHandler OnCancelButtonClick;

        /// <summary>
        ///     触发点击取消事件
        /// </summary>
        protected void OnFireCacelButtonClick()
        {
            // The event is raised with a null sender and null arguments, so handlers must not rely
            // on either.
            if (OnCancelButtonClick != null)
                OnCancelButtonClick(null, null);
        }

        /// <summary>
        ///     触发添加事件
        /// </summary>
        /// <param name="e"></param>
        protected void OnFireAddButtonClick(ValueTextEntity e)
        {
            if (OnAddButtonClick != null)
            {
                //触发事件
                var arg = new EventArgs<ValueTextEntity>(e);
                // The sender is null, so handlers receive the entity only through arg.
                OnAddButtonClick(null, arg);
            }
        }

        /// <summary>
        ///     出发修改事件
        /// </summary>
        /// <param name="e"></param>
        protected void OnFireUpdateButtonClick(ValueTextEntity e)
        {
            if (OnUpdateButtonClick != null)
            {
                //触发事件
                var arg = new EventArgs<ValueTextEntity>(e);
                OnUpdateButtonClick(null, arg);
            }
        }


        /// <summary>
        ///     数据库配置
        /// </summary>
        internal DataSourceConfig DataSourceConfigInstance
        {
            set
            {
                _sourceConfig = value;
                // LoadConfig runs on every assignment, after the field is stored, so overrides can
                // read DataSourceConfigInstance; the initial default config never triggers it.
                LoadConfig();
            }
            get { return _sourceConfig; }
        }

        private DataSourceConfig _sourceConfig = new DataSourceConfig();

        /// <summary>
        ///     被选择的值,用作修改
        /// </summary>
        internal ValueTextEntity SelectedValueTextEntity
        {
            set
            {
                // Any assignment, even null or the same entity, sets IsAdd to false; this setter
                // never sets it back to true, so callers must reset IsAdd themselves to reuse the
                // control for adding.
                _selectedValueTextEntity = value;
                //如果被赋值,就把IsAdd设置为假
                IsAdd = false;
            }
            get { return _selectedValueTextEntity; }
        }

        /// <summary>
        /// Starts as an empty entity, so the getter returns null only if null was assigned.
        /// </summary>
        private ValueTextEntity _selectedValueTextEntity = new ValueTextEntity();

        /// <summary>
        ///     加载配置
        /// </summary>
        protected virtual void LoadConfig()
        {
        }

        #endregion

        #region Property

        private void BaseControl_Load(object sender, EventArgs e)
        {
            // Text is applied at load time, so a derived class must set LanguageName before the
            // control loads.
            LoadMulitLanguageText();
        }

        /// <summary>
        ///     加载多语言
        /// </summary>
        protected virtual void LoadMulitLanguageText()
        {
            // This is a snapshot of the direct child controls only.
            var cons = new Control[Controls.Count];
            Controls.CopyTo(cons, 0);
            // A LanguageName set by a derived class is used as the lookup key; otherwise the
            // control's Name, such as "BaseControl", is used.
            LanguageUtility.Instance.ApplyLanuages(this, cons, true, String.IsNullOrEmpty(LanguageName) ? Name : LanguageName, Text);
        }

        /// <summary>
        ///     是否是添加
        /// </summary>
        public bool IsAdd { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        ///     重写Dispose函数
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BaseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.Transparent;
            Font = new System.Drawing.Font("宋体", 8.25F);
            Name = "BaseControl";
            Size = new System.Drawing.Size(209, 200);
            Load += new System.EventHandler(BaseControl_Load);
            ResumeLayout(false);
        }
        #endregion
    }
}
