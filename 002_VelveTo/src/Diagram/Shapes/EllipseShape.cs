/*
 * Represents an ellipse diagram item built on the rotated round-rectangle base, drawing its
 * outline as an ellipse inset in ItemRectangle. It saves and restores its fields in two ways:
 * binary serialization through GetObjectData and the SerializationInfo constructor, and XML
 * through GetXml and the XmlNode constructor. Each pair must use the same keys or element names.
 */
using System;
using System.Text;
using System.Xml;

using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using App.DataConversion;

namespace Diagram.Shapes
{
	[Serializable]
	internal class EllipseShape : ItemShapes.RotatedRoundRectangle, ISerializable
	{
		public override string Name
		{
			get
			{
                return LabelPrinting5.StringTables.UiText.Ellipse_Text;
			}
		}

		public override Image IconImage
		{
			get
			{
				return GetIconImage("ELLIPSE");
			}
		}

		/// <summary>
		/// The ellipse is inset by half the line width on every side. For example, ItemRectangle
		/// (0,0,100,50) with LineWidth 4 gives an ellipse at (2,2) of size 96×46. The path is built
		/// in untransformed coordinates, and the matrix is applied only afterwards.
		/// </summary>
		protected override GraphicsPath CreateBodyPath(Matrix matrix)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			graphicsPath.AddEllipse(new RectangleF
			{
				X = this.ItemRectangle.X + this.LineWidth / 2f,
				Y = this.ItemRectangle.Y + this.LineWidth / 2f,
				Width = this.ItemRectangle.Width - this.LineWidth,
				Height = this.ItemRectangle.Height - this.LineWidth
			});
			graphicsPath.Transform(matrix);
			return graphicsPath;
		}

		/// <summary>
		/// The key strings must match those read by the SerializationInfo constructor exactly,
		/// including the spelling "RoateAngle" and "RoatePoint".
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("ItemRectangle", this.ItemRectangle);
			info.AddValue("LineWidth", this.LineWidth);
			info.AddValue("FillColor", this.FillColor);
			info.AddValue("LineColor", this.LineColor);
			info.AddValue("CopyToPrinter", this.CopyToPrinter);
			info.AddValue("RoateAngle", this.RoateAngle);
			info.AddValue("RoatePoint", this.RoatePoint);
		}

		public EllipseShape()
		{
			base.TypeName =  VelveTo.ObjectType.Ellipse;
		}

		public EllipseShape(float x, float y, float width, float height) : base(x, y, width, height)
		{
			base.TypeName = VelveTo.ObjectType.Ellipse;
		}

		/// <summary>
		/// Chaining to this() sets TypeName before any field is restored. UpdateGeometry runs last
		/// so that it sees the loaded values.
		/// </summary>
		public EllipseShape(SerializationInfo info, StreamingContext context) : this()
		{
			this.ItemRectangle = (RectangleF)info.GetValue("ItemRectangle", typeof(RectangleF));
			this.LineWidth = info.GetSingle("LineWidth");
			this.FillColor = (Color)info.GetValue("FillColor", typeof(Color));
			this.LineColor = (Color)info.GetValue("LineColor", typeof(Color));
			this.CopyToPrinter = info.GetBoolean("CopyToPrinter");
			this.RoateAngle = info.GetInt32("RoateAngle");
			this.RoatePoint = (PointF)info.GetValue("RoatePoint", typeof(PointF));
            UpdateGeometry();
		}

		/// <summary>
		/// Writes an element named by TypeName that wraps the base XML and one child per field.
		/// Colors are written as ToArgb integers, and the XmlNode constructor reads them back as
		/// integers. Numbers go through string.Format with the current culture, so parsing must run
		/// under a matching culture.
		/// </summary>
		public override string GetXml()
		{
                string format = "<{0}>{1}</{0}>\n";
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine(string.Format("<{0}>", this.TypeName));
                stringBuilder.AppendLine(base.GetXml());
                stringBuilder.AppendLine(string.Format(format, "ItemRectangle", XmlValueConverter.RectangleFToString(this.ItemRectangle)));
                stringBuilder.AppendLine(string.Format(format, "LineWidth", this.LineWidth));
                stringBuilder.AppendLine(string.Format(format, "FillColor", this.FillColor.ToArgb()));
                stringBuilder.AppendLine(string.Format(format, "LineColor", this.LineColor.ToArgb()));
                stringBuilder.AppendLine(string.Format(format, "CopyToPrinter", this.CopyToPrinter));
                stringBuilder.AppendLine(string.Format(format, "Locked", this.Locked));
                stringBuilder.AppendLine(string.Format(format, "RoateAngle", this.RoateAngle));
                stringBuilder.AppendLine(string.Format(format, "RoatePoint", XmlValueConverter.PointFToString(this.RoatePoint)));
                stringBuilder.AppendLine(string.Format("</{0}>", this.TypeName));
                return stringBuilder.ToString();
		}

		/// <summary>
		/// Every child element read here must be present. SelectSingleNode returns null for a
		/// missing one, and reading InnerText then throws.
		/// </summary>
		public EllipseShape(XmlNode node) : this()
		{
			this.ItemRectangle = XmlValueConverter.ParseRectangleF(node.SelectSingleNode("ItemRectangle").InnerText);
			this.LineWidth = float.Parse(node.SelectSingleNode("LineWidth").InnerText);
			this.LineColor = Color.FromArgb(int.Parse(node.SelectSingleNode("LineColor").InnerText));
			this.CopyToPrinter = bool.Parse(node.SelectSingleNode("CopyToPrinter").InnerText);
			this.FillColor = Color.FromArgb(int.Parse(node.SelectSingleNode("FillColor").InnerText));
			// A stored fill equal to this exact ARGB value is replaced by Color.Transparent.
			if (this.FillColor.ToArgb() == 16777215)
			{
				this.FillColor = Color.Transparent;
			}
			this.Locked = bool.Parse(node.SelectSingleNode("Locked").InnerText);
			this.RoateAngle = int.Parse(node.SelectSingleNode("RoateAngle").InnerText);
			this.RoatePoint = XmlValueConverter.ParsePointF(node.SelectSingleNode("RoatePoint").InnerText);
			// The base class reads its own part of the node last, after this shape's fields are
			// set.
			base.SetValue(node);
		}
	}
}
