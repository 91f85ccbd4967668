/*
 * Builds a grid of module values addressed by coordinates centred on zero. Initialize clears the
 * grid to -1 and draws the fixed patterns: a bullseye of square rings, marks at its corners and,
 * in full mode, reference lines every 16 modules holding values 2 and 3. PlaceModeMessage writes
 * bits from the front of a BitBuffer on a ring around the bullseye. PlaceDataLayers takes bits
 * from the back of a buffer in two-module rings spiralling out to the edge. The compact flag
 * shrinks the core radius from 6 to 4.
 */
using System;


namespace MatrixEncoding
{
	internal class SymbolMatrixWriter
	{
		private int width;
		private int height;
		private bool compact;
		private int maxX;
		private int maxY;
		private int minX;
		private int minY;
		private static readonly int[,] LayerTable = new int[,] {
			{1, 15, 15, 17, 6, 102, 13, 12, 6}, {1, 19, 19, 21, 6, 126, 18, 15, 8}, {2, 19, 19, 40, 6, 240, 40, 33, 19},
			{2, 23, 23, 48, 6, 288, 49, 40, 24}, {3, 23, 23, 51, 8, 408, 70, 57, 33}, {3, 27, 27, 60, 8, 480, 84, 68, 40},
			{4, 27, 27, 76, 8, 608, 110, 89, 53}, {4, 31, 31, 88, 8, 704, 128, 104, 62}, {5, 37, 37, 120, 8, 960, 178, 144, 87},
			{6, 41, 41, 156, 8, 1248, 232, 187, 114}, {7, 45, 45, 196, 8, 1568, 294, 236, 145}, {8, 49, 49, 240, 8, 1920, 362, 291, 179},
			{9, 53, 53, 230, 10, 2300, 433, 348, 214}, {10, 57, 57, 272, 10, 2720, 516, 414, 256}, {11, 61, 61, 316, 10, 3160, 601, 482, 298},
			{12, 67, 67, 364, 10, 3640, 691, 554, 343}, {13, 71, 71, 416, 10, 4160, 793, 636, 394}, {14, 75, 75, 470, 10, 4700, 896, 718, 446},
			{15, 79, 79, 528, 10, 5280, 1008, 808, 502}, {16, 83, 83, 588, 10, 5880, 1123, 900, 559}, {17, 87, 87, 652, 10, 6520, 1246, 998, 621},
			{18, 91, 91, 720, 10, 7200, 1378, 1104, 687}, {19, 95, 95, 790, 10, 7900, 1511, 1210, 753}, {20, 101, 101, 864, 10, 8640, 1653, 1324, 824},
			{21, 105, 105, 940, 10, 9400, 1801, 1442, 898}, {22, 109, 109, 1020, 10, 10200, 1956, 1566, 976}, {23, 113, 113, 920, 12, 11040, 2116, 1694, 1056},
			{24, 117, 117, 992, 12, 11904, 2281, 1826, 1138}, {25, 121, 121, 1066, 12, 12792, 2452, 1963, 1224}, {26, 125, 125, 1144, 12, 13728, 2632, 2107, 1314},
			{27, 131, 131, 1224, 12, 14688, 2818, 2256, 1407}, {28, 135, 135, 1306, 12, 15672, 3007, 2407, 1501}, {29, 139, 139, 1392, 12, 16704, 3205, 2565, 1600},
			{30, 143, 143, 1480, 12, 17760, 3409, 2728, 1702}, {31, 147, 147, 1570, 12, 18840, 3616, 2894, 1806}, {32, 151, 151, 1664, 12, 19968, 3832, 3067, 1914}
		};
		private static readonly int[,] CharacterTable = new int[,] {
			{0, -1, -1, -1, -1, -1}, {1, 32, 32, 32, 13, 32}, {2, 65, 97, 1, 3338, 48}, {3, 66, 98, 2, 11808, 49},
			{4, 67, 99, 3, 11296, 50}, {5, 68, 100, 4, 14880, 51}, {6, 69, 101, 5, 33, 52}, {7, 70, 102, 6, 34, 53},
			{8, 71, 103, 7, 35, 54}, {9, 72, 104, 8, 36, 55}, {10, 73, 105, 9, 37, 56}, {11, 74, 106, 10, 38, 57},
			{12, 75, 107, 11, 39, 44}, {13, 76, 108, 12, 40, 46}, {14, 77, 109, 13, 41, -1}, {15, 78, 110, 27, 42, -1},
			{16, 79, 111, 28, 43, -1}, {17, 80, 112, 29, 44, -1}, {18, 81, 113, 30, 45, -1}, {19, 82, 114, 31, 46, -1},
			{20, 83, 115, 64, 47, -1}, {21, 84, 116, 92, 58, -1}, {22, 85, 117, 94, 59, -1}, {23, 86, 118, 95, 60, -1},
			{24, 87, 119, 96, 61, -1}, {25, 88, 120, 124, 62, -1}, {26, 89, 121, 126, 63, -1}, {27, 90, 122, 127, 91, -1},
			{28, -1, -1, -1, 93, -1}, {29, -1, -1, -1, 123, -1}, {30, -1, -1, -1, 125, -1}, {31, -1, -1, -1, -1, -1}
		};

		public SymbolMatrixWriter()
		{
			
		}
		
		/// <summary>
		/// Each value follows the ring number max(|x|,|y|): even rings get 1 and odd rings 0. With
		/// radius 4, rings 0, 2 and 4 are 1 and rings 1 and 3 are 0, giving a 9 by 9 square.
		/// </summary>
		public void DrawBullseye() {
			int radius = 6;
			if (compact) {
				radius = 4;
			}
			for (int x = -1 * radius; x <= radius; x++) {
				for (int y = -1 * radius; y <= radius; y++) {
					int ring = Math.Abs(x);
					if (Math.Abs(y) > ring) {
						ring = Math.Abs(y);
					}
					if ((ring + 1) % 2 == 0) {
						SetModule(x, y, 0);
						continue;
					}
					SetModule(x, y, 1);
				}
			}
		}

		/// <summary>
		/// Initialize draws this last, so along the axes it replaces bullseye values. A cell gets 2
		/// when x+y is odd and 3 when it is even, so the origin gets 3.
		/// </summary>
		public void DrawReferenceGrid() {
			for (int x = minX; x <= maxX; x++) {
				for (int y = minY; y <= maxY; y++) {
					if (x % 16 == 0 || y % 16 == 0) {
						if ((x + y + 1) % 2 == 0) {
							SetModule(x, y, 2);
							continue;
						}
						SetModule(x, y, 3);
					}
				}
			}
		}

		/// <summary>
		/// Every mark sits one module beyond the bullseye edge, at plus or minus radius+1, around
		/// its four corners.
		/// </summary>
		public void DrawCornerMarks() {
			int radius = 6;
			if (compact) {
				radius = 4;
			}
			SetModule(-1 * radius - 1, -1 * radius, 0);
			SetModule(-1 * radius - 1, radius + 1, 0);
			SetModule(-1 * radius, radius + 1, 0);
			SetModule(radius + 1, radius + 1, 0);
			SetModule(radius + 1, radius, 1);
			SetModule(radius + 1, radius + 1, 0);
			SetModule(radius + 1, -1 * radius, 1);
			SetModule(radius + 1, -1 * radius - 1, 1);
			SetModule(radius, -1 * radius - 1, 0);
			SetModule(-1 * radius, -1 * radius - 1, 1);
			SetModule(-1 * radius - 1, -1 * radius - 1, 1);
			SetModule(-1 * radius - 1, -1 * radius, 1);
		}

		public int GetMaxX() {
			return maxX;
		}

		public int GetMaxY() {
			return maxY;
		}

		public int GetMinX() {
			return minX;
		}

		public int GetMinY() {
			return minY;
		}

		/// <summary>
		/// Shifts centred coordinates to array indices: with width 15, minX is -7, so x = -7 maps
		/// to column 0 and x = 7 to column 14.
		/// </summary>
		public int GetModule(int x, int y) {
			return modules[x + Math.Abs(minX), y + Math.Abs(minY)];
		}

		/// <summary>
		/// Fixed 151 by 151 storage, of which Initialize uses only the top-left width by height
		/// part, so neither size may exceed 151.
		/// </summary>
		private int[,] modules = new int[151, 151];
		
		public void Initialize(int width, int height, bool compact) {
			this.width = width;
			this.height = height;
			this.compact = compact;
			// Integer halving keeps the range symmetric: width 15 gives -7..7, and width 16 also
			// gives -7..7.
			minY = -1 * ((this.height - 1) / 2);
			minX = -1 * ((this.width - 1) / 2);
			maxY = (this.height - 1) / 2;
			maxX = (this.width - 1) / 2;
			for (int x = 0; x < this.width; x++) {
				for (int y = 0; y < this.height; y++) {
					modules[x, y] = -1;
				}
			}
			DrawBullseye();
			DrawCornerMarks();
			if (!this.compact) {
				DrawReferenceGrid();
			}
		}

		/// <summary>
		/// Each pass lays one ring as four bands, each two modules wide: the top band left to
		/// right, the right band downward, the bottom band right to left and the left band upward.
		/// Each step takes two bits from the buffer's end. In compact mode the first ring uses rows
		/// -6 and -7 over columns -5..7, then columns 6 and 7 over rows -5..7, and closes back at
		/// row -7.
		/// </summary>
		public void PlaceDataLayers(BitStreams.BitBuffer bits, bool compact) {
			int coreRadius = 6;
			if (compact) {
				coreRadius = 4;
			}
			int layerStart = -coreRadius - 3;
			int layerInner = -coreRadius - 1;
			while (layerStart >= minY) {
				int lastLineEnd = layerStart;
				int secondLine = layerStart;
				int firstLine = layerStart + 1;
				int cursor = layerInner;
				// These shifts move a band off a grid row. In full mode, the ring whose inner row
				// would be -16 uses rows -17 and -18 instead.
				if (firstLine % 16 == 0) {
					firstLine--;
					secondLine--;
					lastLineEnd--;
				}
				if (secondLine % 16 == 0) {
					secondLine--;
					lastLineEnd--;
				}
				// Mirrors the inner edge plus two, with one more when a grid column falls at
				// layerInner-1 or layerInner-2.
				int cursorEnd = Math.Abs(layerInner) + 2;
				if ((cursor - 1) % 16 == 0 || (cursor - 2) % 16 == 0) {
					cursorEnd++;
				}
				for (; cursor <= cursorEnd; cursor++) {
					if (cursor % 16 == 0 && !compact) {
						continue;
					}
					SetModule(cursor, firstLine, bits.ReadBitsFromEnd(1));
					SetModule(cursor, secondLine, bits.ReadBitsFromEnd(1));
				}
				// The right band runs down to the mirror of the top band's outer row.
				int secondLineEnd = Math.Abs(secondLine);
				secondLine = firstLine + 1;
				cursor = Math.Abs(layerInner) + 2;
				int thirdLine = Math.Abs(layerInner) + 1;
				if (thirdLine % 16 == 0) {
					thirdLine++;
					cursor++;
				}
				if (cursor % 16 == 0) {
					cursor++;
				}
				for (; secondLine <= secondLineEnd; secondLine++) {
					if (secondLine % 16 == 0 && !compact) {
						continue;
					}
					SetModule(thirdLine, secondLine, bits.ReadBitsFromEnd(1));
					SetModule(cursor, secondLine, bits.ReadBitsFromEnd(1));
				}
				// Lowering layerStart here carries any grid shift into the loop test and into the
				// next ring.
				secondLine = Math.Abs(layerStart);
				firstLine = Math.Abs(layerStart + 1);
				cursor = thirdLine - 1;
				if (firstLine % 16 == 0) {
					firstLine++;
					secondLine++;
					layerStart--;
				}
				if (secondLine % 16 == 0) {
					secondLine++;
					layerStart--;
				}
				for (; cursor >= -1 * cursorEnd; cursor--) {
					if (cursor % 16 == 0 && !compact) {
						continue;
					}
					SetModule(cursor, firstLine, bits.ReadBitsFromEnd(1));
					SetModule(cursor, secondLine, bits.ReadBitsFromEnd(1));
				}
				// The left band climbs back to lastLineEnd, the top band's outer row, which closes
				// the ring.
				secondLine = firstLine - 1;
				cursor = layerInner - 2;
				thirdLine = layerInner - 1;
				if (thirdLine % 16 == 0) {
					thirdLine--;
					cursor--;
					layerInner--;
				}
				if (cursor % 16 == 0) {
					cursor--;
					layerInner--;
				}
				for (; secondLine >= lastLineEnd; secondLine--) {
					if (secondLine % 16 == 0 && !compact) {
						continue;
					}
					SetModule(thirdLine, secondLine, bits.ReadBitsFromEnd(1));
					SetModule(cursor, secondLine, bits.ReadBitsFromEnd(1));
				}
				layerStart -= 2;
				layerInner -= 2;
			}
		}

		/// <summary>
		/// Puts a quarter of the bit count on each side of the ring just outside the bullseye, in
		/// the order top, right, bottom, left, reading from the front. When the count is not a
		/// multiple of 4, the leftover bits stay in the buffer.
		/// </summary>
		public void PlaceModeMessage(BitStreams.BitBuffer bits, bool compact) {
			int coreRadius = 6;
			int bitsPerSide = (bits.GetBitCount() / 4);
			if (compact) {
				coreRadius = 4;
			}
			int y = -coreRadius - 1;
			int x = -coreRadius + 1;
			for (int i = 0; i < bitsPerSide; i++) {
				// A grid module (2 or 3) at the target shifts the start so that module is skipped.
				// With ten bits per side in full mode, the top side covers x = -5..-1 and 1..5.
				if (GetModule(x + i, y) == 2 || GetModule(x + i, y) == 3) {
					x++;
				}
				if (bits.ReadBits(1) == 0) {
					SetModule(x + i, y, 0);
					continue;
				}
				SetModule(x + i, y, 1);
			}
			y = -coreRadius + 1;
			x = coreRadius + 1;
			for (int i = 0; i < bitsPerSide; i++) {
				if (GetModule(x, y + i) == 2 || GetModule(x, y + i) == 3) {
					y++;
				}
				if (bits.ReadBits(1) == 0) {
					SetModule(x, y + i, 0);
					continue;
				}
				SetModule(x, y + i, 1);
			}
			// The bottom side runs right to left: the full-mode start of -4 puts the first bit at
			// 5, and after the skip at 0 the last bit lands at -5.
			y = coreRadius + 1;
			x = -coreRadius + 2;
			if (compact) {
				x = -coreRadius + 1;
			}
			for (int i = bitsPerSide - 1; i >= 0; i--) {
				if (GetModule(x + i, y) == 2 || GetModule(x + i, y) == 3) {
					x--;
				}
				if (bits.ReadBits(1) == 0) {
					SetModule(x + i, y, 0);
					continue;
				}
				SetModule(x + i, y, 1);
			}
			y = -coreRadius + 2;
			if (compact) {
				y = -coreRadius + 1;
			}
			x = -coreRadius - 1;
			for (int i = bitsPerSide - 1; i >= 0; i--) {
				if (GetModule(x, y + i) == 2 || GetModule(x, y + i) == 3) {
					y--;
				}
				if (bits.ReadBits(1) == 0) {
					SetModule(x, y + i, 0);
					continue;
				}
				SetModule(x, y + i, 1);
			}
		}

		/// <summary>
		/// Uses the same offset as GetModule.
		/// </summary>
		public void SetModule(int x, int y, int value) {
			modules[x + Math.Abs(minX), y + Math.Abs(minY)] = value;
		}

	}
}
