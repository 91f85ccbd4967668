/*
 * Loads data-source types from DLL files by reflection and returns them as their interfaces.
 * LoadPlugIn loads a file path given by the caller and creates the named type. LoadNpoiExcel loads
 * a fixed DLL from the application base directory and creates a fixed type name. Both methods show
 * an error message and return null when the file is absent or the created object is null or does
 * not implement the interface, so callers only need to check for null.
 */
namespace PlugInLoaders
{
    using System;
    using System.Reflection;
    using System.IO;
    using System.Windows.Forms;
    using Dialogs;
    using VelveTo;
    using VelveTo.DataSource;
    using LabelPrinting5;

    internal class PlugInLoader
    {
        public static IELabelDataSource LoadPlugIn(string instanceFullName, string file)
        {
            IELabelDataSource instance = null;
            if (File.Exists(file))
            {
                Assembly assembly = Assembly.LoadFile(file);
                // CreateInstance gives null when the type is not found, and as gives null when the
                // type does not implement IELabelDataSource, so both cases reach the failure
                // message.
                instance = assembly.CreateInstance(instanceFullName) as IELabelDataSource;
                if (instance == null)
                {
                    MessageDialog.ShowMessage(StringTables.MessageText.DataSource_PlugIn_Fail, MessageType.Error);
                    return null;
                }
            }
            else
            {
                MessageDialog.ShowMessage(string.Format(StringTables.MessageText.DataSource_PlugIn_NotExist, file), MessageType.Error);
            }

            return instance;
        }

        public static INpoiExcel LoadNpoiExcel()
        {
            INpoiExcel instance = null;
            string file = System.AppDomain.CurrentDomain.BaseDirectory + "\\SyneliaNPOIExcelHelper.dll";
            if (File.Exists(file))
            {
                Assembly assembly = Assembly.LoadFile(file);
                // The true argument makes the type-name lookup ignore case.
                instance = assembly.CreateInstance("VelveTo.NPOI.NpoiExcel", true) as INpoiExcel;
                if (instance == null)
                {
                    MessageDialog.ShowMessage(StringTables.MessageText.DataSource_PlugIn_Fail, MessageType.Error);
                    return null;
                }
            }
            else
            {
                MessageDialog.ShowMessage(string.Format(StringTables.MessageText.DataSource_PlugIn_NotExist, file), MessageType.Error);
            }

            return instance;
        }
    }
}
