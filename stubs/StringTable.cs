// Stand-in for the missing hidden-string table. It decodes nothing: every id gives the placeholder
// "//s<id>", the same for all three accessor names.
using System.Globalization;

namespace Resources2
{
    internal static class StringTable
    {
        public static string GetString(int id)
        {
            return "//s" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string Get(int id)
        {
            return GetString(id);
        }

        public static string gAxz2GG121(int id)
        {
            return GetString(id);
        }

        public static void Initialize()
        {
        }

        public static void UpSzKsm6Wl()
        {
        }
    }
}
