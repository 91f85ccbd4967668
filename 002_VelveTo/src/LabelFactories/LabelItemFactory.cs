/*
 * Builds new label drawing items through one shared instance: a text element and four kinds of
 * barcode item, each seeded with one ValueTextEntity. Every Create...With method sets the item's
 * ObjectId to a fixed prefix plus the current sequence number and its ShowIndex to that same
 * number. It then gives the item a new GUID string as Key, marks it selected and advances the
 * counter on SystemConfig.ActiveLabelConfig. Text items use TextSeq, while all four barcode kinds
 * share BarcodeSeq, so barcode numbers run across types. The parameterless overloads supply a
 * default entity.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VelveTo.DrawItems;
using VelveTo.Common;
using VelveTo;
using System.Drawing.Design;
using System.Drawing.Printing;
using VelveTo.BarCode;
using System.Security;
using System.Drawing.Imaging;
using VelveTo.Common.EventBroker;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using TextObjects;

namespace LabelFactories
{
    internal class LabelItemFactory
    {
        /// <summary>
        /// Sole instance; because the constructor below is private, other code must go through
        /// Instance.
        /// </summary>
        public static readonly LabelItemFactory Instance = new LabelItemFactory();

        private LabelItemFactory() { }

        /// <summary>
        /// Returns a fresh entity on each call, so no two items share a default entity; the text
        /// comes from SystemConfig.Default_Text_String.
        /// </summary>
        internal ValueTextEntity CreateDefaultText()
        {
            ValueTextEntity entity = new ValueTextEntity();
            entity.TextValue = SystemConfig.Default_Text_String;
            entity.TextType = ValueTextType.Text;
            return entity;
        }

        /// <summary>
        /// Same as CreateDefaultText but uses SystemConfig.Default_Barcode_String; the type is
        /// still plain Text.
        /// </summary>
        internal ValueTextEntity CreateDefaultBarcode()
        {
            ValueTextEntity entity = new ValueTextEntity();
            entity.TextValue = SystemConfig.Default_Barcode_String;
            entity.TextType = ValueTextType.Text;
            return entity;
        }

        public TextElement CreateTextLabel(Point location)
        {
            return CreateTextLabelWith(location, CreateDefaultText());
        }

        public TextElement CreateTextLabelWith(Point location, ValueTextEntity entity)
        {
            // Starts at 1 by 1; the real bounds are set from the measured text below.
            TextElement drawItem = new TextElement(location.X, location.Y, 1, 1);
            drawItem.TextValue.Add(entity);
            // The counter is read here and for ShowIndex before it is incremented at the end: with
            // TextSeq 5 this item gets suffix 5 and ShowIndex 5, and the next text item gets 6.
            drawItem.ObjectId = "文本对象" + (SystemConfig.ActiveLabelConfig.TextSeq).ToString();
            drawItem.ShowIndex = SystemConfig.ActiveLabelConfig.TextSeq;
            drawItem.Key = System.Guid.NewGuid().ToString();
            drawItem.NowSelected = true;
            drawItem.TextAlignStyle = TextAlign.Center;
            // Measures the element's text in its display font, so TextRectangle fits the content
            // with its corner at the given location.
            SizeF size = drawItem.MeasureCharacterBounds(drawItem.Text, drawItem.TextFont.ShowFont);

            drawItem.TextRectangle = new RectangleF(location.X, location.Y, size.Width, size.Height);
            SystemConfig.ActiveLabelConfig.TextSeq++;
            return drawItem;
        }

        public DrawBarcodes CreateBarcodeLabel(Point location)
        {
            return CreateBarcodeLabelWith(location, CreateDefaultBarcode());
        }

        public DrawBarcodes CreateBarcodeLabelWith(Point location, ValueTextEntity entity)
        {
            DrawBarcodes barcode = new DrawBarcodes(location.X, location.Y);
            barcode.TextValue.Add(entity);
            // BarcodeSeq is shared with the other three barcode methods: with BarcodeSeq 3 this
            // item gets suffix 3, and a following CreateTertiaryBarcode call gets 4.
            barcode.ObjectId = "条码对象" + (SystemConfig.ActiveLabelConfig.BarcodeSeq).ToString();
            barcode.ShowIndex = SystemConfig.ActiveLabelConfig.BarcodeSeq;
            barcode.Key = System.Guid.NewGuid().ToString();
            barcode.NowSelected = true;
            SystemConfig.ActiveLabelConfig.BarcodeSeq++;
            return barcode;
        }

        public SMOEfiUhHawxtqbdfwn.BarcodeItem CreateSecondaryBarcode(Point location)
        {
            return CreateSecondaryBarcodeWith(location, CreateDefaultBarcode());
        }

        /// <summary>
        /// Same steps as CreateBarcodeLabelWith for the SMOEfiUhHawxtqbdfwn.BarcodeItem type,
        /// reading and advancing the same BarcodeSeq.
        /// </summary>
        public SMOEfiUhHawxtqbdfwn.BarcodeItem CreateSecondaryBarcodeWith(Point location, ValueTextEntity entity)
        {
            SMOEfiUhHawxtqbdfwn.BarcodeItem barcode = new SMOEfiUhHawxtqbdfwn.BarcodeItem(location.X, location.Y);
            barcode.TextValue.Add(entity);
            barcode.ObjectId = "条码对象" + (SystemConfig.ActiveLabelConfig.BarcodeSeq).ToString();
            barcode.ShowIndex = SystemConfig.ActiveLabelConfig.BarcodeSeq;
            barcode.Key = System.Guid.NewGuid().ToString();
            barcode.NowSelected = true;
            SystemConfig.ActiveLabelConfig.BarcodeSeq++;
            return barcode;
        }

        public LabelModel.BarcodeItem CreateTertiaryBarcode(Point location)
        {
            return CreateTertiaryBarcodeWith(location, CreateDefaultBarcode());
        }

        /// <summary>
        /// Same steps again for LabelModel.BarcodeItem, on the shared BarcodeSeq.
        /// </summary>
        public LabelModel.BarcodeItem CreateTertiaryBarcodeWith(Point location, ValueTextEntity entity)
        {
            LabelModel.BarcodeItem barcode = new LabelModel.BarcodeItem(location.X, location.Y);
            barcode.TextValue.Add(entity);
            barcode.ObjectId = "条码对象" + (SystemConfig.ActiveLabelConfig.BarcodeSeq).ToString();
            barcode.ShowIndex = SystemConfig.ActiveLabelConfig.BarcodeSeq;
            barcode.Key = System.Guid.NewGuid().ToString();
            barcode.NowSelected = true;
            SystemConfig.ActiveLabelConfig.BarcodeSeq++;
            return barcode;
        }

        public Barcodes3.BarcodeItem CreateQuaternaryBarcode(Point location)
        {
            return CreateQuaternaryBarcodeWith(location, CreateDefaultBarcode());
        }

        /// <summary>
        /// Same steps again for Barcodes3.BarcodeItem, on the shared BarcodeSeq.
        /// </summary>
        public Barcodes3.BarcodeItem CreateQuaternaryBarcodeWith(Point location, ValueTextEntity entity)
        {
            Barcodes3.BarcodeItem barcode = new Barcodes3.BarcodeItem(location.X, location.Y);
            barcode.TextValue.Add(entity);
            barcode.ObjectId = "条码对象" + (SystemConfig.ActiveLabelConfig.BarcodeSeq).ToString();
            barcode.ShowIndex = SystemConfig.ActiveLabelConfig.BarcodeSeq;
            barcode.Key = System.Guid.NewGuid().ToString();
            barcode.NowSelected = true;
            SystemConfig.ActiveLabelConfig.BarcodeSeq++;
            return barcode;
        }
    }
}
