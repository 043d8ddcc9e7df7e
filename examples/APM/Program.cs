// Looks records up in the application parameter repository, one request per argument group:
//   axis <application catalog number> <version> <module catalog number> <module major revision>
//   cs <application catalog number> <version> <coordinate system object revision>
//   versions <application catalog number>
//   repository
// Version 0 asks for the latest version. A lookup the repository can't answer prints its exception; the
// words of a failed request that follow are skipped.
using System;
using System.Linq;
using ApplicationParameterManagement;

static class Program
{
    static void Main(string[] args)
    {
        IAPMRepository repository = new APMRepository();
        for (int i = 0; i < args.Length; i++)
        {
            string name = i + 1 < args.Length ? args[i + 1] : "";
            try
            {
                switch (args[i])
                {
                    case "axis":
                        repository.GetAxisRepositoryRecord(name, int.Parse(args[i + 2]), int.Parse(args[i + 4]), args[i + 3], out var axis);
                        Print(name, axis);
                        i += 4;
                        break;
                    case "cs":
                        repository.GetCoordinateSystemRepositoryRecord(name, int.Parse(args[i + 2]), int.Parse(args[i + 3]), out var cs);
                        Print(name, cs);
                        i += 3;
                        break;
                    case "versions":
                        repository.GetAvailableApplicationCatalogNumberVersions(name, out int[] versions);
                        repository.GetOtherApplicationCatalogNumbers(name, out string[] others);
                        Console.WriteLine($"{name}: versions {string.Join(", ", versions)}; same robot: {string.Join(", ", others.OrderBy(o => o))}");
                        i++;
                        break;
                    case "repository":
                        repository.GetApplicationParameterManagementRepositoryVersion(out int major, out int minor);
                        Console.WriteLine($"repository version {major}.{minor}");
                        break;
                }
            }
            catch (Exception e) when (e.GetType().Namespace == typeof(APMRepository).Namespace)
            {
                Console.WriteLine($"{name}: {e.GetType().Name}");
            }
        }
    }

    static void Print(string request, IRepositoryRecord record)
    {
        Console.WriteLine($"{request}: record {record.ApplicationCatalogNumber} v{record.ApplicationCatalogNumberVersion}, " +
            $"{record.Attributes.Length} attributes, controller set bits {string.Join(" ", record.AccessBits.ControllerSetAttributeAccessBits.Select(b => b.ToString("X8")))}");
        foreach (var attribute in record.Attributes.Take(4))
        {
            object value = attribute.GetType().GetProperty("Value").GetValue(attribute);
            Console.WriteLine($"  attribute {attribute.Id} {attribute.DataType} = {(value is Array a ? string.Join(",", a.Cast<object>()) : value)}");
        }
    }
}
