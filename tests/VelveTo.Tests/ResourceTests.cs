using System;
using System.IO;
using System.Xml;
using AppSettings;
using VelveTo;
using Xunit;

// The settings and language document shipped in the VelveTo assembly, read through the code
// that uses it.
public class ResourceTests
{
    [Fact]
    public void SettingsComeFromTheDefaultFileWrittenBesideTheProgram()
    {
        SettingsManager settings = SettingsManager.SettingsInstance;
        Assert.Equal("zh-CN", settings.Language);
        Assert.Equal(UnitType.MM, settings.SystemUnitType);

        // A written setting lands in the file beside the program and is read back.
        settings.SetValue("dpi_PrintCountUserKeyIn", "3");
        var saved = new XmlDocument();
        saved.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "systemconfig.inii"));
        Assert.Equal("3", saved.SelectSingleNode(Resources2.StringTable.GetString(3474) + "dpi_PrintCountUserKeyIn").InnerText);
        Assert.Equal("3", settings.GetValue("dpi_PrintCountUserKeyIn"));
        // A key missing from the file leaves the stored values as they are.
        Assert.False(settings.EnsureKeyExists("NoSuchKey", true));
        Assert.Equal("3", settings.GetValue("dpi_PrintCountUserKeyIn"));
        settings.SetValue("dpi_PrintCountUserKeyIn", "1");
    }
}
