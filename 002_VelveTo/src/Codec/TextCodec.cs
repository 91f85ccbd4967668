/*
 * Static conversions that each take a string and return a char array: a length-and-alphabet check
 * that prefixes '+', a digits-only check, a pass-through, a tilde escape decoder, and a parser for
 * text made of bracketed numeric codes, each followed by a payload. The parser checks the whole
 * input before it builds any output, so a failing rule throws and nothing is returned. The methods
 * share no state and can be called in any order.
 */
using System;
using System.Text;

namespace Codec
{
    internal static class TextCodec
    {
        /// <summary>
        /// Rejects input over 110 characters or holding any character missing from
        /// LookupStrings.ResourceStrings.LookupText02, then makes sure the result starts with '+'.
        /// For example, "5551234" becomes "+5551234" and "+5551234" comes back unchanged.
        /// </summary>
        public static char[] ValidateAlphabet(string text)
        {
            String ValCh = text;

            //Check if it is max length 
            if (text.Length > 110 + 0)
            {
                // The limit applies to the input before any '+' is added, so a 110-character input
                // without '+' comes back 111 characters long.
                throw new Exception("Phone Number cannot be more than " + (110).ToString() + " digits long");
            }

            //Check for valid characters
            foreach (char C in ValCh)
            {
                // The first character not found in the lookup string throws, so that string alone
                // decides which characters are allowed.
                if (LookupStrings.ResourceStrings.LookupText02.IndexOf(C) == -1)
                {
                    throw new Exception("Alphanumeric Phone Numbers are not allowed");
                }
            }
            //Append a "+" before the Phone number
            if (text[0] != '+')
            {
                // An empty input passes both checks above and then fails at text[0] with an index
                // exception, so it never reaches this line.
                text = "+" + text;
            }
            return text.ToCharArray();
        }

        /// <summary>
        /// Expects text shaped like "(NN)payload(NN)payload..." and works in stages: character
        /// range, bracket structure, code extraction, payload location and length, per-code rules,
        /// and then output. Every stage must pass before the next one runs. The result drops the
        /// brackets but keeps the code digits beside their payloads. It also inserts a marker
        /// before a code when the code before it is not in a fixed set.
        /// </summary>
        public static char[] ParseBracketSpec(string text)
        {
            char[] ReturnValCh;
            StringBuilder SBuilder = new StringBuilder();
            // These four arrays are indexed by bracket order and hold at most 100 entries. Indexes
            // keeps each code's number, CommandIndexes the position of its first digit,
            // CommandCaptureIndexes where its payload starts, and CommandCaptureLen the payload
            // length.
            int[] Indexes = new int[100];
            int[] CommandIndexes = new int[100];
            int[] CommandCaptureIndexes = new int[100];
            int[] CommandCaptureLen = new int[100];
            int StrLenLocal = text.Length;
            int TCount = 0;
            int T1Count;
            int T2Count;
            int T3Count;
            int MinLevel;
            int TempCount;
            int CommandIndexesCount;
            int ErrorType;
            bool DigitError;

            for (int TCount1 = 0; TCount1 < StrLenLocal; TCount1++)
            {

                // Only characters 32 to 127 are accepted, anywhere in the string, and this runs
                // before any structural check.
                if (text[TCount1] >= 128)
                {
                    throw new Exception("LDT Encoding Incorrect");
                }
                if (text[TCount1] < 32)
                {
                    throw new Exception("LDT Encoding Incorrect");
                }
            }
            // An empty string skips the loop above and fails here on text[0] with an index
            // exception.
            if (text[0] != '(')
            {
                throw new Exception("LDT should start with a (");
            }
            TCount = 0;
            T1Count = 0;
            TempCount = 0;
            T2Count = 0;
            MinLevel = 5;
            T3Count = 0;
            DigitError = false;
            // TCount is the current depth and T1Count the deepest depth seen. T3Count is 1 while
            // inside a bracket, and TempCount counts the characters read since the '('. Trace for
            // "(12)AB(345)": TempCount reaches 2 and then 3 at the first ')', and reaches 3 and
            // then 4 at the second ')'.
            for (int TCount1 = 0; TCount1 < StrLenLocal; TCount1++)
            {
                TempCount += T3Count;
                if (T3Count == 1 && text[TCount1] != ')')
                {
                    if (text[TCount1] < '0' || text[TCount1] > '9')
                    {
                        DigitError = true;
                    }
                }

                if (text[TCount1] == '(')
                {
                    TCount = TCount + 1;
                    T3Count = 1;
                }
                if (text[TCount1] == ')')
                {
                    TCount = TCount - 1;
                    if (TempCount < MinLevel)
                        MinLevel = TempCount;
                    T3Count = 0;
                    TempCount = 0;
                }
                if (TCount > T1Count)
                {
                    T1Count = TCount;
                }
                if (TempCount > T2Count)
                {
                    T2Count = TempCount;
                }
            }
            // At each ')' TempCount is the bracket's digit count plus one, so after this decrement
            // MinLevel is the smallest digit count. T2Count is the largest digit count, because it
            // is sampled after the reset at ')'.
            MinLevel--;
            //Count of ()
            if (TCount != 0 || T1Count > 1)
            {
                // Brackets must balance back to depth zero and must never nest past depth one.
                throw new Exception("LDT Encoding error in Braces");
            }
            //Nestedness
            if (T2Count > 4 || MinLevel <= 1)
            {
                // So each bracket must hold two to four characters: "(5)" and "(12345)" both throw
                // here.
                throw new Exception("LDT Encoding error in Nestedness");
            }
            if (DigitError)
            {
                // Set when any character between '(' and its ')' is not 0 to 9, for example
                // "(1A)".
                throw new Exception("LDT Encoding error in not numbers not being enclosed in ()s");
            }
            //General Architecture of LDT routine
            CommandIndexesCount = 0;
            // For each '(' this reads forward to the next ')' and parses the text between them as
            // the code. The checks above guarantee that a ')' follows and that only digits come
            // before it. A leading zero is allowed, so "(05)" parses as 5.
            for (int Index = 1; Index < StrLenLocal; Index++)
            {
                if (text[Index - 1] == '(')
                {
                    string CommandCool = string.Empty;
                    CommandIndexes[CommandIndexesCount] = Index;
                    T3Count = 0;
                    do
                    {
                        CommandCool = CommandCool + text[Index + T3Count].ToString();
                        T3Count = T3Count + 1;
                    }
                    while (CommandCool[T3Count - 1] != ')');
                    CommandCool = CommandCool.Substring(0, T3Count - 1);
                    Indexes[CommandIndexesCount] = int.Parse(CommandCool, System.Globalization.CultureInfo.CurrentCulture);
                    CommandIndexesCount++;
                }
            }
            for (int Index = 0; Index < CommandIndexesCount; Index++)
            {
                // Adding 3 skips two digits and the ')'. One more position is added for codes of
                // 100 and up, and another for codes of 1000 and up. For example, "(12)" with '('
                // at 0 puts the payload at 4.
                CommandCaptureIndexes[Index] = CommandIndexes[Index] + 3;
                if (Indexes[Index] >= 100)
                {
                    CommandCaptureIndexes[Index] = CommandCaptureIndexes[Index] + 1;
                }
                if (Indexes[Index] >= 1000)
                {
                    CommandCaptureIndexes[Index] = CommandCaptureIndexes[Index] + 1;
                }
                CommandCaptureLen[Index] = 0;
                // Counts characters from the payload start up to the next '(' or the end of the
                // string. The count overshoots by one, which is undone right after the loop. For
                // "(12)ABC(34)..." the start is 4 and the length is 3.
                do
                {
                    CommandCaptureLen[Index] = CommandCaptureLen[Index] + 1;
                }
                while (CommandCaptureIndexes[Index] + CommandCaptureLen[Index] - 1 < StrLenLocal && text[CommandCaptureIndexes[Index] + CommandCaptureLen[Index] - 1] != '(');
                CommandCaptureLen[Index] = CommandCaptureLen[Index] - 1;
            }
            for (int Index = 0; Index < CommandIndexesCount; Index++)
            {
                // A code followed directly by another '(' or by the end of the string has length 0
                // and is rejected.
                if (CommandCaptureLen[Index] == 0)
                {
                    throw new Exception("LDT commands in LDT cannot be empty");
                }
            }
            // ErrorType 1 means a payload of the wrong length and 2 means a code that is refused
            // outright. It is never reset, but any nonzero value throws before the next command,
            // so every command starts at 0.
            ErrorType = 0;
            String CmdError = string.Empty;
            for (int Index = 0; Index < CommandIndexesCount; Index++)
            {
                // Fixed lengths: 0 needs 18 characters, 1 to 3 need 14, 4 needs 16, 11 to 19 need
                // 6, and 20 needs 2. Upper limits: 21 allows at most 20, 22 at most 29, and 90 to
                // 99 at most 30. The listed 23 to 25, 39 to 42, 70, 80 and 81 are refused. Codes
                // with no case here, such as 5 or 50, accept any non-empty payload unless a range
                // check below refuses them.
                switch (Indexes[Index])
                {
                    case 0:
                        if (CommandCaptureLen[Index] != 18 && CommandCaptureLen[Index] != 18)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 1:
                    case 2:
                    case 3:
                        if (CommandCaptureLen[Index] != 14 && CommandCaptureLen[Index] != 14)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 4:
                        if (CommandCaptureLen[Index] != 16 && CommandCaptureLen[Index] != 16)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 11:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 12:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 13:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 14:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 15:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 16:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 17:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 18:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 19:
                        if (CommandCaptureLen[Index] != 6)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 20:
                        if (CommandCaptureLen[Index] != 2)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 21:
                        if (CommandCaptureLen[Index] > 20)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 22:
                        if (CommandCaptureLen[Index] > 29)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 23:
                        ErrorType = 2;
                        break;
                    case 24:
                        ErrorType = 2;
                        break;
                    case 25:
                        ErrorType = 2;
                        break;
                    case 39:
                        ErrorType = 2;
                        break;
                    case 40:
                        ErrorType = 2;
                        break;
                    case 41:
                        ErrorType = 2;
                        break;
                    case 42:
                        ErrorType = 2;
                        break;
                    case 70:
                        ErrorType = 2;
                        break;
                    case 80:
                        ErrorType = 2;
                        break;
                    case 81:
                        ErrorType = 2;
                        break;
                    case 90:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 91:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 92:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 93:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 94:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 95:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 96:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 97:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 98:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;
                    case 99:
                        if (CommandCaptureLen[Index] > 30)
                        {
                            ErrorType = 1;
                        }
                        break;

                }
                // These range checks run for every code after the switch and refuse whole three-
                // and four-digit groups, plus 31 to 36, which the switch does not cover.
                if ((Indexes[Index] >= 100 && Indexes[Index] <= 179) ||
                   (Indexes[Index] >= 1000 && Indexes[Index] <= 1799) ||
                   (Indexes[Index] >= 200 && Indexes[Index] <= 229) ||
                   (Indexes[Index] >= 2000 && Indexes[Index] <= 2299) ||
                   (Indexes[Index] >= 300 && Indexes[Index] <= 309) ||
                   (Indexes[Index] >= 3000 && Indexes[Index] <= 3099) ||
                   (Indexes[Index] >= 31 && Indexes[Index] <= 36) ||
                   (Indexes[Index] >= 310 && Indexes[Index] <= 369)
                  )
                {
                    ErrorType = 2;
                }
                // Codes 3100 to 3699 are allowed only with a 6-character payload.
                if (Indexes[Index] >= 3100 && Indexes[Index] <= 3699)
                {
                    if (CommandCaptureLen[Index] != 6)
                        ErrorType = 1;
                }
                if ((Indexes[Index] >= 370 && Indexes[Index] <= 379) ||
                   (Indexes[Index] >= 3700 && Indexes[Index] <= 3799))
                {
                    ErrorType = 2;
                }
                // Codes 410 to 415 are allowed only with a 13-character payload.
                if (Indexes[Index] >= 410 && Indexes[Index] <= 415)
                {
                    if (CommandCaptureLen[Index] != 13)
                        ErrorType = 1;
                }
                if (
                   (Indexes[Index] >= 4100 && Indexes[Index] <= 4199) ||
                   (Indexes[Index] >= 700 && Indexes[Index] <= 703) ||
                   (Indexes[Index] >= 800 && Indexes[Index] <= 810) ||
                   (Indexes[Index] >= 900 && Indexes[Index] <= 999) ||
                   (Indexes[Index] >= 9000 && Indexes[Index] <= 9999)
                  )
                {
                    ErrorType = 2;
                }
                if (ErrorType < 4 && ErrorType > 0)
                {
                    // CmdError becomes the code in angle brackets, for example "<22>", and is
                    // appended to the thrown message.
                    CmdError = string.Format(System.Globalization.CultureInfo.CurrentCulture, "<{0}>", Indexes[Index]);

                }
                if (ErrorType == 1)
                    throw new Exception("LDT command error in LDT command in incorrect fixed field size" + CmdError + " Encoding error in LDT Command");
                if (ErrorType == 2)
                    throw new Exception("LDT command error in Variable length command for LDT command" + CmdError + " Encoding error in LDT Command");
            }
            TempCount = 0;
            CmdError = string.Empty;
            string T4Str;
            bool SpaceArgument;
            // Starts true so that no marker is written before the first code.
            SpaceArgument = true;
            // Every character except '(' and ')' is copied. At each '(' the literal "<0020>" is
            // written first if the previous code was not in the set below. For example,
            // "(11)123456(21)AB(01)12345678901234" gives "1112345621AB<0020>0112345678901234".
            for (int Index = 0; Index < StrLenLocal; Index++)
            {
                if (text[Index] != '(' && text[Index] != ')')
                {
                    SBuilder.Append(text[Index]);
                }
                if (text[Index] == '(')
                {
                    if (!SpaceArgument)
                    {
                        SBuilder.Append("<0020>");
                    }
                    // Only the two characters after '(' are parsed, so a three- or four-digit code
                    // is judged by its first two digits; 310, for example, counts as 31.
                    T4Str = text.Substring(Index + 1, 2);
                    TempCount = int.Parse(T4Str, System.Globalization.CultureInfo.CurrentCulture);
                    SpaceArgument = false;
                    if ((TempCount >= 0 && TempCount <= 4) ||
                        (TempCount >= 11 && TempCount <= 20) ||
                        (TempCount == 23) ||
                        (TempCount >= 31 && TempCount <= 36) ||
                        (TempCount == 41)
                    )
                    {
                        SpaceArgument = true;
                    }
                }
            }


            return ReturnValCh = SBuilder.ToString().ToCharArray();
        }

        /// <summary>
        /// Decodes tilde escapes and normalizes carriage returns. "~" followed by a character from
        /// 64 to 96 becomes one control-range character, "~" followed by three digits becomes the
        /// character with that number, and '\r' is written as "\r\n". Everything else is copied
        /// unchanged.
        /// </summary>
        public static char[] UnescapeTildeCodes(string text)
        {
            int StrLen = text.Length;
            StringBuilder SBuilder = new StringBuilder();

            for (int TCount = 0; TCount < StrLen; TCount++)
            {
                // A '~' in the last position skips this branch and is copied as it is.
                if (text[TCount] == '~' && TCount != StrLen - 1)
                {
                    int T1ch = text[TCount + 1];
                    // Subtracting 64 maps codes 64 to 96 onto 0 to 32, so "~A" gives char 1 and
                    // "~M" gives 13. The two input characters become one output character.
                    if (T1ch > 63 && T1ch < 97)
                    {
                        SBuilder.Append((char)(T1ch - 64));
                        TCount = TCount + 1;
                        continue;
                    }
                    // Entered only when three characters follow the '~'. For example, "~065" gives
                    // 'A', while a value of 256 or more throws. If fewer than three characters
                    // follow, the '~' is copied literally below.
                    if (TCount < StrLen - 3)
                    {
                        int Num;
                        string S1Ch = text.Substring(TCount + 1, 3);
                        if (!int.TryParse(S1Ch, out Num))
                            continue;
                        if (Num < 256)
                        {
                            SBuilder.Append((char)Num);
                            TCount = TCount + 3;
                            continue;
                        }
                        else
                        {
                            throw new Exception("LDT File used in Callback for Form Application already contains Error");
                        }
                    }
                }
                // A '\r' is always written as "\r\n" and the next character is skipped whatever it
                // is, so "\r\n" stays "\r\n" while "\rX" loses the X. A '\r' made by "~M" does not
                // reach this branch.
                char OchC = text[TCount];
                if (OchC == '\r')
                {
                    SBuilder.Append(OchC);
                    SBuilder.Append('\n');
                    TCount++;
                }
                else
                {
                    SBuilder.Append(OchC);
                }

            }


            return SBuilder.ToString().ToCharArray();
        }

        /// <summary>
        /// Returns the characters unchanged, with no checks.
        /// </summary>
        public static char[] PassThroughChars(string text)
        {
            return text.ToCharArray();

        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only 0 to 9. An empty string passes
        /// and returns an empty array. There is no length limit and no '+' is added.
        /// </summary>
        public static char[] ValidateDigits(string text)
        {
            string Temp = text;
            foreach (char C in Temp)
            {
                if (!char.IsDigit(C))
                {
                    throw new Exception("Phone Number must be a number");
                }
            }
            return text.ToCharArray();

        }
    }
}
