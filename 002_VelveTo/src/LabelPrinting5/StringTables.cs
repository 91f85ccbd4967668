/*
 * Gathers the program's user-facing text and fixed keys in one place. UiText turns English key
 * strings into captions through the language catalog's GetLabel, and MessageText does the same for
 * prompts and error messages through GetMessage. Both do the lookup again on every property read
 * rather than holding a copy. Alongside the captions, UiText keeps untranslated item tokens and
 * label-file keys, some fixed as constants and some fetched by number from Resources2.StringTable.
 * No state is kept here: every value comes from the catalog, the resource table or a literal at
 * the moment of access.
 */
using System;

namespace LabelPrinting5
{
    /// <summary>
    /// Only a container: it has no members of its own, and callers reach the two nested classes
    /// through it.
    /// </summary>
    class StringTables
    {
        /// <summary>
        /// Holds captions, file-dialog filters and item names for the UI. Each translated member is
        /// a getter, so two reads of the same caption go through whatever LanguageInstance the
        /// manager returns at the time of each read.
        /// </summary>
        public class UiText
        {
            /// <summary>
            /// The English text is the lookup key itself, so editing any literal below changes
            /// which catalog entry GetLabel finds, not just the default wording.
            /// </summary>
            public static string Translate(string e) => LanguageCatalog.LanguageManager.LanguageInstance.GetLabel(e);
            public static string Template_Name => Translate("Template Name");
            public static string MillimeterText => Translate("MM");
            public static string CentimeterText => Translate("CM");
            public static string Inch => Translate("Inch");
            public static string Warning => Translate("Warning");
            public static string Ask => Translate("Ask");
            public static string Info => Translate("Info");
            public static string Error => Translate("Error");
            public static string Company_Name => Translate("Company Name");
            public static string Numeric_Type => Translate("The entered value type is 'number', not 'ASCII'.");
            /// <summary>
            /// Filter strings use the dialog form description|pattern, with ; between patterns and
            /// | between pairs, so a translation has to keep those separators. AccessFilter, for
            /// example, yields two pairs, the second being All Files with *.*.
            /// </summary>
            public static string ELabel_File_Filter => Translate("Label Files|*.yncx");
            public static string NoneText => Translate("None");
            public static string ValueTextType => Translate("The value of Value Text or Value Type is wrong");
            public static string OutOfRange => Translate("Out of range");
            public static string Font_Style => Translate("Font Style");
            public static string OutOfRange2 => Translate("The entered value is out of range.");
            /// <summary>
            /// The {0} and {1} placeholders are part of the key, so the returned text carries them
            /// for a caller to fill, lower bound first and upper bound second as the wording reads.
            /// </summary>
            public static string LabelWidthOutofRange => Translate("The label width is out of range, a value between [{0}] and [{1}] can is accepted.");
            public static string LabelHeightOutofRange => Translate("The label height is out of range, a value between [{0}] and [{1}] can is accepted.");
            /// <summary>
            /// Two placeholders here: {0} is the start position and {1} the label height, in that
            /// order.
            /// </summary>
            public static string LabelPrintStart => Translate("'Label print start position'({0}) should be smaller than 'label height'({1}).");
            public static string LabelSequence => Translate("Label print start sequence should be smaller than total Label Print Sequence.");
            public static string BarcodeTextAlign => Translate("Barcode TEXT Alignment");
            public static string TextFormatType => Translate("Text Format Type");
            public static string TextFilter => Translate("Text Files(*.txt, *.csv)|*.txt;*.csv");
            public static string ExcelFilter => Translate("Excel Files(*.xls)|*.xls");
            public static string ExcelFilter2007 => Translate("Excel Files(*.xls,*.xlsx)|*.xls;*.xlsx");
            public static string AccessFilter => Translate("Access Files(*.mdb)|*.mdb|All Files(*.*)|*.*");
            public static string ImageFilter => Translate("Image Files(*.bmp, *.png, *.gif, *.jpg)|*.bmp;*.png;*.gif;*.jpg");
            /// <summary>
            /// SqlServer, MySql and their DataSourceType_ counterparts use different key strings
            /// ('Sql Server' vs 'SQL Server', 'My Sql' vs 'MySql'), so they are separate catalog
            /// entries and can be translated independently.
            /// </summary>
            public static string SqlServer => Translate("Sql Server");
            public static string Oracle => Translate("Oracle");
            public static string MySql => Translate("My Sql");
            public static string DataSourceType_Text => Translate("Text File");
            public static string DataSourceType_Excel => Translate("Excel File");
            public static string DataSourceType_Access => Translate("Access");
            public static string DataSourceType_MySql => Translate("MySql");
            public static string DataSourceType_SqlServer => Translate("SQL Server");
            public static string DataSourceType_PlugIn => Translate("External Plug-In");
            public static string DataSourceType_None => Translate("No Data Source");
            public static string Barcode_Text => Translate("Barcode");
            public static string Line_Text => Translate("Line");
            public static string Ellipse_Text => Translate("Ellipse");
            public static string Selector_Text => Translate("Selector");
            public static string Rectangle_Text => Translate("Rectangle");
            public static string Text_Text => Translate("Text");
            public static string PDF417_Text => Translate("PDF417");
            public static string QRCode_Text => Translate("QRCode");
            public static string DataMatrix_Text => Translate("DataMatrix");
            public static string Image_Text => Translate("Image");
            public static string Aztec_Text => Translate("Aztec");
            public static string ImageConfigure_ImageSource => Translate("Image Source");
            public static string ImageConfigure_Adjust => Translate("Adjust the width of the image to the width of the label");
            public static string ImageConfigure_OP => Translate("Transparency");
            public static string ImageConfigure_FileType => Translate("Print File Type");
            public static string ImageConfigure_ImageEffect => Translate("Print Image Effect");
            public static string OpenFile_Caption => Translate("Choose a picture file");
            public static string OpenFile_Preview => Translate("Preview");
            public static string Add_Text => Translate("Insert");
            public static string Update_Text => Translate("Update");
            public static string Save_Text => Translate("Save");
            public static string gbText_Program_Text => Translate("Program");
            public static string gbText_Text_Text => Translate("Text Processing");
            public static string DataSource_Text => Translate("DataSource");
            public static string SerialNo_Text => Translate("Serial Number");
            public static string Trial => Translate("Trial");
            public static string Full => Translate("Full");
            public static string Enterparise => Translate("Enterprise");
            public static string License_User => Translate("License User");
            public static string Printer_Status_Text => Translate("Printer Status");
            public static string Common_Status_Text => Translate("Common Status");
            /// <summary>
            /// The leading spaces belong to the key, so this is a separate entry from
            /// Common_Status_Text, and the indentation survives only if the catalog's text keeps
            /// it.
            /// </summary>
            public static string Line_Common_Status_Text => Translate("            Common Status");
            public static string Barcode_Status_Text => Translate("Barcode Status");
            public static string Text_Status_Text => Translate("Text Status");
            /// <summary>
            /// Same as the line status caption above: the padded key is distinct from any unpadded
            /// 'Line Width' entry.
            /// </summary>
            public static string LineWidth_Status_Text => Translate("            Line Width");
            public static string Print_Preview => Translate("Print Preview");
            public static string Print => Translate("Print");
            public static string Ellipse_Settings_Text => Translate("Ellipse Argument");
            /// <summary>
            /// Item tokens, not captions: they are never translated. Transverse and Vertical are
            /// the measuring directions the callers pass ("1" for width, "I" for height); Symbol1
            /// is the space measured on its own; WhiteCharact stands in for an empty line.
            /// </summary>
            public const string Text_Transverse = "1";
            public const string Text_Vertical = "I";
            public const string Text_Symbol1 = " ";
            public const string Text_WhiteCharact = "I";
            /// <summary>
            /// Like the tokens above, this is a const, so its value is copied into compiled
            /// callers, and a change reaches another assembly only once that assembly is rebuilt.
            /// </summary>
            public const string Text_TextIcon = "DrawText";
            /// <summary>
            /// File keys of the text item, never translated. Where the base rectangle writes the
            /// same field, the key is the base's, so both agree.
            /// </summary>
            public static string XmlParameterTypeName => Resources2.StringTable.GetString(16464);
            public static string XmlParameterTypeName_End => Resources2.StringTable.GetString(16508);
            public static string XmlParameterLineColor => Resources2.StringTable.GetString(27256);
            public static string XmlParameterCopyToPrinter => Resources2.StringTable.GetString(16478);
            /// <summary>
            /// The XML and serialize copy-to-printer keys come from two different table entries,
            /// whereas the two TextAlignStyle keys below are the same literal.
            /// </summary>
            public static string SerializeParameterCopyToPrinter => Resources2.StringTable.GetString(16048);
            public static string XmlParameterLocked => Resources2.StringTable.GetString(16074);
            public static string XmlParameterRoateAngle => Resources2.StringTable.GetString(43072);
            public static string XmlParameterRoatePoint => Resources2.StringTable.GetString(43096);
            public static string XmlParameterAutoSize => Resources2.StringTable.GetString(43120);
            public const string XMLTextFont = "TextFont";
            public const string XmlParameterTextValue = "TextValue";
            public const string XmlParameterTextRectangle = "TextRectangle";
            public const string XmlParameterIsReversal = "IsReversal";
            public const string XmlParameterChangeSize = "ChangeSize";
            /// <summary>
            /// The spelling is the key itself, so MutliLine must stay exactly as written for
            /// written data and lookups to agree.
            /// </summary>
            public const string XmlParameterMutliLine = "MutliLine";
            public const string XmlParameterTextRotationAngle = "TextRotationAngle";
            public const string XmlParameterLockWH = "LockWH";
            public const string XmlParameterTextAlignStyle = "TextAlignStyle";
            /// <summary>
            /// Same value as XmlParameterTextAlignStyle, so both paths use one name for the
            /// alignment.
            /// </summary>
            public const string SerializeParameterTextAlignStyle = "TextAlignStyle";
            public const string XmlParameterIsYEqual = "IsYEqual";
            public const string XmlParameterIsXEqual = "IsXEqual";
            public const string XmlParameterObjectId = "ObjectId";
            public const string XmlParameterIsNumber_Is = "IsNumber_Is";
            public const string XmlParameterKey = "Key";
            public const string XmlParameterIndex = "Index";
            public const string XmlParameterDrawToPrinter = "DrawToPrinter";
            public const string XmlParameterTextFormat = "TextFormat";
            public const string XmlParameterCharacterSpace = "CharacterSpace";

            /// <summary>
            /// Empty static constructor: the class has no static fields to set up, since the
            /// constants are compile-time values and every other member is computed on read.
            /// </summary>
            static UiText()
            {
            }
        }
        /// <summary>
        /// Holds prompts, errors and validation patterns, looked up through GetMessage rather than
        /// GetLabel, so they come from the catalog's message entries.
        /// </summary>
        public class MessageText
        {
            /// <summary>
            /// As with Translate, the English text is the key and nothing is cached: each property
            /// read performs a new lookup.
            /// </summary>
            public static string LookupMessage(string e) => LanguageCatalog.LanguageManager.LanguageInstance.GetMessage(e);

            /// <summary>
            /// The '{0}' placeholder is left for the caller to fill with the format that should be
            /// shown.
            /// </summary>
            public static string Number_Fail => LookupMessage("The digital format does not correct. Correct format: '{0}'");
            public static string Codebar_Fail => LookupMessage("Barcode information format is incorrect. Correct format: '{0}'");
            public static string Printer_Doesnot_Exists => LookupMessage("Printer [{0}] doesn not exist, please confirm the printer is installed and turned on.");
            public static string DataSource_Invalid => LookupMessage("Incorrect data source information, please re-enter.");
            public static string DataSource_PlugIn_Fail => LookupMessage("Plug-in-ProgId must not be null, and you need to fill DLL to PlugInsFold folder.");
            /// <summary>
            /// The \n in the key is a real newline, so the dll list given in {0} starts on its own
            /// line.
            /// </summary>
            public static string DataSource_PlugIn_NotExist => LookupMessage("Plug folder does not contain the following dll files: \n{0}");
            public static string DataSource_Reset => LookupMessage("Re initialize the data source will be reset all the information in the label, please confirm whether to re-create the tags?");
            public static string Exit_Message => LookupMessage("It will be lost if you do not save the current label. Are you sure you want to exit?");
            public static string Format_Error => LookupMessage("Incorrect data format.");
            public static string No_Printer => LookupMessage("Failed to obtain the printer.");
            public static string Object_ID_IsNull => LookupMessage("'ID' must not be a blank space.");
            public static string Object_ID_Exist => LookupMessage("'ID' value cannot be repeated.");
            /// <summary>
            /// Pattern strings also pass through the message lookup, so the catalog text is what a
            /// caller gets. Read as a .NET regex, every part of this one is optional: "-12.5"
            /// matches as -, 12, ., 5, and the empty string matches too.
            /// </summary>
            public static string Number_Regex => LookupMessage("[+|-]?[0-9]*[.]?[0-9]*");
            /// <summary>
            /// In the C# literal, each \\\\ becomes two backslashes, which a regex reads as one
            /// literal backslash.
            /// </summary>
            public static string Code39_Regex => LookupMessage("[+|-|.|0-9|A-Z|/|*|$|/|%|\\\\|Space]*");
            public static string Code39E_Regex => LookupMessage("[+|-|.|0-9|A-Z|/|*|$|/|%|\\\\|a-z|\\x00-\\x7f]*");
            public static string Code128A_Regex => LookupMessage("([\\x00-\\x20|\\x55-\\x5f]|[0-9]{1,2})*");
            public static string Code128B_Regex => LookupMessage("[0-9|a-z|A-Z|\\\\x20-\\\\x7f]*");
            /// <summary>
            /// Requires a start and a stop letter A to D, in either case, around at least one
            /// middle character: "A123B" matches as A, 123, B, while "AB" does not, because + needs
            /// at least one middle character.
            /// </summary>
            public static string CodeBar_Regex => LookupMessage("[A-D|a-d][0-9|\\-|$|.|Space|:|/|+]+[A-D|a-d]");
            public static string ImagePrintError_Ask => LookupMessage("Printing images worked well!, do you want to save it?");
            public static string RecordStartMustGreaterThanEnd => LookupMessage("'Start Record' should be smaller than 'End Record'.");
            public static string Mandatory_Info => LookupMessage("Required information,'ID':{0}");
            public static string Printer_OffLine => LookupMessage("Printer is offline or trouble.");
            public static string Object_OutRange => LookupMessage("The label width must be larger than 'X coordinate' of the element.");
            public static string DataSource_Empty => LookupMessage("Please configure the label's data source information.");
            public static string StartIndex_OutOfRange => LookupMessage("'Start Index' must be larger than or equal to 0.");
            public static string SerialNo_Name_Exist => LookupMessage("Serial numbering 'Name' already exists.");
            public static string Start_End_Value => LookupMessage("'End Value' should be larger than 'Start Value'.");
            /// <summary>
            /// States the same rule as Start_End_Value from the other side; the two are separate
            /// keys and so separate entries.
            /// </summary>
            public static string End_Start_Value => LookupMessage("'Start Value' should be smaller than 'End Value'.");
            public static string SerialNo_Customer_Serial => LookupMessage("Custom numbers the BarCode, the BarCode object cannot be empty!");
            public static string SerialNo_Value_End => LookupMessage("Number is beyond the last incremental range.");
            public static string Not_Empty => LookupMessage("Cannot not be empty.");
            public static string Delete_SelectedItem => LookupMessage("Are you sure to delete the selected object?");
            public static string Register_Code_Cannot_Empty => LookupMessage("Registry code is not empty and incorrect logon format. Please re-enter.");
            public static string Register_Success => LookupMessage("Registered success!");
            public static string USB_Key_NotFound => LookupMessage("USB key not found!");
            public static string USB_Key_Fail => LookupMessage("Incorrect USB password, please confirm the USB Key on your computer.");
            public static string License_Fail => LookupMessage("Your license has expired,please contact the supplier.");
            public static string Expire_Info => LookupMessage("The product has expired. Please print to experience the official version.");
            /// <summary>
            /// {0} is filled by the caller with the column names to report.
            /// </summary>
            public static string Columns_NotExist => LookupMessage("Columns [{0}] not exist in the source.");
            public static string Serial_NotExist => LookupMessage("Serial code '{0}' not exist.");
            public static string Cancel_Print => LookupMessage("Print cancelled.");
            public static string Cancel_operation => LookupMessage("The operation was cancelled.");

            /// <summary>
            /// Empty, like the one in UiText, since this class holds only getters.
            /// </summary>
            static MessageText()
            {
            }
        }
    }
}
