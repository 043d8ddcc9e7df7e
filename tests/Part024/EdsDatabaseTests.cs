using System;
using System.IO;
using System.Security.Cryptography;
using GalveFen;
using Xunit;

namespace BRARAREL.Tests.Part024
{
    public class EdsDatabaseTests
    {
        const string KeyA = "0001000C00960300", KeyB = "0001007B00010200";

        [Fact]
        public void RegisteredRecordIsReadBackWithCategoryAndLocalizedNames()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            Assert.Equal(EDSDatabaseAccessResult.Success, build.SetDBFile(db));
            Assert.Equal(EDSDatabaseAccessResult.Success, build.RegisterEDSInfo(EdsDb.Record(KeyA, 2, 3, "Adapter", "{C1}", "Adapters"), false));
            Assert.Equal(EDSDatabaseAccessResult.Success, build.RegisterEDSInfo(EdsDb.Record(KeyB, 1, 0, "Relay", "{C2}", "Safety"), false));
            build.AddLocalizedProductNames(KeyA, new[] { "de", "fr" }, new[] { "Adapter DE", "Adaptateur" });
            build.Dispose();

            using (EdsDatabaseAccess access = new EdsDatabaseAccess(db))
            {
                RSEdsInfo info;
                string[] languages, names;
                Assert.Equal(EDSDatabaseAccessResult.Success, access.GetEDSInfo(KeyB, out info));
                Assert.Equal(new object[] { "Relay", 1, 0, "Safety", "{C2}" }, new object[] { info.EDSBasicInfo.ProductName,
                    info.EDSBasicInfo.FileVersion, info.EDSBasicInfo.MinorVersion, info.ImplementedCategoryNames[0], info.ImplementedCategoryCLSIDs[0] });
                Assert.Equal(EDSDatabaseAccessResult.Success, access.GetLocalizedProductNames(KeyA, out languages, out names));
                Assert.Equal(new[] { "de", "fr" }, languages);
                Assert.Equal(new[] { "Adapter DE", "Adaptateur" }, names);
                Assert.Equal(EDSDatabaseAccessResult.NotHaveThisASAKey, access.GetEDSInfo("0001000C00960301", out info));
            }
        }

        [Fact]
        public void QueryEDSInfoReturnsAllRecordsInBatches()
        {
            string db = EdsDb.With(EdsDb.NewDir() + "eds.db", EdsDb.Record(KeyA, 1, 0, "A"), EdsDb.Record(KeyB, 1, 0, "B"), EdsDb.Record("0034000C00010100", 1, 0, "C"));
            using (EdsDatabaseAccess access = new EdsDatabaseAccess(db))
            {
                RSEdsInfo[] batch;
                int count = 2;
                Assert.Equal(EDSDatabaseAccessResult.Success, access.QueryEDSInfoBegin());
                Assert.Equal(EDSDatabaseAccessResult.Success, access.QueryEDSInfo(out batch, ref count));
                Assert.Equal(new[] { "A", "B" }, Array.ConvertAll(batch, i => i.EDSBasicInfo.ProductName));
                count = 2;
                access.QueryEDSInfo(out batch, ref count);
                Assert.Equal(1, count);
                Assert.Equal("C", batch[0].EDSBasicInfo.ProductName);
                Assert.Equal(EDSDatabaseAccessResult.Success, access.QueryEDSInfoEnd());
            }
        }

        [Fact]
        public void VendorNamesAndProductTypeStringsAreStoredAndRead()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            build.SetDBFile(db);
            Assert.Equal(EDSDatabaseAccessResult.Success, build.AddVendorName(52, "Other Vendor"));
            Assert.Equal(EDSDatabaseAccessResult.ExistedElement, build.AddVendorName(52, "Other Vendor"));
            build.AddPublicProductTypeString(12, "Communications Adapter");
            build.AddVendorSpecificProductTypeString(52, 150, "Gateway");
            build.Dispose();

            using (EdsDatabaseAccess access = new EdsDatabaseAccess(db))
            {
                string vendor, publicType, vendorType;
                access.GetVendorName(52, out vendor);
                access.GetPublicProductTypeString(12, out publicType);
                access.GetVendorSpecificProductTypeString(52, 150, out vendorType);
                Assert.Equal(new[] { "Other Vendor", "Communications Adapter", "Gateway" }, new[] { vendor, publicType, vendorType });
                Assert.Equal(EDSDatabaseAccessResult.ValueIsNull, access.GetVendorSpecificProductTypeString(52, 12, out vendorType));
            }
        }

        [Fact]
        public void ExternalIDsAndClassMappingsAreUpsertedByName()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            build.SetDBFile(db);
            build.AddAllExternalIDsEx(new[] { KeyA, KeyB }, new[] { "1.A", "1.B" }, new byte[] { 0, 1 });
            build.AddAllExternalIDs(new[] { KeyA }, new[] { "1.A2" });
            build.AddAllClassMappings(new[] { "{G1}", "{G2}" }, new[] { "One", "Two" });
            build.AddAllClassMappings(new[] { "{G2}" }, new[] { "Two2" });
            Assert.Equal(EDSDatabaseAccessResult.NotExistedElement, build.RemoveClassMapping("{G3}"));
            build.Dispose();

            using (EdsDatabaseAccess access = new EdsDatabaseAccess(db))
            {
                string[] keys, data, guids, classes;
                byte[] duplicate;
                access.GetExternalIDsEx(out keys, out data, out duplicate);
                access.GetClassMappings(out guids, out classes);
                Assert.Equal(new[] { "1.A2", "1.B" }, data);
                Assert.Equal(new byte[] { 0, 1 }, duplicate);
                Assert.Equal(new[] { "One", "Two2" }, classes);
            }
        }

        [Fact]
        public void RegisterAnswersWithTheCodeOfEachCase()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            Assert.Equal(EDSDatabaseAccessResult.DBFileNotExisted, build.RegisterEDSInfo(EdsDb.Record(KeyA, 1, 0, "A"), false));
            build.SetDBFile(db);
            Assert.Equal(EDSDatabaseAccessResult.ErrorASAKeyFormat, build.RegisterEDSInfo(EdsDb.Record("0001000C0096030G", 1, 0, "A"), false));
            Assert.Equal(EDSDatabaseAccessResult.ErrorASAKeyFormat, build.RegisterEDSInfo(EdsDb.Record("0001000C009603", 1, 0, "A"), false));
            Assert.Equal(EDSDatabaseAccessResult.Success, build.RegisterEDSInfo(EdsDb.Record(KeyA, 1, 0, "A"), false));
            Assert.Equal(EDSDatabaseAccessResult.ASAKeyExisted, build.RegisterEDSInfo(EdsDb.Record(KeyA, 2, 0, "A2"), false));
            Assert.Equal(EDSDatabaseAccessResult.Success, build.UnregisterEDSInfo(KeyA));
            Assert.Equal(EDSDatabaseAccessResult.NotHaveThisASAKey, build.UnregisterEDSInfo(KeyA));
            build.Dispose();
        }

        [Fact]
        public void DBVersionIsWrittenThenUpdated()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            build.SetDBFile(db);
            build.SetDBVersion("1.0", "first", new DateTime(2020, 3, 5, 7, 8, 9));
            build.SetDBVersion("2.0", "second", new DateTime(2021, 1, 2, 3, 4, 5));
            build.Dispose();
            DBAccess dbAccess = new DBAccess(db);
            EDSDBVersion version = dbAccess.GetEDSDBVersion();
            dbAccess.Dispose();
            Assert.Equal(new object[] { "2.0", "second", new DateTime(2021, 1, 2, 3, 4, 5) }, new object[] { version.Version, version.Product, version.Datetime });
        }

        [Fact]
        public void DBVersionWithoutProductIsUpdatedAndKeptWithoutProduct()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            DBAccess dbAccess = new DBAccess(db);
            Assert.True(dbAccess.CreateTable("Insert Into [EDSDBVersion] (Version,DateTime,Product) Values ('1.0','2020-3-5 7:8:9',null)"));
            Assert.True(dbAccess.WriteEDSDBVersion(new EDSDBVersion { Version = "2.0", Datetime = new DateTime(2021, 1, 2, 3, 4, 5) }));
            EDSDBVersion version = dbAccess.GetEDSDBVersion();
            dbAccess.Dispose();
            Assert.Equal(new object[] { "2.0", null, new DateTime(2021, 1, 2, 3, 4, 5) }, new object[] { version.Version, version.Product, version.Datetime });
        }

        [Fact]
        public void DBAccessGivenTheOldSdfNameOpensTheDbFile()
        {
            string dir = EdsDb.NewDir();
            EdsDb.With(dir + "eds.db", EdsDb.Record(KeyA, 1, 0, "A"));
            DBAccess dbAccess = new DBAccess(dir + "eds.sdf");
            Assert.True(dbAccess.GetOpenDBStatus());
            Assert.True(dbAccess.IsASAKeyExist(KeyA));
            dbAccess.Dispose();
        }

        [Fact]
        public void DBAccessWithoutADatabaseFileHasNoHashColumns()
        {
            DBAccess dbAccess = new DBAccess(EdsDb.NewDir() + "missing.db");
            Assert.False(dbAccess.DoesHashColumnsExist());
            dbAccess.Dispose();
        }

        [Fact]
        public void StoredHashIsTheBase64Sha256OfTheEdsFile()
        {
            string dir = EdsDb.NewDir();
            string db = EdsDb.New(dir + "eds.db");
            File.WriteAllText(dir + KeyA + ".eds", "[File]\nDescText = \"Adapter\";\n");
            EdsDatabaseBuild build = new EdsDatabaseBuild();
            build.SetDBFile(db);
            build.RegisterEDSInfoWithSHAValue(EdsDb.Record(KeyA, 1, 0, "A"), false, dir + KeyA + ".eds");
            build.Dispose();

            string expected = Convert.ToBase64String(SHA256.Create().ComputeHash(File.ReadAllBytes(dir + KeyA + ".eds")));
            Assert.Equal(expected, EdsDb.Get(db, KeyA).EDSBasicInfo.SHA256);
            using (EdsDatabaseAccess access = new EdsDatabaseAccess(db))
            {
                bool match;
                access.IsEDSFileSHA256ValueMatch(KeyA, dir + KeyA + ".eds", out match);
                Assert.True(match);
                File.AppendAllText(dir + KeyA + ".eds", "changed");
                access.IsEDSFileSHA256ValueMatch(KeyA, dir + KeyA + ".eds", out match);
                Assert.False(match);
            }
        }

        [Fact]
        public void DBAccessWritesUpdatesAndDeletesRows()
        {
            string db = EdsDb.New(EdsDb.NewDir() + "eds.db");
            DBAccess dbAccess = new DBAccess(db);
            Assert.True(dbAccess.WriteEDSInfo(new EDSInfo { EDSASAKey = KeyA, ProductName = "A", FileVersion = 1 }));
            Assert.True(dbAccess.UpdateEDSInfo(new EDSInfo { EDSASAKey = KeyA, ProductName = "Renamed", FileVersion = 2 }));
            Assert.True(dbAccess.WriteVendorID(new VendorID { ID = 7, VendorName = "Seven" }));
            dbAccess.CommitTransaction();
            Assert.Equal("Renamed", dbAccess.GetEDSInfo(KeyA).ProductName);
            Assert.Equal(2, dbAccess.GetAllEDSInfoEx()[0].FileVersion);
            Assert.Equal("Seven", dbAccess.GetVendorName(7));
            Assert.True(dbAccess.DeleteEDSInfo(KeyA));
            Assert.False(dbAccess.IsASAKeyExist(KeyA));
            dbAccess.Dispose();
        }
    }
}
