/*
 * Provides static helpers for license handling, label text and input checks: DES encryption with
 * one shared IV, storage of license records in the registry and in a file, license validation,
 * text formatting, serial-number generation, barcode input checks, a shell file association and a
 * printer list. License data goes from SaveTrialLicense or SaveLicenseKey, which encrypt a
 * formatted record and write it to both HKLM and a file under the application folder, to
 * ValidateStoredLicense, which reads that file back and decrypts it with the same key derivation.
 * Label text is assembled by BuildLabelText, which calls BuildSerialNo, and that method keeps
 * per-name step counters in a static dictionary for the life of the process. The static
 * constructor initializes the string table that supplies the patterns, paths and names used
 * throughout.
 */
namespace Code128Support
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.IO;
	using System.Security.Cryptography;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Web.Security;
	using System.Drawing.Printing;
	using System.Data;
	using System.Management;
	using System.ComponentModel;
	using System.Text.RegularExpressions;
	using VelveTo;

	internal partial class LicenseHelper
	{
		/// <summary>
		/// IV shared by every DES encrypt and decrypt call here; it is set once in the static
		/// constructor and is eight bytes, the DES block size.
		/// </summary>
		private static byte[] DesIv;

		/// <summary>
		/// Eight-character DES key that ValidateLicense derives from the user's key; it is kept
		/// after validation, even when decryption then fails.
		/// </summary>
		public static string LicenseKey;

		/// <summary>
		/// Maps a serial-number name to the last row count for which that serial number was
		/// advanced, so repeated calls for the same row reuse one value; it is never cleared here.
		/// </summary>
		private static Dictionary<string, int> SerialNoCounters;

		/// <summary>
		/// Win32 shell notification, used after registry association changes so the shell picks
		/// them up.
		/// </summary>
		[DllImport("shell32.dll", EntryPoint = "SHChangeNotify")]
		private static extern void SHChangeNotify(ShellChangeEvent eventId, ShellChangeFlags flags, IntPtr item1, IntPtr item2);

		/// <summary>
		/// Encrypts with DES, taking the key from the text itself: characters 4 to 11 of
		/// sourceString become the eight key bytes, and the result is Base64.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptText(string sourceString)
		{
            try
            {
                // Substring(4, 8) needs at least 12 characters; shorter input throws and the catch
                // returns the text unchanged. Non-ASCII characters here also fail, because the
                // UTF-8 key would then not be eight bytes long.
                string key = sourceString.Substring(4, 8);
                byte[] DESKey = Encoding.UTF8.GetBytes(key.Substring(0, 8));
                byte[] DESIV = DesIv;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(sourceString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream rs = new CryptoStream(mStream, cryptoProvider.CreateEncryptor(DESKey, DESIV), CryptoStreamMode.Write);
                rs.Write(inputByteArray, 0, inputByteArray.Length);
                rs.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());

            }
            catch
            {
                // Any failure returns the plain input, so callers can't tell failure from success
                // except by the shape of the result.
                return sourceString;
            }

		}

		/// <summary>
		/// DES-encrypts sourceString with the caller's key and the shared IV and returns Base64.
		/// Like EncryptText, it returns the input unchanged on any error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptWithKey(string sourceString, string key)
		{
            try
            {

                // DES needs an 8-byte key, so key must encode to exactly eight UTF-8 bytes; any
                // other length throws inside the try and the plain text comes back.
                byte[] DESKey = Encoding.UTF8.GetBytes(key);
                byte[] DESIV = DesIv;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(sourceString);
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream rs = new CryptoStream(mStream, cryptoProvider.CreateEncryptor(DESKey, DESIV), CryptoStreamMode.Write);
                rs.Write(inputByteArray, 0, inputByteArray.Length);
                rs.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());

            }
            catch
            {
                return sourceString;
            }

		}

		/// <summary>
		/// Reverses EncryptWithKey: Base64-decodes, DES-decrypts with the same key rules and IV,
		/// and reads the bytes back as UTF-8. It has no catch, so bad Base64, a key of the wrong
		/// length or a padding error after a wrong key all throw to the caller; ValidateLicense
		/// depends on that.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptWithKey(string EncString, string key)
		{
			byte[] desKey = Encoding.UTF8.GetBytes(key);
			byte[] desIV = DesIv;
			byte[] bytInput = Convert.FromBase64String(EncString);
			DESCryptoServiceProvider oDESCrypto = new DESCryptoServiceProvider();
			using (MemoryStream ioMemory = new MemoryStream()) {
				using (CryptoStream ioCryptoStream = new CryptoStream(ioMemory, oDESCrypto.CreateDecryptor(desKey, desIV), CryptoStreamMode.Write)) {
					ioCryptoStream.Write(bytInput, 0, bytInput.Length);
					ioCryptoStream.FlushFinalBlock();
				}
				// Disposing the crypto stream also closes ioMemory, but MemoryStream.ToArray still
				// returns the buffer of a closed stream.
				return Encoding.UTF8.GetString(ioMemory.ToArray());
			}
			}

		/// <summary>
		/// Hashes with FormsAuthentication using the algorithm name taken from the string table;
		/// the result is a hex string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string HashPassword(string password)
		{
            return FormsAuthentication.HashPasswordForStoringInConfigFile(password, Resources2.StringTable.GetString(5930));
		}

		/// <summary>
		/// Runs a WMI query from the string table, reads one property of the first object returned
		/// and hashes that value the same way as HashPassword. Every exception is swallowed, and
		/// the default string from the table is returned instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMachineHash()
		{
            string text = Resources2.StringTable.GetString(5940);
			try {
                SelectQuery query = new SelectQuery(Resources2.StringTable.GetString(5958));
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
                var enumerator = searcher.Get().GetEnumerator();
				enumerator.MoveNext();
                ManagementBaseObject objectMgt = enumerator.Current;
                // If the property is read but hashing then throws, text already holds the raw,
                // unhashed property value and that is returned.
                text = objectMgt.GetPropertyValue(Resources2.StringTable.GetString(6020)).ToString();
                text = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(text, Resources2.StringTable.GetString(5930));
			} catch {
			}
			return text;
		}

		/// <summary>
		/// Writes a string value under rKey\regPath, creating the key if it can't be opened for
		/// writing. All errors, such as no write rights to HKLM, are swallowed, so the caller gets
		/// no sign of failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetRegistryValue(string regPath, RegistryKey rKey, string regName, string regValue)
		{
			try {
				RegistryKey g1 = rKey.OpenSubKey(regPath, true);
				if (g1 == null) {
					g1 = rKey.CreateSubKey(regPath);
				}
				g1.SetValue(regName, regValue);
				g1.Flush();
				g1.Close();
			} catch {

			}
		}

		/// <summary>
		/// Opens the key with write access, so a key that exists but can't be opened writable
		/// counts as missing; any exception also gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RegistryValueExists(string regPath, RegistryKey rKey, string regName)
		{
			bool result = true;
			try
			{
				RegistryKey g1 = rKey.OpenSubKey(regPath, true);
				if (g1 == null || g1.GetValue(regName) == null) {
					result = false;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads a value as a string. A missing key, a missing value (GetValue gives null) and any
		/// exception all give string.Empty; values of other kinds are returned through ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetRegistryValue(string regPath, RegistryKey rKey, string regName)
		{
			object obj = string.Empty;
			try
			{
				RegistryKey g1 = rKey.OpenSubKey(regPath);
				if (g1 != null)
				{
					obj = g1.GetValue(regName);
				}
			}
			catch
			{
			}
            if (obj != null)
            {
                return obj.ToString();
            }
			return string.Empty;
		}

		/// <summary>
		/// Stores an encrypted record built from the company name, a time 90 days from now and the
		/// current time, encrypted with insertEntyKey as given. The key is not normalized to eight
		/// characters, so a key of another length leaves the record unencrypted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveTrialLicense(string insertEntyKey)
		{
            string text;
            // An existing registry record is reused rather than rebuilt, so the times written on
            // the first call are kept; the file is then rewritten from that stored copy.
            if (RegistryValueExists(Resources2.StringTable.GetString(6048), Registry.LocalMachine, Resources2.StringTable.GetString(6088))) {
                text = GetRegistryValue(Resources2.StringTable.GetString(6048), Registry.LocalMachine, Resources2.StringTable.GetString(6088));
            } else {
                text = EncryptWithKey(string.Format(Resources2.StringTable.GetString(6106), LabelPrinting5.StringTables.UiText.Company_Name, DateTime.Now.AddDays(90.0), DateTime.Now), insertEntyKey);
                SetRegistryValue(Resources2.StringTable.GetString(6048), Registry.LocalMachine, Resources2.StringTable.GetString(6088), text);
            }
            // FileMode.Create overwrites the file, which ReadLicenseFile later opens at the same
            // path.
            using (FileStream fs = new FileStream(SystemConfig.AppBaseFolder + Resources2.StringTable.GetString(6136), FileMode.Create)) {
                using (StreamWriter sw = new StreamWriter(fs)) {
                    sw.Write(text);
                }
                
            }
		}

		/// <summary>
		/// Writes a record of the current edition number, company, a time 90 days from now and the
		/// current time to both HKLM and the license file, always replacing any earlier registry
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveLicenseKey(string insertEntyKey)
		{
			// Uses the same normalization as ValidateLicense, so the key derived here matches the
			// one used to decrypt. Example: "12345" becomes "0000000000012345"; a 20-character key
			// keeps only its first 16 characters.
			if (insertEntyKey.Length < 16) {
				insertEntyKey = insertEntyKey.PadLeft(16, '0');
			} else if (insertEntyKey.Length > 16) {
				insertEntyKey = insertEntyKey.Substring(0, 16);
			}
			// Substring(8) takes the last eight of the 16 characters ("00012345" in the example
			// above), which gives DES its 8-byte key.
			string text = EncryptWithKey(string.Format(Resources2.StringTable.GetString(6166), (int)Licensing.LicenseManager.Edition,
				Licensing.LicenseManager.Commpany, DateTime.Now.AddDays(90.0), DateTime.Now),
                insertEntyKey.Substring(8));
            SetRegistryValue(Resources2.StringTable.GetString(6048), Registry.LocalMachine, Resources2.StringTable.GetString(6088), text);
            using (FileStream fs = new FileStream(SystemConfig.AppBaseFolder + Resources2.StringTable.GetString(6136), FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.Write(text);
                }

            }
        }

		/// <summary>
		/// ReadLicenseFile runs before ValidateLicense enters its try block, so a missing or
		/// unreadable file throws to the caller instead of setting trial mode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal static void ValidateStoredLicense(string key)
		{
			ValidateLicense(key, ReadLicenseFile());
		}

		/// <summary>
		/// Decrypts data with the last eight characters of the normalized key and passes the
		/// '|'-separated fields on to be applied. Any exception, from a null key, a failed
		/// decryption or the apply step, switches the program to an expired trial.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ValidateLicense(string key, string data)
		{
			try
			{
				if (key.Length < 16)
				{
					key = key.PadLeft(16, '0');
				}
				else if (key.Length > 16)
				{
					key = key.Substring(0, 16);
				}
				// Stored in the static field before decryption, so it stays set even when the
				// steps after it throw.
				LicenseKey = key.Substring(8);
                string text = DecryptWithKey(data, LicenseKey);
				// Text with no '|' decrypts without error but is skipped silently: nothing is
				// applied and the trial flags are not set.
				if (text.Split('|').Length >= 2)
				{
					LicenseStorage.LicenseKeyStore.ApplyLicense(text.Split('|'));
				}
			}
			catch (Exception)
			{
                // These three flags are the only failure result; callers learn of an invalid
                // license through them, not through an exception.
                Licensing.LicenseManager.Edition = ProductEdition.Trial;
                Licensing.LicenseManager.IsExpire = true;
				SystemConfig.Expire = true;
			}
		}

		/// <summary>
		/// Reads the whole license file written by the save methods. FileMode.Open throws if the
		/// file is missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadLicenseFile()
		{
            using (FileStream fs = File.Open(SystemConfig.AppBaseFolder + Resources2.StringTable.GetString(6136), FileMode.Open))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    return sr.ReadToEnd();
                }
            }
		}

		/// <summary>
		/// Applies a mask to value. In the mask, '?' keeps a value character, '*' keeps its place
		/// but drops the character, and any other character is inserted as a literal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatString(string value, string format)
		{
			// An empty mask, or one with neither of the two marker strings from the table, is
			// simply appended to the value as a suffix.
			if (format.Length == 0 || (!format.Contains(Resources2.StringTable.GetString(6200)) && !format.Contains(Resources2.StringTable.GetString(6206))))
			{
				return value + format;
			}
			string text = value;
			// Literals are inserted at their own mask position, and text grows as they go in, so
			// later mask positions line up with the final string. Example: value "12345" with mask
			// "??-?*?" inserts '-' at index 2, which gives "12-345".
			for (int i = 0; i < format.Length; i++)
			{
				if (format[i] != '?' && format[i] != '*' && i < text.Length)
				{
					text = text.Insert(i, format[i].ToString());
				}
				else if (format[i] != '?' && format[i] != '*')
				{
					text += format[i].ToString();
				}
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Drops the character at each position where the mask has '*'; positions beyond the
			// mask are kept. Continuing the example, index 4 ('4') is dropped, so the result is
			// "12-35".
			for (int j = 0; j < text.Length; j++)
			{
				if (j >= format.Length || format[j] != '*')
				{
					stringBuilder.Append(text[j]);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Formats value by format.FormatType. Null or empty input always gives an empty string,
		/// and so does a format type the switch does not list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FormatTextEntry(string value, FormatEntity format)
		{
			string result = string.Empty;
            if (string.IsNullOrEmpty(value))
            {
                return result;
            }
			switch (format.FormatType)
			{
			case TextFormatType.None:
				result = value;
				break;
			case TextFormatType.Text:
				if (format.FormatString.Length > 0)
				{
					result = FormatString(value, format.FormatString);
				}
				else
				{
					result = value;
				}
				break;
			case TextFormatType.Numeric:
				try
				{
					// Parses with the current culture. If parsing fails the raw value is kept, but
					// the prefix and unit are still added.
					result = decimal.Parse(value).ToString(format.NumberFormatString);
				}
				catch
				{
					result = value;
				}
				result = format.Prefix + result + format.UnitString;
				break;
			}
			return result;
		}

		/// <summary>
		/// Splits value with the pattern from the table and drops empty pieces, such as those next
		/// to leading, trailing or repeated separators.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<string> SplitByPattern(string value)
		{
			Regex regex = new Regex(Resources2.StringTable.GetString(6212));
			List<string> list = new List<string>();
			string[] array = regex.Split(value);
			foreach (string item in array)
			{
                if (!string.IsNullOrEmpty(item))
                {
                    list.Add(item);
                }
			}
			return list;
		}

		/// <summary>
		/// Shifts each ASCII byte: odd positions go down by one and even positions go up by four
		/// (minus one, then plus five). Example: "AB" becomes "EA". The byte cast wraps around, and
		/// non-ASCII characters are first turned into '?' by the ASCII encoder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ShiftCharacters(string value)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(value);
			for (int i = 0; i < bytes.Length; i++)
			{
                bytes[i] = (byte)(bytes[i] - 1);
				if (i % 2 == 0)
				{
					bytes[i] = (byte)(bytes[i] + 5);
				}
			}
			return Encoding.ASCII.GetString(bytes);
		}

		/// <summary>
		/// Checks sourceStr against the pattern for its barcode group and shows a warning dialog
		/// with that group's message when the check fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ValidateBarcode(string sourceStr, BarcodeType bcType)
		{
			bool result = false;
			string text = string.Empty;
			Regex regex;
			switch (bcType)
			{
			case BarcodeType.Code_2_5_interleaved:
			case BarcodeType.Code128C:
			case BarcodeType.CodeEAN128C:
			case BarcodeType.CodeEAN8:
			case BarcodeType.CodeEAN13:
			case BarcodeType.CodeUPC_A:
			case BarcodeType.CodeUPC_E0:
			case BarcodeType.CodeUPC_E1:
			case BarcodeType.Code_ITF14:
			case BarcodeType.Code_DUN14:
				regex = new Regex(Resources2.StringTable.GetString(6336));
                result = regex.IsMatch(sourceStr);
                if (!result)
                {
                    text = LabelPrinting5.StringTables.MessageText.Number_Regex;
                }
				break;
			case BarcodeType.Code39:
                regex = new Regex(Resources2.StringTable.GetString(6356));
                result = regex.IsMatch(sourceStr);
                if (!result)
                {
                    text = LabelPrinting5.StringTables.MessageText.Code39_Regex;
                }
                break;
			case BarcodeType.Code39Extended:
                regex = new Regex(Resources2.StringTable.GetString(6398));
                result = regex.IsMatch(sourceStr);
                if (!result)
                {
                    text = LabelPrinting5.StringTables.MessageText.Code39E_Regex;
                }
                break;
			case BarcodeType.Code128A:
			case BarcodeType.CodeEAN128A:
                regex = new Regex(Resources2.StringTable.GetString(6446));
                result = regex.IsMatch(sourceStr);
                if (!result)
                {
                    text = LabelPrinting5.StringTables.MessageText.Code128A_Regex;
                }
                break;
			case BarcodeType.Code128Auto:
			case BarcodeType.Code128B:
			case BarcodeType.CodeEAN128Auto:
			case BarcodeType.CodeEAN128B:
			case BarcodeType.Code93:
                regex = new Regex(Resources2.StringTable.GetString(6530));
                result = regex.IsMatch(sourceStr);
                if (!result)
                {
                    text = LabelPrinting5.StringTables.MessageText.Code128B_Regex;
                }
                break;
			case BarcodeType.CodeCodabar:
                regex = new Regex(Resources2.StringTable.GetString(6630));
                result = regex.IsMatch(sourceStr);
                if (!result)
                {
                    text = LabelPrinting5.StringTables.MessageText.CodeBar_Regex;
                }
                break;
			}
			// A barcode type not listed above leaves result false and text empty, so the warning
			// is shown with an empty message and false is returned.
			if (!result)
			{
                Dialogs.MessageDialog.ShowMessage(text, MessageType.Warning);
			}
			return result;
		}

		/// <summary>
		/// Uses the same pattern as the numeric barcode group, without showing any dialog.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsNumeric(string sourceStr)
		{
            string pattern = Resources2.StringTable.GetString(6336);
            Regex regex = new Regex(pattern);
            return regex.IsMatch(sourceStr);
		}

		/// <summary>
		/// Returns the serial-number text for one row, stepped by StepValue up or down from
		/// NowValue. Going past EndValue throws ELabelException with StopNoErrorInfo.
		/// BuildLabelText passes the row index as count and its isView flag as isAccumulate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildSerialNo(SerialNoEntity snoEntity, bool isAccumulate, int count)
		{
            int endValue = snoEntity.EndValue;
            int stepValue = snoEntity.StepValue;
            ValueChangeType valueChangeType = (snoEntity.IsUp ? ValueChangeType.ValueUp : ValueChangeType.ValueDown);
            NumericType serialNoType = snoEntity.SerialNoType;
            string customString = snoEntity.CustomString;
			int val;
			// Stepping happens only when count is above zero and the counter for this name doesn't
			// already equal count, so row 0 and repeat calls for the same row return NowValue
			// unchanged.
			if (count > 0 && !(isAccumulate && SerialNoCounters.TryGetValue(snoEntity.Name, out int counter) && counter == count))
			{
				switch (valueChangeType)
				{
				case ValueChangeType.ValueUp:
                    val = snoEntity.NowValue + stepValue;
                    if (val > endValue)
                    {
                        ELabelException eLabelException = new ELabelException(LabelPrinting5.StringTables.MessageText.SerialNo_Value_End);
                        eLabelException.ErrorOperation = ExceptionOperation.StopNoErrorInfo;
                        throw eLabelException;
                    }
					break;
				case ValueChangeType.ValueDown:
                    val = snoEntity.NowValue - stepValue;
                    if (val < endValue)
                    {
                        ELabelException eLabelException2 = new ELabelException(LabelPrinting5.StringTables.MessageText.SerialNo_Value_End);
                        eLabelException2.ErrorOperation = ExceptionOperation.StopNoErrorInfo;
                        throw eLabelException2;
                    }
					break;
				default:
                    val = snoEntity.NowValue;
					break;
				}
			}
			else
			{
                val = snoEntity.NowValue;
			}
			if (isAccumulate)
			{
                if (!SerialNoCounters.ContainsKey(snoEntity.Name))
                {
                    // The counter starts at -2, which no row index can match, so the first call
                    // for a name always commits.
                    SerialNoCounters.Add(snoEntity.Name, -2);
                }
                // NowValue is committed only once per new count. Example: NowValue 10, step 2,
                // counting up: count 0 gives 10, count 1 gives 12, count 1 again gives 12, count 2
                // gives 14. Without isAccumulate, NowValue never changes, so every count above
                // zero gives 12.
                if (SerialNoCounters[snoEntity.Name] != count)
                {
                    SerialNoCounters[snoEntity.Name] = count;
                    snoEntity.NowValue = val;
                }
			}
			string text = string.Empty;
			switch (serialNoType)
			{
			case NumericType.Dec:
				text = val.ToString();
				break;
			case NumericType.Hex:
                text = val.ToString(Resources2.StringTable.GetString(6664));
				break;
			case NumericType.Twenty_Six:
                text = ToCustomBase(Resources2.StringTable.GetString(6670), val);
				break;
			case NumericType.Thirty_Six:
                text = ToCustomBase(Resources2.StringTable.GetString(6726), val);
				break;
			case NumericType.Customer:
                text = ToCustomBase(customString, val);
				break;
			}
			string text2 = snoEntity.StartText;
			string text3 = snoEntity.EndText;
			// Trim removes whitespace, so when PadChar is a space the padding is taken off again.
			return text2 + text.PadLeft(snoEntity.NumericLength, snoEntity.PadChar).Trim() + text3;
		}

		/// <summary>
		/// Converts iNumber to the base given by the length of chars, using chars as digits and
		/// building the string from the lowest digit up. Example with "0123456789": 345 gives "5",
		/// then "45", then "345". An empty alphabet fails: zero fails at chars[0] and any other
		/// number divides by zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ToCustomBase(string chars, int iNumber)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int length = chars.Length;
			int num = iNumber;
			if (num == 0)
			{
				return chars[0].ToString();
			}
			// When iNumber equals the base, this gives chars[1] followed by chars[0], for example
			// "10"; that is the same result the loop below produces.
			if (num == length)
			{
				string text = (num / length).ToString();
				return chars[int.Parse(text.Substring(0, 1))].ToString().PadRight(text.Length + 1, chars[0]);
			}
			// The num % length == 0 branch inserts chars[0], which is the same as chars[num %
			// length].
			while (num != 0)
			{
				if (num % length == 0)
				{
					stringBuilder.Insert(0, chars[0]);
				}
				else
				{
					stringBuilder.Insert(0, chars[num % length]);
				}
				num /= length;
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Concatenates every entry of valueList into one string, taking serial numbers from
		/// serialNoList and cells from dataSource at rowIndex. An empty list gives an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string BuildLabelText(List<ValueTextEntity> valueList, Dictionary<string, SerialNoEntity> serialNoList, DataTable dataSource, int rowIndex, bool isView, bool showDataSourceName = false)
		{
			string result = string.Empty;
			if (valueList.Count > 0)
			{
				foreach (ValueTextEntity value2 in valueList)
				{
					switch (value2.TextType)
					{
					case ValueTextType.Text:
						result += value2.TextValue;
						break;
					case ValueTextType.SerialNo:
						if (serialNoList.ContainsKey(value2.SerialNoName))
						{
							// Only names found in serialNoList produce text; with isView set, the
							// serial number's NowValue is advanced and stored.
							result += BuildSerialNo(serialNoList[value2.SerialNoName], isView, rowIndex);
						}
						break;
					case ValueTextType.DataSource:
                        if (ResourceHelpers.ResourceLoader.HasRows(dataSource))
                        {
                            if (dataSource.Columns.Contains(value2.DataSourceName) && rowIndex < dataSource.Rows.Count)
                            {
                                result += dataSource.Rows[rowIndex][value2.DataSourceName].ToString();
                            }
                            // This tests the whole string built so far, not just this cell, so the
                            // placeholders below appear only when nothing came before.
                            if (string.IsNullOrEmpty(result))
                            {
                                if (showDataSourceName && !isView)
                                {
                                    result = Resources2.StringTable.GetString(6802) + value2.DataSourceName;
                                }
                                else if (showDataSourceName)
                                {
                                    result = "";
                                }
                                else
                                {
                                    result = Resources2.StringTable.GetString(6814);
                                }
                            }
                        }
                        else if (showDataSourceName && !isView)
                        {
                            // These two branches assign rather than append, so any text built from
                            // earlier entries is replaced.
                            result = Resources2.StringTable.GetString(6802) + value2.DataSourceName;
                        }
                        else if (showDataSourceName)
                        {
                            result = "";
                        }
                        else
                        {
                            result += Resources2.StringTable.GetString(6830);
                        }
						break;
					case ValueTextType.DateTime:
						result += DateTime.Now.ToString(value2.DateTimeFormat);
						break;
					case ValueTextType.Program:
						{
							// The first piece names a column. When the data source has no rows,
							// the second piece, if present, is used as the text.
							string[] array = Regex.Split(value2.TextValue, Resources2.StringTable.GetString(6846), RegexOptions.IgnoreCase);
                            if (ResourceHelpers.ResourceLoader.HasRows(dataSource))
                            {
                                if (dataSource.Columns.Contains(array[0]))
                                {
                                    if (rowIndex < dataSource.Rows.Count && dataSource.Columns.Contains(array[0]))
                                    {
                                        result += dataSource.Rows[rowIndex][array[0]].ToString();
                                    }
                                }
                                else
                                {
                                    // A missing column stops the run with ELabelException instead
                                    // of leaving a blank.
                                    ELabelException eLabelException = new ELabelException(string.Format(LabelPrinting5.StringTables.MessageText.Columns_NotExist, array[0]));
                                    eLabelException.ErrorOperation = ExceptionOperation.Stop;
                                    throw eLabelException;
                                }
                            }
                            else if (array.Length > 1)
                            {
                                result += array[1];
                            }
                            else
                            {
                                result += Resources2.StringTable.GetString(6830);
                            }
							break;
						}
					}
				}
			}
            return result;
		}

		/// <summary>
		/// Does nothing; the refresh command calls it before it redraws the value tree.
		/// </summary>
		public static void DoNothing()
		{
		}

		/// <summary>
		/// Creates a shell file association under HKEY_CLASSES_ROOT once, only when the first key
		/// is missing, and swallows every error, such as missing rights.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterShellVerb()
		{
			try
			{
				RegistryKey registryKey = Registry.ClassesRoot;
				RegistryKey registryKey2 = registryKey.OpenSubKey(Resources2.StringTable.GetString(6856));
				if (registryKey2 == null)
				{
					registryKey2 = registryKey.CreateSubKey(Resources2.StringTable.GetString(6856));
                    // The default value of the first key is the same string used as the name of
                    // the key opened next, which links the two keys.
                    registryKey2.SetValue("", Resources2.StringTable.GetString(5940));
					registryKey2.Flush();
					registryKey2.Close();
                    string text = Resources2.StringTable.GetString(6870);
					RegistryKey registryKey3 = registryKey.OpenSubKey(Resources2.StringTable.GetString(5940));
					if (registryKey3 == null)
					{
                        registryKey3 = registryKey.CreateSubKey(Resources2.StringTable.GetString(5940));
                        registryKey3.SetValue("", LabelPrinting5.StringTables.UiText.Template_Name);
                        RegistryKey registryKey4 = registryKey3.CreateSubKey(Resources2.StringTable.GetString(6910));
                        registryKey4.SetValue("", Application.ExecutablePath + Resources2.StringTable.GetString(6936));
						registryKey4.Flush();
						registryKey4.Close();
                        RegistryKey registryKey5 = registryKey3.CreateSubKey(text);
                        registryKey5.SetValue("", Resources2.StringTable.GetString(3734) + Application.ExecutablePath + Resources2.StringTable.GetString(6944));
						registryKey5.Flush();
						registryKey5.Close();
					}
					registryKey3.Flush();
					registryKey3.Close();
					registryKey.Flush();
					registryKey.Close();
                    // Tells the shell that file associations changed, so it reloads them without a
                    // restart.
                    SHChangeNotify(ShellChangeEvent.AssociationChanged, ShellChangeFlags.IdList, IntPtr.Zero, IntPtr.Zero);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Adds every installed printer name to the combo box; existing items are kept, so a second
		/// call adds each name again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FillPrinterList(ComboBox cbPprName)
		{
			for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
			{
				cbPprName.Items.Add(PrinterSettings.InstalledPrinters[i]);
			}
		}

		/// <summary>
		/// Initializes the string table before anything else, because the other methods read
		/// patterns, paths and names from it.
		/// </summary>
		static LicenseHelper()
		{
			Resources2.StringTable.Initialize();
            // Must stay eight bytes to match the DES block size; the same IV is used by every
            // encrypt and decrypt call.
            DesIv = new byte[8] { 1, 2, 3, 4, 5, 6, 7, 8 };
			LicenseKey = string.Empty;
            SerialNoCounters = new Dictionary<string, int>();
		}

		public LicenseHelper()
		{
		}
	}
}
