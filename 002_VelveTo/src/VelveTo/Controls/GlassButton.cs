using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    /// <summary>
    /// Button painted on a stretched skin image. Without BackImage it draws as a standard button.
    /// </summary>
    [ToolboxItem(false)]
    public class GlassButton : Button
    {
        private Image backImage;
        private int cornerRadius;
        private Size imageSize = new Size(16, 16);

        /// <summary>
        /// Skin drawn over the whole button in three slices (ControlCommon.DrawRectImage).
        /// </summary>
        public Image BackImage
        {
            get
            {
                return backImage;
            }
            set
            {
                backImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Radius of the rounded corners the skin is clipped to; 0 keeps square corners.
        /// </summary>
        [DefaultValue(0)]
        public int CornerRadius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                cornerRadius = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Drop-down menu of the button; the forms leave it null.
        /// </summary>
        [DefaultValue(null)]
        public ContextMenuStrip ButtonMenu
        {
            get;
            set;
        }

        /// <summary>
        /// Size the Image is drawn at on a skinned button.
        /// </summary>
        public Size ImageSize
        {
            get
            {
                return imageSize;
            }
            set
            {
                imageSize = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (backImage == null)
            {
                base.OnPaint(e);
                return;
            }

            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            OnPaintBackground(e);
            // A zero radius would give zero-sized arcs, so only a positive one clips.
            if (cornerRadius > 0)
            {
                using (GraphicsPath path = ControlCommon.MakePath(rect, cornerRadius))
                {
                    g.SetClip(path);
                }
            }
            ControlCommon.DrawRectImage(g, backImage, rect);
            g.ResetClip();

            // The image sits at the left, centred vertically; the text is centred in what is left.
            Rectangle textRect = rect;
            if (Image != null)
            {
                Rectangle imageRect = new Rectangle(rect.Left + 4, rect.Top + (rect.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
                g.DrawImage(Image, imageRect);
                textRect = new Rectangle(imageRect.Right, rect.Top, rect.Right - imageRect.Right, rect.Height);
            }
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (Focused && ShowFocusCues)
            {
                Rectangle focusRect = rect;
                focusRect.Inflate(-3, -3);
                ControlPaint.DrawFocusRectangle(g, focusRect);
            }
        }
    }
}
