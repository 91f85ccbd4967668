/*
 * Provides one process-wide dictionary of cursors keyed by string, shared through a static
 * read-only property.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ToolCursors
{
    internal class ToolCursorRegistry
    {
        /// <summary>
        /// The static instance is shared by all callers, so an entry added anywhere is visible
        /// everywhere.
        /// </summary>
        private static Dictionary<string, Cursor> _toolCursorCache = new Dictionary<string, Cursor>();

        public static Dictionary<string, Cursor> ToolCursorCache
        {
            get { return _toolCursorCache; }
        }
    }
}
