/*
 * Keeps a bit sequence as a string of characters. WriteBits appends most significant bit first,
 * and ReadBits or ReadBitsFromEnd removes bits from the front or the back. Each read stores the
 * removed chunk in LastBits and returns it parsed as a base-2 integer, so "101" gives 5.
 */
using System;


namespace BitStreams
{
	internal class BitBuffer
	{
		public string LastBits;
		public string Bits;

		public BitBuffer()
		{
			
		}
		
		/// <summary>
		/// Example: value 5 with bitCount 4 tests masks 8, 4, 2, 1 and appends clear, set, clear,
		/// set.
		/// </summary>
		public void WriteBits(int value, int bitCount) {
			for (int bit = bitCount - 1; bit >= 0; bit--) {
				int mask = (int) Math.Pow(2, bit);
				if ((value & mask) == 0) {
					Bits += Resources2.StringTable.gAxz2GG121(5224);
				} else {
					Bits += Resources2.StringTable.gAxz2GG121(5230);
				}
			}
		}

		public int ReadBits(int bitCount) {
			if (Bits == null) {
				return 0;
			}
			if (bitCount < Bits.Length) {
				LastBits = Bits.Substring(0, bitCount);
				Bits = Bits.Substring(bitCount, Bits.Length - bitCount);
			} else {
				LastBits = Bits.Clone() as string;
				Bits = "";
				// A read longer than the buffer pads LastBits with the set-bit string up to
				// bitCount; ReadBitsFromEnd never pads.
				for (; LastBits.Length < bitCount; ) {
					LastBits += Resources2.StringTable.gAxz2GG121(5230);
				}
			}
			return ConvertLastBitsToInt();
		}

		public int ReadBitsFromEnd(int bitCount) {
			if (Bits == null) {
				return 0;
			}
			if (bitCount < Bits.Length) {
				LastBits = Bits.Substring(Bits.Length - bitCount, bitCount);
				Bits = Bits.Substring(0, Bits.Length - bitCount);
			} else {
				LastBits = Bits.Clone() as string;
				Bits = "";
			}
			return ConvertLastBitsToInt();
		}

		public int GetBitCount() {
			if (Bits == null) {
				return 0;
			}
			return Bits.Length;
		}

		public void Clear() {
			Bits = "";
		}

		public int ConvertLastBitsToInt() {
			char[] chars = LastBits.ToCharArray();
			int result = 0;
			for (int i = 0; i < LastBits.Length; i++) {
				result = 2 * result + chars[i] - 48;
			}
			return result;
		}
	}
}
