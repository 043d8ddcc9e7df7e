/*
 * Reads a profile's name and major version from a JSON file in the profile directory and turns
 * them into identifier-style strings. GetNameAndVersion builds the path, parses the file and
 * passes the parsed object to the two private readers. Both outputs start as null and stay null
 * when the file is absent, when a property is missing, or when an expected I/O or parse error is
 * caught and logged. Unexpected exceptions are logged as fatal and rethrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BRARAREL.Common.Logging;

#pragma warning disable 1591

namespace BRARAREL.MappingLayer.Help
{
    /// <summary>
    /// Tries to find VersionInfo.json file in profile directory, the file is used
    /// when profile name and profile version are not explicitly specified
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses",
        Justification = "Is used just to wrap methods for better readability")]
    internal class VersionInfo
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(VersionInfo));
        private const string VERSION_INFO_FILE_NAME = "VersionInfo.json";

        /// <summary>
        /// JObject's string indexer is case-sensitive, so the file must spell these exactly as
        /// 'name' and 'Version'.
        /// </summary>
        private const string JSON_NAME_PROPERTY = "name";
        private const string JSON_VERSION_PROPERTY = "Version";

        /// <summary>
        /// Gets name of profile from VersionInfo.json property <c>name</c>
        /// </summary>
        /// <param name="versionInfo">JSON file content parsed as generic object</param>
        /// <returns>Profile name</returns>
        private static string? GetProfileName(JObject versionInfo)
        {
            // A missing property gives null, and the null-conditional passes it through. Otherwise
            // the text is lowercased and its spaces and dots become hyphens, so 'My Profile 2.0'
            // becomes 'my-profile-2-0'.
            return ((string?)versionInfo[JSON_NAME_PROPERTY])?.ToLowerInvariant().Replace(' ', '-').Replace('.', '-');
        }

        /// <summary>
        /// Makes profile version from VersionInfo.json property <c>version</c> (only major version number is used)
        /// </summary>
        /// <param name="versionInfo">JSON file content parsed as generic object</param>
        /// <returns>Version in a form of X (integer)</returns>
        private static string? GetProfileVersion(JObject versionInfo)
        {
            // Keeps only the text before the first dot, so '2.3.1' gives '2'. A value without
            // dots, such as '7', is returned whole, and an empty string stays empty and is
            // reported by the caller.
            return ((string?)versionInfo[JSON_VERSION_PROPERTY])?.Split('.')[0];
        }

        /// <summary>
        /// Tries to read name and version of profile from VersionInfo.json file in profile directory
        /// </summary>
        /// <param name="profileDirPath">Full path to profile directory</param>
        /// <param name="name">When found and successfully parsed, then name of profile (lowercase),
        /// otherwise <see langword="null"/></param>
        /// <param name="version">When found and successfully parsed, then version of profile (just major version),
        /// otherwise <see langword="null"/></param>
        internal static void GetNameAndVersion(string profileDirPath, out string? name, out string? version)
        {
            // Both outputs are cleared first so that every exit path, including the caught
            // exceptions below, leaves them defined. A failure after the name was read still
            // leaves the name set.
            name = null;
            version = null;

            try
            {
                logger.Debug("Starting BRARAREL.MappingLayer.Help.VersionInfo.GetNameAndVersion(profileDirPath=" +
                             profileDirPath + ")");
                string filePath = Path.Combine(profileDirPath, VERSION_INFO_FILE_NAME);
                // A missing file is an ordinary case and is logged at Info only.
                if (File.Exists(filePath))
                {
                    JObject json = JObject.Parse(File.ReadAllText(filePath));

                    name = VersionInfo.GetProfileName(json);
                    // A missing or empty name is logged, but the version is still read.
                    if (string.IsNullOrEmpty(name))
                    {
                        logger.Error("Unable to obtain name property from '" + filePath + "' file");
                    }

                    version = VersionInfo.GetProfileVersion(json);
                    if (string.IsNullOrEmpty(version))
                    {
                        logger.Error("Unable to obtain Version property from '" + filePath + "' file");
                    }

                    logger.Info("VersionInfo from JSON file is: name=" + name + " version=" + version);
                }
                else
                {
                    logger.Info(VERSION_INFO_FILE_NAME + " is not available in '" + profileDirPath + "'");
                }
            }
            catch (Exception exception) when (exception is ArgumentException or ArgumentNullException or
                                                  PathTooLongException or DirectoryNotFoundException or IOException
                                                  or UnauthorizedAccessException or FileNotFoundException
                                                  or NotSupportedException or System.Security.SecurityException
                                                  or JsonReaderException)
            {
                // Expected path, file-access and malformed-JSON failures are logged and swallowed.
                // The caller then sees whatever outputs were set before the failure.
                logger.Error("Unable to process " + VERSION_INFO_FILE_NAME + " in '" + profileDirPath + "': " +
                             exception.Message);
            }
            catch (Exception exception)
            {
                // Any other exception is logged as fatal and rethrown to the caller unchanged.
                logger.Fatal("Unable to process " + VERSION_INFO_FILE_NAME + " in '" + profileDirPath + "': " +
                             exception.Message, exception);
                throw;
            }
        }
    }
}
