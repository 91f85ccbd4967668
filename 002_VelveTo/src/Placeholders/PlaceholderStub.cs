/*
 * Declares an empty class with no members in Placeholders.
 */
using System.Management;
using System.Windows.Forms;

namespace Placeholders
{
    class PlaceholderStub
    {
    }
}
