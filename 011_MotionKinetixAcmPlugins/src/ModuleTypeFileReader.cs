/*
 * Answers questions about one drive from its module description. The constructor looks up the
 * module type entry by vendor, product type and product code, and filters it by the key's major
 * revision. Every later query runs against that filtered entry through QuerySchema, which turns a
 * path query into a list of strings. Feedback port lookups start from an axis number, go to the
 * axis's supported axis configurations (cached per axis), then to the allowed port numbers and
 * default port, and end with port descriptions. Axis numbers must lie in 0 to 7, the cache's
 * range.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MotionKinetixAcmPlugins
{
    public class ModuleTypeFileReader
    {
        #region Members
        /// <summary>
        /// Filtered module type entry that every query runs against; it is set once in the
        /// constructor.
        /// </summary>
        readonly ModuleTypeEmulator moduleType;
        /// <summary>
        /// Text reported for port number 0 and for a port number lookup that finds no description.
        /// </summary>
        private readonly string feedbackPortSelectNone = "None";
        /// <summary>
        /// Only the keys are consulted: an axis supporting any of these configurations can take
        /// motor or load feedback.
        /// </summary>
        private readonly Dictionary<string, string> axisConfigsPVTX = new Dictionary<string, string>()
        {
             { "Position Loop", "Position Loop" },
             { "Velocity Loop", "Velocity Loop" },
             { "Torque Loop", "Torque Loop" },
             { "Track Section", "Track Section" },
        };
        /// <summary>
        /// Per-axis cache of supported axis configurations: eight null slots indexed by axis
        /// number, where null means not yet queried. An axis number outside 0 to 7 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private readonly List<List<string>> axisConfigurationsByAxisIndex = new List<List<string>>(Enumerable.Repeat<List<string>>(null, 8));
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor to get access to the XML file based on vendor id, product type, and product code
        /// </summary>
        /// <param name="cipKey">key holding the vendor id, product type, product code and major revision</param>
        /// <exception cref="ArgumentException">the key is invalid</exception>
        public ModuleTypeFileReader(CipKey cipKey)
        {
            Protect.Against.IfNullOrEmpty(cipKey, nameof(cipKey));
            // A key whose vendor, product type or product code is zero is rejected with an
            // ArgumentException before any lookup.
            Protect.Against.If(
                () => cipKey.Vendor == 0 || cipKey.ProductType == 0 || cipKey.ProductCode == 0,
                () => new ArgumentException($"{nameof(cipKey)} is invalid"));

            ModuleTypesEmulator moduleTypesEmulator = new ModuleTypesEmulator();

            XElement xModuleType = moduleTypesEmulator.get_ItemByCIPKey(cipKey.Vendor, cipKey.ProductType, cipKey.ProductCode);
            moduleType = new ModuleTypeEmulator(xModuleType);
            // These filters compare the key's major revision, formatted in invariant culture, with
            // MinMajorRev (less than or equal) and MaxMajorRev (greater than or equal) for all
            // later queries.
            moduleType.AddFilter("MinMajorRev", cipKey.MajorRevision.ToString(CultureInfo.InvariantCulture), ComparisonOperator.LessThanOrEqualTo);
            moduleType.AddFilter("MaxMajorRev", cipKey.MajorRevision.ToString(CultureInfo.InvariantCulture), ComparisonOperator.GreaterThanOrEqualTo);
            CatalogNumber = moduleType.CatalogNumber;
        }
        #endregion

        #region Properties
        public string CatalogNumber { get; }
        /// <summary>
        /// Loads the physical model's XML file using the modeuleType's PSModuleSpecificFile
        /// </summary>
        public XDocument PSXmlFile
        {
            get
            {
                // The extended property holds a path relative to the 32-bit Program Files folder.
                // The document is loaded from disk again on every get, so a caller wanting one
                // copy must keep the result.
                string psModuleSpecificFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86), moduleType.get_ExtendedProperty("PSModuleSpecificFile") as string);

                return XDocument.Load(psModuleSpecificFile);
            }
        }

        /// <summary>
        /// Gets the drive supported attributes for the psxml module type xml file
        /// </summary>
        public HashSet<string> SupportedDriveAttributes
        {
            get
            {
                HashSet<string> returnedList = new HashSet<string>();
                // Each matched element's ToString becomes one entry; duplicates collapse in the
                // set, and a null query result gives an empty set.
                moduleType.Query("Drive/SupportedAttributes/*", out object[] value);

                if (value == null) { return returnedList; }
                Array.ForEach(value, obj => returnedList.Add(obj.ToString()));

                return returnedList;
            }
        }

        /// <summary>
        /// Gets supported axes for the current drive
        /// </summary>
        public IEnumerable<int> SupportedAxes
        {
            get
            {
                // parse Dive/Axes/AxisN and return N as a number
                int axisNumber = 0;
                // Substring(4) drops the four-character Axis prefix, so Axis2 gives 2, and names
                // whose rest is not an integer are skipped. The shared axisNumber works because
                // Where and Select handle one element at a time, so Select reads what TryParse
                // just wrote. Parsing waits until the result is enumerated and repeats on each
                // enumeration, and a name shorter than four characters makes Substring throw.
                return QuerySchema("Drive/Axes/*")
                    .Where(axis => int.TryParse(axis.Substring(4), out axisNumber))
                    .Select(axis => axisNumber);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a list of strings that are from the provided query
        /// </summary>
        /// <param name="query">the query to return from</param>
        /// <returns>List of strings from the query</returns>
        public IEnumerable<string> QuerySchema(string query)
        {
            List<string> returnedList = new List<string>();
            // A null result becomes an empty list, so callers never receive null; the list is
            // built eagerly, not on enumeration.
            moduleType.Query(query, out object[] value);

            if (value == null) { return returnedList; }
            Array.ForEach(value, obj => returnedList.Add(obj.ToString()));

            return returnedList;
        }

        /// <summary>
        /// Gets the motor's supported feedback ports. The number of supported ports varies based on the Motor's supported axis feedback configurations.
        /// </summary>
        /// <param name="axisNumber">axis number</param>
        /// <returns></returns>
        public (int defaultFeedbackPortNumber, IEnumerable<string> feedbackPorts) GetMotorFeedbackPorts(int axisNumber)
        {
            // Motor feedback needs at least one of the position, velocity, torque or track
            // configurations; otherwise the result is (0, empty).
            return GetFeedbackPortsPerFeedbackConfiguration(axisNumber, "MotorMaster", supportedAxisConfigs => supportedAxisConfigs.Any(ac => axisConfigsPVTX.ContainsKey(ac)));
        }

        /// <summary>
        /// Gets the master's supported feedback ports. The master (load) can only support one feedback configuration.
        /// </summary>
        /// <param name="axisNumber">axis number</param>
        /// <returns></returns>
        public (int defaultFeedbackPortNumber, IEnumerable<string> feedbackPorts) GetMasterFeedbackPorts(int axisNumber)
        {
            // Master feedback reads the same MotorMaster port list, but only when the axis
            // supports exactly one configuration, Feedback Only. Any other entry, even alongside
            // it, yields (0, empty).
            return GetFeedbackPortsPerFeedbackConfiguration(axisNumber, "MotorMaster", supportedAxisConfigs => supportedAxisConfigs.SequenceEqual(new List<string>() { "Feedback Only" }));
        }


        /// <summary>
        /// Gets the load's supported feedback ports. The number of supported ports varies based on the Load's supported axis feedback configurations.
        /// </summary>
        /// <param name="axisNumber">axis number</param>
        /// <returns></returns>
        public (int defaultFeedbackPortNumber, IEnumerable<string> feedbackPorts) GetLoadFeedbackPorts(int axisNumber)
        {
            // Uses the same test as the motor case, but the ports come from the axis's Load list.
            return GetFeedbackPortsPerFeedbackConfiguration(axisNumber, "Load", supportedAxisConfigs => supportedAxisConfigs.Any(ac => axisConfigsPVTX.ContainsKey(ac)));
        }


        /// <summary>
        /// Gets the drive's axis supported axis configurations
        /// </summary>
        /// <param name="axisNumber">axis number</param>
        /// <returns></returns>
        public IEnumerable<string> GetSupportedAxisConfigurations(int axisNumber)
        {
            // The first call for an axis runs the query and stores the list; later calls return
            // that same list instance, so altering it alters later results.
            if (axisConfigurationsByAxisIndex[axisNumber] == null)
            {
                // Invariant formatting keeps the axis number's digits culture-independent in the
                // query path.
                var query = FormattableString.Invariant($"Drive/Axes/Axis{axisNumber}/SupportedAxisConfigurations/Value/text()");
                axisConfigurationsByAxisIndex[axisNumber] = QuerySchema(query).ToList();
            }

            return axisConfigurationsByAxisIndex[axisNumber];
        }

        /// <summary>
        /// Get drive's feedback ports' descriptions
        /// </summary>
        /// <param name="feedbackPortNumbers">ports' numbers</param>
        /// <returns></returns>
        public IEnumerable<string> GetFeedbackPorts(IEnumerable<int> feedbackPortNumbers)
        {
            List<string> result = new List<string>();

            // Output keeps input order: 0 maps to None without a query, and a number with no
            // description is dropped. So [0, 1, 9] with port 9 absent gives [None, description of
            // port 1].
            feedbackPortNumbers.ForEach(p =>
            {
                if (p == 0) { result.Add(feedbackPortSelectNone); }
                else
                {
                    var query = FormattableString.Invariant($"Drive/Feedback/Ports/Port[@Number='{p}']/Description/Text/text()");
                    IEnumerable<string> feedbackPort = QuerySchema(query);

                    if (feedbackPort.Count() > 0) { result.Add(feedbackPort.FirstOrDefault()); }
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the drive's feedback port description given its port number
        /// </summary>
        /// <param name="feedbackPortNumber">the feedback port number</param>
        /// <returns>the feedback port description</returns>
        public string GetFeedbackPortDescription(int feedbackPortNumber)
        {
            string result = feedbackPortSelectNone;

            var query = FormattableString.Invariant($"Drive/Feedback/Ports/Port[@Number='{feedbackPortNumber}']/Description/Text/text()");
            IEnumerable<string> feedbackPort = QuerySchema(query);

            // The first matching description wins. A number with no port gives None, and so does 0
            // unless a port is numbered 0.
            if (feedbackPort.Count() > 0) { return feedbackPort.FirstOrDefault(); }

            return result;
        }

        /// <summary>
        /// Gets the drive's feedback port number given that port's description
        /// </summary>
        /// <param name="feedbackPortNumberDescription">the feedback port's description</param>
        /// <returns>the feedback port number</returns>
        public int GetFeedbackPort(string feedbackPortNumberDescription)
        {
            int result = 0;

            // Searches Ports elements anywhere in the description, not only under Drive/Feedback,
            // and takes the first port whose description text matches exactly.
            var query = FormattableString.Invariant($"//Ports/Port[./Description/Text='{feedbackPortNumberDescription}']/@Number");
            IEnumerable<string> portString = QuerySchema(query);

            // No match returns 0, the number GetFeedbackPorts maps to None; a non-numeric Number
            // attribute makes int.Parse throw FormatException.
            if (portString.Count() > 0) { result = int.Parse(portString.FirstOrDefault(), CultureInfo.InvariantCulture); }

            return result;
        }
        #endregion

        #region Private

        /// <summary>
        /// Gets the feedback ports for the given axis number based on the specified feedback configuration (Motor/Master or Load) and which axis configuration supports that feedback configuration.
        /// Not all drive's feedback configurations support the same axis configurations. For example, specifying the feedback as the Load might only be supported by PVTX axis configurations.
        /// </summary>
        /// <param name="axisNumber">axis number</param>
        /// <param name="allowableFeedbackConfiguration">the feedback configuration (e.g. MotorMaster and Load)</param>
        /// <param name="supportsFeedbackConfig">predicate determining that the axis's supported axis configurations match the specified feedback configuration (Motor/Master or Load)</param>
        /// <returns></returns>
        private (int defaultFeedbackPortNumber, IEnumerable<string> feedbackPorts) GetFeedbackPortsPerFeedbackConfiguration(int axisNumber, string allowableFeedbackConfiguration, Func<IEnumerable<string>, bool> supportsFeedbackConfig)
        {
            // These start values are returned as (0, empty) when the axis does not support the
            // requested feedback configuration.
            List<string> feedbackPorts = new List<string>();
            int defaultFeedbackPortNumber = 0;
            var supportedAxisConfigs = GetSupportedAxisConfigurations(axisNumber);

            if (supportsFeedbackConfig(supportedAxisConfigs))
            {
                var querySupportedPorts = FormattableString.Invariant($"Drive/Axes/Axis{axisNumber}/AllowableFeedbackPorts/{allowableFeedbackConfiguration}/PortNumber/text()");
                // Port numbers are filtered to integer text and parsed lazily; the sequence is
                // enumerated only once, inside GetFeedbackPorts.
                IEnumerable<int> feedbackPortNumbers = QuerySchema(querySupportedPorts)
                    .Where(p => int.TryParse(p, out int d))
                    .Select(p => int.Parse(p, CultureInfo.InvariantCulture));

                var queryDefaultPort = FormattableString.Invariant($"Drive/Axes/Axis{axisNumber}/AllowableFeedbackPorts/{allowableFeedbackConfiguration}/PortNumber[@Default='True']/text()");
                // The default is the first integer port marked Default='True'. If none is marked,
                // FirstOrDefault yields 0, the same number as the None entry.
                defaultFeedbackPortNumber = QuerySchema(queryDefaultPort)
                    .Where(p => int.TryParse(p, out int d))
                    .Select(p => int.Parse(p, CultureInfo.InvariantCulture))
                    .FirstOrDefault();

                feedbackPorts.AddRange(GetFeedbackPorts(feedbackPortNumbers));
            }

            return (defaultFeedbackPortNumber, feedbackPorts);
        }

        #endregion
    }
}
