/*
 * Gathers the shared VelveTo enumerations: barcode and 2D-code settings, label object kinds and
 * value sources, printer and page settings, editing states and one COM interface. None holds state
 * or calls anything. Where no value is given, members number from 0 in declared order, so
 * inserting or reordering members shifts every later value and changes the meaning of any number
 * already stored.
 */
namespace VelveTo
{
    /// <summary>
    /// mdAuto is 0, so a default-initialised AztecMode is automatic.
    /// </summary>
    public enum AztecMode
    {
        mdAuto,
        mdBinary
    }

    /// <summary>
    /// pfAuto is 0, so an unset size means automatic; _Compact members sit beside the plain size
    /// they share, as pf19X19 at 2 and pf19X19_Compact at 3.
    /// </summary>
    public enum AztecSize
    {
        pfAuto,
        pf15X15_Compact,
        pf19X19,
        pf19X19_Compact,
        pf23X23,
        pf23X23_Compact,
        pf27X27,
        pf27X27_Compact,
        pf31X31,
        pf37X37,
        pf41X41,
        pf45X45,
        pf49X49,
        pf53X53,
        pf57X57,
        pf61X61,
        pf67X67,
        pf71X71,
        pf75X75,
        pf79X79,
        pf83X83,
        pf87X87,
        pf91X91,
        pf95X95,
        pf101X101,
        pf105X105,
        pf109X109,
        pf113X113,
        pf117X117,
        pf121X121,
        pf125X125,
        pf131X131,
        pf135X135,
        pf139X139,
        pf143X143,
        pf147X147,
        pf151X151
    }

    public enum BarcodeType
    {
        Code_2_5_interleaved,
        Code39,
        Code39Extended,
        Code128Auto,
        Code128A,
        Code128B,
        Code128C,
        CodeEAN128Auto,
        CodeEAN128A,
        CodeEAN128B,
        CodeEAN128C,
        Code93,
        CodeCodabar,
        CodeEAN8,
        CodeEAN13,
        CodeUPC_A,
        CodeUPC_E0,
        CodeUPC_E1,
        Code_ITF14,
        Code_DUN14,
        Code2of5industrial,
        Code2of5matrix,
        CodeQRCode,
        CodeDataMatrix
    }

    /// <summary>
    /// None is 0, so no bearer bar is the default; BottonLine must be referenced with that
    /// spelling.
    /// </summary>
    public enum BearerBarType
    {
        None,
        Rectangle,
        TopBottomLine,
        TopLine,
        BottonLine
    }

    public enum DataBaseType
    {
        SQL_Server,
        Oracle,
        My_Sql
    }

    /// <summary>
    /// None is last with value 8, not 0, so a default-initialised DataSourceType is Text rather
    /// than None.
    /// </summary>
    public enum DataSourceType
    {
        Text,
        Excel,
        Access,
        MySql,
        SqlServer,
        Oracle,
        PlugIn,
        NPOIExcel,
        None
    }

    public enum ExceptionButtons
    {
        OK,
        OK_Cancel,
        OK_Ignore_Cancel
    }

    public enum ExceptionOperation
    {
        Stop,
        Ask,
        Ignore,
        StopNoErrorInfo
    }

    /// <summary>
    /// N is last at 10, so the default value 0 is LW, not N.
    /// </summary>
    public enum FocusPosition
    {
        LW,
        LH,
        T,
        B,
        L,
        R,
        V,
        H,
        PW,
        PH,
        N
    }

    /// <summary>
    /// Imported COM interface derived only from IUnknown and found by the GUID given; its method
    /// slots follow declaration order, so the two methods must keep this order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectSafety
    {
        void GetInterfacceSafyOptions(int riid, out int pdwSupportedOptions, out int pdwEnabledOptions);
        void SetInterfaceSafetyOptions(int riid, int dwOptionsSetMask, int dwEnabledOptions);
    }

    public enum ImageEffective
    {
        None,
        Binary,
        Halfone,
        Ordered
    }

    public enum ImageSizeType
    {
        ImageSize,
        Fill
    }

    public enum ImageSource
    {
        File,
        DataSource
    }

    public enum MessageType
    {
        Info,
        Ask,
        Error,
        Warning
    }

    /// <summary>
    /// NewSuccess is 0, so a default-initialised status reads as success.
    /// </summary>
    public enum NewStatus
    {
        NewSuccess,
        NewCancel,
        NewFail
    }

    public enum NumericType
    {
        Dec,
        Hex,
        Twenty_Six,
        Thirty_Six,
        Customer
    }

    /// <summary>
    /// BarCode is first, so a default-initialised ObjectType is BarCode. Members are saved by number, so new ones go at the end.
    /// </summary>
    public enum ObjectType
    {
        BarCode,
        Text,
        Image,
        Line,
        Ellipse,
        Rhombus,
        PDF417,
        MicroPDF417,
        DataMatrix,
        QRCode,
        MicroQRCode,
        Aztec,
        Maxicode,
        RoateRectangle,
        Table,
        /// <summary>
        /// None sits at 15, mid-list, so 0 still means BarCode and CnText onward keep values from
        /// 16.
        /// </summary>
        None,
        CnText,
        UPCA,
        UPCE,
        CTL28,
        IATA,
        Circle,
        Rectangle,
        RoundRectangle,
        Code128,
        Code128_BC,
        Qrcode_BC
    }

    /// <summary>
    /// Short-based and starting at 1, so 0 names no member; VERTICAL is 2 and HORIZONTAL 3.
    /// </summary>
    public enum Page_Duplex : short
    {
        SIMPLEX = 1,
        VERTICAL,
        HORIZONTAL
    }

    public enum Page_Orientation : short
    {
        PORTRAIT = 1,
        LANDSCAPE
    }

    public enum PrintOrder
    {
        Horzontal,
        Vertical
    }

    public enum Print_Color : short
    {
        MONOCHROME = 1,
        COLOR
    }

    public enum Print_TrueType : short
    {
        BITMAP = 1,
        DOWNLOAD,
        SUBDEV,
        DOWNLOAD_OUTLINE
    }

    public enum PrinterControl
    {
        Nul,
        Pause,
        Resume,
        Purge,
        SetStatus
    }

    /// <summary>
    /// Backed by uint because TIMEOUT needs bit 0x80000000. Single bits name one change, while
    /// PRINTER, JOB, FORM, PORT, PRINT_PROCESSOR and PRINTER_DRIVER are masks over a group, so
    /// (value &amp; JOB) != 0 detects any job change: ADD_JOB | WRITE_JOB is 0x00000900, inside JOB
    /// 0x0000FF00. ALL is 0x7777FFFF and so leaves out TIMEOUT.
    /// </summary>
    [System.Flags]
    public enum Printer_Change : uint
    {
        ADD_PRINTER = 0x00000001,
        SET_PRINTER = 0x00000002,
        DELETE_PRINTER = 0x00000004,
        FAILED_CONNECTION_PRINTER = 0x00000008,
        PRINTER = 0x000000FF,
        ADD_JOB = 0x00000100,
        SET_JOB = 0x00000200,
        DELETE_JOB = 0x00000400,
        WRITE_JOB = 0x00000800,
        JOB = 0x0000FF00,
        ADD_FORM = 0x00010000,
        SET_FORM = 0x00020000,
        DELETE_FORM = 0x00040000,
        FORM = 0x00070000,
        ADD_PORT = 0x00100000,
        CONFIGURE_PORT = 0x00200000,
        DELETE_PORT = 0x00400000,
        PORT = 0x00700000,
        ADD_PRINT_PROCESSOR = 0x01000000,
        DELETE_PRINT_PROCESSOR = 0x04000000,
        PRINT_PROCESSOR = 0x07000000,
        ADD_PRINTER_DRIVER = 0x10000000,
        SET_PRINTER_DRIVER = 0x20000000,
        DELETE_PRINTER_DRIVER = 0x40000000,
        PRINTER_DRIVER = 0x70000000,
        TIMEOUT = 0x80000000,
        ALL = 0x7777FFFF
    }

    public enum Printer_Collate : short
    {
        FALSE = 0,
        TRUE
    }

    /// <summary>
    /// NULL is 0, GRAYSCALE jumps to 10 and USER to 256, so values 5 to 9 and 11 to 255 name no
    /// member.
    /// </summary>
    public enum Printer_Dither : short
    {
        NULL = 0,
        NONE,
        COARSE,
        FINE,
        LINEART,
        GRAYSCALE = 10,
        USER = 256
    }

    public enum Printer_ICMIntend : short
    {
        SATURATE = 1,
        CONTRAST,
        COLORMETRIC,
        USER = 256
    }

    /// <summary>
    /// NONE is 1, not 0, so a default-initialised value is not NONE.
    /// </summary>
    public enum Printer_ICMMethod : short
    {
        NONE = 1,
        SYSTEM,
        DRIVER,
        DEVICE,
        USER = 256
    }

    public enum Printer_Media : short
    {
        STANDARD = 1,
        TRANSPARENCY,
        GLOSSY,
        USER = 256
    }

    public enum Printer_Notification_Types : short
    {
        PRINTER_NOTIFY_TYPE,
        JOB_NOTIFY_TYPE
    }

    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly; Trial is 0 and the
    /// default.
    /// </summary>
    enum ProductEdition
    {
        //試用
        Trial,
        //完整
        Full,
        //企業版
        Enterparise
    }

    public enum RectangleValueType
    {
        X,
        Y,
        Height,
        Width
    }

    /// <summary>
    /// Values equal degrees, so (int)Rotation90 is 90; the leading zeros are plain decimal literals
    /// in C#, not octal.
    /// </summary>
    public enum RotationAngle
    {
        Rotation0 = 000,
        Rotation90 = 090,
        Rotation180 = 180,
        Rotation270 = 270
    }

    public enum SelectionMode
    {
        None,
        NetSelection,
        Move,
        Size,
        Release
    }

    public enum ShapeStyle
    {
        Rectangle,
        RoundRect,
        Ellipse
    }

    public enum StartPosition
    {
        LeftTop,
        RightTop,
        LeftBottom,
        RightBottom
    }

    public enum TextAlign
    {
        Left,
        Right,
        Center,
        Fill
    }

    public enum TextFormatType
    {
        None,
        Text,
        Numeric
    }

    public enum ThreadOption
    {
        Publisher = 0,
        Background = 1,
        UserInterface = 2
    }

    public enum UnitType
    {
        MM,
        CM,
        Inch
    }

    public enum ValueChangeType
    {
        ValueUp,
        ValueDown
    }

    /// <summary>
    /// None is last at 5, so a default-initialised ValueTextType is Text.
    /// </summary>
    public enum ValueTextType
    {
        Text,
        SerialNo,
        DataSource,
        DateTime,
        Program,
        None
    }

    public enum enumECLevel
    {
        ecl_0,
        ecl_1,
        ecl_2,
        ecl_3,
        ecl_4,
        ecl_5,
        ecl_6,
        ecl_7,
        ecl_8
    }

    public enum enumLevel
    {
        lvL,
        lvM,
        lvQ,
        lvH
    }

    /// <summary>
    /// mkAuto takes 0, so each mkN has value N + 1; mk7 is 8.
    /// </summary>
    public enum enumMask
    {
        mkAuto,
        mk0,
        mk1,
        mk2,
        mk3,
        mk4,
        mk5,
        mk6,
        mk7
    }

    public enum enumMode
    {
        mdAscii,
        mdC40,
        mdText,
        mdBase256
    }

    /// <summary>
    /// Values are 0 to 3 rather than degrees: OrRotation270 is 3 while RotationAngle.Rotation270 is
    /// 270, so converting between them multiplies or divides by 90.
    /// </summary>
    public enum enumOrientation
    {
        OrRotation0 = 0,
        OrRotation90 = 1,
        OrRotation180 = 2,
        OrRotation270 = 3
    }

    /// <summary>
    /// mdBinary is 0, so the default here is binary, whereas AztecMode puts mdAuto at 0.
    /// </summary>
    public enum enumPDFMode
    {
        mdBinary,
        mdText,
        mdAuto
    }

    /// <summary>
    /// Square sizes come first, pf10X10 at 0 to pf144X144 at 23, then the rectangular ones from
    /// pf8X18 at 24 to pf16X48 at 29.
    /// </summary>
    public enum enumPreferredFormat
    {
        pf10X10,
        pf12X12,
        pf14X14,
        pf16X16,
        pf18X18,
        pf20X20,
        pf22X22,
        pf24X24,
        pf26X26,
        pf32X32,
        pf36X36,
        pf40X40,
        pf44X44,
        pf48X48,
        pf52X52,
        pf64X64,
        pf72X72,
        pf80X80,
        pf88X88,
        pf96X96,
        pf104X104,
        pf120X120,
        pf132X132,
        pf144X144,
        pf8X18,
        pf8X32,
        pf12X26,
        pf12X36,
        pf16X36,
        pf16X48
    }

    public enum enumStyle
    {
        Rectangle,
        Ellipse
    }

    /// <summary>
    /// Each value equals the number in its name, vr1 = 1 to vr40 = 40, so casting to and from int
    /// keeps the version number and 0 names no member.
    /// </summary>
    public enum enumVersion
    {
        vr1 = 1,
        vr2 = 2,
        vr3 = 3,
        vr4 = 4,
        vr5 = 5,
        vr6 = 6,
        vr7 = 7,
        vr8 = 8,
        vr9 = 9,
        vr10 = 10,
        vr11 = 11,
        vr12 = 12,
        vr13 = 13,
        vr14 = 14,
        vr15 = 15,
        vr16 = 16,
        vr17 = 17,
        vr18 = 18,
        vr19 = 19,
        vr20 = 20,
        vr21 = 21,
        vr22 = 22,
        vr23 = 23,
        vr24 = 24,
        vr25 = 25,
        vr26 = 26,
        vr27 = 27,
        vr28 = 28,
        vr29 = 29,
        vr30 = 30,
        vr31 = 31,
        vr32 = 32,
        vr33 = 33,
        vr34 = 34,
        vr35 = 35,
        vr36 = 36,
        vr37 = 37,
        vr38 = 38,
        vr39 = 39,
        vr40 = 40
    }
}
