using System;
using System.IO;
using System.Linq;
using GalveFen;

namespace BRARAREL.Tests.Part024
{
    // Makes EDS databases for the tests: an empty file with the shipped schema, filled through EdsDatabaseBuild.
    static class EdsDb
    {
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "part024-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string New(string dbFile)
        {
            File.Create(dbFile).Close();
            DBAccess db = new DBAccess(dbFile);
            foreach (string statement in File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EDSDatabase.sql")).Split(';').Where(s => s.Trim() != ""))
                db.CreateTable(statement);
            db.Dispose();
            return dbFile;
        }

        public static RSEdsInfo Record(string key, int fileVersion, int minorVersion, string product, string categoryCLSID = null, string categoryName = null)
        {
            return new RSEdsInfo
            {
                EDSBasicInfo = new RSEdsBasicInfo { EDSASAKey = key, FileVersion = fileVersion, MinorVersion = minorVersion, ProductName = product,
                    VendorName = "Vendor", EDSFileName = key + ".eds", IsNoIconSpecifiedNull = true, IsMajorVersionNull = true,
                    IsUseThisMinorVersionNull = true, IsAlphaVersionNull = true },
                ImplementedCategoryCLSIDs = categoryCLSID == null ? null : new[] { categoryCLSID },
                ImplementedCategoryNames = categoryName == null ? null : new[] { categoryName }
            };
        }

        // a new database holding the given records, committed
        public static string With(string dbFile, params RSEdsInfo[] records)
        {
            New(dbFile);
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            build.SetDBFile(dbFile);
            foreach (RSEdsInfo record in records)
                build.RegisterEDSInfo(record, false);
            build.CommitEDSChanges();
            build.Dispose();
            return dbFile;
        }

        public static RSEdsInfo Get(string dbFile, string key)
        {
            using (EdsDatabaseAccess access = new EdsDatabaseAccess(dbFile))
            {
                RSEdsInfo info;
                access.GetEDSInfo(key, out info);
                return info;
            }
        }
    }
}
