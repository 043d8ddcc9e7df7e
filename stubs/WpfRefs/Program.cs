// Build step (stand-in for the WPF runtime assemblies that Mono does not have): writes loadable copies of
// the net48 reference assemblies PresentationFramework, PresentationCore, WindowsBase, System.Xaml and
// WindowsFormsIntegration into an output folder, with only the assembly's ReferenceAssemblyAttribute
// removed. Their method bodies stay empty, so WPF still does not run; classes whose signatures name WPF
// types (013's ISession.GetCEFControl) can then be loaded by Mono. Usage: WpfRefs <refDir> <outDir>
using System;
using System.IO;
using System.Linq;
using Mono.Cecil;

namespace WpfRefs
{
    static class Program
    {
        static readonly string[] Names = { "PresentationFramework", "PresentationCore", "WindowsBase", "System.Xaml", "WindowsFormsIntegration" };

        static int Main(string[] args)
        {
            foreach (string name in Names)
            {
                string src = Path.Combine(args[0], name + ".dll");
                string dst = Path.Combine(args[1], name + ".dll");
                if (File.Exists(dst) && File.GetLastWriteTimeUtc(dst) >= File.GetLastWriteTimeUtc(src))
                    continue;
                using (AssemblyDefinition asm = AssemblyDefinition.ReadAssembly(src))
                {
                    foreach (CustomAttribute a in asm.CustomAttributes.Where(a => a.AttributeType.Name == "ReferenceAssemblyAttribute").ToList())
                        asm.CustomAttributes.Remove(a);
                    asm.Write(dst);
                }
            }
            return 0;
        }
    }
}
