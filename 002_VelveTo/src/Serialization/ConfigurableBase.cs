/*
 * Requires each implementer to return its own XML text through GetXml.
 */
namespace Configuration
{
    internal interface ConfigurableBase
    {
        string GetXml();
    }
}
