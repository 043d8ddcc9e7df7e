// Builds the motion database from the schema that ships with MotionDatabaseInterface and the rows in a file,
// puts it where the library reads it, then creates a drive and motors from it and lists what fits together.
// Usage: MotionDb <rows.sql> <drive catalog number> <drive id> <firmware major rev> <motor catalog number>...
using System;
using System.Data.SQLite;
using System.IO;
using MotionDatabaseInterface;

static class Program
{
    static int Main(string[] args)
    {
        OleDbSqlite.OleDbSqliteFactory.Register();
        var dbPath = ProjectStrings.GetReadOnlyDbPath().Replace('\\', Path.DirectorySeparatorChar);
        Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
        File.Delete(dbPath);
        using (var db = new SQLiteConnection("Data Source=" + dbPath))
        {
            db.Open();
            var schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MotionDatabase.schema.sql"));
            new SQLiteCommand(schema + File.ReadAllText(args[0]), db).ExecuteNonQuery();
        }

        var system = new MotionSystem();
        system.GetDatabaseRevision(out byte major, out byte minor);
        Console.WriteLine($"database {dbPath}, revision {major}.{minor}");
        try
        {
            system.CreateCipDriveByVersionWithExtendedAttributesEx(args[1], uint.Parse(args[2]), 0, 0, false, 0, false, 0, false, 0,
                byte.Parse(args[3]), 0, out object driveObject);
            var drive = (IDrive7)driveObject;
            Console.WriteLine($"drive {drive.CatalogNumber}: product code {drive.ProductCode}, rated {drive.RatedCurrent} A / {drive.RatedVoltage} V");
            drive.GetCompatibleMotors(out string[] motors);
            Console.WriteLine("  compatible motors: " + string.Join(", ", motors));
            for (int i = 4; i < args.Length; i++)
            {
                try
                {
                    system.CreateCipMotor(args[i], out IMotor motor);
                    system.IsMotorTypeLinear(args[i], out bool isLinear);
                    drive.GetCompatibleFeedbackTypes(!isLinear, motor.MotorFeedbackType, true, out string[] feedbackTypes);
                    Console.WriteLine($"motor {motor.CatalogNumber}: type {motor.MotorType}, {motor.Voltage} V, {motor.RatedCurrent} A, feedback type {motor.MotorFeedbackType}, {motor.FeedbackCycles} cycles");
                    Console.WriteLine("  feedback types on the drive's main port: " + string.Join(", ", feedbackTypes));
                }
                catch (ObjectCreationFailedException e)
                {
                    Console.WriteLine($"motor {args[i]}: {e.Message}");
                }
            }
            return 0;
        }
        catch (ObjectCreationFailedException e)
        {
            Console.WriteLine($"drive {args[1]}: {e.Message}");
            return 1;
        }
    }
}
