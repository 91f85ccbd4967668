/*
 * An empty settings control: the constructor runs InitializeComponent, which only sets font
 * scaling, the name and a 259x203 size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    public class AddInSettings : BaseControl
    {
        private System.ComponentModel.IContainer components;

        public AddInSettings()
        {
            this.InitializeComponent();
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here does not assign components, so the null check lets Dispose
            // skip it and still reach the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AddInSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AddInSettings";
            this.Size = new System.Drawing.Size(259, 203);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
