namespace VelveTo.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        static Resources() {
            Resources2.StringTable.Initialize();
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VelveTo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap about {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27680), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap add_16_blue {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27694), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap addin {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27720), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap aligen_t {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27734), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_ch {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27754), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_cv {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27774), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_h {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27794), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_l {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27812), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_r {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27830), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_ruler {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27848), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_t {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27874), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap align_v {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27892), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap atuofill {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27910), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Aztec {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(15894), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Barcode {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27930), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BarcodeType {
            get {
                return ResourceManager.GetString(Resources2.StringTable.GetString(26488), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap bolder {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27948), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ButtonBackground {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(27964), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap copy1 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28000), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Cut {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28014), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DefaultUnitText {
            get {
                return ResourceManager.GetString(Resources2.StringTable.GetString(28026), resourceCulture);
            }
        }
        
        internal static string DefaultYiText {
            get {
                return ResourceManager.GetString(Resources2.StringTable.GetString(28036), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap database_table {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28048), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap DataMatrix {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28080), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap datasouce {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28104), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28126), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Down {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28142), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Down16 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28154), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap eGridHead {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28172), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Ellipse {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28194), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Exit {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28212), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap filed {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28224), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap green_arrow1 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28238), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap green_arrow2 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28266), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] hand_pro {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28294), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28314), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap image_none {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28326), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap invert {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28350), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap invert1 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28366), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap italic {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28384), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Key {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28400), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap landscape {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28410), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap layer_to_back {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28432), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap layer_to_front {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28462), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Line {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28494), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ListView {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28506), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap message_ask {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28514), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap message_error {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28540), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap message_info {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28570), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap message_warning {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28598), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap New {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28632), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28644), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap paste {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28656), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap PDF417 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(18528), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Pencil {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28670), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] PolyHandle {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28686), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap portrait {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28710), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap preview {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28730), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap print3 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28748), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap QRCode {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28764), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Rectangle {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(26684), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Redo {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28780), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap ReportBackground {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28792), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28808), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap save_as {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28820), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap saveall {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28838), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Selector {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28856), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Setting {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28876), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap sharps {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28894), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] Size {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28910), resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Sn {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28922), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Text {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28930), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Transparent {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28942), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap type1 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28954), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap type2 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28968), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap type3 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28982), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UnitText {
            get {
                return ResourceManager.GetString(Resources2.StringTable.GetString(19738), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap underline {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(28996), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Undo {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29018), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Up {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29030), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Up16 {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29038), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap update {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29052), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap wizard {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29068), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string YiText {
            get {
                return ResourceManager.GetString(Resources2.StringTable.GetString(29084), resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap zoom_in {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29092), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap zoom_out {
            get {
                object obj = ResourceManager.GetObject(Resources2.StringTable.GetString(29110), resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
