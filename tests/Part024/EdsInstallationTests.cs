using System.IO;
using System.Security.Cryptography;
using System;
using System.Linq;
using GalveFen;
using RenvaLin;
using Xunit;

namespace BRARAREL.Tests.Part024
{
    public class EdsInstallationTests
    {
        const string Key1 = "0001000C00960300", Key2 = "0001007B00010200", Key3 = "0034000C00010100";

        static string[] Dirs(out string dir)
        {
            dir = EdsDb.NewDir();
            foreach (string sub in new[] { "eds", "install", "temp" })
                Directory.CreateDirectory(dir + sub);
            return new[] { dir + "eds", dir + "install", dir + "temp" };
        }

        [Fact]
        public void SilentInstallMergesTwoDatabasesKeepingTheNewerRecord()
        {
            string dir;
            string[] d = Dirs(out dir);
            // A: Key1 older, Key2 newer, Key3 only here with a category B does not have
            string a = EdsDb.With(dir + "A.db", EdsDb.Record(Key1, 1, 0, "A1"), EdsDb.Record(Key2, 2, 0, "A2"), EdsDb.Record(Key3, 1, 0, "A3", "{C3}", "Gateways"));
            string b = EdsDb.With(dir + "B.db", EdsDb.Record(Key1, 1, 5, "B1", "{C1}", "Adapters"), EdsDb.Record(Key2, 1, 9, "B2"));

            Assert.Equal(EdsInstallationResult.Success, new EdsInstallation().SilentInstallEDS(d[0], d[1], d[2], "", new[] { a, b }));

            string installed = d[1] + "/RSEDSDB.db";
            Assert.Equal("B1", EdsDb.Get(installed, Key1).EDSBasicInfo.ProductName);
            Assert.Equal("A2", EdsDb.Get(installed, Key2).EDSBasicInfo.ProductName);
            Assert.Equal("Gateways", EdsDb.Get(installed, Key3).ImplementedCategoryNames[0]);
        }

        [Fact]
        public void InstallIntoAnExistingDatabaseKeepsAnOlderRecordOnlyWhenItsEdsFileMatchesTheHash()
        {
            string dir;
            string[] d = Dirs(out dir);
            File.WriteAllText(d[0] + "/" + Key1 + ".eds", "installed eds file");
            string installed = EdsDb.New(d[1] + "/RSEDSDB.db");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            build.SetDBFile(installed);
            build.RegisterEDSInfoWithSHAValue(EdsDb.Record(Key1, 3, 0, "installed 1"), false, d[0] + "/" + Key1 + ".eds");
            build.RegisterEDSInfo(EdsDb.Record(Key2, 3, 0, "installed 2"), false);
            build.RegisterEDSInfo(EdsDb.Record(Key3, 1, 0, "installed 3"), false);
            build.Dispose();
            string incoming = EdsDb.With(dir + "new.db", EdsDb.Record(Key1, 1, 0, "new 1"), EdsDb.Record(Key2, 1, 0, "new 2"), EdsDb.Record(Key3, 2, 0, "new 3"));

            Assert.Equal(EdsInstallationResult.Success, new EdsInstallation().SilentInstallEDS(d[0], d[1], d[2], "", new[] { incoming }));

            Assert.Equal("installed 1", EdsDb.Get(installed, Key1).EDSBasicInfo.ProductName);
            Assert.Equal("new 2", EdsDb.Get(installed, Key2).EDSBasicInfo.ProductName);
            Assert.Equal("new 3", EdsDb.Get(installed, Key3).EDSBasicInfo.ProductName);
            Assert.True(File.Exists(d[2] + "/" + Key1 + ".eds"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MergeLeavesOutARecordWhoseCategoryIDsHaveNoRow(bool installedFirst)
        {
            string dir;
            string[] d = Dirs(out dir);
            // A: Key1 updates B's, Key2 is new, Key3 updates B's; Key2 and Key3 name category row 2, which A lacks
            string a = EdsDb.With(dir + "A.db", EdsDb.Record(Key1, 2, 0, "A1", "{C2}", "Safety"), EdsDb.Record(Key2, 1, 0, "A2", "{C3}", "Gateways"), EdsDb.Record(Key3, 2, 0, "A3", "{C3}", "Gateways"));
            DBAccess source = new DBAccess(a);
            foreach (EDSInfo info in source.GetAllEDSInfoEx().Where(i => i.EDSASAKey != Key1))
            {
                info.ImplementedCategories = "1,2";
                source.UpdateEDSInfoEx(info);
            }
            source.CommitTransaction();
            source.Dispose();
            string b = EdsDb.With(dir + "B.db", EdsDb.Record(Key1, 1, 0, "B1", "{C1}", "Adapters"), EdsDb.Record(Key3, 1, 0, "B3", "{C1}", "Adapters"));

            // merged without progress (two files at once) or with progress (into the installed database)
            if (installedFirst)
                new EdsInstallation().SilentInstallEDS(d[0], d[1], d[2], "", new[] { b });
            Assert.Equal(EdsInstallationResult.Success, new EdsInstallation().SilentInstallEDS(d[0], d[1], d[2], "", installedFirst ? new[] { a } : new[] { a, b }));

            string installed = d[1] + "/RSEDSDB.db";
            Assert.Equal("Safety", EdsDb.Get(installed, Key1).ImplementedCategoryNames[0]);
            Assert.Null(EdsDb.Get(installed, Key2));
            Assert.Equal("B3", EdsDb.Get(installed, Key3).EDSBasicInfo.ProductName);
        }

        [Fact]
        public void MergeKeepsAPredefinedVendorNameAgainstReserved()
        {
            string dir;
            string[] d = Dirs(out dir);
            string a = EdsDb.With(dir + "A.db", EdsDb.Record(Key1, 1, 0, "A1"));
            string b = EdsDb.With(dir + "B.db", EdsDb.Record(Key2, 1, 0, "B2"));
            DBAccess source = new DBAccess(a), target = new DBAccess(b);
            source.WriteVendorID(new VendorID { ID = 1, VendorName = "Reserved", IsPredefined = false });
            source.WriteVendorID(new VendorID { ID = 2, VendorName = "Renamed" });
            target.WriteVendorID(new VendorID { ID = 1, VendorName = "Real Vendor", IsPredefined = true });
            target.WriteVendorID(new VendorID { ID = 2, VendorName = "Old Name" });
            source.Dispose();
            target.Dispose();

            new EdsInstallation().SilentInstallEDS(d[0], d[1], d[2], "", new[] { a, b });

            using (EdsDatabaseAccess access = new EdsDatabaseAccess(d[1] + "/RSEDSDB.db"))
            {
                string one, two;
                access.GetVendorName(1, out one);
                access.GetVendorName(2, out two);
                Assert.Equal(new[] { "Real Vendor", "Renamed" }, new[] { one, two });
            }
        }

        [Fact]
        public void InstallWithProgressDialogInstallsTheDatabase()
        {
            string dir;
            string[] d = Dirs(out dir);
            string a = EdsDb.With(dir + "A.db", EdsDb.Record(Key1, 1, 0, "A1"));
            Assert.Equal(EdsInstallationResult.Success, new EdsInstallation().InstallEDS(d[0], d[1], d[2], "", new[] { a }));
            Assert.Equal("A1", EdsDb.Get(d[1] + "/RSEDSDB.db", Key1).EDSBasicInfo.ProductName);
        }

        [Fact]
        public void InstallRejectsADatabaseFileThatIsNotDb()
        {
            string dir;
            string[] d = Dirs(out dir);
            Assert.Equal(EdsInstallationResult.InputParametersError, new EdsInstallation().SilentInstallEDS(d[0], d[1], d[2], "", new[] { dir + "A.mdb" }));
        }

        [Fact]
        public void SilentHashUpdateFillsMissingHashesFromTheEdsFiles()
        {
            string dir;
            string[] d = Dirs(out dir);
            EdsDb.With(d[1] + "/RSEDSDB.db", EdsDb.Record(Key1, 1, 0, "A1"), EdsDb.Record(Key2, 1, 0, "A2"));
            File.WriteAllText(d[0] + "/" + Key1 + ".eds", "eds file one");

            Assert.Equal(EdsInstallationResult.Success, new EdsInstallation().SilentUpdateHashValueForEDSDatabase(d[0], d[1]));

            string expected = Convert.ToBase64String(SHA256.Create().ComputeHash(File.ReadAllBytes(d[0] + "/" + Key1 + ".eds")));
            Assert.Equal(expected, EdsDb.Get(d[1] + "/RSEDSDB.db", Key1).EDSBasicInfo.SHA256);
            Assert.Null(EdsDb.Get(d[1] + "/RSEDSDB.db", Key2).EDSBasicInfo.SHA256);
        }
    }
}
