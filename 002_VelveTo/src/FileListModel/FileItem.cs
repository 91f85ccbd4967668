/*
 * Holds one list entry as an icon, a display text and an optional key; the one-argument
 * constructor uses a fixed resource icon and leaves the key null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FileListModel {
	internal class FileItem {
		Image itemIcon;
		string text;
		string key;

		public FileItem(Image icon, string itemText, string registryKey) {
			ItemIcon = icon;
			Text = itemText;
			Key = registryKey;
		}

		public FileItem(string itemText) {
			ItemIcon = VelveTo.Properties.Resources.filed;
			Text = itemText;
		}

		public Image ItemIcon {
			get {
				return itemIcon;
			}
			set {
				itemIcon = value;
			}
		}

		public string Text {
			get {
				return text;
			}
			set {
				text = value;
			}
		}

		public string Key {
			get {
				return key;
			}
			set {
				key = value;
			}
		}
	}
}
