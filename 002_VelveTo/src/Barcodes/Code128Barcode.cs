/*
 * Turns a text into Code 128 or EAN-128 bar patterns. EncodeBarcode picks a start symbol from the
 * barcode type, or for the Auto types from the first characters of the input. It adds symbol 102
 * for the EAN-128 types, then encodes the body with EncodeCodeAB for single characters and
 * EncodeCodeC for character pairs. Both helpers look symbols up in the shared patterns table
 * through FindPatternIndex and add each symbol's index times a running weight into a checksum
 * passed by reference, so they must be called in symbol order. The checksum modulo 103 picks the
 * check symbol, a closing string is appended and the result goes through
 * LicenseHelper.ShiftCharacters.
 */
using VelveTo.BarCode;
using Code128Support;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using VelveTo;

namespace Barcodes
{
	internal class Code128Barcode : IBarcode
	{
		private BarcodeType barcodeType;

		private bool showCheckNum;

		public string StartCode
		{
			get
			{
				return this.startCode;
			}
			set
			{
				this.startCode = value;
			}
		}

		public string EndCode
		{
			get
			{
				return this.endCode;
			}
			set
			{
				this.endCode = value;
			}
		}

		/// <summary>
		/// Holds 103 entries indexed by symbol value 0 to 102, which is exactly the range checksum
		/// % 103 can produce. The first four characters of each entry are lookup keys read by
		/// FindPatternIndex: column 0 or 1 for single characters, columns 2 and 3 for pairs. The
		/// rest of the entry, from index 4, is the bar pattern appended to the output.
		/// </summary>
		private string[] patterns = new string[]
		{
			Resources2.StringTable.GetString(10434),
			Resources2.StringTable.GetString(10458),
			Resources2.StringTable.GetString(10482),
			Resources2.StringTable.GetString(10506),
			Resources2.StringTable.GetString(10530),
			Resources2.StringTable.GetString(10554),
			Resources2.StringTable.GetString(10578),
			Resources2.StringTable.GetString(10602),
			Resources2.StringTable.GetString(10626),
			Resources2.StringTable.GetString(10650),
			Resources2.StringTable.GetString(10674),
			Resources2.StringTable.GetString(10698),
			Resources2.StringTable.GetString(25898),
			Resources2.StringTable.GetString(10746),
			Resources2.StringTable.GetString(10770),
			Resources2.StringTable.GetString(10794),
			Resources2.StringTable.GetString(10818),
			Resources2.StringTable.GetString(10842),
			Resources2.StringTable.GetString(10866),
			Resources2.StringTable.GetString(10890),
			Resources2.StringTable.GetString(10914),
			Resources2.StringTable.GetString(10938),
			Resources2.StringTable.GetString(10962),
			Resources2.StringTable.GetString(10986),
			Resources2.StringTable.GetString(11010),
			Resources2.StringTable.GetString(11034),
			Resources2.StringTable.GetString(11058),
			Resources2.StringTable.GetString(11082),
			Resources2.StringTable.GetString(11106),
			Resources2.StringTable.GetString(11130),
			Resources2.StringTable.GetString(11154),
			Resources2.StringTable.GetString(11178),
			Resources2.StringTable.GetString(11202),
			Resources2.StringTable.GetString(11226),
			Resources2.StringTable.GetString(11250),
			Resources2.StringTable.GetString(11274),
			Resources2.StringTable.GetString(11298),
			Resources2.StringTable.GetString(11322),
			Resources2.StringTable.GetString(11346),
			Resources2.StringTable.GetString(11370),
			Resources2.StringTable.GetString(11394),
			Resources2.StringTable.GetString(11418),
			Resources2.StringTable.GetString(11442),
			Resources2.StringTable.GetString(11466),
			Resources2.StringTable.GetString(11490),
			Resources2.StringTable.GetString(11514),
			Resources2.StringTable.GetString(11538),
			Resources2.StringTable.GetString(11562),
			Resources2.StringTable.GetString(11586),
			Resources2.StringTable.GetString(11610),
			Resources2.StringTable.GetString(11634),
			Resources2.StringTable.GetString(11658),
			Resources2.StringTable.GetString(11682),
			Resources2.StringTable.GetString(11706),
			Resources2.StringTable.GetString(11730),
			Resources2.StringTable.GetString(11754),
			Resources2.StringTable.GetString(11778),
			Resources2.StringTable.GetString(11802),
			Resources2.StringTable.GetString(11826),
			Resources2.StringTable.GetString(11850),
			Resources2.StringTable.GetString(11874),
			Resources2.StringTable.GetString(11898),
			Resources2.StringTable.GetString(11922),
			Resources2.StringTable.GetString(11946),
			Resources2.StringTable.GetString(11970),
			Resources2.StringTable.GetString(11994),
			Resources2.StringTable.GetString(12018),
			Resources2.StringTable.GetString(12042),
			Resources2.StringTable.GetString(12066),
			Resources2.StringTable.GetString(12090),
			Resources2.StringTable.GetString(12114),
			Resources2.StringTable.GetString(12138),
			Resources2.StringTable.GetString(12162),
			Resources2.StringTable.GetString(12186),
			Resources2.StringTable.GetString(12210),
			Resources2.StringTable.GetString(12234),
			Resources2.StringTable.GetString(12258),
			Resources2.StringTable.GetString(12282),
			Resources2.StringTable.GetString(12306),
			Resources2.StringTable.GetString(12330),
			Resources2.StringTable.GetString(12354),
			Resources2.StringTable.GetString(12378),
			Resources2.StringTable.GetString(12402),
			Resources2.StringTable.GetString(12426),
			Resources2.StringTable.GetString(12450),
			Resources2.StringTable.GetString(12474),
			Resources2.StringTable.GetString(12498),
			Resources2.StringTable.GetString(12522),
			Resources2.StringTable.GetString(12546),
			Resources2.StringTable.GetString(12570),
			Resources2.StringTable.GetString(12594),
			Resources2.StringTable.GetString(12618),
			Resources2.StringTable.GetString(12642),
			Resources2.StringTable.GetString(12666),
			Resources2.StringTable.GetString(12690),
			Resources2.StringTable.GetString(12714),
			Resources2.StringTable.GetString(12738),
			Resources2.StringTable.GetString(12762),
			Resources2.StringTable.GetString(12786),
			Resources2.StringTable.GetString(12810),
			Resources2.StringTable.GetString(12834),
			Resources2.StringTable.GetString(12858),
			Resources2.StringTable.GetString(12882)
		};

		/// <summary>
		/// StartCode and EndCode read and write these fields, but EncodeBarcode takes its start and
		/// closing strings from the table instead.
		/// </summary>
		private string startCode = Resources2.StringTable.GetString(5284);

		private string endCode = Resources2.StringTable.GetString(5284);

		private string checkNumber = string.Empty;

		public Code128Barcode(BarcodeType type)
		{
			this.barcodeType = type;
		}

		public string CheckNumber
		{
			get
			{
				return this.checkNumber;
			}
			set
			{
				this.checkNumber = value;
			}
		}

		public bool ShowCheckNum
		{
			get
			{
				return this.showCheckNum;
			}
			set
			{
				this.showCheckNum = value;
			}
		}

		public string EncodeBarcode(string text)
		{
			// The checksum is seeded with the start symbol's value and weight starts at 1, so the
			// first symbol after the start counts once, the next twice, and so on.
			int checksum = 0;
			int weight = 1;
			string result = string.Empty;
			switch (this.barcodeType)
			{
			case BarcodeType.Code128Auto:
			case BarcodeType.CodeEAN128Auto:
				this.SelectStartCode(text, ref checksum, ref result);
				break;
			case BarcodeType.Code128A:
			case BarcodeType.CodeEAN128A:
				// Type A looks up key column 0, and the text is uppercased first so that lowercase
				// letters are matched against the same keys as capitals.
				checksum = 103;
				result = Resources2.StringTable.GetString(25922);
				text = text.ToUpper();
				break;
			case BarcodeType.Code128B:
			case BarcodeType.CodeEAN128B:
				checksum = 104;
				result = Resources2.StringTable.GetString(25938);
				break;
			case BarcodeType.Code128C:
			case BarcodeType.CodeEAN128C:
				checksum = 105;
				result = Resources2.StringTable.GetString(25954);
				break;
			}
			// EAN-128 types insert symbol 102 right after the start at weight 1, which pushes the
			// weight of every data symbol up by one.
			switch (this.barcodeType)
			{
			case BarcodeType.CodeEAN128Auto:
			case BarcodeType.CodeEAN128A:
			case BarcodeType.CodeEAN128B:
			case BarcodeType.CodeEAN128C:
				result += this.patterns[102].Substring(4);
				checksum += 102 * weight;
				weight++;
				break;
			}
			switch (this.barcodeType)
			{
			case BarcodeType.Code128Auto:
			case BarcodeType.CodeEAN128Auto:
				if (this.IsNumeric(text))
				{
					// An odd-length match such as 12345 is split. The 1234 part becomes two pair
					// symbols at weights 1 and 2, a switch worth 100 takes weight 3, and the final
					// 5 is looked up in column 1 at weight 4.
					if (text.Length % 2 == 0)
					{
						result += this.EncodeCodeC(text, ref checksum, ref weight);
					}
					else
					{
						result += this.EncodeCodeC(text.Substring(0, text.Length - 1), ref checksum, ref weight);
						checksum += 100 * weight;
						weight++;
						result = result + Resources2.StringTable.GetString(25970) + this.EncodeCodeAB(text.Substring(text.Length - 1), ref checksum, ref weight, 1);
					}
				}
				else
				{
					// Other input is cut into segments by LicenseHelper.SplitByPattern. The first
					// segment follows the start symbol directly, with no switch symbol.
					List<string> list = LicenseHelper.SplitByPattern(text);
					if (this.IsNumeric(list[0]) && list[0].Length % 2 == 0)
					{
						result += this.EncodeCodeC(list[0], ref checksum, ref weight);
					}
					else
					{
						result += this.EncodeCodeAB(list[0], ref checksum, ref weight, 1);
					}
					for (int i = 1; i < list.Count; i++)
					{
						// Each later segment first gets a switch symbol: 99 before pair encoding,
						// 100 before single-character encoding. The switch also advances the
						// weight, so positions stay aligned with the output. Only matching
						// segments of at least four characters are pair-encoded.
						if (this.IsNumeric(list[i]) && list[i].Length >= 4)
						{
							checksum += 99 * weight;
							weight++;
							result = result + Resources2.StringTable.GetString(25986) + this.EncodeCodeC(list[i], ref checksum, ref weight);
						}
						else
						{
							checksum += 100 * weight;
							weight++;
							result = result + Resources2.StringTable.GetString(25970) + this.EncodeCodeAB(list[i], ref checksum, ref weight, 1);
						}
					}
				}
				break;
			case BarcodeType.Code128A:
			case BarcodeType.Code128B:
			case BarcodeType.CodeEAN128A:
			case BarcodeType.CodeEAN128B:
			{
				int length;
				// Column 1 holds the keys for the B types and column 0 for the A types.
				if (this.barcodeType != BarcodeType.Code128A && this.barcodeType != BarcodeType.CodeEAN128A)
				{
					length = 1;
				}
				else
				{
					length = 0;
				}
				result += this.EncodeCodeAB(text, ref checksum, ref weight, length);
				break;
			}
			case BarcodeType.Code128C:
			case BarcodeType.CodeEAN128C:
				result += this.EncodeCodeC(text, ref checksum, ref weight);
				break;
			}
			// For example, start 104 followed by symbols of index 33 and 34 gives 104 + 33*1 +
			// 34*2 = 205, and 205 % 103 = 102, so patterns[102] becomes the check symbol.
			checksum %= 103;
			result = result + this.patterns[checksum].Substring(4) + Resources2.StringTable.GetString(26002);
			return LicenseHelper.ShiftCharacters(result);
		}

		/// <summary>
		/// Encodes one symbol per character by matching it against the given key column. A
		/// character with no match is replaced by a fixed substitute key from the table. The
		/// caller's checksum and weight carry across calls, so several segments form one continuous
		/// sequence.
		/// </summary>
		private string EncodeCodeAB(string text, ref int checksum, ref int weight, int column)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int num = 0;
			for (int i = 0; i < text.Length; i++)
			{
				num = this.FindPatternIndex(text[i].ToString(), column, 1);
				if (num < 0)
				{
					num = this.FindPatternIndex(Resources2.StringTable.GetString(18774), column, 1);
				}
				stringBuilder.Append(this.patterns[num].Substring(4));
				checksum += num * weight;
				weight++;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Encodes two characters per symbol using the keys at columns 2 and 3, and falls back to a
		/// fixed substitute key when a pair has no match.
		/// </summary>
		private string EncodeCodeC(string text, ref int checksum, ref int weight)
		{
			int num = 0;
			StringBuilder stringBuilder = new StringBuilder();
			// Odd-length input gets a fixed prefix from the table before pairing. Any character
			// left over after Length / 2 pairs is not encoded.
			if (text.Length % 2 != 0)
			{
				text = Resources2.StringTable.GetString(5224) + text;
			}
			for (int i = 0; i < text.Length / 2; i++)
			{
				num = this.FindPatternIndex(text.Substring(i * 2, 2), 2, 2);
				if (num < 0)
				{
					num = this.FindPatternIndex(Resources2.StringTable.GetString(26020), 2, 2);
				}
				stringBuilder.Append(this.patterns[num].Substring(4));
				checksum += num * weight;
				weight++;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Tests the first two characters, or the whole text if it is shorter, against the same
		/// table pattern IsNumeric uses. A match selects start value 105 and otherwise 104, and
		/// both the checksum seed and the start string are written back through ref.
		/// </summary>
		private void SelectStartCode(string text, ref int checksum, ref string startPattern)
		{
			string pattern = Resources2.StringTable.GetString(6336);
			string input = (text.Length > 2) ? text.Substring(0, 2) : text;
			Regex regex = new Regex(pattern);
			if (regex.IsMatch(input))
			{
				checksum = 105;
				startPattern = Resources2.StringTable.GetString(25954);
			}
			else
			{
				checksum = 104;
				startPattern = Resources2.StringTable.GetString(25938);
			}
		}

		private bool IsNumeric(string text)
		{
			string pattern = Resources2.StringTable.GetString(6336);
			Regex regex = new Regex(pattern);
			return regex.IsMatch(text);
		}

		/// <summary>
		/// Linear search that returns the first entry whose key substring at start and length
		/// equals value, or -1 if none does. If two entries share a key, the lower index wins.
		/// </summary>
		private int FindPatternIndex(string value, int start, int length)
		{
			for (int i = 0; i < this.patterns.Length; i++)
			{
				if (value == this.patterns[i].Substring(start, length))
				{
					return i;
				}
			}
			return -1;
		}
	}
}
