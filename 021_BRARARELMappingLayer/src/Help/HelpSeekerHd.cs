/*
 * Resolves a help id to an offline HTML help file from XML help definitions, as the first lookup
 * HelpHandler tries. The first FindHelp call starts three background parses: the core help folder,
 * the services help folder and the device's listed definition files. Every call waits for these
 * parses to finish before it looks anything up. An id in Set::Topic form names the help set
 * directly; any other id is looked up in the profile, services and core maps, in that order.
 * OpenHelp then builds the language-specific .htm path, reading the topic from an endpoint when it
 * starts with E::.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.Schema;
using BRARAREL.Common.Data;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.Reflection;
using BRARAREL.MappingLayer.Sessions;
using BRARAREL.MappingLayer.Utilities;
using ISession = BRARAREL.Common.Interfaces.ISession;

namespace BRARAREL.MappingLayer.Help
{
  /// <summary>
  /// Resolves help id from file HelpDefinition.xml
  /// </summary>
  internal class HelpSeekerHd : HelpSeeker
  {
    private static readonly Logger logger = Logger.GetLogger(typeof(HelpSeekerHd));
    /// <summary>
    /// Only files matching this pattern directly inside a help folder are parsed as help
    /// definitions.
    /// </summary>
    private const string HD_SEARCH_PATTERN = "HD_*.xml";
    private const string SEPARATOR = "::";
    private readonly string[] SEPARATOR_ARRAY = new string[] { SEPARATOR };
    /// <summary>
    /// An id containing this text is looked up in the maps even when it also contains the
    /// separator.
    /// </summary>
    private const string HELPID_TO_TOPICID_ALIAS_SWITCH = "helpID_";
    /// <summary>
    /// The maps are assigned by the tasks in m_tasks and read only after those tasks are awaited;
    /// each is empty rather than null when nothing was parsed.
    /// </summary>
    private Dictionary<string, HelpEntry> m_helpCoreMap;
    private Dictionary<string, HelpEntry> m_helpServicesMap;
    private Dictionary<string, HelpEntry> m_profileHelpMap;
    /// <summary>
    /// Null until the first FindHelp; once set, later calls reuse the same parses, so folders and
    /// definition lists seen by later calls do not change the maps.
    /// </summary>
    private Task[] m_tasks;

    /// <summary>
    /// Contructor
    /// </summary>
    public HelpSeekerHd(ISession session) : base(session)
    {
    }

    /// <summary>
    /// Parses help definition file and fills map
    /// </summary>
    /// <param name="fileName">Path to help definition file</param>
    /// <param name="map">The map to store mapping from HelpID to HelpFile and TopicID in case of success</param>
    private static void ParseHelpDefinitionFile(string fileName, Dictionary<string, HelpEntry> map)
    {
      if (File.Exists(fileName))
      {
        try
        {
          logger.Info("Parsing help definition file: " + fileName);

          XDocument helpDefinitionXml = XDocument.Load(fileName, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);

          // Validate against schema
          XmlSchemaSet schemaSet = XsdResources.GetSchemaSet(XsdResources.E_XSD_FILE_TYPE.HELP_DEFINITION);
          // Any schema warning or error throws, and the filtered catch below logs it, so a file
          // that fails validation adds no entries.
          helpDefinitionXml.Validate(schemaSet, (Object o, System.Xml.Schema.ValidationEventArgs e) => { throw new PRIVADORGeneralException($"Validation failed for {fileName}, {e.Severity} (line {e.Exception.LineNumber}): {e.Message}"); }, true);

          // A root without a HelpSets element makes this throw NullReferenceException, which is
          // also caught and logged.
          var helpSets = helpDefinitionXml.Root.Element(XName.Get("HelpSets")).Elements(XName.Get("HelpSet"));
          foreach (var helpSet in helpSets)
          {
            string helpSetId = (string)helpSet.Attribute("ID");
            var helps = helpSet.Elements(XName.Get("Help"));
            foreach (var help in helps)
            {
              string helpId = (string)help.Attribute("ID");
              string topicId = (string)help.Attribute("TopicID");
              // Duplicate ids keep the first entry across all files parsed into the same map. A
              // Help element without an ID makes ContainsKey throw ArgumentNullException, which is
              // caught as ArgumentException; this ends the file but keeps entries already added.
              if (map.ContainsKey(helpId))
              {
                logger.Error("Help identifier already exists: " + helpId);
              }
              else
              {
                map.Add(helpId, new HelpEntry(helpSetId, topicId));
              }
            }
          }
        }
        catch (Exception exc) when (exc is NullReferenceException || exc is PRIVADORGeneralException || exc is ArgumentException ||
               exc is System.Xml.Schema.XmlSchemaValidationException || exc is IOException)
        {
          // The listed parse, schema, argument and IO errors skip only the rest of this file;
          // anything else is logged as fatal and rethrown, faulting the calling task.
          logger.Error(exc.Message, exc);
        }
        catch (Exception exc)
        {
          logger.Fatal(exc.Message, exc);
          throw;
        }
      }
      else
      {
        logger.Warn("Help definition file not found: " + fileName);
      }
    }

    /// <summary>
    /// Create and fills map using contents of HelpDefinition.xml already located in folder
    /// </summary>
    /// <param name="helpFolder">Folder with help set documents and must contain HelpDefinition.xml</param>
    /// <returns>Map with HelpID as key and location of help document as value</returns>
    private static Dictionary<string, HelpEntry> ParseHelpMap(String helpFolder)
    {
      var helpMap = new Dictionary<string, HelpEntry>();

      if (Directory.Exists(helpFolder))
      {
        // Stays empty if the search fails, so a folder that cannot be listed yields an empty map.
        string[] fileNames = Array.Empty<string>();
        try
        {
          fileNames = Directory.GetFiles(helpFolder, HD_SEARCH_PATTERN);
        }
        catch (UnauthorizedAccessException exc)
        {
          logger.Error("Cannot search help definition files in folder (unauthorized): " + helpFolder, exc);
        }
        catch (ArgumentException exc)
        {
          logger.Error("Cannot search help definition files in folder (invalid path): " + helpFolder, exc);
        }
        catch (IOException exc)
        {
          logger.Error("Cannot search help definition files in folder (file or directory not found): " + helpFolder, exc);
        }
        catch (Exception exc)
        {
          logger.Fatal("Cannot search help definition files in folder: " + helpFolder, exc);
          throw;
        }

        foreach (string fileName in fileNames)
        {
          ParseHelpDefinitionFile(fileName, helpMap);
        }
      }
      else
      {
        logger.Info("Help folder: " + helpFolder + " does not exist.");
      }

      return helpMap;
    }

    /// <summary>
    /// Create and fills map using contents of all HelpDefinition.xml listed in feed
    /// </summary>
    /// <param name="helpDefinitions">List of all HD files grouped per deliverable</param>
    /// <returns>Map with HelpID as key and location of help document as value</returns>
    private static Dictionary<string, HelpEntry> ParseProfileHelpMap(List<string> helpDefinitions)
    {
      // Unlike ParseHelpMap, this takes explicit file paths from the device data; missing files
      // are only warned about by ParseHelpDefinitionFile.
      var helpMap = new Dictionary<string, HelpEntry>();

      foreach (string fileName in helpDefinitions)
      {
        ParseHelpDefinitionFile(fileName, helpMap);
      }

      return helpMap;
    }

    /// <inheritdoc />
    internal async override Task<(string OnlineSubPath, string OfflinePath)> FindHelp(string helpId)
    {
      string helpFile = null;

      // A null or empty id skips all loading and returns a null offline path.
      if (!string.IsNullOrEmpty(helpId))
      {
        string coreHelpFolder = PathProvider.HelpDirectoryCore;
        string servicesHelpFolder = PathProvider.HelpDirectoryServices;
        DeviceData deviceData = WebTechUDCWrapper.SessionCache.GetSession(m_session.SessionId).DeviceData;
        string deviceProfileFolder = deviceData.DeviceProfileFolder;

        string helpProfileFolder = Path.Combine(deviceProfileFolder, HELP_FOLDER);

        List<string> defFiles = await deviceData.GetHelpDefinitionFiles().ConfigureAwait(true);

        await m_semaphore.WaitAsync().ConfigureAwait(true);
        try
        {
          // Only the first caller creates the tasks; the semaphore keeps two concurrent first
          // calls from starting duplicate parses.
          if (m_tasks == null)
          {
            m_tasks = new Task[3];
            m_tasks[0] = Task.Run(() => { return m_helpCoreMap = ParseHelpMap(coreHelpFolder); });
            m_tasks[1] = Task.Run(() => { return m_profileHelpMap = ParseProfileHelpMap(defFiles); });
            m_tasks[2] = Task.Run(() => { return m_helpServicesMap = ParseHelpMap(servicesHelpFolder); });
          }
        }
        finally
        {
          m_semaphore.Release();
        }

        // Waiting happens outside the semaphore, so concurrent callers all wait on the same three
        // tasks.
        await Task.WhenAll(m_tasks).ConfigureAwait(true);

        string helpFolder = string.Empty;
        HelpEntry helpEntry;
        // In the explicit form, e.g. Manual::Intro gives help set Manual and topic Intro, and text
        // after a second separator is ignored. The set's folder is searched in profile help, then
        // services, falling back to core without checking that it exists.
        if (helpId.Contains(SEPARATOR) && !helpId.Contains(HELPID_TO_TOPICID_ALIAS_SWITCH))
        {
          string[] parts = helpId.Split(SEPARATOR_ARRAY, StringSplitOptions.None);
          helpEntry = new HelpEntry(parts[0], parts[1]);
          if (Directory.Exists(Path.Combine(helpProfileFolder, helpEntry.HelpSet)))
            helpFolder = helpProfileFolder;
          else if (Directory.Exists(Path.Combine(servicesHelpFolder, helpEntry.HelpSet)))
            helpFolder = servicesHelpFolder;
          else
            helpFolder = coreHelpFolder;
        }
        else if (m_profileHelpMap.TryGetValue(helpId, out helpEntry))
        {
          helpFolder = helpProfileFolder;
        }
        else if (m_helpServicesMap.TryGetValue(helpId, out helpEntry))
        {
          helpFolder = servicesHelpFolder;
        }
        else if (m_helpCoreMap.TryGetValue(helpId, out helpEntry))
        {
          helpFolder = coreHelpFolder;
        }
        else
        {
          logger.Info("Unknown help identifier: " + helpId);
        }

        // helpEntry is null only when no map knows the id; otherwise the help set is appended to
        // the chosen folder and OpenHelp resolves the file.
        if (helpEntry != null)
        {
          helpFolder = Path.Combine(helpFolder, helpEntry.HelpSet);
          helpFile = OpenHelp(helpFolder, helpEntry.TopicId);
        }
      }
      else
      {
        logger.Error("Unspecified help identifier");
      }

      // The online sub-path is always empty here; a null offline path makes HelpHandler try the
      // CSV lookup next.
      return (string.Empty, helpFile);
    }

    /// <summary>
    /// Looks up the path of the file with help
    /// </summary>
    /// <param name="helpFolder">Folder with help set documents and must contain HelpDefinition.xml</param>
    /// <param name="topicId">Topic Id of the help from HelpDefinition.xml or "E::"+endpoint address</param>
    /// <returns>Path to help document or null</returns>
    protected virtual string OpenHelp(String helpFolder, String topicId)
    {
      String value = null;
      String file = null;
      if (Directory.Exists(helpFolder))
      {
        // Topics starting with E:: are read as an endpoint address whose current value names the
        // topic.
        if (topicId.StartsWith("E::", StringComparison.InvariantCulture))
        {
          try
          {
            string endpointString = topicId.Substring("E::".Length);
            // Services are loaded for the session's device, and the returned service name scopes
            // the get request.
            string serviceName = WebTechUDCWrapper.EndPointConnector.LoadServicesForDevice(WebTechUDCWrapper.SessionCache.GetSession(m_session.SessionId).DeviceData.DeviceViewSupport);

            RequestEndpointParameters parameters = new RequestEndpointParameters(new Dictionary<string, object>());
            // The get request is waited on synchronously; any exception is logged below and leaves
            // value null.
            ReflectionResponse response = WebTechUDCWrapper.EndPointConnector.GetOrSetValueComplex(m_session.SessionId,
                                                                                                    "get",
                                                                                                    endpointString,
                                                                                                    parameters,
                                                                                                    serviceName).Result;

            // Only the first returned value is used, and only when it is a string.
            value = response.HasReturnValue ? response.Values[0] as string : null;
          }
          catch (Exception exc)
          {
            logger.Error("Failed to open help (can't get topic Id from endpoint: \"" + topicId + "\")", exc);
          }
        }
        else
        {
          value = topicId;
        }

        // The path is help set folder/three-letter Windows language/topic.htm, e.g.
        // core/Manual/ENU/Intro.htm for topic Intro.
        file = Path.Combine(helpFolder, LanguageSupport.GetLanguage(m_session, Constants.LANGUAGE.LANGUAGE_NAME_TYPE.ThreeLetterWindows), value + ".htm");
        // An empty topic or a missing file both give null, so the caller sees the help as not
        // found.
        if (string.IsNullOrEmpty(value) || !File.Exists(file))
        {
          logger.Error("Help file does not exist: " + file);
          file = null;
        }
      }
      else
      {
        logger.Error("Help set folder cannot be accessed: " + helpFolder);
      }
      return file;
    }

  }
}
