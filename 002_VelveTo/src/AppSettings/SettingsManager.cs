/*
 * Reads and writes named settings in a file beside the application, first writing an embedded
 * default copy there when the file is missing, and serves them through one lazily created
 * instance. The constructor makes sure the file exists before wrapping it in an
 * XmlSettings.XmlConfig. That object is held in a static field, so every accessor below reads and
 * writes through it.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using VelveTo;
using ResourceHelpers;
namespace AppSettings
{
	internal class SettingsManager
	{
		private static XmlSettings.XmlConfig config;
		private static SettingsManager instance;
		private string fileName
		{
			get
			{
				return AppDomain.CurrentDomain.BaseDirectory + "\\systemconfig.inii";
			}
		}
		private SettingsManager()
		{
			if (!File.Exists(fileName))
			{
				CreateDefaultFile();
			}
			config = new XmlSettings.XmlConfig(fileName);
		}
		private void CreateDefaultFile()
		{
			using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
			{
				using (StreamWriter streamWriter = new StreamWriter(fileStream))
				{
					streamWriter.Write(ResourceLoader.ReadTextResource(Assembly.GetExecutingAssembly(), "systemconfig.inii"));
				}
			}
			instance = new SettingsManager();
		}
		public static SettingsManager SettingsInstance
		{
			get
			{
				if (instance == null)
				{
					instance = new SettingsManager();
				}
				return instance;
			}
		}
		public string PrinterName
		{
			get
			{
				string text = GetValue("printerName");
				if (string.IsNullOrEmpty(text))
				{
					// An empty stored name falls back to the default printer reported by
					// PrintDocument. A non-empty result is saved, so later reads use the stored
					// value.
					using (PrintDocument printDocument = new PrintDocument())
					{
						text = printDocument.PrinterSettings.PrinterName;
					}
					if (text.Length > 0)
					{
						SetValue("printerName", text);
					}
				}
				return text;
			}
			set
			{
				SetValue("printerName", value);
			}
		}
		public string GetValue(string key)
		{
			return config.GetValue(key);
		}
		public bool EnsureKeyExists(string key, bool inValue)
		{
			if (!config.HasNode(key))
			{
				// A missing key is reported as false; the stored values are kept.
				return false;
			}
			return true;
		}
		public void SetValue(string key, string inValue)
		{
			config.SetValue(key, inValue);
		}
		public string Language
		{
			get
			{
				return config.GetValue("Language");
			}
			set
			{
				config.SetValue("Language", value);
			}
		}
		public UnitType SystemUnitType
		{
			get
			{
				// The value is kept as integer text, so "2" reads back as (UnitType)2; text that
				// is not a number makes int.Parse throw.
				return (UnitType)int.Parse(config.GetValue("SystemUnitType"));
			}
			set
			{
				config.SetValue("SystemUnitType", ((int)value).ToString());
			}
		}
	}
}
