/*
 * Marks a drawing tool box item: the constructor's resource name supplies both the icon image and
 * a translated description, while order, visibility and enabled state stay settable by the
 * attribute user.
 */
namespace VelveTo.Controls {
	using System;
	using System.ComponentModel;
	using System.Drawing;

	public class DrawToolBoxItemAttribute : Attribute {
		private Image iconImage;

		private string description;

		private int order;

		private bool visable;

		private bool enable;

		public DrawToolBoxItemAttribute(string e) {
			this.IconImage = ResourceHelpers.ResourceLoader.LoadExecutingImage(e);
			this.Visable = true;
			this.Enable = true;
			// The description is not the raw name: one string-table text in it is replaced by
			// another before translation.
			this.Description = LabelPrinting5.StringTables.UiText
				.Translate(e.Replace(Resources2.StringTable.GetString(50086), Resources2.StringTable.GetString(50098)));
		}

		public Image IconImage {
			get {
				return iconImage;
			}
			private set {
				iconImage=value;
			}
		}

		public string Description {
			get {
				return description;
			}
			private set {
				description=value;
			}
		}

		/// <summary>
		/// The constructor never sets this, so it stays 0 unless assigned.
		/// </summary>
		public int Order {
			get {
				return order;
			}
			set {
				order=value;
			}
		}

		/// <summary>
		/// DefaultValue does not set the value itself; the constructor's assignment of true is what
		/// makes it hold.
		/// </summary>
		[DefaultValue(true)]
		public bool Visable {
			get {
				return visable;
			}
			set {
				visable=value;
			}
		}

		public bool Enable {
			get {
				return enable;
			}
			set {
				enable=value;
			}
		}
	}
}
