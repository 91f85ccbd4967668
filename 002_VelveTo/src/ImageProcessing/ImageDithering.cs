/*
 * Reduces bitmaps to fewer colours: black and white by ordered dithering or by a fixed threshold,
 * or 1-, 4- or 8-bit indexed colour with optional error diffusion. OctreePaletteBuilder builds the
 * 16- or 256-entry palettes. It inserts each pixel into an octree, merges nodes until the leaf
 * count fits, and then averages each leaf. ConvertToIndexedWithDithering maps each pixel to its
 * nearest palette entry through a cache and packs the indices into the indexed bitmap's bytes. It
 * can push each pixel's error onto pixels not yet visited, and it returns a 32bpp copy drawn over
 * white. The unsafe pointer loops assume 3 or 4 bytes per pixel, matching the locked bitmap's
 * format.
 */
namespace ImageProcessing
{
	internal class ImageDithering
	{
		public class OctreePaletteBuilder
		{
			/// <summary>
			/// A node of the colour octree. Leaves hold the pixel count and channel sums whose
			/// averages become palette entries. Inner nodes are chained through NextReducible into
			/// a per-level list that ReduceTree pops from.
			/// </summary>
			private class OctreeNode
			{
				public bool IsLeaf;

				public int PixelCount;

				public uint RedSum;

				public uint GreenSum;

				public uint BlueSum;

				public OctreeNode NextReducible;

				/// <summary>
				/// Indexed 0–7 by the red, green and blue bits of the colour at this node's level,
				/// as computed in AddColor.
				/// </summary>
				public OctreeNode[] Children = new OctreeNode[8];
			}

			/// <summary>
			/// Returns null when maxColors exceeds 2^depth or depth is above 8. Only depths 1, 4
			/// and 8 have a palette template below. The palette holds the leaf averages in tree
			/// order, followed by transparent black in any unused slots.
			/// </summary>
			public static System.Drawing.Imaging.ColorPalette BuildPalette(System.Drawing.Bitmap image, int maxColors, int depth)
			{
				System.Drawing.Imaging.ColorPalette result;
				if (maxColors > System.Math.Pow(2.0, depth))
				{
					result = null;
				}
				else
				{
					OctreeNode root = null;
					int leafCount = 0;
					// Heads of the reducible lists, one per level. Inner nodes only exist at
					// levels 0 to depth-1.
					OctreeNode[] reducible = new OctreeNode[9];
					if (depth > 8)
					{
						result = null;
					}
					else
					{
						for (int i = 0; i <= depth; i++)
						{
							reducible[i] = null;
						}
						// Redrawing into 32bpp ARGB gives a fixed 4-byte layout whatever the input
						// format.
						System.Drawing.Bitmap source = new System.Drawing.Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
						System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(source);
						graphics.DrawImage(image, 0, 0, image.Width, image.Height);
						graphics.Dispose();
						System.Drawing.Imaging.BitmapData sourceData = source.LockBits(new System.Drawing.Rectangle(0, 0, source.Width, source.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
						int[] pixels = new int[sourceData.Width * sourceData.Height];
						System.Runtime.InteropServices.Marshal.Copy(sourceData.Scan0, pixels, 0, pixels.Length);
						try
						{
							int pixelIndex = 0;
							for (int y = 0; y < source.Height; y++)
							{
								for (int x = 0; x < source.Width; x++)
								{
									// In 32bpp ARGB memory the bytes are B, G, R, A, so when read
									// as a little-endian int, blue is the low byte. Alpha is
									// ignored.
									byte blue = (byte)(pixels[pixelIndex] & 0xFF);
									byte green = (byte)((pixels[pixelIndex] & 0xFF00) >> 8);
									byte red = (byte)((pixels[pixelIndex] & 0xFF0000) >> 16);
									pixelIndex++;
									AddColor(ref root, red, green, blue, depth, 0, ref leafCount, ref reducible);
									// Reducing after every insert keeps the tree at maxColors
									// leaves or fewer. Merging a node with a single child frees no
									// leaf, so this loop can run more than once.
									while (leafCount > maxColors)
									{
										ReduceTree(depth, ref leafCount, ref reducible);
									}
								}
							}
							if (leafCount > maxColors)
							{
								root = null;
							}
							System.Drawing.Bitmap paletteSource = null;
							// A 1x1 indexed bitmap of the matching depth supplies a palette object
							// of the right length: 2, 16 or 256 entries.
							switch (depth)
							{
							case 1:
								paletteSource = new System.Drawing.Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
								break;
							case 4:
								paletteSource = new System.Drawing.Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format4bppIndexed);
								break;
							case 8:
								paletteSource = new System.Drawing.Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
								break;
							}
							System.Drawing.Imaging.ColorPalette palette = paletteSource.Palette;
							paletteSource.Dispose();
							int curColor = 0;
							FillPalette(root, ref palette, ref curColor);
							System.Drawing.Color[] entries = palette.Entries;
							// Slots past the leaves get transparent black, so no template colour
							// remains.
							for (int l = curColor; l < entries.Length; l++)
							{
								entries[l] = System.Drawing.Color.FromArgb(0, 0, 0, 0);
							}
							return palette;
						}
						finally
						{
							if (sourceData != null)
							{
								source.UnlockBits(sourceData);
							}
						}
					}
				}
				return result;
			}

			/// <summary>
			/// Walks depth-first in child order 0–7, writing each leaf's average into the next
			/// slot; curColor ends at the number of leaves written. Integer division truncates,
			/// e.g. a red sum of 505 over 2 pixels gives 252.
			/// </summary>
			private static void FillPalette(OctreeNode current, ref System.Drawing.Imaging.ColorPalette pal, ref int curColor)
			{
				System.Drawing.Color[] entries = pal.Entries;
				if (current.IsLeaf)
				{
					entries[curColor] = System.Drawing.Color.FromArgb((int)(byte)(current.RedSum / current.PixelCount), (int)(byte)(current.GreenSum / current.PixelCount), (int)(byte)(current.BlueSum / current.PixelCount));
					curColor++;
				}
				else
				{
					for (int i = 0; i < 8; i++)
					{
						if (current.Children[i] != null)
						{
							FillPalette(current.Children[i], ref pal, ref curColor);
						}
					}
				}
			}

			/// <summary>
			/// Merges one inner node into a leaf. It searches upward from level l-1 for the deepest
			/// non-empty list, so the finest colour splits merge first, and it takes the most
			/// recently created node there. The leaf count falls by the number of children removed
			/// minus one, e.g. merging 3 leaf children lowers it by 2.
			/// </summary>
			private static void ReduceTree(int l, ref int leaves, ref OctreeNode[] lv_leaf)
			{
				int num = l - 1;
				while (num > 0 && lv_leaf[num] == null)
				{
					num--;
				}
				OctreeNode node = lv_leaf[num];
				lv_leaf[num] = node.NextReducible;
				uint redSum = 0;
				uint greenSum = 0;
				uint blueSum = 0;
				int removed = 0;
				num = 0;
				while (num < 8)
				{
					if (node.Children[num] != null)
					{
						redSum += node.Children[num].RedSum;
						greenSum += node.Children[num].GreenSum;
						blueSum += node.Children[num].BlueSum;
						// PixelCount is added to, not replaced; an inner node starts at 0 because
						// only leaves count pixels in AddColor.
						node.PixelCount += node.Children[num].PixelCount;
						node.Children[num] = null;
						removed++;
					}
					num++;
				}
				node.IsLeaf = true;
				node.RedSum = redSum;
				node.GreenSum = greenSum;
				node.BlueSum = blueSum;
				leaves -= removed - 1;
			}

			/// <summary>
			/// Descends from the node at level lv, creating missing nodes, and adds the colour to
			/// the first leaf reached. That leaf is either a node at full depth l or one turned
			/// into a leaf by ReduceTree, which then absorbs every later colour on that path.
			/// </summary>
			private static void AddColor(ref OctreeNode root, byte r, byte g, byte b, int l, int lv, ref int leaves, ref OctreeNode[] lv_leaf)
			{
				// Bit masks for levels 0–7, most significant bit first.
				byte[] array = new byte[8] { 128, 64, 32, 16, 8, 4, 2, 1 };
				if (root == null)
				{
					root = CreateNode(lv, l, ref leaves, ref lv_leaf);
				}
				if (root.IsLeaf)
				{
					root.PixelCount++;
					root.RedSum += r;
					root.GreenSum += g;
					root.BlueSum += b;
				}
				else
				{
					int num = 7 - lv;
					// The child index takes bit (7-lv) of red, green and blue as bits 2, 1 and 0.
					// E.g. r=200, g=100, b=50 at level 0 has top bits 1, 0, 0, giving child 4; at
					// level 1 the 64-bits are 1, 1, 0, giving child 6.
					int num2 = (((r & array[lv]) >> num) << 2) | (((g & array[lv]) >> num) << 1) | ((b & array[lv]) >> num);
					AddColor(ref root.Children[num2], r, g, b, l, lv + 1, ref leaves, ref lv_leaf);
				}
			}

			/// <summary>
			/// A node at full depth l is a leaf and raises the leaf count. Any shallower node is
			/// pushed onto the front of its level's reducible list.
			/// </summary>
			private static OctreeNode CreateNode(int lv, int l, ref int leaves, ref OctreeNode[] lv_leaf)
			{
				OctreeNode node = new OctreeNode();
				node.IsLeaf = lv == l;
				if (node.IsLeaf)
				{
					leaves++;
				}
				else
				{
					node.NextReducible = lv_leaf[lv];
					lv_leaf[lv] = node;
				}
				return node;
			}
		}

		/// <summary>
		/// 8x8 threshold matrix holding 0–63, indexed by row and column modulo 8.
		/// </summary>
		private static byte[,] BayerMatrix8 = new byte[8, 8]
		{
			{ 0, 32, 8, 40, 2, 34, 10, 42 },
			{ 48, 16, 56, 24, 50, 18, 58, 26 },
			{ 12, 44, 4, 36, 14, 46, 6, 38 },
			{ 60, 28, 52, 20, 62, 30, 54, 22 },
			{ 3, 35, 11, 43, 1, 33, 9, 41 },
			{ 51, 19, 59, 27, 49, 17, 57, 25 },
			{ 15, 47, 7, 39, 13, 45, 5, 37 },
			{ 63, 31, 55, 23, 61, 29, 53, 21 }
		};

		/// <summary>
		/// Converts to 24bpp grey, then sets each pixel fully black or white by comparing its level
		/// with a threshold cell. If the input is already 24bpp, that same bitmap is changed and
		/// returned.
		/// </summary>
		public unsafe static System.Drawing.Bitmap OrderedDither(System.Drawing.Bitmap e)
		{
			System.Drawing.Bitmap bitmap = ConvertTo24bppRgb(e);
			if (!IsGrayscale(bitmap))
			{
				bitmap = ToGrayscale(bitmap);
			}
			System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
			byte* ptr = (byte*)(void*)data.Scan0;
			for (int i = 0; i < data.Height; i++)
			{
				for (int j = 0; j < data.Width; j++)
				{
					// (v*4)>>4 is v/4 rounded down, 0–63, and is compared with the cell value
					// minus 8. E.g. v=20 gives 5, which is white where the cell is 0 (5 > -8) and
					// black where it is 32 (5 > 24 fails). Any v of 224 or more is always white.
					// Only blue is tested because all three channels are equal after the grey
					// step.
					if ((*ptr * 4 >> 4) > BayerMatrix8[i & 7, j & 7] - 8)
					{
						*ptr = byte.MaxValue;
						ptr[1] = byte.MaxValue;
						ptr[2] = byte.MaxValue;
					}
					else
					{
						*ptr = 0;
						ptr[1] = 0;
						ptr[2] = 0;
					}
					ptr += 3;
				}
				// Skips the row padding between Width*3 and Stride.
				ptr += data.Stride - data.Width * 3;
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}

		private static System.Drawing.Bitmap ConvertTo24bppRgb(System.Drawing.Bitmap e)
		{
			// Returns the same instance when the input is already 24bpp, so later in-place edits
			// change the caller's bitmap.
			System.Drawing.Bitmap bitmap = ((e.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb) ? e : new System.Drawing.Bitmap(e.Width, e.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb));
			if (e.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb)
			{
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
				{
					graphics.DrawImage(e, 0, 0);
				}
			}
			return bitmap;
		}

		/// <summary>
		/// True when every pixel's blue, green and red bytes are equal; it stops at the first
		/// mismatch. Assumes 3 bytes per pixel.
		/// </summary>
		private unsafe static bool IsGrayscale(System.Drawing.Bitmap e)
		{
			bool flag = true;
			System.Drawing.Imaging.BitmapData data = e.LockBits(new System.Drawing.Rectangle(0, 0, e.Width, e.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, e.PixelFormat);
			byte* ptr = (byte*)(void*)data.Scan0;
			for (int i = 0; i < data.Height; i++)
			{
				for (int j = 0; j < data.Width; j++)
				{
					if (*ptr != ptr[1] || *ptr != ptr[2])
					{
						flag = false;
						break;
					}
					ptr += 3;
				}
				if (!flag)
				{
					break;
				}
				ptr += data.Stride - data.Width * 3;
			}
			e.UnlockBits(data);
			return flag;
		}

		/// <summary>
		/// Overwrites each pixel in place with its Rec. 601 luma, truncated, and returns the same
		/// bitmap. Assumes a 24bpp layout. E.g. pure red 255, 0, 0 becomes 76.
		/// </summary>
		internal unsafe static System.Drawing.Bitmap ToGrayscale(System.Drawing.Bitmap e)
		{
			System.Drawing.Imaging.BitmapData data = e.LockBits(new System.Drawing.Rectangle(0, 0, e.Width, e.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, e.PixelFormat);
			byte b = 0;
			byte* ptr = (byte*)data.Scan0.ToPointer();
			for (int i = 0; i < data.Height; i++)
			{
				for (int j = 0; j < e.Width; j++)
				{
					b = (byte)((float)(int)ptr[2] * 0.299f + (float)(int)ptr[1] * 0.587f + (float)(int)(*ptr) * 0.114f);
					*ptr = b;
					ptr[1] = b;
					ptr[2] = b;
					ptr += 3;
				}
				ptr += data.Stride - data.Width * 3;
			}
			e.UnlockBits(data);
			return e;
		}

		/// <summary>
		/// Rounds up to a multiple of 8: 13 becomes 16, while 16 and 0 stay unchanged.
		/// </summary>
		private static int AlignToMultipleOf8(int e)
		{
			int result = 0;
			result = ((e % 8 != 0) ? (e + (8 - e % 8)) : e);
			return result;
		}

		/// <summary>
		/// Draws the image into a 32bpp bitmap whose width is rounded up to a multiple of 8, then
		/// thresholds only the original width. A pixel whose mean of blue, green and red is 180 or
		/// more turns white, else black; e.g. 200, 190, 150 averages 180 and becomes white. Alpha
		/// is left as drawn.
		/// </summary>
		public unsafe static System.Drawing.Bitmap ToBinaryImage(System.Drawing.Bitmap e)
		{
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(AlignToMultipleOf8(e.Width), e.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				graphics.DrawImage(e, new System.Drawing.Point(0, 0));
			}
			System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, e.Width, e.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
			byte* ptr = (byte*)(void*)data.Scan0;
			for (int i = 0; i < data.Height; i++)
			{
				for (int j = 0; j < data.Width; j++)
				{
					if ((*ptr + (int)ptr[1] + (int)ptr[2]) / 3 >= 180)
					{
						*ptr = byte.MaxValue;
						ptr[1] = byte.MaxValue;
						ptr[2] = byte.MaxValue;
					}
					else
					{
						*ptr = 0;
						ptr[1] = 0;
						ptr[2] = 0;
					}
					ptr += 4;
				}
				ptr += data.Stride - data.Width * 4;
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}

		/// <summary>
		/// Copies into a new 32bpp ARGB bitmap, carrying over the source DPI before drawing
		/// unscaled.
		/// </summary>
		public static System.Drawing.Bitmap Convert32bppArgb(System.Drawing.Bitmap e)
		{
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(e.Width, e.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			bitmap.SetResolution(e.HorizontalResolution, e.VerticalResolution);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
			graphics.DrawImageUnscaled(e, 0, 0);
			graphics.Dispose();
			return bitmap;
		}

		/// <summary>
		/// Any o other than 1-, 4- or 8-bit indexed falls back to 1-bit, and r turns on
		/// Floyd–Steinberg error diffusion. The result is not indexed: the indexed bitmap is drawn
		/// onto a white 32bpp ARGB bitmap.
		/// </summary>
		public static System.Drawing.Bitmap ConvertToIndexedWithDithering(System.Drawing.Bitmap e, System.Drawing.Imaging.PixelFormat o, bool r)
		{
			int width = e.Width;
			int height = e.Height;
			System.Drawing.Imaging.PixelFormat format = System.Drawing.Imaging.PixelFormat.Format1bppIndexed;
			if (o == System.Drawing.Imaging.PixelFormat.Format4bppIndexed || o == System.Drawing.Imaging.PixelFormat.Format1bppIndexed || o == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
			{
				format = o;
			}
			System.Drawing.Bitmap indexed = new System.Drawing.Bitmap(width, height, format);
			System.Drawing.Imaging.ColorPalette palette = null;
			switch (format)
			{
			case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
				palette = indexed.Palette;
				// The 1-bit palette is fixed: index 0 is black and index 1 is opaque white.
				palette.Entries[0] = System.Drawing.Color.FromArgb(byte.MaxValue, 0, 0, 0);
				palette.Entries[1] = System.Drawing.Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, byte.MaxValue);
				indexed.Palette = palette;
				break;
			case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
				palette = OctreePaletteBuilder.BuildPalette(e, 16, 4);
				indexed.Palette = palette;
				break;
			case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
				palette = OctreePaletteBuilder.BuildPalette(e, 256, 8);
				indexed.Palette = palette;
				break;
			}
			// The 24bpp working copy gives 3 bytes per pixel in B, G, R order. Error is diffused
			// into the managed copy of these bytes, not back into the bitmap.
			System.Drawing.Bitmap source = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Graphics sourceGraphics = System.Drawing.Graphics.FromImage(source);
			sourceGraphics.DrawImage(e, 0, 0, width, height);
			sourceGraphics.Dispose();
			System.Drawing.Imaging.BitmapData sourceData = source.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			System.Drawing.Imaging.BitmapData indexedData = indexed.LockBits(new System.Drawing.Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.WriteOnly, format);
			byte[] sourceBytes = new byte[sourceData.Stride * height];
			byte[] indexedBytes = new byte[indexedData.Stride * height];
			System.Runtime.InteropServices.Marshal.Copy(sourceData.Scan0, sourceBytes, 0, sourceBytes.Length);
			System.Runtime.InteropServices.Marshal.Copy(indexedData.Scan0, indexedBytes, 0, indexedBytes.Length);
			int sourceOffset = 0;
			int indexedOffset = 0;
			// Maps a colour's ARGB value (with alpha 0) to its palette index, so repeated colours
			// skip the search. With dithering on, the key is the error-adjusted colour.
			System.Collections.Generic.Dictionary<int, byte> colorCache = new System.Collections.Generic.Dictionary<int, byte>();
			for (int i = 0; i != height; i++)
			{
				indexedOffset = i * indexedData.Stride;
				sourceOffset = i * sourceData.Stride;
				for (int j = 0; j != width; j++)
				{
					System.Drawing.Color color = System.Drawing.Color.FromArgb(0, sourceBytes[sourceOffset + 2], sourceBytes[sourceOffset + 1], sourceBytes[sourceOffset]);
					sourceOffset += 3;
					byte index = 0;
					if (!colorCache.TryGetValue(color.ToArgb(), out index))
					{
						index = (byte)FindNearestColorIndex(color, palette.Entries);
						colorCache.Add(color.ToArgb(), index);
					}
					switch (format)
					{
					case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
					{
						// Pixels fill each byte from the top bit: column 0 uses mask 128 and
						// column 7 uses mask 1. Each bit is set or cleared explicitly, so the
						// byte's prior contents don't matter.
						byte mask = (byte)(128 >> (j & 7));
						if (index == 1)
						{
							indexedBytes[indexedOffset] |= mask;
						}
						else
						{
							indexedBytes[indexedOffset] &= (byte)(mask ^ 0xFF);
						}
						if (j % 8 == 7)
						{
							indexedOffset++;
						}
						break;
					}
					case System.Drawing.Imaging.PixelFormat.Format4bppIndexed:
					{
						int byteIndex = j / 2;
						if (j % 2 == 0)
						{
							// Even columns take the high nibble and write the whole byte, which
							// clears the low nibble before the odd column ORs its index in.
							indexedBytes[indexedOffset + byteIndex] = (byte)(index << 4);
						}
						else
						{
							indexedBytes[indexedOffset + byteIndex] = (byte)(indexedBytes[indexedOffset + byteIndex] | index);
						}
						break;
					}
					case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
						indexedBytes[indexedOffset + j] = index;
						break;
					}
					if (!r)
					{
						continue;
					}
					// Per-channel error is the adjusted colour minus the chosen entry, and it can
					// be negative.
					int errorRed = color.R - palette.Entries[index].R;
					int errorGreen = color.G - palette.Entries[index].G;
					int errorBlue = color.B - palette.Entries[index].B;
					int rowOffset = i * sourceData.Stride;
					int pos = 0;
					if (j + 1 < width)
					{
						pos = rowOffset + (j + 1) * 3;
						// Weights of 7, 3, 5 and 1 sixteenths go right, down-left, down and
						// down-right. The shift rounds toward minus infinity, so an error of 100
						// sends 43, 18, 31 and 6, while -100 sends -44 to the right.
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorBlue * 7 >> 4);
						pos++;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorGreen * 7 >> 4);
						pos++;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorRed * 7 >> 4);
					}
					// The last row has no row below to receive error.
					if (i + 1 >= height)
					{
						continue;
					}
					if (j - 1 > 0)
					{
						pos = rowOffset + (j - 1) * 3 + sourceData.Stride;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorBlue * 3 >> 4);
						pos++;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorGreen * 3 >> 4);
						pos++;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorRed * 3 >> 4);
					}
					pos = rowOffset + j * 3 + sourceData.Stride;
					sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorBlue * 5 >> 4);
					pos++;
					sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorGreen * 5 >> 4);
					pos++;
					sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorRed * 5 >> 4);
					if (j + 1 < width)
					{
						pos = rowOffset + (j + 1) * 3 + sourceData.Stride;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorBlue >> 4);
						pos++;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorGreen >> 4);
						pos++;
						sourceBytes[pos] = ClampAdd(sourceBytes[pos], errorRed >> 4);
					}
				}
			}
			// Only the index bytes are written back; changes to the working copy are discarded.
			source.UnlockBits(sourceData);
			System.Runtime.InteropServices.Marshal.Copy(indexedBytes, 0, indexedData.Scan0, indexedBytes.Length);
			indexed.UnlockBits(indexedData);
			System.Drawing.Bitmap result = new System.Drawing.Bitmap(indexed.Width, indexed.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(result))
			{
				// Clearing to white first makes any zero-alpha palette entry, such as
				// BuildPalette's filler, appear white.
				graphics.Clear(System.Drawing.Color.White);
				graphics.DrawImage(indexed, 0, 0);
			}
			return result;
		}

		/// <summary>
		/// Returns the entry with the smallest squared RGB distance, ignoring alpha. Ties keep the
		/// earlier index, and an empty array gives 0. The starting bound exceeds the largest
		/// possible distance, 3 × 255² = 195075, so the first entry always becomes the initial
		/// best.
		/// </summary>
		private static int FindNearestColorIndex(System.Drawing.Color e, System.Drawing.Color[] o)
		{
			int result = 0;
			int num = 195076;
			for (int i = 0; i < o.Length; i++)
			{
				int num2 = e.R - o[i].R;
				int num3 = e.G - o[i].G;
				int num4 = e.B - o[i].B;
				int num5 = num2 * num2 + num3 * num3 + num4 * num4;
				if (num5 < num)
				{
					num = num5;
					result = i;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds and clamps to 0–255: 250 + 20 gives 255, and 10 - 30 gives 0.
		/// </summary>
		private static byte ClampAdd(int e, int o)
		{
			if (e + o >= 0)
			{
				if (e + o <= 255)
				{
					return (byte)(e + o);
				}
				return byte.MaxValue;
			}
			return 0;
		}
	}
}
