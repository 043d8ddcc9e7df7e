// Device catalog example: builds the catalog from a folder of EDS-like files (*.eds) and a
// ModuleDirectory.xml, lists and filters its devices, looks one up by CIP key and by catalog
// number and prints the CIP vendor and product type strings.
//   Catalog.exe <folder> <vendor>/<product type>/<product code>/<major rev> <catalog number> [category]
using System;
using System.IO;
using QuanoDor;

class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: Catalog.exe <folder> <vendor>/<type>/<code>/<major> <catalog number> [category]");
            return 2;
        }
        // The host's EDS manager and module directory read the device library from this folder.
        Environment.SetEnvironmentVariable("HOST_DEVICE_LIBRARY", Path.GetFullPath(args[0]));
        string[] key = args[1].Split('/');
        ushort vendor = ushort.Parse(key[0]), type = ushort.Parse(key[1]), code = ushort.Parse(key[2]);
        byte major = byte.Parse(key[3]);

        using (JalteRioClass root = new JalteRioClass())
        {
            try
            {
                IQuanoDor_2 catalogRoot = root;
                catalogRoot.Initialize(1033, "");
                IRADeviceCatalog2_7 catalog = (IRADeviceCatalog2_7)catalogRoot.AcquireDeviceCatalogIface();
                Console.WriteLine("Catalog: {0} devices", catalog.Count);
                for (int i = 0; i < catalog.Count; i++)
                    Print("  ", catalog.GetDeviceByIndex(i));

                if (args.Length > 3)
                {
                    IRADeviceCatalog2_7 filtered = (IRADeviceCatalog2_7)catalogRoot.FilterDevices(null, new[] { args[3] }, null, false);
                    Console.WriteLine("Category {0}: {1} devices", args[3], filtered.Count);
                    for (int i = 0; i < filtered.Count; i++)
                        Print("  ", filtered.GetDeviceByIndex(i));
                }

                IRACIPIdentity2_1 identity = catalogRoot.AcquireCIPIdentityIface();
                string vendorName;
                identity.GetCIPVendorString(vendor, out vendorName);
                Console.WriteLine("CIP strings of {0}: vendor \"{1}\", product type \"{2}\"", args[1], vendorName,
                                  identity.GetProductTypeString(vendor, type));

                Console.Write("By CIP key {0}:", args[1]);
                Print(" ", catalog.GetDeviceByCIPKey(vendor, type, code, major, 1, true));
                Console.Write("By catalog number {0}:", args[2]);
                Print(" ", catalog.GetDeviceByNumber(args[2], 0, 0));
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine();
                Console.Error.WriteLine("error 0x{0:X8}: {1}", e.HResult, e.Message);
                return 1;
            }
        }
    }

    static void Print(string indent, IRADevice2_9 device)
    {
        Console.WriteLine("{0}{1,-8} {2}/{3}/{4} rev {5}.{6} (revs {7}) {8} - {9}, {10}",
            indent, device.CatalogNumber, device.VendorID, device.ProductType, device.ProductCode,
            device.MajorRevision, device.MinorRevision, string.Join(",", device.GetSupportedMajorRevisions()),
            device.VendorName, device.ProductName, string.Join(",", device.GetCategories()));
    }
}
