namespace BRARAREL.SharedCommon
{
    internal class SharedUnitTestConstants
    {
        internal class FormattedMessages
        {
            internal const string ExceptionWasNotThrown = "'{0}' does not throw exception that was excepted.";
        }

        internal static class PATHS
        {
            internal const string TestTempDirectoryName = "BRARAREL.CleanUpOutputDirectoryTest";
            internal const string UnableToCreateTemporaryDirectory = "Unable to create temporary directory";
            internal const string UnableToDeleteTemporaryDirectory = "Unable to delete temporary directory";
        }
    }
}
