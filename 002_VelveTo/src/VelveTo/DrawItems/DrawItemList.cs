using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Xml;

namespace VelveTo.DrawItems
{
    /// <summary>
    /// The items of one label. Index 0 is the top of the z-order: Add inserts there, hit tests run
    /// from the first item and Draw paints from the last, so the first item is drawn over the
    /// others. The values set on the list (zoom, data source, row, printer flag) are handed to
    /// every item.
    /// </summary>
    [Serializable]
    public class DrawItemList : List<DrawItemBase>
    {
        private float zoom = 1f;
        private DataTable dataSource;
        private int rowIndex;
        private bool isDrawByPrinter;
        private bool isPressShiftKey;
        private int currentPage;
        private LabelConfig labelConfig;

        public DrawItemList()
        {
        }

        /// <summary>
        /// Reads the DrawItems element that DesignFileIO writes: one child per item, named by its
        /// TypeName, in reverse order. Adding each at the top restores the saved order.
        /// </summary>
        public DrawItemList(XmlNode node)
        {
            if (node == null)
                return;
            foreach (XmlNode itemNode in node.ChildNodes)
            {
                if (itemNode.NodeType != XmlNodeType.Element)
                    continue;
                DrawItemBase item = CreateItem(itemNode);
                if (item != null)
                    Insert(0, item);
            }
            UnSelectAll();
        }

        private static DrawItemBase CreateItem(XmlNode node)
        {
            ObjectType type;
            if (!Enum.TryParse(node.Name, out type))
                return null;
            switch (type)
            {
                case ObjectType.BarCode: return new BarCode.DrawBarcodes(node);
                case ObjectType.Text: return new TextObjects.TextElement(node);
                case ObjectType.Image: return new ImageControls.ImageElement(node);
                case ObjectType.Line: return new DrawLine(node);
                case ObjectType.Ellipse: return new Diagram.Shapes.EllipseShape(node);
                case ObjectType.RoateRectangle: return new ItemShapes.RotatedRoundRectangle(node);
                case ObjectType.Table: return new PrintTables.PrintTable(node);
                case ObjectType.PDF417: return new SMOEfiUhHawxtqbdfwn.BarcodeItem(node);
                case ObjectType.DataMatrix: return new LabelModel.BarcodeItem(node);
                case ObjectType.QRCode: return new Barcodes3.BarcodeItem(node);
            }
            return null;
        }

        /// <summary>
        /// Adds the item at the top of the z-order as the only selected item.
        /// </summary>
        public new void Add(DrawItemBase item)
        {
            Add(item, true);
        }

        /// <summary>
        /// Adds the item at the top of the z-order; with select false the selection is left as it is.
        /// </summary>
        public void Add(DrawItemBase item, bool select)
        {
            if (select)
            {
                UnSelectAll();
                item.NowSelected = true;
            }
            item.Zoom = zoom;
            item.DataSource = dataSource;
            item.RowIndex = rowIndex;
            item.DrawToPrinter = isDrawByPrinter;
            Insert(0, item);
        }

        /// <summary>
        /// A deep copy: every item is cloned and the list's values are copied.
        /// </summary>
        public DrawItemList Clone()
        {
            DrawItemList list = new DrawItemList();
            foreach (DrawItemBase item in this)
                list.AddLast((DrawItemBase)item.Clone());
            list.zoom = zoom;
            list.dataSource = dataSource;
            list.rowIndex = rowIndex;
            list.isDrawByPrinter = isDrawByPrinter;
            list.currentPage = currentPage;
            list.labelConfig = labelConfig;
            return list;
        }

        private void AddLast(DrawItemBase item)
        {
            base.Add(item);
        }

        /// <summary>
        /// The selected items, in z-order.
        /// </summary>
        public DrawItemList SelectedItems
        {
            get
            {
                DrawItemList list = new DrawItemList();
                foreach (DrawItemBase item in this)
                {
                    if (item.Selected)
                        list.AddLast(item);
                }
                return list;
            }
        }

        public int SelectionCount
        {
            get { return FindAll(item => item.Selected).Count; }
        }

        public DrawItemBase GetSelectItem(int index)
        {
            return FindAll(item => item.Selected)[index];
        }

        /// <summary>
        /// The current (primary) item of the selection, or null.
        /// </summary>
        public DrawItemBase NowSelectedItem
        {
            get { return Find(item => item.NowSelected); }
        }

        /// <summary>
        /// The bottom-right corner of all selected items.
        /// </summary>
        public PointF GetSelectObjectMaxPoint
        {
            get
            {
                PointF max = new PointF(float.MinValue, float.MinValue);
                foreach (DrawItemBase item in SelectedItems)
                {
                    PointF p = item.MaxPoint();
                    max = new PointF(Math.Max(max.X, p.X), Math.Max(max.Y, p.Y));
                }
                return max;
            }
        }

        /// <summary>
        /// The top-left corner of all selected items.
        /// </summary>
        public PointF GetSelectObjectMinPoint
        {
            get
            {
                PointF min = new PointF(float.MaxValue, float.MaxValue);
                foreach (DrawItemBase item in SelectedItems)
                {
                    PointF p = item.MinPoint();
                    min = new PointF(Math.Min(min.X, p.X), Math.Min(min.Y, p.Y));
                }
                return min;
            }
        }

        /// <summary>
        /// Whether a selected item is a background item (it can be made printable).
        /// </summary>
        public bool HasBackgroundItems
        {
            get { return Exists(item => item.Selected && item.IsBackgroundItem); }
        }

        /// <summary>
        /// Whether a selected item is printed (it can be made a background item).
        /// </summary>
        public bool HasPrintObjectItems
        {
            get { return Exists(item => item.Selected && !item.IsBackgroundItem); }
        }

        public void SelectAll()
        {
            foreach (DrawItemBase item in this)
                item.Selected = true;
            if (NowSelectedItem == null && Count > 0)
                this[0].NowSelected = true;
        }

        public void UnSelectAll()
        {
            foreach (DrawItemBase item in this)
                item.Selected = false;
        }

        /// <summary>
        /// Clears the primary mark and keeps the selection.
        /// </summary>
        public void UnNowSelected()
        {
            foreach (DrawItemBase item in this)
                item.NowSelected = false;
        }

        public void SelectInRectangle(Rectangle rectangle)
        {
            UnSelectAll();
            foreach (DrawItemBase item in this)
            {
                if (item.IntersectsWith(rectangle))
                    item.Selected = true;
            }
            if (SelectionCount > 0)
                GetSelectItem(0).NowSelected = true;
        }

        public void RemoveSelectItem()
        {
            RemoveAll(item => item.Selected);
        }

        /// <summary>
        /// Sends the selected items to the back, keeping their order.
        /// </summary>
        public void SendBlow()
        {
            DrawItemList selected = SelectedItems;
            RemoveSelectItem();
            AddRange(selected);
        }

        /// <summary>
        /// Brings the selected items to the front, keeping their order.
        /// </summary>
        public void SendFront()
        {
            DrawItemList selected = SelectedItems;
            RemoveSelectItem();
            InsertRange(0, selected);
        }

        public void SetObjectToBackGround()
        {
            foreach (DrawItemBase item in SelectedItems)
                item.IsBackgroundItem = true;
        }

        public void SetObjectForPrint()
        {
            foreach (DrawItemBase item in SelectedItems)
                item.IsBackgroundItem = false;
        }

        /// <summary>
        /// Draws the items from the back to the front. A selected item, or one wholly outside the
        /// label (marked OutOfRange when a label config is set), gets its tracker unless
        /// hideTracker is set.
        /// </summary>
        public void Draw(Graphics g, bool hideTracker)
        {
            RectangleF label = labelConfig == null ? RectangleF.Empty : new RectangleF(PointF.Empty, labelConfig.LabelSize.PiexlVlaue);
            for (int i = Count - 1; i >= 0; i--)
            {
                DrawItemBase item = this[i];
                if (labelConfig != null)
                    item.OutOfRange = !label.IntersectsWith(item.ItemRectangle);
                item.Draw(g);
                if (!hideTracker && (item.Selected || item.OutOfRange))
                    item.DrawTracker(g);
            }
        }

        /// <summary>
        /// The data rows one label takes: the row count of its table, or 1 without a table.
        /// </summary>
        public int TableRows()
        {
            PrintTables.PrintTable table = Find(item => item.TypeName == ObjectType.Table) as PrintTables.PrintTable;
            return table == null ? 1 : table.Rows;
        }

        public bool ObjectIDIsExist(string objectId)
        {
            return Exists(item => string.Equals(item.ObjectId, objectId, StringComparison.OrdinalIgnoreCase));
        }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                ForEach(item => item.Zoom = value);
            }
        }

        public DataTable DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                ForEach(item => item.DataSource = value);
            }
        }

        public int RowIndex
        {
            get { return rowIndex; }
            set
            {
                rowIndex = value;
                ForEach(item => item.RowIndex = value);
            }
        }

        public bool IsDrawByPrinter
        {
            get { return isDrawByPrinter; }
            set
            {
                isDrawByPrinter = value;
                ForEach(item => item.DrawToPrinter = value);
            }
        }

        public bool IsPressShiftKey
        {
            get { return isPressShiftKey; }
            set
            {
                isPressShiftKey = value;
                ForEach(item => item.IsPressShiftKey = value);
            }
        }

        /// <summary>
        /// The page being printed.
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set { currentPage = value; }
        }

        /// <summary>
        /// The label the items are drawn on.
        /// </summary>
        public LabelConfig LabelConfigInstance
        {
            get { return labelConfig; }
            set { labelConfig = value; }
        }

        /// <summary>
        /// Set while items are dragged or resized, so one undo snapshot is taken at mouse-up.
        /// </summary>
        public bool ItemIsChanged { get; set; }
    }
}
