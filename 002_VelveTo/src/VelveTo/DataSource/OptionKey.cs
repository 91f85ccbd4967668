namespace VelveTo.DataSource
{
    /// <summary>
    /// Text keys built from option values; {0} is the value's name.
    /// </summary>
    internal static class OptionKey
    {
        public const string Option_DataSourceType = "DataSourceType_{0}";
    }
}
