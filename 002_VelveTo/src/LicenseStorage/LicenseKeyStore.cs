namespace LicenseStorage
{
    /// <summary>
    /// Takes the parts of a checked licence (company, then edition name) into the licence
    /// manager's display fields. The edition and the expiry stay as the licence checks set them.
    /// </summary>
    internal static class LicenseKeyStore
    {
        public static void ApplyLicense(string[] parts)
        {
            Licensing.LicenseManager.Commpany = parts[0];
            if (parts.Length > 1)
                Licensing.LicenseManager.EditionString = parts[1];
        }
    }
}
