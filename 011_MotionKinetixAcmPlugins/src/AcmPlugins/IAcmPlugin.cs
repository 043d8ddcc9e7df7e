/*
 * Plugin contract: three bool-returning operations on module XML passed by ref, so an
 * implementation may replace it.
 */
using System.Xml.Linq;

namespace AcmPlugins
{
    public interface IAcmPlugin
    {
        bool AddModuleElements(ref XElement moduleXml);
        bool HideModuleElements(ref XElement moduleXml);
        bool TransformModuleElementsToL5X(ref XElement moduleXml);
    }
}
