using System.Runtime.InteropServices;

namespace GalveFen
{
    /// <summary>
    /// Result of every EdsDatabaseAccess and EdsDatabaseBuild call; COM clients only see this code.
    /// </summary>
    [ComVisible(true)]
    public enum EDSDatabaseAccessResult
    {
        Failure = -1,
        Success = 1,
        DBFileNotExisted = 2,
        DatabaseBusy = 3,
        DataError = 4,
        InputParameterError = 5,
        ErrorASAKeyFormat = 6,
        NotHaveThisASAKey = 7,
        ASAKeyExisted = 8,
        ValueIsNull = 9,
        ExistedElement = 10,
        NotExistedElement = 11,
        LicenseNotBeValidated = 12
    }
}
