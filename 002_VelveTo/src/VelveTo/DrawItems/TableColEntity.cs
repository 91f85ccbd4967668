/*
 * Holds the settings of one printed table column: an id, a width with an IsPercent flag, a data
 * source, caption text, caption and cell alignment, and a font for each. GetXml writes these as a
 * TableCol element with one child per setting. The XmlNode constructor reads those same children
 * back, so element names must match on both sides. ColIndex is neither written nor read, so after
 * a round trip it is zero. Clone returns a copy that owns its own font objects.
 */
using System;
using System.Text;
using System.Xml;
using Configuration;

namespace VelveTo.DrawItems
{
    [Serializable]
    class TableColEntity : ConfigurableBase
    {
        private string _ColID;
        private float _Width;
        private string _DataSource;
        private TextAlign _CaptionAlign;
		private string _Caption;
        /// <summary>
        /// Kept only in memory; GetXml leaves it out, so it must be set again after loading from
        /// XML.
        /// </summary>
        private int _ColIndex;
        private bool _IsPercent;
        private PrintFont _CaptionFont;
        private PrintFont _CellFont;
        private TextAlign _CellAlign;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public TableColEntity(string id="")
        {
            // A null or empty id gets a new GUID string, so columns built without ids still get
            // distinct ColID values.
            if (string.IsNullOrEmpty(id))
            {
                this.ColID = System.Guid.NewGuid().ToString();
            }
            else
            {
                this.ColID = id;
            }
            
            // Both fonts are created up front so GetXml and Clone can call into them without null
            // checks. Setting either property to null later makes those calls throw.
            this._CaptionFont = new PrintFont();
            this._CellFont = new PrintFont();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public TableColEntity Clone()
        {
            // MemberwiseClone is shallow, so the two PrintFont objects are cloned as well; the
            // copies share only the ShowFont instance, which cannot be changed in place.
            TableColEntity copy = this.MemberwiseClone() as TableColEntity;
            copy._CaptionFont = this._CaptionFont.Clone();
            copy._CellFont = this._CellFont.Clone();
            // ColID is copied as is, so the clone has the same id as the original. Set ColID on
            // the copy if both will live in the same table.
            return copy;
        }

        public string ColID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _ColID; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _ColID = value; }
        }
        public float Width
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Width; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Width = value; }
        }
        public string DataSource
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _DataSource; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _DataSource = value; }
        }
        public TextAlign CaptionAlign
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _CaptionAlign; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _CaptionAlign = value; }
        }
        public string Caption
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Caption; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Caption = value; }
        }
        public int ColIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _ColIndex; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _ColIndex = value; }
        }
        public bool IsPercent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _IsPercent; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _IsPercent = value; }
        }
        public PrintFont CaptionFont
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _CaptionFont; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _CaptionFont = value; }
        }
        public PrintFont CellFont
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _CellFont; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _CellFont = value; }
        }
        public TextAlign CellAlign
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _CellAlign; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _CellAlign = value; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public string GetXml()
        {
            // {0} is the element name and {1} its content, so for a Width of 12.5 the pattern
            // yields "<Width>12.5</Width>".
            string stfm = "<{0}>{1}</{0}>";
            StringBuilder xml = new StringBuilder();
            xml.AppendLine("<TableCol>");
            xml.AppendLine(string.Format(stfm, "ColID", this.ColID));
            // The float is formatted with the current culture, and the XmlNode constructor parses
            // it with the current culture too. Reading back under a culture with a different
            // decimal separator gives a different number or throws.
            xml.AppendLine(string.Format(stfm, "Width", this.Width));
            // Escape turns characters such as <, > and & into entities so the element stays well
            // formed, and InnerText decodes them on read. A null DataSource gives null, which
            // string.Format writes as an empty element, so it reads back as an empty string.
            xml.AppendLine(string.Format(stfm, "DataSource", System.Security.SecurityElement.Escape(this.DataSource)));
            // Enums are written by their ToString name, which is the form Enum.Parse expects when
            // reading.
            xml.AppendLine(string.Format(stfm, "CaptionAlign", this.CaptionAlign));
            xml.AppendLine(string.Format(stfm, "CellAlign", this.CellAlign));
            xml.AppendLine(string.Format(stfm, "Caption", System.Security.SecurityElement.Escape(this.Caption)));
            // Writes "True" or "False", which bool.Parse accepts.
            xml.AppendLine(string.Format(stfm, "IsPercent", this.IsPercent));
            // The font XML is inserted without escaping, so its markup becomes child content of
            // CaptionFont. That element node is what the reading constructor passes to PrintFont.
            xml.AppendLine(string.Format(stfm, "CaptionFont", this.CaptionFont.GetXml()));
            xml.AppendLine(string.Format(stfm, "CellFont", this.CellFont.GetXml()));
            xml.AppendLine("</TableCol>");
            return xml.ToString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public TableColEntity(XmlNode node)
            : this()
        {
            // Chaining to this() first assigns a GUID and two default fonts, and the lines below
            // overwrite all of them. Each lookup finds a direct child by name. A missing element
            // makes InnerText throw NullReferenceException, and an unknown alignment name makes
            // Enum.Parse throw.
            this.CaptionAlign = (TextAlign)Enum.Parse(typeof(TextAlign), node.SelectSingleNode("CaptionAlign").InnerText);
            this.CellAlign= (TextAlign)Enum.Parse(typeof(TextAlign), node.SelectSingleNode("CellAlign").InnerText);
            // Replaces the GUID from this() with the stored id, even when the stored text is
            // empty.
            this.ColID = node.SelectSingleNode("ColID").InnerText;
            this.Width = float.Parse(node.SelectSingleNode("Width").InnerText);
            this.DataSource = node.SelectSingleNode("DataSource").InnerText;
            this.Caption = node.SelectSingleNode("Caption").InnerText;
            this.IsPercent = bool.Parse(node.SelectSingleNode("IsPercent").InnerText);
            // Swaps in fonts read from XML for the defaults made by this(). A missing CaptionFont
            // or CellFont element passes null to PrintFont.
            this.CaptionFont = new PrintFont(node.SelectSingleNode("CaptionFont"));
            this.CellFont = new PrintFont(node.SelectSingleNode("CellFont"));
        }

    }
}
