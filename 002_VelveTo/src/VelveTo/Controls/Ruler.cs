using System;
using System.Drawing;
using System.Windows.Forms;
using Geometry;

namespace VelveTo.Controls
{
    /// <summary>
    /// A ruler beside the canvas. Its zero mark sits StartValue pixels from the start; minor ticks
    /// are a millimetre (a tenth of an inch in inches), every tenth is numbered in the ruler's unit.
    /// </summary>
    public class Ruler : Control
    {
        private float zoom = 1f;

        public Ruler()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            RulerTextFont = Font;
            ScaleHeight = 18;
        }

        public Orientation RulerOrientation { get; set; }

        public Font RulerTextFont { get; set; }

        public UnitType RulerUnitType { get; set; }

        /// <summary>
        /// The length of the longest ticks.
        /// </summary>
        public int ScaleHeight { get; set; }

        /// <summary>
        /// The pixel offset of the zero mark.
        /// </summary>
        public int StartValue { get; set; }

        public float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        /// <summary>
        /// Whether items snap to the ticks.
        /// </summary>
        public bool SnapScale { get; set; }

        /// <summary>
        /// The length of one minor tick in design units.
        /// </summary>
        public float ScalePercent
        {
            get { return RulerUnitType == UnitType.Inch ? UnitConverter.Convert(0.1f, 3, UnitType.Inch) : UnitConverter.Convert(1f, 3, UnitType.MM); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            bool horizontal = RulerOrientation == Orientation.Horizontal;
            int length = horizontal ? Width : Height;
            int depth = horizontal ? Height : Width;
            float step = ScalePercent * zoom;
            using (Pen pen = new Pen(ForeColor))
            using (Brush brush = new SolidBrush(ForeColor))
            {
                g.DrawLine(pen, horizontal ? 0 : depth - 1, horizontal ? depth - 1 : 0, horizontal ? length : depth - 1, horizontal ? depth - 1 : length);
                for (int i = 0; StartValue + i * step < length; i++)
                {
                    float position = StartValue + i * step;
                    float tick = i % 10 == 0 ? ScaleHeight : (i % 5 == 0 ? ScaleHeight * 0.6f : ScaleHeight * 0.35f);
                    if (horizontal)
                        g.DrawLine(pen, position, depth - tick, position, depth);
                    else
                        g.DrawLine(pen, depth - tick, position, depth, position);
                    if (i % 10 == 0 && i > 0)
                    {
                        // Ten minor ticks make a centimetre or an inch; millimetres count them.
                        string text = (RulerUnitType == UnitType.MM ? i : i / 10).ToString();
                        if (horizontal)
                            g.DrawString(text, RulerTextFont, brush, position + 1, 0);
                        else
                            g.DrawString(text, RulerTextFont, brush, 0, position + 1);
                    }
                }
            }
        }
    }
}
