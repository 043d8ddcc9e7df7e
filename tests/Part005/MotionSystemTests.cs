using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using MotionDatabaseInterface;
using Xunit;

namespace BRARAREL.Tests.Part005
{
    // Builds the motion database from the shipped schema and the rows in Data/motion-rows.sql where the
    // library reads it, with the OLE DB stand-in registered.
    public class MotionSystemTests
    {
        static MotionSystemTests()
        {
            OleDbSqlite.OleDbSqliteFactory.Register();
            var dbPath = ProjectStrings.GetReadOnlyDbPath().Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            File.Delete(dbPath);
            using (var db = new SQLiteConnection("Data Source=" + dbPath))
            {
                db.Open();
                var baseDir = AppDomain.CurrentDomain.BaseDirectory;
                var sql = File.ReadAllText(Path.Combine(baseDir, "MotionDatabase.schema.sql")) + File.ReadAllText(Path.Combine(baseDir, "Part005", "Data", "motion-rows.sql"));
                new SQLiteCommand(sql, db).ExecuteNonQuery();
            }
        }

        private static IDrive7 CreateDrive(string catalogNumber)
        {
            new MotionSystem().CreateCipDriveByVersionWithExtendedAttributesEx(catalogNumber, 2, 0, 0, false, 0, false, 0, false, 0, 4, 0, out object drive);
            return (IDrive7)drive;
        }

        // Motors whose drive type entry needs newer firmware than the drive's are left out.
        [Fact]
        public void Drive_GetCompatibleMotors_ListsMotorsForItsFirmware()
        {
            var drive = CreateDrive("T-DRIVE");
            drive.GetCompatibleMotors(out string[] motors);

            Assert.Equal(20, drive.ProductCode);
            Assert.Equal(new[] { "T-MOTOR-A" }, motors);
        }

        [Fact]
        public void CreateCipMotor_AndDriveFeedbackTypesForIt()
        {
            var system = new MotionSystem();
            system.CreateCipMotor("T-MOTOR-A", out IMotor motor);
            CreateDrive("T-DRIVE").GetCompatibleFeedbackTypes(true, motor.MotorFeedbackType, true, out string[] feedbackTypes);

            Assert.Equal((ushort)MotorTypeEnum.PM_ROTARY, motor.MotorType);
            Assert.Equal(8, motor.MotorFeedbackType);
            Assert.Equal(4096u, motor.FeedbackCycles);
            Assert.Equal(new[] { "Encoder", "Resolver" }, feedbackTypes.OrderBy(f => f));
        }

        // A machine whose decimal separator is a comma must still filter motors by rated voltage.
        [Fact]
        public void Drive_GetCompatibleMotorsByFamily_ByVoltage_UnderCommaDecimalCulture()
        {
            var drive = CreateDrive("T-DRIVE");
            var culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                drive.GetCompatibleMotorsByFamily("T-Family", 400f, 0, out string[] motors);

                Assert.Equal(new[] { "T-MOTOR-A" }, motors);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        // A motor row whose rotary data lacks its inertia.
        [Fact]
        public void CreateCipMotor_WithANullInertia_ThrowsObjectCreationFailed()
        {
            var e = Assert.Throws<ObjectCreationFailedException>(() => new MotionSystem().CreateCipMotor("T-MOTOR-N", out IMotor motor));
            Assert.Contains("RotaryMotorAttributes", e.Message);
        }

        [Fact]
        public void CreateDrive_OfUnknownCatalogNumber_Throws()
        {
            var e = Assert.Throws<ObjectCreationFailedException>(() => CreateDrive("T-NONE"));
            Assert.Contains("empty results", e.Message);
        }
    }
}
