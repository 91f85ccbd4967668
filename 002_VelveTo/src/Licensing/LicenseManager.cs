/*
 * Keeps process-wide license state in static fields behind plain get/set properties, and runs the
 * registration check. CheckLicense looks for the license file under the application base folder;
 * if it is missing it opens the registration dialog modally, otherwise it passes the code from
 * GenerateMachineCode to the helper's stored-license validation. The machine code comes from
 * ExecuteKey when that is set, otherwise from the process name plus a fixed suffix. It is hashed
 * twice and fitted to 16 characters, and its last 8 are returned.
 */
using System;
using System.Windows.Forms;
namespace Licensing
{
    class LicenseManager
    {
        private static string company = "";
        private static string editionString = "Pro";
        private static VelveTo.ProductEdition edition = VelveTo.ProductEdition.Trial;
        /// <summary>
        /// Set when the class's static fields are first initialized, not when a license is checked.
        /// </summary>
        private static DateTime startDate = DateTime.Now;
        private static DateTime expireDate = new DateTime(2020, 12, 31);
        /// <summary>
        /// Nothing in this class sets this except the IsExpire setter.
        /// </summary>
        private static bool isExpire = false;
        private static string webUrl = "";
        private static string executeKey;

        public static string ExecuteKey
        {
            get
            {
                return executeKey;
            }
            set
            {
                executeKey = value;
            }
        }
        public static string Commpany
        {
            get
            {
                return company;
            }

            set
            {
                company = value;
            }
        }

        public static string WebUrl
        {
            get
            {   
                return webUrl;
            }

            set
            {
                webUrl = value;
            }
        }

        public static string EditionString
        {
            get
            {
                return editionString;
            }

            set
            {
                editionString = value;
            }
        }

        public static VelveTo.ProductEdition Edition
        {
            get
            {
                return edition;
            }

            set
            {
                edition = value;
            }
        }

        public static DateTime StartDate
        {
            get
            {
                return startDate;
            }

            set
            {
                startDate = value;
            }
        }

        public static DateTime ExpireDate
        {
            get
            {
                return expireDate;
            }

            set
            {
                expireDate = value;
            }
        }

        public static bool IsExpire
        {
            get
            {
                return isExpire;
            }

            set
            {
                isExpire = value;
            }
        }

        public static void ShowRegister()
        {
            ShowRegisterDialog(false);
        }
        public static void ShowRegisterDialog(bool monthdisabled)
        {
            VelveTo.Forms.frmRegister frm = new VelveTo.Forms.frmRegister();
            frm.StartPosition = FormStartPosition.CenterScreen;
            // The flag goes straight into Enabled, so ShowRegister, which passes false, opens the
            // dialog with the offline button disabled.
            frm.OfflineButton.Enabled = monthdisabled;
            frm.ShowDialog();
        }
        public static string GenerateMachineCode()
        {
            string en = string.Empty;
            string tr = string.Empty;
            // A non-empty ExecuteKey replaces this default entirely, including the process name.
            tr = System.Diagnostics.Process.GetCurrentProcess().ProcessName + ("CD0ECAF96F1BFBE1F73AFCA99383DF9A29D2ABEEA0741C3EBA1CF81CB3F6815F");
            if (!string.IsNullOrEmpty(ExecuteKey))
            {
                tr = ExecuteKey;
            }
            // Every occurrence of this literal is removed, wherever it appears in the string.
            tr = tr.Replace("SyneliaWork", "");
            if ("deskrapro91929".Equals(tr.ToLower())) tr = Code128Support.LicenseHelper.GetMachineHash();
            en = Code128Support.LicenseHelper.HashPassword(Code128Support.LicenseHelper.HashPassword((tr)));
            // Fits the double hash to exactly 16 characters: a 10-character hash "ABCDEFGHIJ"
            // becomes "000000ABCDEFGHIJ", and a longer one keeps only its first 16.
            if (en.Length < 16)
            {
                en = en.PadLeft(16, '0');
            }
            else if (en.Length > 16)
            {
                en = en.Substring(0, 16);
            }
            // Returns characters 8 to 15; for "000000ABCDEFGHIJ" this gives "CDEFGHIJ", so the
            // result is always 8 characters.
            return en.Substring(8);
        }
        public static void CheckLicense()
        {
            bool registered = true;
            // The folder and the relative name are joined by plain concatenation, so the folder
            // value must end with a separator for the file to be found inside it.
            if (!System.IO.File.Exists(VelveTo.SystemConfig.AppBaseFolder + "Log/DeskkPro.lic"))
            {
                registered = false;
                ShowRegister();
            }
            // When the file was missing, only the dialog is shown and validation is skipped for
            // this call.
            if (registered) Code128Support.LicenseHelper.ValidateStoredLicense(GenerateMachineCode());
        }
    }
}
