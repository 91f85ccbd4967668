/*
 * Turns a label item's text into an Aztec Code symbol and either paints its module grid or exports
 * it. ValueText stores the text as Windows-1252 bytes. Encode is called from CalculateSize,
 * DrawSymbol and ExportModuleMatrix. It optionally expands ~dXXX escapes and packs the bytes into
 * a bit stream through text chains or binary shifts. It then picks the first formatTable row that
 * fits, starting from the preferred size, stuffs the bits into codewords, appends Reed-Solomon
 * check words and passes the mode message and data layers to the matrix writer. Every caller
 * restores dataLength afterwards, because tilde expansion shrinks it.
 */
using System;
using System.Text;
using System.Drawing;

namespace BarcodeGeneration
{
  using System.Drawing.Drawing2D;
  using System.Collections.Generic;
  using System.Reflection;
  using System.Data;
  using Microsoft.Win32;
  using System.Runtime.Serialization;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Drawing.Design;
  using VelveTo;

  ///<summary>Provides methods of creating encodings under the Aztec Code symbology.</summary>
  ///<remarks>The symbol is drawn directly on the label's Graphics surface.
  ///Properties such as <see cref="Mode"/>, <see cref="CorrectionLevel"/>
  ///and <see cref="PreferredFormat"/> configure the barcode.
  /// </remarks>
  /// <example>
  ///   aztecBarcode.Mode = AztecMode.mdBinary;
  ///   aztecBarcode.ValueText = "Hello World!";
  /// </example>
  internal class AztecBarcode : VelveTo.BarCode.DrawBarcodeBase, ISerializable
  {

    #region Internal Variables

    /// <summary>
    /// Number of codewords that SplitIntoCodewords produced. Encode uses it to size the check-word
    /// area, and BuildModeMessage stores it minus one in the mode message.
    /// </summary>
    private int messageWordCount;
    private Graphics graphics;
    /// <summary>
    /// Set only by SetStructuredAppend after its range checks. When true, both encoders begin the
    /// bit stream with the append header.
    /// </summary>
    private bool structuredAppend;
    private Font errorFont = new Font(FontFamily.GenericSansSerif, 7f);
    private SolidBrush backgroundBrush;
    private SolidBrush barBrush;
    private float barHeight;
    private float currentX;
    private float currentY;
    /// <summary>
    /// Number of valid bytes in processedData. The ValueText setter sets it to the byte count and
    /// ProcessTilde shrinks it to the expanded length. Every encode path saves and restores it, so
    /// the next tilde pass scans the whole raw text again.
    /// </summary>
    private int dataLength;
    private bool handleTilde;
    private AztecMode encodingMode;
    private int fillHeight;
    private int startX;
    private int originX;
    /// <summary>
    /// Raised by the CorrectionLevel, ValueText, Mode and PreferredFormat setters when their value
    /// changes. CalculateSize checks it before re-encoding.
    /// </summary>
    private bool needsEncoding = true;
    private enumOrientation orientation;
    private AztecSize preferredFormat;
    /// <summary>
    /// While true, CalculateSize recomputes moduleSize from the label's minimum bar width. SetDPI
    /// clears it so that the value computed for its dpi is not overwritten.
    /// </summary>
    private bool autoModuleSize = true;
    private int resolution;
    private short appendTotal;
    private short appendIndex;
    private int offsetY;
    private int originY;
    /// <summary>
    /// Last text accepted by the ValueText setter. rawData and processedData hold its Windows-1252
    /// bytes.
    /// </summary>
    private string valueText = string.Empty;
    private int symbolWidth;
    private int symbolHeight;
    private int fillWidth;
    private int modeFlags;
    /// <summary>
    /// Row of formatTable chosen by the last Encode. The values 0, 2, 4 and 6 mark compact symbols.
    /// </summary>
    private int formatIndex;
    /// <summary>
    /// Module grid rebuilt by each successful Encode. Its minimum and maximum X and Y bounds give
    /// the symbol size in modules, which is used for sizing, drawing and export.
    /// </summary>
    private MatrixEncoding.SymbolMatrixWriter matrix = new MatrixEncoding.SymbolMatrixWriter();
    /// <summary>
    /// Bit stream written by EncodeText or EncodeBinary and consumed by SplitIntoCodewords.
    /// </summary>
    private BitStreams.BitBuffer dataBits = new BitStreams.BitBuffer();
    /// <summary>
    /// Lookup for the text chains. Column 0 is the code that gets written; columns 1 to 5 hold the
    /// byte value for chains 1 to 5, with -1 where a chain has no entry.
    /// </summary>
    private static readonly int[,] characterTable;
    /// <summary>
    /// Receives the stuffed codewords from SplitIntoCodewords before Encode copies them into
    /// codewords.
    /// </summary>
    private int[] dataWords = new int[4000];
    /// <summary>
    /// Holds data and check codewords at the selected width, for PlaceDataLayers.
    /// </summary>
    private BitStreams.BitBuffer codewordBits = new BitStreams.BitBuffer();
    /// <summary>
    /// Data codewords, followed by the Reed-Solomon check words that ReedSolomonEncode writes in
    /// place after them.
    /// </summary>
    private int[] codewords = new int[3000];
    /// <summary>
    /// Per-size parameters, one row per symbol size, filled by the static constructor.
    /// </summary>
    private static readonly int[,] formatTable;
    private Color backColor = Color.White;
    private Color barColor = Color.Black;
    /// <summary>
    /// Percent of the symbol given to error correction. The setter keeps it between 5 and 95, so
    /// the divisor 100 minus level in Encode stays positive.
    /// </summary>
    private int correctionLevel = 23;
    /// <summary>
    /// Bytes the encoders read. They equal rawData unless ProcessTilde has rewritten them, and only
    /// the first dataLength entries are meaningful.
    /// </summary>
    private char[] processedData = new char[20000];
    private Font textFont = new Font("Tahoma", 12);
    /// <summary>
    /// Side of one module in drawing units. Size calculation and drawing multiply the module count
    /// by it.
    /// </summary>
    private float moduleSize = 0.07f;
    /// <summary>
    /// Input bytes as set through ValueText. ProcessTilde always reads from here, so repeated
    /// encodes see the unexpanded text.
    /// </summary>
    private char[] rawData = new char[20000];
    /// <summary>
    /// Mode message bits built by BuildModeMessage and placed into the grid by
    /// matrix.PlaceModeMessage.
    /// </summary>
    private BitStreams.BitBuffer modeMessageBits = new BitStreams.BitBuffer();
    // Construction
    /// <summary>       
    /// Initialize a new instance of the AztecCode class.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AztecBarcode(int x, int y)
    {
      TypeName = ObjectType.Aztec;
      ItemRectangle = new Rectangle(x, y, 220, 0);
      // add a few more default properties
      preferredFormat = AztecSize.pfAuto;
      moduleSize = Geometry.UnitConverter.MmToPixel(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[SizeIndex])*0.0254f, 3, 100);
      // Sizes the item from the encoded default text, replacing the 220-wide rectangle with a
      // square whose side is the module count times moduleSize.
      CalculateSize();
      CanChangeSize = true;
    }

    #endregion

    #region Public Methods
    /// <summary>
    /// <para>Calculate the Size of the encoded object according to ItemRectangle's Width</para>
    /// </summary>
    /// <returns>Size</returns>
    /// <exception cref="Exception">Display the error message.</exception>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Size CalculateSize()
    {
      // When no relevant property has changed, the matrix left by the last encode is measured as
      // it stands.
      if (needsEncoding)
      {
        // Sized from the same processed data that DrawSymbol encodes, with the length restored
        // as it does.
        int len = dataLength;
        if (handleTilde)
        {
          ProcessTilde();
        }
        bool encoded = Encode();
        // Restoring the length lets the next ProcessTilde pass scan the full raw text. For
        // example, "A~d066C" shrinks to three bytes; without this restore, a later pass would read
        // only the first three raw characters.
        dataLength = len;
        if (!encoded)
        {
          // Encode returns false only when no formatTable row, from the starting index up to row
          // 35, has enough capacity.
          throw new System.Exception("Unable to encode :  either input data was over MAXIMUM LENGTH or has illegal characters!");
        }
      }
      if (autoModuleSize)
      {
        moduleSize = Geometry.UnitConverter.MmToPixel(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[SizeIndex])*0.0254f, 3, 100);
      }
      SizeF sizeF = new SizeF();
      // Extent of the grid in modules, inclusive at both ends: bounds of -7 to 7 give 15.
      symbolHeight = matrix.GetMaxY() - matrix.GetMinY() + 1;
      symbolWidth = matrix.GetMaxX() - matrix.GetMinX() + 1;
      // The height is used for both sides because Aztec symbols are square; 23 modules at
      // moduleSize 3 give a 69 by 69 item.
      float fTotalWidth = symbolHeight * moduleSize;
      ItemRectangle =  Rectangle.Round(new RectangleF(ItemRectangle.X, ItemRectangle.Y, fTotalWidth, fTotalWidth));
      sizeF = new SizeF(fTotalWidth, fTotalWidth);
      return Size.Round(sizeF);
    }
		/// <summary>
		/// <para>Calculate the Size of the encoded object according to ItemRectangle's Width</para>
		/// </summary>
		/// <param name="defaultSize">Index Number of the size array</param>
		/// <returns>Size</returns>
		/// <exception cref="Exception">Display the error message.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Size CalculateSize(int defaultSize)
		{
			if (defaultSize > SystemConfig.ActiveLabelConfig.MinBarWidthList.Count -1)
				defaultSize  = SystemConfig.ActiveLabelConfig.MinBarWidthList.Count -1;
			if (autoModuleSize)
			{
				moduleSize = Geometry.UnitConverter.MmToPixel(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[SizeIndex])*0.0254f, 3, 100);
			}
			// This overload never re-encodes, so it measures whatever matrix the last Encode left.
			SizeF sizeF = new SizeF();
			symbolHeight = matrix.GetMaxY() - matrix.GetMinY() + 1;
			symbolWidth = matrix.GetMaxX() - matrix.GetMinX() + 1;
			float fTotalWidth = symbolHeight * moduleSize;
			ItemRectangle =  Rectangle.Round(new RectangleF(ItemRectangle.X, ItemRectangle.Y, fTotalWidth, fTotalWidth));
			sizeF = new SizeF(fTotalWidth, fTotalWidth);
			return Size.Round(sizeF);
		}

    #endregion

    #region Public Properties

    /// <value>
    /// Sets the percent of error correction.
    /// </value>    
    /// <value>
    /// Default value is 23.
    /// </value>
    public int CorrectionLevel
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return correctionLevel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
			{
				// Assigning the current level again returns early and does not force a re-encode.
				if (correctionLevel != value)
				{
					needsEncoding = true;
					correctionLevel = value;
					// set to sensible value if out of range
					if (correctionLevel < 5 || correctionLevel > 95)
					{
            // Out-of-range input such as 0 or 100 falls back to 23, which keeps 100 minus level
            // between 5 and 95 for the divisions in Encode.
            correctionLevel = 23;
					}
				}
			}
    }

    /// <summary>
    /// Sets the data that is to be encoded.
    /// </summary>
    /// <remarks>
    /// You have to verify that the data is matched with Mode.
    /// </remarks>
    /// <example>
    /// if (Mode == AztecMode.mdBinary)
    ///  ValueText = "00212345678000";
    /// </example>
    public override string ValueText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
			{
				return valueText;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
			{
				// Null text and unchanged text are ignored, leaving the encoded data and
				// needsEncoding as they were.
				if (value != null && value != valueText)
				{
					needsEncoding = true;
					// convert from s to bytes to allow for international characters
					Encoding encoding = Encoding.GetEncoding("Windows-1252");
					byte[] btBytes = encoding.GetBytes(value);
					rawData = new char[btBytes.Length];
					btBytes.CopyTo(rawData, 0);
					// Both arrays start with identical contents. The encoders read processedData,
					// and ProcessTilde may rewrite it from rawData.
					processedData = new char[btBytes.Length];
					btBytes.CopyTo(processedData, 0);
					dataLength = rawData.Length;
					valueText = value;
				}
			}
    }

    /// <value>
    /// True or false indicating whether or not to process special characters.
    /// </value>    
    /// <remarks>
    /// E.g.: if set ValueText = "Hello ~d044 World .", then the "~d044" will be replaced with ",".
    /// Supply the string in the form of "~dXXX", where XXX is the character number 0 ~ 255.
    /// The prefix (~d) is not case sensitive.
    /// </remarks>
    public bool HandleTilde
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return handleTilde; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { handleTilde = value; }
    }

    /// <value>
    /// Set encoding mode, Define whether data is encoded in binary or text mode.
    /// </value>    
    /// <value>
    /// If you change the mode, you also need to prepare the compatible data in property ValueText
    /// </value>
    public AztecMode Mode
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return encodingMode; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
			{ 
				if (value != encodingMode) 
				{ 
					needsEncoding = true; 
					encodingMode = value; 
				} 
			}
      // Description : Need to recalculate the symbol if this is changed
    }

    /// <value>
    /// Set Module element width.
    /// </value>    
    public float ModuleSize
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return moduleSize; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { moduleSize = value; }
    }

    /// <value>
    /// Barcode is drawn according to the orientation value.
    /// </value>    
    public enumOrientation Orientation
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return orientation; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { orientation = value; }
    }

    /// <value>
    /// Use a specific size symbol if you choose.
    /// </value>    
    /// <value>
    /// The default value is AztecSize.pfAuto.
    /// A size of "pfAuto" means that the method picks the smallest symbol size that encoded data will fit into.
    /// </value>
    public AztecSize PreferredFormat
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return preferredFormat; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
			{ 
				if(value != preferredFormat)
				{
					preferredFormat = value; 
					needsEncoding =  true; 
				} 
			}
    }

    public override string Name
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
			{
				return "Aztec";
			}
    }

    public override Image IconImage
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
			{
				return GetIconImage("Aztec");
			}
    }

    #endregion

    #region Drawing

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetDPI(int dpi)
    {
      // Computes the module size for the given dpi and turns off automatic sizing, so later
      // CalculateSize calls keep this value instead of recomputing it.
      moduleSize = Geometry.UnitConverter.MmToPixel(float.Parse(SystemConfig.ActiveLabelConfig.MinBarWidthList[SizeIndex]) * 0.0254f, 3, dpi);
      autoModuleSize = false;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnMouseDoubleClick(object sender, MouseEventArgs e)
    {
    }

    /// <summary>Draws the barcode on the given canvas at the item's position and orientation.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Draw(Graphics g)
    {
      // DrawSymbol and DrawBar paint on this shared field, so it must be set before they run.
      graphics = g;
      // Saving the state lets the finally block undo the rotation, so it does not carry over to
      // other items drawn on the same surface.
      GraphicsState state = graphics.Save();
      try
      {
        GetValueText();
        // Encodes and updates ItemRectangle before rotating, so the rotation is computed around
        // the final square bounds.
        CalculateSize();
        if (Orientation != enumOrientation.OrRotation0)
        {
          // Rotates about the item rectangle by the orientation's integer value times 90 degrees.
          GraphicsUtilities.GraphicsHelper.RotateGraphics(graphics, ItemRectangle, (RotationAngle)((int)Orientation * 90));
        }
        // The origins come from the rectangle in the possibly rotated coordinate space, and
        // DrawSymbol offsets every module by them.
        originX = Convert.ToInt32(ItemRectangle.X);
        originY = Convert.ToInt32(ItemRectangle.Y);
        DrawSymbol();
      }
      catch (Exception ex)
      {
        // Any failure, including the encoding exception from CalculateSize, is shown as red text
        // inside the item's bounds instead of the symbol.
        graphics.DrawString(ex.Message, errorFont, Brushes.Red, ItemRectangle);
      }
      finally
      {
        graphics.Restore(state);
        GC.Collect();
      }
    }

    #endregion

    #region Private Methods
    /// <summary>
    /// <para>Writes the structured append header when enabled</para>
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void WriteStructuredAppendHeader()
    {
			// Writes two 29 codes, then two spaces from chain 1, then the letters for index and
			// total, counting 'A' as 1. Index 2 of total 3 writes the chain-1 codes for 'B' and
			// 'C', which are 3 and 4.
			if (structuredAppend)
			{
				dataBits.WriteBits(29, 5);
				dataBits.WriteBits(29, 5);
				dataBits.WriteBits(GetCharacterCode(32, 1), 5);
				dataBits.WriteBits(GetCharacterCode(32, 1), 5);
				int thisChar = 65;
				thisChar += appendIndex - 1;
				dataBits.WriteBits(GetCharacterCode(thisChar, 1), 5);
				thisChar = 65;
				thisChar += appendTotal - 1;
				dataBits.WriteBits(GetCharacterCode(thisChar, 1), 5);
			}
    }

    /// <summary>Multiplies two elements in an arbitrary Galois field</summary>
    /// <returns>zero if either of the given elements is zero, otherwise returns s[(r[a]+r[b]) mod n-1]</returns>
    /// <param name="a">First Factor to be multiplied</param>
    /// <param name="b">Second Factor to be multiplied</param>
    /// <param name="logTable">Log Table</param>
    /// <param name="expTable">Anti-Log Table</param>
    /// <param name="fieldSize">Maximum element of the Field</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int GfMultiply(int a, int b, int[] logTable, int[] expTable, int fieldSize)
    {
      // Zero has no logarithm, so it is handled before any table lookup.
      if (a == 0 || b == 0)
        return(0);
      // Adds the logarithms modulo the number of non-zero field elements. In a 16-element field,
      // exponents 10 and 9 give 19 mod 15 = 4.
      return(expTable[(logTable[a]+logTable[b]) % (fieldSize-1)]);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int Ceiling(double d)
    {
      // The cast truncates toward zero, so 3.2 gives 4 and 3.0 stays 3. Negative input also comes
      // out right: -1.5 gives -1.
      int intPart = (int)d;
      if ((d - intPart) > 0) { intPart++; }
      return (intPart);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int CountBinaryRun(int i)
    {
      // Counts consecutive bytes from position i that no text chain holds, stopping at the first
      // byte FindCharacterMode finds or at dataLength. EncodeText calls it only on such a byte, so
      // there the result is at least 1.
      int j = 0;
      while ((i + j) < dataLength)
      {
				byte bByte = (byte)processedData[i+j];
        if (FindCharacterMode(bByte) > 0)
          break;
        j++;
      }
      return (j);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SplitIntoCodewords(int bitsPerCodeWord, BitStreams.BitBuffer ns)
    {
      messageWordCount = ns.GetBitCount() / bitsPerCodeWord * 2;
      messageWordCount = 0;

      // The loop ends when ns is empty, so it depends on ReadBits consuming the bits it returns.
      // messageWordCount ends as the number of codewords stored.
      while (ns.GetBitCount() > 0)
      {
        ns.GetBitCount();

        // Bit stuffing: each codeword takes one bit less than its width from the stream, and its
        // last bit is chosen so that no codeword is all zeros or all ones. With 6-bit words, a
        // prefix of 00000 becomes 000001 and 11111 becomes 111110; any other 5-bit prefix takes
        // the next stream bit as its last bit.
        int bitVal = ns.ReadBits(bitsPerCodeWord - 1);
        if (bitVal == 0)
        {
          // All-zero prefix: appends a 1 bit without consuming one from the stream.
          bitVal = bitVal * 2 + 1;
        }
        else if (bitVal == (PowerOfTwo(bitsPerCodeWord - 1) - 1))
        {
          // All-ones prefix: doubling appends a 0 bit without consuming one from the stream.
          bitVal *= 2;
        }
        else
        {
          bitVal = bitVal * 2 + ns.ReadBits(1);
        }
        dataWords[messageWordCount++] = bitVal;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawBar(float width, float y1, float y2, bool draw)
    {
      float left, top, right, bottom, extra;
      extra = 0;
      if (draw)
      {
        left = currentX + originX;
        top = offsetY + y1 + originY;
        right = left + width;
        // DrawSymbol passes y1 = k·m and y2 = -(H - k - 1)·m with barHeight = H·m, so the height
        // reduces to m and each call paints one square module. For H = 15, m = 2 and k = 3, the
        // height is 30 - 22 - 6 = 2.
        bottom = top + barHeight + extra + y2 - y1;
        graphics.FillRectangle(barBrush, left, top,
					right - left, bottom - top);
      }
      // currentX advances even when nothing is painted, which keeps later modules in the row
      // aligned.
      currentX += width;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EncodeBinaryShift(int pos, int length)
    {
      byte bByte;

      long intTemp = dataBits.GetBitCount();
      if ((intTemp % 6L) == 2)
      {
				dataBits.WriteBits(0, 5);
				dataBits.WriteBits(31, 5);
      }

			dataBits.WriteBits(28, 5);
			dataBits.WriteBits(28, 5);

      // Runs of up to 31 bytes are written as one-byte shifts, each byte preceded by 31 and a
      // 5-bit count of 1. Longer runs get a single prefix of 31, a 5-bit 0 and an 11-bit count of
      // length minus 31, so 40 bytes store 9.
      if (length <= 31)
      {
        for (int i = 0; i < length; i++)
        {
					dataBits.WriteBits(31, 5);
					dataBits.WriteBits(1, 5);

          // pos indexes processedData, so callers pass positions after tilde expansion.
          bByte = (byte)processedData[pos + i];
					dataBits.WriteBits(bByte, 8);
        }
      }
      else
      {
				dataBits.WriteBits(31, 5);
				dataBits.WriteBits(0, 5);
				dataBits.WriteBits(length - 31, 11);
        for (int i = 0; i < length; i++)
        {
          bByte = (byte)processedData[pos + i];
					dataBits.WriteBits(bByte, 8);
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool Encode()
    {
			// Each encoder clears dataBits first, so nothing from a previous encode carries over.
			if (encodingMode == AztecMode.mdBinary)
			{
				EncodeBinary();
			}
			else
			{
				EncodeText();
			}

      double overhead = 300;
      // Scales the data bits up so that correctionLevel percent of the result is left for check
      // words: 200 bits at level 23 give ceil(20000 / 77) = 260. overheadWords adds ceil(300 / 77)
      // = 4 codewords on top.
      int intECLen = Ceiling((dataBits.GetBitCount() * 100d) / (100 - correctionLevel));
			int overheadWords = Ceiling(overhead / (100 - correctionLevel));

      // pfAuto starts at the smallest row. A preferred size starts at its own row, one less than
      // the enum value, and the search below may move to a larger row if that one is too small.
      if (preferredFormat == AztecSize.pfAuto)
      {
        formatIndex = 0;
      }
      else
        formatIndex = (((int)(preferredFormat)) - 1);

      int i;
      // With 260 bits and 4 overhead words at row 0's width of 6, 284 bits are needed. Rows 0 to 2
      // hold 102, 126 and 240 bits, so row 3, with 288, is chosen.
      if (formatTable[formatIndex, 5] < intECLen + overheadWords * formatTable[formatIndex, 4])
      {
        for (i = formatIndex; i < 36; i++)
        {
          if (formatTable[i, 5] >= intECLen + overheadWords * formatTable[formatIndex, 4])
          {
            formatIndex = i;
            break;
          }
        }
        // When no row fits, encoding fails and the matrix keeps the contents of the previous
        // encode.
        if (i == 36) return false;
      }

      // Column 4 is the codeword width in bits (6, 8, 10 or 12). It drives the stuffing, the
      // Galois field size and the codeword writes below.
      int intCodeEntry = formatTable[formatIndex, 4];

      SplitIntoCodewords(intCodeEntry, dataBits);

      // Resolve data bits into codewords for reed solomon algorithm
      int intUsedBytes = formatTable[formatIndex, 3] - messageWordCount;
      // Column 3 is the row's total codeword count, so the difference is the number of check
      // words. It is clamped at 0 when stuffing produced more words than the row holds.
      if (intUsedBytes < 0) intUsedBytes = 0;

      for (i = 0; i < messageWordCount; i++) codewords[i] = dataWords[i];

      // Reduction polynomial for the field of the chosen width: 67 serves 6-bit codewords, and the
      // switch covers 8, 10 and 12.
      int intPoly = 67;

      switch (intCodeEntry)
      {
        case 8:
          intPoly = 301;
          break;
        case 10:
          intPoly = 1033;
          break;
        case 12:
          intPoly = 4201;
          break;
      }
      // Check words are written into codewords directly after the message words, from index
      // messageWordCount onward.
      if (intUsedBytes > 0)
      {
        ReedSolomonEncode(codewords, messageWordCount, intUsedBytes,
						PowerOfTwo(intCodeEntry), intPoly);
      }

      // Resolve codewords into bits for output visualization
      codewordBits.Clear();

      // Every codeword is written at the same width, so without clamping the layer stream has the
      // row's full size; row 3 gives 48 × 6 = 288 bits.
      for(i = 0; i < messageWordCount+intUsedBytes; i++) {
				codewordBits.WriteBits(codewords[i], intCodeEntry);
      }

      // Rows 0, 2, 4 and 6 are the compact sizes, with 15, 19, 23 and 27 modules per side; all
      // other rows are full-range.
      bool blIsCompact = (formatIndex == 0 || formatIndex == 2 || formatIndex == 4 || formatIndex == 6);

      // Initialize is given the row's dimensions first, and only then are the mode message and
      // data layers placed into the grid.
      matrix.Initialize(formatTable[formatIndex, 1], formatTable[formatIndex, 2],
				blIsCompact);

      // Column 0 goes into the mode message as its first field, and the message-word count as its
      // second.
      BuildModeMessage(formatTable[formatIndex, 0], messageWordCount, blIsCompact, modeFlags);

      matrix.PlaceModeMessage(modeMessageBits, blIsCompact);
      matrix.PlaceDataLayers(codewordBits, blIsCompact);
			return true;
    }

    /// <summary>Binary encode (returns binary representation of ValueText)</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void EncodeBinary()
    {
			dataBits.Clear();

      WriteStructuredAppendHeader();

      EncodeBinaryShift(0, dataLength);
    }

    /// <summary>Text encode (returns binary representation of ValueText)</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void EncodeText()
    {
			dataBits.Clear();

      WriteStructuredAppendHeader();

      // Chains 1 to 5 are characterTable columns. Encoding starts in chain 1, and this variable
      // tracks the chain after each switch.
      int intChainMode = 1;
      for (int i = 0; i < dataLength; i++)
      {
        byte bByte = (byte)processedData[i];

        // A byte available in the current chain costs one code: 4 bits in chain 5, 5 bits
        // elsewhere.
        int intTemp1 = GetCharacterCode(bByte, intChainMode);
        if (intTemp1 >= 0)
        {
          if (intChainMode == 5)
            dataBits.WriteBits(intTemp1, 4);
          else
            dataBits.WriteBits(intTemp1, 5);
          continue;
        }

        // Handle case where current char is not in current chain
        int intNewChar = FindCharacterMode(bByte);

        // A byte found in no chain is sent with a binary shift. Chains 4 and 5 are first left for
        // chain 1 with code 31 (5 bits) or 14 (4 bits); chains 1 to 3 are kept.
        if (intNewChar == -1)
        {
          // Not found
          switch (intChainMode)
          {
            case 4:
							dataBits.WriteBits(31, 5);
              intChainMode = 1;
              break;
            case 5:
							dataBits.WriteBits(14, 4);
              intChainMode = 1;
              break;
          }

          int intNextLen = CountBinaryRun(i);
          EncodeBinaryShift(i, intNextLen);
          // Skips the rest of the run, so the loop's i++ lands on the first byte after it.
          i += intNextLen - 1;
          continue;
        }

        // For each current chain, the switches below write the code that reaches the target chain,
        // then the byte's code there. Where the chain variable is left unchanged, only this one
        // byte is taken from the target chain.
        intTemp1 = GetCharacterCode(bByte, intNewChar);
        if (intChainMode == 1)
        {
          // From chain 1, codes 28, 29 and 30 move to chains 2, 3 and 5 for the following bytes,
          // while code 0 takes a single byte from chain 4 and stays in chain 1.
          switch (intNewChar)
          {
            case 2:
							dataBits.WriteBits(28, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 2;
              break;
            case 3:
							dataBits.WriteBits(29, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 3;
              break;
            case 4:
							dataBits.WriteBits(0, 5);
							dataBits.WriteBits(intTemp1, 5);
              break;
            case 5:
							dataBits.WriteBits(30, 5);
							dataBits.WriteBits(intTemp1, 4);
              intChainMode = 5;
              break;
          }
        }
        else if (intChainMode == 2)
        {
          // From chain 2, code 28 takes one byte from chain 1 and stays in chain 2; 29 and 30 move
          // to chains 3 and 5, and 0 takes one byte from chain 4.
          switch (intNewChar)
          {
            case 1:
							dataBits.WriteBits(28, 5);
							dataBits.WriteBits(intTemp1, 5);
              break;
            case 3:
							dataBits.WriteBits(29, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 3;
              break;
            case 4:
							dataBits.WriteBits(0, 5);
							dataBits.WriteBits(intTemp1, 5);
              break;
            case 5:
							dataBits.WriteBits(30, 5);
							dataBits.WriteBits(intTemp1, 4);
              intChainMode = 5;
              break;
          }
        }
        else if (intChainMode == 3)
        {
          // From chain 3, codes 29 and 28 move to chains 1 and 2, and 30 moves to chain 4. Chain 5
          // is reached through chain 1 by writing 29 and then 30.
          switch (intNewChar)
          {
            case 1:
							dataBits.WriteBits(29, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 1;
              break;
            case 2:
							dataBits.WriteBits(28, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 2;
              break;
            case 4:
							dataBits.WriteBits(30, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 4;
              break;
            case 5:
							dataBits.WriteBits(29, 5);
							dataBits.WriteBits(30, 5);
							dataBits.WriteBits(intTemp1, 4);
              intChainMode = 5;
              break;
          }
        }
        else if (intChainMode == 4)
        {
          // Chain 4 is left with 31 into chain 1. Targets 2, 3 and 5 then follow with the chain-1
          // codes 28, 29 and 30.
          switch (intNewChar)
          {
            case 1:
							dataBits.WriteBits(31, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 1;
              break;
            case 2:
							dataBits.WriteBits(31, 5);
							dataBits.WriteBits(28, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 2;
              break;
            case 3:
							dataBits.WriteBits(31, 5);
							dataBits.WriteBits(29, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 3;
              break;
            case 5:
							dataBits.WriteBits(31, 5);
							dataBits.WriteBits(30, 5);
							dataBits.WriteBits(intTemp1, 4);
              intChainMode = 5;
              break;
          }
        }
        else if (intChainMode == 5)
        {
          // Chain 5 is left with the 4-bit code 14 into chain 1. After that, 28 or 29 moves on to
          // chain 2 or 3, and 0 takes one byte from chain 4 while staying in chain 1.
          switch (intNewChar)
          {
            case 1:
							dataBits.WriteBits(14, 4);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 1;
              break;
            case 2:
							dataBits.WriteBits(14, 4);
							dataBits.WriteBits(28, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 2;
              break;
            case 3:
							dataBits.WriteBits(14, 4);
							dataBits.WriteBits(29, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 3;
              break;
            case 4:
							dataBits.WriteBits(14, 4);
							dataBits.WriteBits(0, 5);
							dataBits.WriteBits(intTemp1, 5);
              intChainMode = 1;
              break;
          }
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int FindCharacterMode(int val)
    {
      // Rows are checked in order, and within each row columns 1 to 5, so the first row holding
      // the value decides. '.' (46) sits in row 13's column 5 before row 19's column 4, so it is
      // reported as chain 5. Returns -1 when no chain has the value.
      for (int i = 0; i < 32; i++)
      {
        if (characterTable[i, 1] == val) return (1);
        if (characterTable[i, 2] == val) return (2);
        if (characterTable[i, 3] == val) return (3);
        if (characterTable[i, 4] == val) return (4);
        if (characterTable[i, 5] == val) return (5);
      }

      return (-1);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int GetCharacterCode(int value, int chainMode)
    {
      // Returns the column-0 code of the row where the given chain holds the value, or -1 if that
      // chain lacks it; 'A' (65) in chain 1 gives 2.
      for (int i = 0; i < 32; i++)
      {
        if (characterTable[i, chainMode] == value) return (characterTable[i, 0]);
      }
      return (-1);
    }

    /// <summary>Calculates the matrix representation of the ValueText and draws it</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawSymbol()
    {
      // Saves the byte count so it can be restored after tilde expansion, on the failure path as
      // well as at the end.
      int len = dataLength;
      if (handleTilde)
      {
        ProcessTilde();
      }

      // Encode
      if (!Encode())
      {
        // On encoding failure nothing is drawn, not even the background.
        dataLength = len;
        return;
      }

      backgroundBrush = new SolidBrush(backColor);
      barBrush = new SolidBrush(barColor);

			if( moduleSize != 0 )
			{
				double d=((double)resolution)*moduleSize/2.54d;
				if(d-moduleSize>0.5)
					moduleSize+=1;
			}

      // draw in background first
      graphics.FillRectangle(backgroundBrush, originX, originY, fillWidth, fillHeight);

      // barHeight = H·m pairs with the y1 and y2 offsets below, so that DrawBar paints squares of
      // side moduleSize.
      barHeight = symbolHeight * moduleSize;

      // Now draw the values
      for (int j = matrix.GetMinY(); j <= matrix.GetMaxY(); j++)
      {
        currentX = startX;

        // y1 is the row offset k·m with k = j + maxY. y2 is minus the height of the rows below
        // this one, which DrawBar subtracts.
        float y1 = (j + matrix.GetMaxY()) * moduleSize;
        float y2 = - ((symbolHeight - (j + matrix.GetMaxY()) - 1) * moduleSize);

        for (int i = matrix.GetMinX(); i <= matrix.GetMaxX(); i++)
        {
          // Module values 1 and 3 are painted dark; any other value is skipped by advancing
          // currentX by one module.
          int i1 = matrix.GetModule(i, j);
          if (i1 == 1 || i1 == 3)
            DrawBar(moduleSize, y1, y2, true);
          else
            currentX += moduleSize;
        }

        currentY += moduleSize;
      }
      dataLength = len;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BuildModeMessage(int wordSize, int totalMessageWords, bool isCompact,
			int flags)
    {
      int i;
      modeMessageBits.Clear();

      if (isCompact)
      {
        // Compact layout: 2 bits of wordSize - 1 and 6 bits of message words - 1, read back as two
        // 4-bit chunks. Size 2 with 40 words gives 01 100111, which yields chunks 6 and 7.
        modeMessageBits.WriteBits((wordSize - 1), 2);

        int thisChar = (totalMessageWords - 1);
        modeMessageBits.WriteBits(thisChar, 6);

				int[] chunks = new int[8];
				chunks[0] = modeMessageBits.ReadBits(4);
				chunks[1] = modeMessageBits.ReadBits(4);
				// Five check nibbles over the 16-element field follow the two data nibbles at
				// indexes 2 to 6, and seven nibbles are written back. Index 7 only serves as the
				// zeroed slot that ReedSolomonEncode reads.
				ReedSolomonEncode(chunks, 2, 5, 16, 19);

        for (i = 0; i < 7; i++)
					modeMessageBits.WriteBits(chunks[i], 4);
      }
      else
      {
				// Full layout: 5 bits of wordSize - 1 and 11 bits of message words - 1, split into
				// four nibbles.
				modeMessageBits.WriteBits(wordSize - 1, 5);

        int thisChar = totalMessageWords - 1;
				modeMessageBits.WriteBits(thisChar, 11);

				int[] chunks = new int[11];
				chunks[0] = modeMessageBits.ReadBits(4);
				chunks[1] = modeMessageBits.ReadBits(4);
				chunks[2] = modeMessageBits.ReadBits(4);
				chunks[3] = modeMessageBits.ReadBits(4);

				// Six check nibbles land at indexes 4 to 9, and ten nibbles are written back. The
				// eleventh slot is the extra one that ReedSolomonEncode zeroes and reads.
				ReedSolomonEncode(chunks, 4, 6, 16, 19);

        for (i = 0; i < 10; i++)
					modeMessageBits.WriteBits(chunks[i], 4);
      }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Encodes the data and copies the module matrix into the given buffer ('1' = dark, '0' = light).
    /// </summary>
    /// <remarks>
    /// Returns false and reports the required length and dimensions when the buffer is too small.
    /// </remarks>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ExportModuleMatrix(ref char[] tabData, ref long iLength, ref int iSymbolSize, ref int iBreite)
    {
      int len = dataLength;
      if (handleTilde)
      {
        ProcessTilde();
      }

      // Encode
      if (!Encode())
      {
        // Encoding failure reports zero length and zero dimensions.
        iLength = 0;
        iSymbolSize = 0;
        iBreite = 0;
        dataLength = len;
        return true;
      }

      symbolHeight = matrix.GetMaxY() - matrix.GetMinY() + 1;
      symbolWidth = matrix.GetMaxX() - matrix.GetMinX() + 1;

      // Two-call protocol: when the buffer length is below rows × columns, the method returns
      // false with the required length and dimensions, so the caller can allocate and call again.
      // A 15 × 15 symbol needs 225.
      if (iLength < symbolHeight * symbolWidth)
      {
        iLength = symbolHeight * symbolWidth;
        iSymbolSize = symbolHeight;
        iBreite = symbolWidth;
        dataLength = len;
        return false;
      }

      iLength = symbolHeight * symbolWidth;
      iSymbolSize = symbolHeight;
      iBreite = symbolWidth;
      dataLength = len;
      bool boolTrue = true;

      // Now draw the values
      long intZaehler = 0;
      // Entries are written row by row from the minimum Y, and each row from the minimum X.
      for (int j = matrix.GetMinY(); j <= matrix.GetMaxY(); j++)
      {
        for (int i = matrix.GetMinX(); i <= matrix.GetMaxX(); i++)
        {
          int i1 = matrix.GetModule(i, j);
          if (i1 == 1 || i1 == 3)
          {
            // Entries start at index 0, so a buffer of the reported length holds them all.
            tabData[intZaehler] = '1';
            intZaehler ++;
          }
          else
          {
            tabData[intZaehler] = '0';
            intZaehler ++;
          }
        }
      }
      dataLength = len;
      return boolTrue;
    }

    #endregion Public Methods

    #region Privater Code

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int PowerOfTwo(int isb)
    {
      int r;
      r = 1;

      // Shifts 1 left isb times, so 6 gives 64, and zero or negative arguments give 1.
      for (int i = 1; i <= isb; i++)
      {
        r = r << 1;
      }

      return (r);
    }

    /// <summary>
    /// Pre-processes the underlying string, converting the literal encodings
    /// "~dXXX" into their character values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ProcessTilde()
    {
      int i = 0;
      int thisChar;
      int n = dataLength;
      int p;
      bool f;
      int j = 0;

      while (i < n)
      {
        f = false;
        thisChar = rawData[i];
        // A sequence is recognized only when all five characters exist, which i + 4 < n checks. A
        // shorter tail or any non-digit keeps the tilde as a literal character.
        if ((thisChar == 126) && ((i + 4) < n)) // Tilde
        {
          if (rawData[i + 1] == 'd' || rawData[i + 1] == 'D')
          {
            if (rawData[i + 2] >= '0' && rawData[i + 2] <= '9')
            {
              if (rawData[i + 3] >= '0' && rawData[i + 3] <= '9')
              {
                if (rawData[i + 4] >= '0' && rawData[i + 4] <= '9')
                {
                  // possible char
                  p = (Convert.ToInt32(rawData[i + 2]) - 48) * 100 +
                      (Convert.ToInt32(rawData[i + 3]) - 48) * 10 +
                      (Convert.ToInt32(rawData[i + 4]) - 48);
                  // The three digits are taken modulo 256, so ~d300 yields 44 instead of being
                  // rejected.
                  processedData[j++] = (char)(p % 256);
                  i += 5;
                  f = true;
                }
              }
            }
          }
        }
        if (!f)
        {
          processedData[j++] = (char)thisChar;
          i++;
        }
      }
      // processedData is written at j ≤ i, so output never outruns input. The new length replaces
      // dataLength, and callers restore it afterwards.
      dataLength = j;
    }

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReedSolomonEncode(int[] data, int dataOffset, int eccWords, 
			int logSize, int poly)
    {
      // Builds the field tables, multiplies out the generator and runs a shift-register division
      // over data[0..dataOffset-1], leaving eccWords check words from data[dataOffset] onward.
      // data needs at least dataOffset + eccWords + 1 elements, because one extra slot is zeroed
      // and read.
      int[] aLogTab = new int[logSize];
      int[] LogTab = new int[logSize];
      int[] gen;

      aLogTab[0] = 1 - logSize;
      LogTab[0] = 1;

      int i;
      for (i = 1; i < logSize; i++)
      {
        // LogTab holds successive powers of 2, XORing in poly whenever a value reaches logSize;
        // for logSize 16 and poly 19 the sequence starts 1, 2, 4, 8, 3, 6, 12, 11. aLogTab maps
        // each value back to its exponent, and GfMultiply receives the two tables in that order.
        LogTab[i] = LogTab[i - 1] << 1;
        if (LogTab[i] >= logSize)
          LogTab[i] ^= poly;
        aLogTab[LogTab[i]] = i;
      }

      gen = new int[eccWords + 1];

      for (i = 1; i <= eccWords; i++)
        gen[i] = 0;

      gen[0] = 1;
      // Each pass multiplies the generator by one more factor, with root LogTab[i] for i from 1 to
      // eccWords. Coefficients are updated from the top down, so each one uses its lower neighbour
      // from the previous pass.
      for (i = 1; i <= eccWords; i++)
      {
        gen[i] = gen[i - 1];
        for (int j = (i-1); j >= 1; j--)
        {
          gen[j] = gen[j - 1] ^ GfMultiply(gen[j], LogTab[i], aLogTab, 
						LogTab, logSize);
        }
        gen[0] = GfMultiply(gen[0], LogTab[i], aLogTab, LogTab, logSize);
      }

      // Clears the check area plus one slot past it; the register shift reads that slot as zero.
      for (i = dataOffset; i <= (dataOffset + eccWords); i++)
        data[i] = 0;

      for (int b = 0; b < dataOffset; b++)
      {
        // The feedback is the incoming data word XOR the leading register word. The register then
        // shifts one place toward dataOffset, and each position adds fb times its generator
        // coefficient.
        int fb = data[dataOffset] ^ data[b];

        for (int i1 = 0; i1 < eccWords; i1++)
        {
          data[dataOffset + i1] = data[(dataOffset + i1 + 1)] ^ 
						GfMultiply(fb, gen[eccWords - i1 - 1], aLogTab, 
						LogTab, logSize);
        }
      }
    }

    /// <summary>Draws the barcode using a Graphics canvas and drawing starting
    /// position</summary>
    /// <param name="g">A Graphics canvas for the barcode to be drawn on</param>
    /// <param name="p">A Point representing the starting draw position</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RenderAt(Graphics g, Point p)
    {
			// Unlike Draw, this neither rotates nor resizes the item. Exceptions from DrawSymbol
			// are swallowed, so a failed symbol simply does not appear.
			originX = (short)p.X;
      originY = (short)p.Y;

      graphics = g;

      try
      {
        DrawSymbol();
      }
      catch (Exception)
      {
        // Do nothing here
      }
      finally
      {
        GC.Collect();
      }
    }
    /// <summary>
    /// <para>Sets the size of the background area that is filled before drawing</para>
    /// </summary>
    /// <param name="width">Width of the background area</param>
    /// <param name="height">Height of the background area</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetFillSize(int width, int height)
    {
      // DrawSymbol fills a rectangle of this size at the origin with the background color before
      // painting modules; the default 0 by 0 fills nothing.
      fillHeight = (short)height;
      fillWidth = (short)width;
    }
    /// <summary>
    /// <para>Sets the barcodes structured append capability</para>
    /// </summary>
    /// <remarks>Totals must be at least 2, Index must be at least 1, Index must be
    /// less than or equal to Total</remarks>
    /// <param name="Override">True to use structured append</param>
    /// <param name="Index">Current image Index (1...Total)</param>
    /// <param name="Total">Maximum images per set (2...26)</param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetStructuredAppend(bool Override, int Index, int Total)
    {
      // A total outside 2 to 26, or an index outside 1 to total, turns the feature off, so Index 3
      // with Total 2 is rejected. 26 is the largest total whose letter, counted from 'A', stays
      // within 'Z'.
      structuredAppend = Override;

      if ((Total < 2) || (Total > 26))
      {
        structuredAppend = false;
        return;
      }
      if ((Index < 1) || (Index > Total))
      {
        structuredAppend = false;
        return;
      }

      appendIndex = (short)Index;
      appendTotal = (short)Total;
    }

    #endregion

    #region AztecOther

    #region Public Methods
    /// <summary>
    /// DrawSymbol builds its dark-module brush from this color on each draw, so a change shows on
    /// the next draw.
    /// </summary>
    public Color BarColor
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
			{
				return barColor;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
			{
				barColor = value;
			}
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // These key names must match the ones read by the deserialization constructor below.
      info.AddValue("TextValue", this.TextValue);
      info.AddValue("Orientation", this.Orientation);
      info.AddValue("SizeIndex", SizeIndex);
      info.AddValue("ModuleSize", this.ModuleSize);
      info.AddValue("EncodingType", Mode);
      info.AddValue("CorrectionLevel", this.CorrectionLevel);
			info.AddValue("CopyToPrinter", CopyToPrinter);
			info.AddValue("Locked", Locked);
			info.AddValue("BoundsRectangle", ItemRectangle);
			info.AddValue("TypeName", TypeName);
    }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AztecBarcode(SerializationInfo info, StreamingContext context)
		{
			// Properties are restored through their setters, so an out-of-range CorrectionLevel is
			// reset to 23 again. Fields that are not saved keep their declared defaults.
			this.TextValue = (List<ValueTextEntity>)info.GetValue("TextValue", typeof(List<ValueTextEntity>));
			this.Orientation = (enumOrientation)info.GetValue("Orientation", typeof(enumOrientation));
			this.SizeIndex = info.GetInt32("SizeIndex");
			this.ModuleSize = info.GetSingle("ModuleSize");
			this.CorrectionLevel = info.GetInt32("CorrectionLevel");
			Mode = (AztecMode)info.GetValue("EncodingType", typeof(AztecMode));
			CopyToPrinter = info.GetBoolean("CopyToPrinter");
			Locked = info.GetBoolean("Locked");
			ItemRectangle = (RectangleF)info.GetValue("BoundsRectangle", typeof(RectangleF));
			TypeName = (ObjectType)info.GetValue("TypeName", typeof(ObjectType));
		}

    #endregion

    #endregion

    #region Tables
    /// <summary>
    /// In characterTable, the row index equals the column-0 code, and columns 1 to 3 are -1 in rows
    /// 0 and 28 to 31, so data bytes never produce the codes EncodeText writes for switching. In
    /// formatTable, Encode uses column 5 as the capacity in bits, which equals column 3's codeword
    /// count times column 4's width (row 3: 48 × 6 = 288). Columns 1 and 2 size the matrix.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static AztecBarcode()
    {
      // code, upper, lower, mixed, punctuation, digit
      characterTable = new int[,]{
				{0, -1, -1, -1, -1, -1},
				{1, 32, 32, 32, 13, 32},
				{2, 65, 97, 1, 3338, 48},
				{3, 66, 98, 2, 11808, 49},
				{4, 67, 99, 3, 11296, 50},
				{5, 68, 100, 4, 14880, 51},
				{6, 69, 101, 5, 33, 52},
				{7, 70, 102, 6, 34, 53},
				{8, 71, 103, 7, 35, 54},
				{9, 72, 104, 8, 36, 55},
				{10, 73, 105, 9, 37, 56},
				{11, 74, 106, 10, 38, 57},
				{12, 75, 107, 11, 39, 44},
				{13, 76, 108, 12, 40, 46},
				{14, 77, 109, 13, 41, -1},
				{15, 78, 110, 27, 42, -1},
				{16, 79, 111, 28, 43, -1},
				{17, 80, 112, 29, 44, -1},
				{18, 81, 113, 30, 45, -1},
				{19, 82, 114, 31, 46, -1},
				{20, 83, 115, 64, 47, -1},
				{21, 84, 116, 92, 58, -1},
				{22, 85, 117, 94, 59, -1},
				{23, 86, 118, 95, 60, -1},
				{24, 87, 119, 96, 61, -1},
				{25, 88, 120, 124, 62, -1},
				{26, 89, 121, 126, 63, -1},
				{27, 90, 122, 127, 91, -1},
				{28, -1, -1, -1, 93, -1},
				{29, -1, -1, -1, 123, -1},
				{30, -1, -1, -1, 125, -1},
				{31, -1, -1, -1, -1, -1}
			};

      // see ISO/IEC 24778:2008(E) 11.3.2
      formatTable = new int[,]{
				//size	  data matrix		 data words   bits in	Total Data Cap.	   Codeword	
				//index		width	height		height Width   layer	 codewords	codewords  bits 100% error
				{1,	15, 15, 17, 6,	102, 13, 12, 6},	//0
				{1,	19, 19, 21, 6,	126, 18, 15, 8},	//1
				{2,	19, 19, 40,	6,	240, 40, 33, 19},	//2
				{2,	23,	23,	48, 6,	288, 49, 40, 24},	//3
				{3,	23,	23,	51, 8,	408, 70, 57, 33},	//4
				{3,	27,	27,	60, 8,	480, 84, 68, 40},	//5
				{4,	27,	27,	76, 8,	608, 110, 89, 53},	//6
				{4,	31,	31,	88, 8,	704, 128, 104, 62},	//7
				{5,	37,	37,	120, 8,	960, 178, 144, 87},	//8
				{6,	41,	41,	156, 8,	1248, 232, 187, 114},	//9
				{7,	45,	45,	196, 8,	1568, 294, 236, 145},	//10
				{8,	49,	49,	240, 8,	1920, 362, 291, 179},	//11
				{9,	53,	53,	230, 10, 2300, 433, 348, 214},	//12
				{10, 57, 57,	272, 10, 2720, 516, 414, 256},	//13
				{11, 61, 61,	316, 10, 3160, 601, 482, 298},	//14
				{12, 67, 67,	364, 10, 3640, 691, 554, 343},	//15
				{13, 71, 71,	416, 10, 4160, 793, 636, 394},	//16
				{14, 75, 75,	470, 10, 4700, 896, 718, 446},	//17
				{15, 79, 79,	528, 10, 5280, 1008, 808, 502}, //18
				{16, 83, 83,	588, 10, 5880, 1123, 900, 559}, //19
				{17, 87, 87,	652, 10, 6520, 1246, 998, 621}, //20
				{18, 91, 91,	720, 10, 7200, 1378, 1104, 687}, //21
				{19, 95, 95,	790, 10, 7900, 1511, 1210, 753}, //22
				{20, 101, 101, 864, 10,	8640, 1653, 1324, 824}, //23
				{21, 105, 105, 940, 10,	9400, 1801, 1442, 898}, //24
				{22, 109, 109, 1020, 10, 10200, 1956, 1566, 976},  //25
				{23, 113, 113, 920, 12, 11040, 2116, 1694, 1056},  //26
				{24, 117, 117, 992, 12, 11904, 2281, 1826, 1138},  //27
				{25, 121, 121, 1066, 12, 12792, 2452, 1963, 1224}, //28
				{26, 125, 125, 1144, 12, 13728, 2632, 2107, 1314}, //29
				{27, 131, 131, 1224, 12, 14688, 2818, 2256, 1407}, //30
				{28, 135, 135, 1306, 12, 15672, 3007, 2407, 1501}, //31
				{29, 139, 139, 1392, 12, 16704, 3205, 2565, 1600}, //32
				{30, 143, 143, 1480, 12, 17760, 3409, 2728, 1702}, //33
				{31, 147, 147, 1570, 12, 18840, 3616, 2894, 1806}, //34
				{32, 151, 151, 1664, 12, 19968, 3832, 3067, 1914}  //35
			};
    }

    #endregion

  }
}
