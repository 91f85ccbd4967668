namespace Code128Support
{
    /// <summary>
    /// The shell change event the file association is announced with (SHCNE_ASSOCCHANGED).
    /// </summary>
    internal enum ShellChangeEvent
    {
        AssociationChanged = 0x08000000
    }

    /// <summary>
    /// How SHChangeNotify reads its items (SHCNF_IDLIST).
    /// </summary>
    internal enum ShellChangeFlags : uint
    {
        IdList = 0
    }
}
