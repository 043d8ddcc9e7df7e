/*
 * Reads module-type definitions from XML. ModuleTypesEmulator loads a module directory file once
 * per path into static caches. It finds a ModuleType element by vendor, product type and product
 * code, and returns a detached copy. ModuleTypeEmulator wraps one ModuleType element and collects
 * revision filters through AddFilter. Before every read (CatalogNumber, get_ExtendedProperty,
 * Query), it prunes its own document, removing elements outside the filtered revision range or
 * tagged with an LCID other than 1033. Pruning only removes nodes, so a filter added later can
 * narrow the result but can never bring back what an earlier pass removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace MotionKinetixAcmPlugins {
    public class ModuleTypeEmulator {
        private readonly XDocument doc;
        private readonly XElement moduleTypeElement;
        private readonly XElement schemaElement;
        /// <summary>
        /// False after construction and after each AddFilter; set once the document has been pruned
        /// for the current filter list.
        /// </summary>
        private bool filtersApplied;

        /// <summary>
        /// Filters accumulate; when several name the same revision bound, the last one processed
        /// wins.
        /// </summary>
        private readonly List<(string Name, string Value, ComparisonOperator Op)> filters = new List<(string, string, ComparisonOperator)>();

        public ModuleTypeEmulator(string xml) {
            doc = XDocument.Parse(xml);

            // Accepts either a ModuleType root or a root wrapping ModuleTypes/ModuleType, using
            // only the first ModuleType; for any other shape moduleTypeElement stays null and
            // every read returns null.
            if (doc.Root.Name.LocalName == "ModuleType") {
                moduleTypeElement = doc.Root;
            } else {
                moduleTypeElement = doc.Root
                    ?.Element("ModuleTypes")
                    ?.Element("ModuleType");
            }

            schemaElement = moduleTypeElement?.Element("Schema");
        }

        public ModuleTypeEmulator(XElement moduleTypeNode) {
            moduleTypeElement = moduleTypeNode;
            // An element without a parent, such as the copy get_ItemByCIPKey returns, becomes this
            // document's root, so pruning edits the same node the reads use.
            doc = new XDocument(moduleTypeElement);
            schemaElement = moduleTypeElement?.Element("Schema");
        }

        public string CatalogNumber {
            get {
                EnsureFiltersApplied();
                return moduleTypeElement
                    ?.Element("Identity")
                    ?.Element("CatalogNumber")
                    ?.Value;
            }
        }

        /// <summary>
        /// Clearing the flag makes the next read prune again with the extended list.
        /// </summary>
        public void AddFilter(string name, string value, ComparisonOperator op) {
            filters.Add((name, value, op));
            filtersApplied = false;
        }

        /// <summary>
        /// Returns the text of the child named name under ExtendedProperties, or null if either
        /// element is absent.
        /// </summary>
        public object get_ExtendedProperty(string name) {
            EnsureFiltersApplied();
            return moduleTypeElement
                ?.Element("ExtendedProperties")
                ?.Element(name)
                ?.Value;
        }

        public void Query(string query, out object[] queryResult) {
            EnsureFiltersApplied();
            if (schemaElement == null) {
                queryResult = null;
                return;
            }

            // A leading "//" would search the whole document; prefixing "." limits it to Schema's
            // descendants, e.g. "//Tag/@Name" becomes ".//Tag/@Name".
            string xpath = query.StartsWith("//", StringComparison.Ordinal)
                ? "." + query
                : query;

            // The cast assumes the XPath yields a node set; a number, string or boolean result
            // raises InvalidCastException.
            var matches = (IEnumerable<object>)schemaElement.XPathEvaluate(xpath);

            var result = new List<object>();
            foreach (var match in matches) {
                switch (match) {
                    case XAttribute attr:
                        // An empty attribute reports its name instead, e.g. Flag="" yields "Flag".
                        result.Add(string.IsNullOrEmpty(attr.Value) ? attr.Name.LocalName : attr.Value);
                        break;

                    case XText text:
                        result.Add(text.Value);
                        break;

                    case XElement element:
                        // Elements with children report their name; leaf elements report their
                        // text, or their name when the text is empty.
                        if (element.Elements().Any()) {
                            result.Add(element.Name.LocalName);
                        } else {
                            string val = element.Value;
                            result.Add(string.IsNullOrEmpty(val) ? element.Name.LocalName : val);
                        }
                        break;
                }
            }

            // No matches gives null rather than an empty array, matching the no-Schema case.
            queryResult = result.Count > 0 ? result.ToArray() : null;
        }

        private void EnsureFiltersApplied() {
            if (filtersApplied) {
                return;
            }

            int? minRev = null;
            int? maxRev = null;

            foreach (var filter in filters) {
                string name = filter.Name;
                string valueText = filter.Value;
                var op = filter.Op;

                // Every filter value is parsed as an integer, even for names that are ignored
                // below, so non-numeric text throws FormatException.
                int filterValue = int.Parse(valueText, System.Globalization.CultureInfo.InvariantCulture);

                // Only these two name and operator pairs set a bound; other combinations are
                // parsed and then ignored.
                if (name == "MinMajorRev" && op == ComparisonOperator.LessThanOrEqualTo) {
                    minRev = filterValue;
                } else if (name == "MaxMajorRev" && op == ComparisonOperator.GreaterThanOrEqualTo) {
                    maxRev = filterValue;
                }
            }

            // Materialized with ToList before removal, because removing nodes while enumerating
            // Descendants would change the sequence being walked.
            var elementsToRemove = doc.Descendants()
                .Where(e => {
                    var minAttr = e.Attribute("MinMajorRev");
                    if (minAttr != null && minRev.HasValue) {
                        // Drops elements that need a newer revision: with a bound of 5,
                        // MinMajorRev="7" is removed and MinMajorRev="5" is kept.
                        if (int.Parse(minAttr.Value, System.Globalization.CultureInfo.InvariantCulture) > minRev.Value) {
                            return true;
                        }
                    }

                    var maxAttr = e.Attribute("MaxMajorRev");
                    if (maxAttr != null && maxRev.HasValue) {
                        // Drops elements that stop before the bound: with a bound of 5,
                        // MaxMajorRev="3" is removed and MaxMajorRev="5" is kept.
                        if (int.Parse(maxAttr.Value, System.Globalization.CultureInfo.InvariantCulture) < maxRev.Value) {
                            return true;
                        }
                    }

                    var lcidAttr = e.Attribute("LCID");
                    // Applies even with no filters: any element whose LCID text is not exactly
                    // "1033" is removed.
                    if (lcidAttr != null && lcidAttr.Value != "1033") {
                        return true;
                    }

                    return false;
                })
                .ToList();

            foreach (var e in elementsToRemove) {
                // Check if the element is still attached, as removing an ancestor
                // might have already removed it during this loop.
                if (e.Parent != null) {
                    e.Remove();
                }
            }

            filtersApplied = true;
        }
    }

    public class ModuleTypesEmulator {
        /// <summary>
        /// Static, so every instance shares one loaded document per path; the path match ignores
        /// case.
        /// </summary>
        private static readonly Dictionary<string, XDocument> documentCache = new Dictionary<string, XDocument>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Per-path map from (vendor, product type, product code) to the matching element, with
        /// null stored for misses so a failed search is not repeated.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<(int, int, int), XElement>> cipKeyCache = new Dictionary<string, Dictionary<(int, int, int), XElement>>(StringComparer.OrdinalIgnoreCase);

        private readonly string xmlPath;

        public ModuleTypesEmulator() : this(GetModuleDirectoryXmlPath()) {
        }

        public ModuleTypesEmulator(string moduleDirectoryXmlPath) {
            Protect.Against.IfNullOrEmpty(moduleDirectoryXmlPath, nameof(moduleDirectoryXmlPath));
            xmlPath = moduleDirectoryXmlPath;

            // Only the first instance for a path reads the file; later instances reuse the cached
            // document even if the file has since changed.
            if (!documentCache.ContainsKey(xmlPath)) {
                documentCache[xmlPath] = XDocument.Load(xmlPath);

                cipKeyCache[xmlPath] = new Dictionary<(int, int, int), XElement>();
            }
        }

        public XElement get_ItemByCIPKey(int vendorID, int productType, int productCode) {
            var key = (vendorID, productType, productCode);
            var cache = cipKeyCache[xmlPath];

            if (!cache.ContainsKey(key)) {
                // Linear scan where the first match wins; ModuleTypes missing VendorID,
                // ProductType, ProductName or its ProductCode attribute are skipped, and
                // non-numeric identity text throws FormatException.
                var result = documentCache[xmlPath].Descendants("ModuleType")
                    .FirstOrDefault(mt => {
                        var identity = mt.Element("Identity");
                        if (identity == null) {
                            return false;
                        }

                        string vendorText = identity.Element("VendorID")?.Value;
                        string productTypeText = identity.Element("ProductType")?.Value;
                        XElement productNameEl = identity.Element("ProductName");

                        if (vendorText == null || productTypeText == null || productNameEl == null) {
                            return false;
                        }

                        string productCodeText = productNameEl.Attribute("ProductCode")?.Value;
                        if (productCodeText == null) {
                            return false;
                        }

                        return int.Parse(vendorText, System.Globalization.CultureInfo.InvariantCulture) == vendorID &&
                               int.Parse(productTypeText, System.Globalization.CultureInfo.InvariantCulture) == productType &&
                               int.Parse(productCodeText, System.Globalization.CultureInfo.InvariantCulture) == productCode;
                    });

                cache[key] = result;
            }

            var element = cache[key];

            // Returning a copy keeps callers, such as a ModuleTypeEmulator that prunes its
            // document, from altering the cached tree.
            return element == null ? null : new XElement(element);
        }

        /// <summary>
        /// The environment variable takes precedence; otherwise the file sits beside the registered
        /// COM server DLL, and InvalidOperationException is thrown when neither source is
        /// available.
        /// </summary>
        private static string GetModuleDirectoryXmlPath() {
            // Where the host's module directory is not registered (no COM on this machine), this setting names its file.
            string configuredPath = Environment.GetEnvironmentVariable("MODULE_DIRECTORY_XML");
            if (!string.IsNullOrEmpty(configuredPath)) {
                return configuredPath;
            }

            var moduleTypesType = Type.GetTypeFromProgID("ModuleDirectory.ModuleTypes.1");
            if (moduleTypesType == null) {
                throw new InvalidOperationException("COM ProgID 'ModuleDirectory.ModuleTypes.1' is not registered on this machine.");
            }

            // Construct the classes path in String form "{01234567-0123-0123-0123-0123456789AB}"
            string classPath = moduleTypesType.GUID.ToString("B");

            // Reads the 32-bit view of HKEY_CLASSES_ROOT, where the CLSID's InprocServer32 default
            // value holds the DLL path.
            using (var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(
                Microsoft.Win32.RegistryHive.ClassesRoot,
                Microsoft.Win32.RegistryView.Registry32)) {
                // Find the server path to the DLL for the COM component
                using (var regKey = baseKey.OpenSubKey($"CLSID\\{classPath}\\InprocServer32")) {
                    string assemblyPath = regKey?.GetValue(null) as string;

                    if (string.IsNullOrEmpty(assemblyPath)) {
                        throw new InvalidOperationException($"Could not find InprocServer32 registry entry for CLSID {classPath}.");
                    }

                    // A server at C:\Tools\md.dll gives C:\Tools\ModuleDirectory.xml.
                    return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assemblyPath), "ModuleDirectory.xml");
                }
            }
        }
    }
}
