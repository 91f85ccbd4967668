/*
 * A WinForms user control that paints a horizontal separator carrying a caption: a grey line with
 * a white line one pixel below it, broken around the title text, which sits StartX pixels from the
 * left edge and is centred vertically. The StartX, TextFont, Title and Text setters each store the
 * value and invalidate the control, so OnPaint redraws with the new settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    [ToolboxItem(false)]
    public class SplitLine : UserControl
    {
        private Font textFont = new Font("Tahoma", 9);

        private System.ComponentModel.IContainer components = null;

        private string title = "";
        private int startX = 20;

        public SplitLine()
        {
            InitializeComponent();
            // Keeps the separator out of the tab order.
            base.TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With an empty title no lines are painted either.
            if (Title.Length == 0)
            {
                return;
            }

            Graphics g = e.Graphics;
            int middleY = this.Height / 2;
            float textWidth = g.MeasureString(Title, TextFont).Width + 1;
            float textHeight = g.MeasureString(Title, TextFont).Height;
            // Example: Height 20 and text height 14 give middleY 10 and a rectangle top of 10 - 7
            // = 3.
            Rectangle textRect = new Rectangle(StartX, middleY - (Convert.ToInt32(textHeight) / 2), Convert.ToInt32(textWidth), Convert.ToInt32(textHeight));

            Color lineColor = Color.FromArgb(167, 166, 170);

            // The left segment stops 3 pixels before the text, while the right one starts at the
            // rectangle's right edge, which already includes the +1 width padding.
            g.DrawLine(new Pen(lineColor), 0, middleY, textRect.Left - 3, middleY);
            g.DrawLine(Pens.White, 0, middleY + 1, textRect.Left - 3, middleY + 1);
            g.DrawLine(new Pen(lineColor), textRect.Right, middleY, this.Width, middleY);
            g.DrawLine(Pens.White, textRect.Right, middleY + 1, this.Width, middleY + 1);
            g.DrawString(Title, TextFont, Brushes.Black, textRect);
        }

        public int StartX
        {
            get
            {
                return startX;
            }
            set
            {
                startX = value;
                base.Invalidate();
            }
        }

        public Font TextFont
        {
            get
            {
                return textFont;
            }
            set
            {
                textFont = value;
                base.Invalidate();
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                base.Invalidate();
            }
        }

        /// <summary>
        /// Hidden from the property grid, and backed by the same field as Title.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                base.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
