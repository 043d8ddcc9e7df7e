/*
 * The catalog's message sets, one per language (Resource1*.resx beside this file), as
 * CatalogDatabaseUtility.GetLocRM and QuanoDor.JalteRioClass.GetLocRM pick them by locale ID.
 * Every set holds the same keys.
 */
using System.Resources;

namespace CatalogDatabase
{
    public class Resource1
    {
        public static readonly ResourceManager ResourceManager = Create("Resource1");

        internal static ResourceManager Create(string name)
        {
            return new ResourceManager("CatalogDatabase." + name, typeof(Resource1).Assembly);
        }
    }

    public class Resource1_GERMAN { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_GERMAN"); }
    public class Resource1_FRENCH { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_FRENCH"); }
    public class Resource1_ITALIAN { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_ITALIAN"); }
    public class Resource1_SPANISH { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_SPANISH"); }
    public class Resource1_PORTUGUESE { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_PORTUGUESE"); }
    public class Resource1_CHINESE { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_CHINESE"); }
    public class Resource1_JAPANESE { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_JAPANESE"); }
    public class Resource1_KOREA { public static readonly ResourceManager ResourceManager = Resource1.Create("Resource1_KOREA"); }
}
