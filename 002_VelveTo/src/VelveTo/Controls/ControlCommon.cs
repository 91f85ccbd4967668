using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    public static class ControlCommon
    {
        private static Color _alternatingRowsColor = Color.FromArgb(238, 247, 255);
		private static Color _gridSelectedColor = Color.FromArgb(251, 250, 232);
        private static Color _borderColor = System.Drawing.SystemColors.ControlDark;
        private static Color _backColor = System.Drawing.SystemColors.Control;
        /// <summary>
        /// Shared default font for every control that reads ControlCommon.Font; a setter call
        /// replaces it for all of them.
        /// </summary>
        private static Font   _font = new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point);

        /// <summary>
		/// 그리드내에 선택되어 있는 cell의 배경색
        /// </summary>
		public static Color GridSelectedColor
        {
			get
			{
				return _gridSelectedColor;
			}
			set
			{
				_gridSelectedColor = value;
			}
        }

        /// <summary>
        /// 그리드 인사이트의 이중 선명을 위한 색상
        /// </summary>
        public static Color AlternatingRowsColor
        {
            get
            {
                return _alternatingRowsColor;
            }
            set
            {
                _alternatingRowsColor = value;
            }
        }

        public static Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
            }
        }

        public static Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }

        public static Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }
        /// <summary>
        /// 보통 이용되는 DrawImage 의 변형임, 하나의 이미지를 샤방샤방 뿌려준다 
        /// Brush 보다 쉬운 사용을 위해서 만들어 졌음!
        /// </summary>
        /// <param name="e"></param>
        /// <param name="image"></param>
        /// <param name="displayRectangle"></param>
        public static void DrawTileImage(Graphics e, Image image, Rectangle displayRectangle)
        {
            // A null image draws nothing.
            if (image == null) return;

            // Tiles start at the top-left corner and the last row and column may spill past the
            // rectangle, since whole images are drawn. A 10x10 image in a 25x25 rectangle draws
            // 3x3 tiles covering 30x30. An image with zero width or height never advances the
            // loop.
            for (int i = 0; i < displayRectangle.Width; i += image.Size.Width)
            {
                for (int j = 0; j < displayRectangle.Height; j += image.Size.Height)
                {
                    e.DrawImage(image, displayRectangle.Left + i, displayRectangle.Top + j);
                }
            }
        }

        public static Image GetImageFromResource(string name)
        {
            return ResourceHelpers.ResourceLoader.LoadExecutingImage(name);
        }

        /// <summary>
        /// 이미지 배경으로 사용된 색에 대해서 Transparence 처리 한 상태로 이미지를 보여준다 기본 색은 imagePath의 처음 pixel 값
        /// </summary>
        /// <param name="e"></param>
        /// <param name="image"></param>
        /// <param name="displayRectangle"></param>
        public static void DrawTransparenceImage(Graphics e, Image image, Rectangle displayRectangle, Color cc)
        {
            if (image == null) return;
            ImageAttributes imgatt = new ImageAttributes();
            // Setting the low and high color key to the same value makes only that exact color
            // transparent.
            imgatt.SetColorKey(cc, cc);
            e.DrawImage(image, displayRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgatt);
        }

        /// <summary>
        /// 이미지 배경으로 사용된 색에 대해서 Transparence 처리 한 상태로 이미지를 보여준다 기본 색은 imagePath의 처음 pixel 값
        /// </summary>
        /// <param name="e"></param>
        /// <param name="image"></param>
        /// <param name="displayRectangle"></param>
        public static void DrawTransparenceImage(Graphics e, Image image, Rectangle displayRectangle)
        {
            if (image == null) return;
            // Only a Bitmap can be sampled; for any other Image nothing is drawn.
            if (image is Bitmap)
                DrawTransparenceImage(e, image, displayRectangle, (image as Bitmap).GetPixel(0, 0));
        }

        /// <summary>
        /// 이미지 배경으로 사용된 색에 대해서 Transparence 처리 한 상태로 이미지를 보여준다 기본 색은 imagePath의 처음 pixel 값
        /// </summary>
        /// <param name="e"></param>
        /// <param name="image"></param>
        /// <param name="displayRectangle"></param>
        public static void DrawRectImage(Graphics e, Image image, Rectangle displayRectangle)
        {
            // White is the transparent color only for non-Bitmap images; a Bitmap uses its
            // top-left pixel.
            Color cc = Color.White;
            if (image is Bitmap)
            {
                cc = (image as Bitmap).GetPixel(0, 0);
            }
            ImageAttributes imgatt = new ImageAttributes();
            imgatt.SetColorKey(cc, cc);
            // The image is split into three equal-width vertical slices: the left and right slices
            // keep their width, and the middle slice stretches to fill the rest. With wid 30 and a
            // 100-wide target, the edges are 10 wide and the center is 100 - 20 + 1 = 81 wide. The
            // extra pixel covers the seam. The center slice is drawn without the color key.
            int wid = image.Width;

            //LEFT
            e.DrawImage(image, new Rectangle(displayRectangle.Left, displayRectangle.Top, wid / 3, displayRectangle.Height), 0, 0, wid / 3, image.Height, GraphicsUnit.Pixel, imgatt);

            //CENTER
            e.DrawImage(image, new Rectangle(displayRectangle.Left + wid / 3, displayRectangle.Top,
                displayRectangle.Width - (wid * 2 / 3) + 1, displayRectangle.Height), new Rectangle(wid / 3, 0, wid / 3, image.Height), GraphicsUnit.Pixel);

            //RIGHT
            e.DrawImage(image, new Rectangle(displayRectangle.Right - wid / 3, displayRectangle.Top, wid / 3, displayRectangle.Height),
                wid * 2 / 3, 0, wid / 3, image.Height, GraphicsUnit.Pixel, imgatt);
        }

        public static GraphicsPath MakePath(Rectangle rr, int rounding)
        {
            Rectangle rect = rr;
            // Shrunk by one pixel on each side so a pen stroke along the path stays inside the
            // original bounds.
            rect.Inflate(-1, -1);
            // The rounding is a radius. If the diameter is wider or taller than the shrunk
            // rectangle, the arcs overlap.
            int Diameter = 2 * rounding;
            GraphicsPath path = new GraphicsPath();

            path.AddArc(rect.Left, rect.Top, Diameter, Diameter, 180, 90);
            path.AddLine(rect.Left + rounding, rect.Top, rect.Right - rounding, rect.Top);
            path.AddArc(rect.Right - Diameter, rect.Top, Diameter, Diameter, 270, 90);
            path.AddLine(rect.Right, rect.Top + rounding, rect.Right, rect.Bottom - rounding);
            path.AddArc(rect.Right - Diameter, rect.Bottom - Diameter, Diameter, Diameter, 0, 90);
            path.AddLine(rect.Right - rounding, rect.Bottom, rect.Left + rounding, rect.Bottom);
            path.AddArc(rect.Left, rect.Bottom - Diameter, Diameter, Diameter, 90, 90);
            path.AddLine(rect.Left, rect.Bottom - rounding, rect.Left, rect.Top + rounding);

            return path;
        }
    } // End
}
