/*
 * Resolves a help id to online and offline paths from CSV tables stored in help folders, as the
 * second lookup HelpHandler tries when the help-definition lookup finds no offline file. FindHelp
 * loads two maps under the base semaphore, one from the device profile's help folder and one from
 * the core help folder, and reloads them only when the session language changes. ParseHelp walks
 * each bookset subfolder and hands its CSV to ParseCsvHelp, which keys rows by context string plus
 * an optional app id. GetHelpEntry then tries device-specific keys, then plain keys, then the
 * default entry, checking the profile map before the common map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.Utilities;

namespace BRARAREL.MappingLayer.Help
{
  /// <summary>
  /// File with list of help files in this deliverable.
  /// </summary>
  internal class HelpSeekerCsv : HelpSeeker
  {
    private static readonly Logger logger = Logger.GetLogger(typeof(HelpSeekerCsv));
    /// <summary>
    /// Zero-based column positions in each CSV row; a row must have more than LOCAL_PATH fields, so
    /// at least 11, to be read.
    /// </summary>
    private const int DITA_APPID = 7;
    private const int UX_CONTEXT_STRING = 8;
    private const int REMOTE_PATH = 9;
    private const int LOCAL_PATH = 10;
    private const string CSV_SUFFIX = "_context_ids.csv";
    private const string COMMON_NAME = "common";
    private const string DEFAULT_HELP_ID = "default";
    /// <summary>
    /// Language and device name of the last completed load; a load runs whenever the current
    /// language differs from m_parsedLanguage.
    /// </summary>
    private string m_parsedLanguage = string.Empty;
    private string m_parsedDeviceName = string.Empty;
    private readonly string m_majorVersion;

    // These can be loaded by parallel calls to FindHelp(), so they may not match m_parsedLanguage or m_parsedDeviceName at all
    private Dictionary<string, CsvHelpEntry> m_profileHelpMap;
    /// <summary>
    /// Entries from the core help folder, checked after m_profileHelpMap for every key; both maps
    /// are null before the first load, which GetHelpEntry tolerates through its null-conditional
    /// checks.
    /// </summary>
    private Dictionary<string, CsvHelpEntry> m_commonHelpMap;

    /// <summary>
    /// Constructor
    /// </summary>
    public HelpSeekerCsv(ISession session) : base(session)
    {
      m_majorVersion = typeof(HelpSeekerCsv).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version.Split('.')[0];
    }

    /// <summary>
    /// Parses CSV help file with list of documents
    /// </summary>
    /// <param name="path">Path to the CSV file</param>
    /// <param name="context">Provides context for online and online help</param>
    /// <param name="map">The map to store mapping from ux-context-string to offline and online paths in case of success</param>
    private static void ParseCsvHelp(string path, CsvDeliverableContext context, Dictionary<string, CsvHelpEntry> map)
    {
      try
      {
        // File.ReadLines is lazy, so read errors surface while the foreach enumerates, still
        // inside this try; Skip(1) drops the header row and each remaining line is split into
        // fields by CsvParser.SplitCsv.
        IEnumerable<string[]> records = File.ReadLines(path).Skip(1).Select((str) => CsvParser.SplitCsv(str));

        foreach (string[] record in records)
        {
          if (record.Length > LOCAL_PATH)
          {
            string uxContextString = record[UX_CONTEXT_STRING]?.Trim();
            string ditaAppId = record[DITA_APPID]?.Trim();
            // The key is the context string, or context,appid when the app id column is filled; a
            // row yields no key only when both are empty. The app id is later matched against the
            // device name in GetHelpEntry.
            if (DeviceHelpId(uxContextString, ditaAppId, out string deviceHelpId))
            {
              // The first occurrence wins across all files loaded into the same map; later
              // duplicates are only warned about.
              if (map.ContainsKey(deviceHelpId))
                logger.Warn("Help file '" + path + "': ux-context-string already exists: '" + deviceHelpId + "'");
              else
                map.Add(deviceHelpId, new CsvHelpEntry(record[REMOTE_PATH], record[LOCAL_PATH], context));
            }
          }
          else
            logger.Error(string.Format("Help file '{0}': insufficient number of values: {1}", path, record.Length));
        }
      }
      catch (Exception exc) when (exc is ArgumentException || exc is ArgumentNullException || exc is System.IO.DirectoryNotFoundException || exc is System.IO.FileNotFoundException || exc is System.IO.IOException || exc is System.IO.PathTooLongException || exc is System.Security.SecurityException || exc is UnauthorizedAccessException)
      {
        // The listed file and access errors are logged and end only this file, keeping rows
        // already added; any other exception is logged as fatal and rethrown to FindHelp.
        logger.Error("Unable to process help CSV '" + path + "': " + exc.Message);
      }
      catch (Exception exc)
      {
        logger.Fatal("Unable to process help CSV '" + path + "': " + exc.Message, exc);
        throw;
      }
    }

    /// <summary>
    /// Finds help CSV files in folder and parses them all
    /// </summary>
    /// <param name="path">Path with help</param>
    /// <param name="name">Name of module</param>
    /// <param name="version">Version of module</param>
    /// <param name="map">Map to put help information</param>
    private static void ParseHelp(string path, string name, string version, Dictionary<string, CsvHelpEntry> map)
    {
      logger.Debug("Starting BRARAREL.MappingLayer.Help.HelpSeekerCsv.ParseHelp(path=" + path + ", name=" + name + ", version=" + version + ")");
      if (Directory.Exists(path))
      {
        string[] helpFolders = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
        logger.Debug(string.Format("Help directory '{0}' exists and there are {1} directories", path, helpFolders.Length));
        foreach (string helpFolder in helpFolders)
        {
          string helpBooksetName = new DirectoryInfo(helpFolder).Name;
          // The expected CSV is named after its bookset folder, e.g. folder manual maps to
          // manual/manual_context_ids.csv.
          string helpIdsCSV = Path.Combine(helpFolder, helpBooksetName + CSV_SUFFIX);
          if (File.Exists(helpIdsCSV))
          {
            logger.Info("Parsing help CSV file: '" + helpIdsCSV + "'");
            CsvDeliverableContext context = new CsvDeliverableContext(name, version, helpFolder);
            ParseCsvHelp(helpIdsCSV, context, map);
          }
          else
            logger.Error("Help CSV file '" + helpIdsCSV + "' not found");
        }
      }
      else
        logger.Info("Help directory '" + path + "' not found");
    }

    /// <summary>
    /// Gets details to online and offline help using Help Id
    /// </summary>
    /// <param name="helpId">Help support property</param>
    /// <returns>Help entry for help</returns>
    private CsvHelpEntry GetHelpEntry(string helpId)
    {
      CsvHelpEntry helpEntry = null;

      if (!string.IsNullOrEmpty(m_parsedDeviceName))
      {
        // Builds the same helpId,deviceName form that ParseCsvHelp used for rows with an app id,
        // e.g. settings and device X give settings,X.
        DeviceHelpId(helpId, m_parsedDeviceName, out string deviceHelpId);

        if (m_profileHelpMap?.ContainsKey(deviceHelpId) == true)
          helpEntry = m_profileHelpMap[deviceHelpId];
        else if (m_commonHelpMap?.ContainsKey(deviceHelpId) == true)
          helpEntry = m_commonHelpMap[deviceHelpId];
      }

      // Falls back to the plain help id, then to DEFAULT_HELP_ID, checking the profile map before
      // the common map at each step; null is returned when nothing matches.
      if (helpEntry == null)
      {
        if (m_profileHelpMap?.ContainsKey(helpId) == true)
          helpEntry = m_profileHelpMap[helpId];
        else if (m_commonHelpMap?.ContainsKey(helpId) == true)
          helpEntry = m_commonHelpMap[helpId];
        else
        {
          logger.Info("Help identifier '" + helpId + "' not found in CSV files");
          if (m_profileHelpMap?.ContainsKey(DEFAULT_HELP_ID) == true)
            helpEntry = m_profileHelpMap[DEFAULT_HELP_ID];
          else if (m_commonHelpMap?.ContainsKey(DEFAULT_HELP_ID) == true)
            helpEntry = m_commonHelpMap[DEFAULT_HELP_ID];
          else
            logger.Info("Default help identifier '" + DEFAULT_HELP_ID + "' not found in CSV files");
        }
      }

      return helpEntry;
    }

    /// <inheritdoc />
    internal async override Task<(string OnlineSubPath, string OfflinePath)> FindHelp(string helpId)
    {
      logger.Debug("Starting BRARAREL.MappingLayer.Help.HelpSeekerCsv.FindHelp(helpId=" + helpId + ")");

      string language = LanguageSupport.GetLanguage(m_session, Constants.LANGUAGE.LANGUAGE_NAME_TYPE.TwoLetterISO);

      await m_semaphore.WaitAsync().ConfigureAwait(true);
      CsvHelpEntry helpEntry;
      try
      {
        // Only a language change triggers a reload; a different device with the same language
        // reuses the maps already loaded.
        if (!string.Equals(language, m_parsedLanguage, StringComparison.Ordinal))
        {
          logger.Debug("Languages m_parsedLanguage=" + m_parsedLanguage + " and language=" + language + " are different - continue");

          // Fresh maps replace the old ones before parsing, so entries from the previous language
          // are dropped rather than merged.
          m_profileHelpMap = new Dictionary<string, CsvHelpEntry>();
          m_commonHelpMap = new Dictionary<string, CsvHelpEntry>();

          // Set a context with version info for deliverables
          var deviceData = WebTechUDCWrapper.SessionCache.GetSession(m_session.SessionId).DeviceData;
          string deviceProfileFolder = deviceData.DeviceProfileFolder;
          string coreHelpFolder = PathProvider.HelpDirectoryCore;
          logger.Debug("deviceProfileFolder=" + deviceProfileFolder);
          logger.Debug("coreHelpFolder=" + coreHelpFolder);

          string deviceName = await deviceData.GetPackageName().ConfigureAwait(true);
          string version = await deviceData.GetPackageVersion().ConfigureAwait(true);
          string name = await deviceData.GetName().ConfigureAwait(true);
          // Normalization lowercases the name and turns spaces and dots into hyphens, e.g. My
          // Device 2.1 becomes my-device-2-1, and keeps the major part of the version, e.g. 3.2.1
          // becomes 3; if either result is null or empty, both are read from the profile folder
          // instead.
          string normalizedName = deviceName?.ToLowerInvariant().Replace(' ', '-').Replace('.', '-');
          string normalizedVersion = version?.Split('.')[0];
          if (string.IsNullOrEmpty(normalizedName) || string.IsNullOrEmpty(normalizedVersion))
            VersionInfo.GetNameAndVersion(deviceProfileFolder, out normalizedName, out normalizedVersion);

          logger.Debug("Starting CSV ParseHelp in profile");
          // Profile CSVs come from profile folder/help/language, and common ones from core help
          // folder/language under the name common.
          ParseHelp(Path.Combine(deviceProfileFolder, HELP_FOLDER, language), normalizedName, normalizedVersion, m_profileHelpMap);
          logger.Debug("Starting CSV ParseHelp in common");
          ParseHelp(Path.Combine(coreHelpFolder, language), COMMON_NAME, m_majorVersion, m_commonHelpMap);

          // These are recorded only after both parses return, so a rethrown parse exception leaves
          // the old language in place and the next call reloads.
          m_parsedLanguage = language;
          m_parsedDeviceName = name;
        }
        else
        {
          logger.Debug("Languages m_parsedLanguage=" + m_parsedLanguage + " and language=" + language + " are same - skip");
        }

        helpEntry = GetHelpEntry(helpId);
      }
      finally
      {
        m_semaphore.Release();
      }

      // A missing entry yields two empty strings, which HelpHandler treats as not found and
      // replaces with its error help file.
      string onlineSubPath = helpEntry?.OnlineSubPath ?? string.Empty;
      string offlinePath = helpEntry?.OfflinePath ?? string.Empty;

      logger.Debug("FindHelp is finishing onlineSubPath=" + onlineSubPath + ", offlinePath=" + offlinePath);
      return (onlineSubPath, offlinePath);
    }

    /// <summary>
    /// Returns false only when both parts are null or empty; otherwise key is helpId, with
    /// ,deviceName appended when a device name is given.
    /// </summary>
    private static bool DeviceHelpId(string helpId, string deviceName, out string key)
    {
      key = helpId + (string.IsNullOrEmpty(deviceName) ? string.Empty : ("," + deviceName));
      return !string.IsNullOrEmpty(key);
    }
  }
}
