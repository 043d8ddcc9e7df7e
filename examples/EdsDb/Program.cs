// Example of the EDS database library (024 GalveFen) and its installer (025 RenvaLin).
// EdsDb <workDir> <recordsA> <recordsB>: builds database A and B from the record files, reads A back,
// then merges both with SilentInstallEDS into <workDir>/install/RSEDSDB.db and reads that back.
// A record line: ASAKey|FileVersion|MinorVersion|VendorID|VendorName|ProductType|ProductTypeString|
//                ProductName|lang=name;lang=name|ExternalIDData|CategoryCLSID=CategoryName|ClassGUID=ClassData
using System;
using System.IO;
using System.Linq;
using GalveFen;
using RenvaLin;

class Program
{
    static void Main(string[] args)
    {
        string work = Path.GetFullPath(args[0]) + "/";
        Directory.CreateDirectory(work + "eds");
        Directory.CreateDirectory(work + "install");
        Directory.CreateDirectory(work + "temp");
        string dbA = Build(work + "A.db", args[1]);
        string dbB = Build(work + "B.db", args[2]);
        Read(dbA);
        Console.WriteLine("SilentInstallEDS A + B: " + new EdsInstallation().SilentInstallEDS(work + "eds", work + "install", work + "temp", "", new[] { dbA, dbB }));
        Read(work + "install/RSEDSDB.db");
    }

    // a new database: an empty file with the shipped schema, then filled through EdsDatabaseBuild
    static string Build(string dbFile, string recordFile)
    {
        File.Delete(dbFile);
        File.Create(dbFile).Close();
        DBAccess schema = new DBAccess(dbFile);
        foreach (string statement in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EDSDatabase.sql")).Split(';').Where(s => s.Trim() != ""))
            schema.CreateTable(statement);
        schema.Dispose();

        EdsDatabaseBuild build = new EdsDatabaseBuild();
        Console.WriteLine("{0}: SetDBFile {1}", Path.GetFileName(dbFile), build.SetDBFile(dbFile));
        foreach (string[] f in File.ReadAllLines(recordFile).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('|')))
        {
            string[] category = f[10].Split('=');
            RSEdsInfo info = new RSEdsInfo
            {
                EDSBasicInfo = new RSEdsBasicInfo { EDSASAKey = f[0], FileVersion = int.Parse(f[1]), MinorVersion = int.Parse(f[2]),
                    VendorName = f[4], ProductName = f[7], EDSFileName = f[0] + ".eds", IsNoIconSpecifiedNull = true,
                    IsMajorVersionNull = true, IsUseThisMinorVersionNull = true, IsAlphaVersionNull = true },
                ImplementedCategoryCLSIDs = new[] { category[0] },
                ImplementedCategoryNames = new[] { category[1] }
            };
            EDSDatabaseAccessResult result = build.RegisterEDSInfo(info, false);
            Console.WriteLine("  RegisterEDSInfo {0}: {1} ({2})", f[0], result, (int)result);
            Console.WriteLine("  AddVendorName {0}: {1}", f[3], build.AddVendorName(int.Parse(f[3]), f[4]));
            Console.WriteLine("  AddVendorSpecificProductTypeString {0}/{1}: {2}", f[3], f[5], build.AddVendorSpecificProductTypeString(int.Parse(f[3]), int.Parse(f[5]), f[6]));
            string[][] names = f[8].Split(';').Select(n => n.Split('=')).ToArray();
            Console.WriteLine("  AddLocalizedProductNames: {0}", build.AddLocalizedProductNames(f[0], names.Select(n => n[0]).ToArray(), names.Select(n => n[1]).ToArray()));
            Console.WriteLine("  AddAllExternalIDs: {0}", build.AddAllExternalIDs(new[] { f[0] }, new[] { f[9] }));
            string[] mapping = f[11].Split('=');
            Console.WriteLine("  AddAllClassMappings: {0}", build.AddAllClassMappings(new[] { mapping[0] }, new[] { mapping[1] }));
        }
        Console.WriteLine("  SetDBVersion: {0}", build.SetDBVersion("1.0", Path.GetFileName(recordFile), DateTime.Now));
        Console.WriteLine("  CommitEDSChanges: {0}", build.CommitEDSChanges());
        build.Dispose();
        return dbFile;
    }

    static void Read(string dbFile)
    {
        Console.WriteLine("read {0}:", Path.GetFileName(dbFile));
        EdsDatabaseAccess access = new EdsDatabaseAccess(dbFile);
        RSEdsInfo[] infos;
        int count = 0;
        Console.WriteLine("  QueryEDSInfoBegin {0}, QueryEDSInfo {1}, QueryEDSInfoEnd {2}", access.QueryEDSInfoBegin(), access.QueryEDSInfo(out infos, ref count), access.QueryEDSInfoEnd());
        foreach (RSEdsInfo info in infos)
        {
            RSEdsInfo one;
            string[] languages, names;
            Console.WriteLine("  GetEDSInfo {0}: {1}", info.EDSBasicInfo.EDSASAKey, access.GetEDSInfo(info.EDSBasicInfo.EDSASAKey, out one));
            access.GetLocalizedProductNames(one.EDSBasicInfo.EDSASAKey, out languages, out names);
            Console.WriteLine("    {0} / {1}, version {2}.{3}, category {4}, names {5}", one.EDSBasicInfo.VendorName, one.EDSBasicInfo.ProductName,
                one.EDSBasicInfo.FileVersion, one.EDSBasicInfo.MinorVersion, string.Join(",", one.ImplementedCategoryNames ?? new string[0]),
                string.Join(", ", languages.Select((l, i) => l + "=" + names[i])));
        }
        int[] vendorIDs, productTypes;
        string[] strings, keys, data;
        EdsDatabaseBuild build = new EdsDatabaseBuild();
        build.SetDBFile(dbFile);
        build.GetAllVendorSpecificProductTypeString(out vendorIDs, out productTypes, out strings);
        build.Dispose();
        for (int i = 0; i < vendorIDs.Length; i++)
        {
            string vendorName, productTypeString;
            access.GetVendorName(vendorIDs[i], out vendorName);
            access.GetVendorSpecificProductTypeString(vendorIDs[i], productTypes[i], out productTypeString);
            Console.WriteLine("  vendor {0} = {1}, product type {2} = {3}", vendorIDs[i], vendorName, productTypes[i], productTypeString);
        }
        access.GetExternalIDs(out keys, out data);
        Console.WriteLine("  external IDs: {0}", string.Join(", ", keys.Select((k, i) => k + "=" + data[i])));
        access.GetClassMappings(out keys, out data);
        Console.WriteLine("  class mappings: {0}", string.Join(", ", keys.Select((k, i) => k + "=" + data[i])));
        access.Dispose();
    }
}
