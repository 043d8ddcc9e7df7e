// Runs the plug-in calls of Plugin5700SingleAxis on module XML files, as the host does: add the
// configuration members, hide the module's extended properties, then - after the edits given as
// Name=Value (the user's changes to added members) - write the members back into the module's data.
// The module-type file comes from the MODULE_DIRECTORY_XML setting.
// Usage: AcmPlugin <module.xml> [Name=Value...] [<module.xml> [Name=Value...]...]
using System;
using System.Linq;
using System.Xml.Linq;
using MotionKinetixAcmPlugins;

static class Program
{
    static void Main(string[] args)
    {
        foreach (var file in args.Where(a => !a.Contains("=")))
        {
            var edits = args.SkipWhile(a => a != file).Skip(1).TakeWhile(a => a.Contains("=")).Select(a => a.Split('='));
            var module = XElement.Load(file);
            var plugin = new Plugin5700SingleAxis();

            bool added = plugin.AddModuleElements(ref module);
            Console.WriteLine($"{file}: AddModuleElements -> {added}");
            foreach (var member in module.Descendants("DataValueMember"))
            {
                Console.WriteLine("  " + string.Join(" ", member.Attributes().Select(a => $"{a.Name}=\"{a.Value}\"")));
            }

            Console.WriteLine($"HideModuleElements -> {plugin.HideModuleElements(ref module)}; public: " +
                string.Join(", ", module.Element("ExtendedProperties").Element("public").Elements().Select(e => e.Name)));

            foreach (var edit in edits)
            {
                module.Descendants("DataValueMember").Single(m => (string)m.Attribute("Name") == edit[0]).SetAttributeValue("Value", edit[1]);
            }

            Console.WriteLine($"TransformModuleElementsToL5X -> {plugin.TransformModuleElementsToL5X(ref module)}");
            Console.WriteLine(module.Element("Communications"));
        }
    }
}
