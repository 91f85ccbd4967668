/*
 * Defines a printable table item for a drawing designer. It keeps a list of columns, a row count
 * and header settings, and draws header captions, grid lines and bound data values inside its
 * rectangle. Draw recomputes RowHeight from Height, the header and Rows on every call, and reads
 * data rows from DataSource starting at RowIndex * Rows, so each table shows one slice of rows.
 * Both deserializing constructors run the parameterless constructor first, so the defaults,
 * including the three default columns, exist before the saved values replace them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using VelveTo;
using VelveTo.DrawItems;
using System.Drawing.Drawing2D;
using VelveTo.Controls;
using System.Xml;
using TableDesigner;
using ItemShapes;
using System.Runtime.Serialization;


namespace PrintTables
{
    /// <summary>
    /// 报告单类
    /// </summary>
    [Serializable]
    class PrintTable : RotatedRoundRectangle, ISerializable
    {
        //行数
        private int rows;
        //显示表头
        private bool showTableHeader;
        //行高
        private float rowHeight;
        //表头高
        private float headerHeight;
        //表头线宽
        private float innerBorderWidth;

        //报表列
        public List<TableColEntity> Columns = new List<TableColEntity>();

        /// <summary>
        /// 报告单类
        /// </summary>
        public PrintTable()
        {
            // Unlike the sized constructor, this one leaves CanChangeSize and CopyToPrinter at
            // whatever values the base class gives them.
            TypeName = ObjectType.Table;
            HitSelected = true;
            Rows = 2;
            ShowTableHeader = true;
            InnerBorderWidth = 1;
            BorderWidth = 2;
            HeaderHeight = 20;
            // The deserializing constructors chain here, so these default columns are built and
            // then replaced by the saved column list.
            AddDefaultCols();
        }
        /// <summary>
        /// 报告单类
        /// </summary>
        public PrintTable(int startX, int startY, int width, int height)
            : base(startX, startY, width, height)
        {
            TypeName = ObjectType.Table;
            CanChangeSize = true;
            HitSelected = true;
            Rows = 2;
            ShowTableHeader = true;
            InnerBorderWidth = 1;
            BorderWidth = 2;
            HeaderHeight = 20;
            AddDefaultCols();
            CopyToPrinter = true; //需要打印出来的东西
        }

        /// <summary>
        /// 增加默认的报表列头
        /// </summary>
        private void AddDefaultCols()
        {
            // Clearing first means a repeated call always leaves exactly the three default
            // columns.
            Columns.Clear();
            TableColEntity tce = new TableColEntity("");
            tce.Caption = "用户名";
            tce.ColIndex = 1;
            tce.DataSource = "UserName";
            // Each default column is 60 wide, 180 in all. Draw stretches the last column to the
            // table's right edge, whatever its stored width.
            tce.Width = 60f;
            tce.CellAlign = TextAlign.Left;
            tce.CaptionAlign = TextAlign.Left;
            Columns.Add(tce);
            tce = new TableColEntity("");
            tce.Caption = "名字";
            tce.DataSource = "DisplayName";
            tce.ColIndex = 2;
            tce.Width = 60f;
            tce.CellAlign = TextAlign.Left;
            tce.CaptionAlign = TextAlign.Left;
            Columns.Add(tce);
            tce = new TableColEntity("");
            tce.Caption = "状态";
            tce.DataSource = "Status";
            tce.ColIndex = 3;
            tce.Width = 60f;
            // This column sets only CaptionAlign, so its CellAlign keeps the default that
            // TableColEntity gives it.
            tce.CaptionAlign = TextAlign.Center;
            Columns.Add(tce);
        }
        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get
            {
                // The display name is fixed and does not depend on any setting.
                return "报表";
            }
        }
        /// <summary>
        /// 图标
        /// </summary>
        public override Image IconImage
        {
            get
            {
                return GetIconImage("VelveTo.tableb.bmp");
            }
        }
        /// <summary>
        /// 行数
        /// </summary>
        public int Rows
        {
            get { return rows; }
            set { rows = value; }
        }
        /// <summary>
        /// 显示表头
        /// </summary>
        public bool ShowTableHeader
        {
            get { return showTableHeader; }
            set { showTableHeader = value; }
        }
        /// <summary>
        /// 行高
        /// </summary>
        public float RowHeight
        {
            get { return rowHeight; }
            // Draw assigns this value on every paint, so a value set from outside lasts only until
            // the next draw.
            set { rowHeight = value; }
        }
        /// <summary>
        /// 表头高
        /// </summary>
        public float HeaderHeight
        {
            get { return headerHeight; }
            set { headerHeight = value; }
        }
        /// <summary>
        /// 表格线宽
        /// </summary>
        public float BorderWidth
        {
            // BorderWidth is an alias for the inherited LineWidth, so setting either one changes
            // both.
            get { return LineWidth; }
            set { LineWidth = value; }
        }
        /// <summary>
        /// 有绑定数据源
        /// </summary>
        public bool HasBindDataSource
        {
            get
            {
                // Returns true when at least one column names a data field. An empty column list
                // gives false.
                return Columns.Any(x => !string.IsNullOrEmpty(x.DataSource));
            }
        }
        /// <summary>
        /// 内部框线的宽度
        /// </summary>
        public float InnerBorderWidth
        {
            get { return innerBorderWidth; }
            set { innerBorderWidth = value; }
        }

        /// <summary>
        /// The designer is refreshed only when the dialog returns OK and the sender is a Designer.
        /// Any other sender gets no redraw here.
        /// </summary>
        public override void OnMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TableSettingsForm form = new TableSettingsForm();
            form.TableInstance = this;
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK && sender != null)
            {
                VelveTo.Controls.Designer s = sender as VelveTo.Controls.Designer;
                if (s != null)
                {
                    s.Refresh();
                }
            }
        }

        /// <summary>
        /// 命中测试
        /// </summary>
        /// <param name="p">测试点位置</param>
        /// <returns>命中点索引</returns>
        public override int HitTest(PointF p)
        {
            // The base test finds points on the item's handles. On a miss, any point inside the
            // table still counts as index 0, so a click on the table body selects it.
            var index = base.HitTest(p);
            if (index < 0)
            {
                if (PointInObject(p))
                {
                    index = 0;
                }
            }
            return index;
        }

        /// <summary>
        /// 绘制
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // With the header hidden, headerH is 0 and the rows fill the whole height. For
            // example, Height 120, a shown header of 20 and Rows 2 give RowHeight (120 - 20) / 2 =
            // 50.
            float headerH = ShowTableHeader ? HeaderHeight : 0;
            RowHeight = (this.Height - headerH) / Rows;
            using (Pen p = new Pen(Brushes.Black, InnerBorderWidth))
            {
                //绘制表头线
                if (Columns.Count > 0)
                {
                    // The header separator is drawn only when it falls inside the table, so a
                    // header taller than the table draws no line.
                    if (ShowTableHeader && (this.Y + HeaderHeight) < this.Bottom)
                    {
                        g.DrawLine(p, this.X, this.Y + HeaderHeight, this.Right, this.Y + HeaderHeight);
                    }
                    using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic))
                    {
                        // Captions are centered vertically within the header band.
                        sf.LineAlignment = StringAlignment.Center;
                        //当前X轴位置
                        float currentX = X;
                        for (int i = 0; i < Columns.Count; i++)
                        {
                            float cellWidth = Columns[i].Width;
                            // One StringFormat is shared by all columns, so a CaptionAlign outside
                            // these three cases keeps the alignment of the previous column.
                            switch (Columns[i].CaptionAlign)
                            {
                                case TextAlign.Center: sf.Alignment = StringAlignment.Center; break;
                                case TextAlign.Left: sf.Alignment = StringAlignment.Near; break;
                                case TextAlign.Right: sf.Alignment = StringAlignment.Far; break;
                            }
                            // The last column takes whatever width remains. For example, with X 0,
                            // Right 200 and two earlier columns of 60, it gets 200 - 120 = 80.
                            if (i == Columns.Count - 1)
                            {
                                cellWidth = Right - currentX;
                            }
                            // Captions are inset by 2 on each side of the cell.
                            if (ShowTableHeader)
                                g.DrawString(Columns[i].Caption, Columns[i].CaptionFont.ShowFont, Brushes.Black, new RectangleF(currentX + 2, Y, cellWidth - 4, HeaderHeight), sf);
                            //下一个测试起点
                            currentX += Columns[i].Width;
                            // The advance uses the stored Width, not the stretched cellWidth. Once
                            // the running position passes Right, no later captions or separators
                            // are drawn.
                            if (currentX > Right)
                            {
                                break;
                            }
                            // No separator follows the last column, because the outer border
                            // closes it.
                            if (i < Columns.Count - 1)
                            {
                                g.DrawLine(p, currentX, Y, currentX, Y + Height);
                            }
                        }
                    }
                    // di is the first data row for this table. For example, Rows 2 and RowIndex 3
                    // start at record 6, so the table shows records 6 and 7.
                    int di = RowIndex * Rows;
                    using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic))
                    {
                        sf.LineAlignment = StringAlignment.Center;
                        for (int i = 0; i < this.Rows; i++)
                        {
                            // tmpBottom is the bottom edge of row i and is used both for the stop
                            // test and for the row separator.
                            float tmpBottom = Y + headerH + (i + 1) * RowHeight;
                            //绘制行头的值
                            float currentX = X;
                            float cellY = Y + headerH + i * RowHeight;
                            // When there is no data, or the records run out, the row stays blank
                            // but its separator is still drawn.
                            if (DataSource != null && DataSource.Rows.Count > 0 && di < DataSource.Rows.Count)
                            {
                                for (int j = 0; j < Columns.Count; j++)
                                {
                                    var s = Columns[j];
                                    float width = s.Width;
                                    // Columns with no DataSource draw no value, but currentX still
                                    // moves past their width.
                                    if (!string.IsNullOrEmpty(s.DataSource))
                                    {
                                        switch (s.CellAlign)
                                        {
                                            case TextAlign.Center: sf.Alignment = StringAlignment.Center; break;
                                            case TextAlign.Left: sf.Alignment = StringAlignment.Near; break;
                                            case TextAlign.Right: sf.Alignment = StringAlignment.Far; break;
                                        }
                                        // A DataSource name missing from the bound table gives an
                                        // empty value.
                                        string replacestr = DataSource.Columns.Contains(s.DataSource) ? DataSource.Rows[di][s.DataSource].ToString() : string.Empty;

                                        // As in the header, the last column stretches to the right
                                        // edge so its value can use the remaining width.
                                        if (j == Columns.Count - 1)
                                        {
                                            width = Right - currentX;
                                        }
                                        // Empty and missing values draw nothing, leaving the cell
                                        // blank.
                                        if (!string.IsNullOrEmpty(replacestr))
                                        {
                                            //绘制值
                                            g.DrawString(replacestr, s.CellFont.ShowFont, Brushes.Black, new RectangleF(currentX + 2, cellY, width - 4, RowHeight), sf);
                                        }
                                    }
                                    //下一个测试点
                                    currentX += s.Width;
                                }
                            }
                            // di advances even when nothing was drawn, so row i always matches
                            // record start + i.
                            di++;

                            // Drawing stops at the first row whose bottom lies past the table's
                            // Bottom.
                            if (tmpBottom > Bottom)
                            {
                                break;
                            }
                            // The last row gets no separator, because the outer border closes it.
                            if (i < this.Rows - 1)//不是最后一行
                            {
                                g.DrawLine(p, X, tmpBottom, Right, tmpBottom);
                            }
                        }
                    }

                }
            }
        }
        #region ISerializable 成员

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These key names must match the ones the SerializationInfo constructor reads. The
            // column list is stored under ColItems.
            info.AddValue("ObjectId", ObjectId);
            info.AddValue("Key", Key);
            info.AddValue("ItemRectangle", ItemRectangle);
            info.AddValue("TextFont", TextFont);
            info.AddValue("Rows", Rows);
            info.AddValue("ShowTableHeader", ShowTableHeader);
            info.AddValue("RowHeight", RowHeight);
            info.AddValue("HeaderHeight", HeaderHeight);
            info.AddValue("BorderWidth", BorderWidth);
            info.AddValue("InnerBorderWidth", InnerBorderWidth);
            info.AddValue("ColItems", Columns);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PrintTable(SerializationInfo info, StreamingContext context)
            : this()
        {
            // The empty catch stops reading at the first missing or mistyped entry. Values read
            // before that point keep their saved values, and later ones keep the defaults from
            // this(). Columns are read before Rows, so a failure at Rows still keeps the saved
            // columns.
            try
            {
                ObjectId = info.GetString("ObjectId");
                Key = info.GetString("Key");
                ItemRectangle = (RectangleF)info.GetValue("ItemRectangle", typeof(RectangleF));
                TextFont = (PrintFont)info.GetValue("TextFont", typeof(PrintFont));
                // The saved list replaces the default columns created by the chained constructor.
                Columns = (List<TableColEntity>)info.GetValue("ColItems", typeof(List<TableColEntity>));
                Rows = info.GetInt32("Rows");
                ShowTableHeader = info.GetBoolean("ShowTableHeader");
                RowHeight = info.GetSingle("RowHeight");
                HeaderHeight = info.GetSingle("HeaderHeight");
                BorderWidth = info.GetSingle("BorderWidth");
                InnerBorderWidth = info.GetSingle("InnerBorderWidth");
            }
            catch { }
        }

        #endregion

        #region Xml序列化和反序列化

        /// <summary>
        /// Xml序列化(将绘图单位序列化为Xml)
        /// </summary>
        /// <returns></returns>
        public override string GetXml()
        {
            // Each property becomes a child element. Only ObjectId and Key are escaped with
            // SecurityElement.Escape, and the numbers and bool are written as string.Format
            // renders them.
            var normalformat = "<{0}>{1}</{0}>";
            StringBuilder s = new StringBuilder();
            // The outer element is named after TypeName, and the base class's XML is nested inside
            // it before the table's own properties.
            s.AppendLine(string.Format("<{0}>", TypeName));
            //输出通用属性
            s.AppendLine(base.GetXml());
            //自有属性
            s.AppendLine(string.Format(normalformat, "ItemRectangle", App.DataConversion.XmlValueConverter.RectangleFToString(this.ItemRectangle)));
            s.AppendLine(string.Format(normalformat, "ObjectId", System.Security.SecurityElement.Escape(this.ObjectId)));
            s.AppendLine(string.Format(normalformat, "Key", System.Security.SecurityElement.Escape(this.Key)));
            s.AppendLine(string.Format(normalformat, "Rows", this.Rows));
            s.AppendLine(string.Format(normalformat, "ShowTableHeader", this.ShowTableHeader));
            // The float values are formatted with the current culture here and read back with
            // float.Parse, which also uses the current culture.
            s.AppendLine(string.Format(normalformat, "RowHeight", this.RowHeight));
            s.AppendLine(string.Format(normalformat, "HeaderHeight", this.HeaderHeight));
            s.AppendLine(string.Format(normalformat, "BorderWidth", this.BorderWidth));
            s.AppendLine(string.Format(normalformat, "InnerBorderWidth", this.InnerBorderWidth));

            // The column list is converted by EntityListToXml. The XML constructor reads it back
            // with ParseTableColList from the same ColItems element.
            s.AppendLine(string.Format(normalformat, "ColItems", App.DataConversion.XmlValueConverter.EntityListToXml(this.Columns)));

            // TextFont serializes itself, and the XML constructor rebuilds it from the TextFont
            // node.
            s.AppendLine(string.Format(normalformat, "TextFont", this.TextFont.GetXml()));
            s.AppendLine(string.Format("</{0}>", TypeName));
            return s.ToString();
        }

        /// <summary>
        /// 根据Xml反序列化(将Xml反序列化成绘图单位)
        /// </summary>
        /// <param name="xnode">Xml</param>
        public PrintTable(XmlNode xnode)
            : this()
        {
            // Every element except HeaderHeight is required. A missing node makes SelectSingleNode
            // return null, and the following InnerText access throws.
            this.TextFont = new PrintFont(xnode.SelectSingleNode("TextFont"));

            this.ItemRectangle = App.DataConversion.XmlValueConverter.ParseRectangleF(xnode.SelectSingleNode("ItemRectangle").InnerText);
            this.ObjectId = xnode.SelectSingleNode("ObjectId").InnerText;
            this.Key = xnode.SelectSingleNode("Key").InnerText;
            this.Rows = int.Parse(xnode.SelectSingleNode("Rows").InnerText);
            this.ShowTableHeader = bool.Parse(xnode.SelectSingleNode("ShowTableHeader").InnerText);
            this.RowHeight = float.Parse(xnode.SelectSingleNode("RowHeight").InnerText);
            // HeaderHeight is optional. When it is absent, the table keeps the value 20 set by
            // this().
            XmlNode headerNode = xnode.SelectSingleNode("HeaderHeight");
            if (headerNode != null)
            {
                this.HeaderHeight = float.Parse(headerNode.InnerText);
            }
            this.BorderWidth = float.Parse(xnode.SelectSingleNode("BorderWidth").InnerText);
            this.InnerBorderWidth = float.Parse(xnode.SelectSingleNode("InnerBorderWidth").InnerText);
            // The parsed list replaces the default columns from this().
            this.Columns = App.DataConversion.XmlValueConverter.ParseTableColList(xnode.SelectSingleNode("ColItems"));
            // The base class reads its own values last, so any shared property it assigns
            // overrides the value set above.
            base.SetValue(xnode);
        }

        #endregion
    }
}
