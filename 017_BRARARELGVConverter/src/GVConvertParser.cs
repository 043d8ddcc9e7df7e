/*
 * Converts generated view, wizard and complex view XML files, plus complex view trees and context
 * menus passed as strings, into JSON text through Newtonsoft.Json. The file-based entry points
 * create a fresh JsonRoot and record the file kind, which steers where AddActionItem and
 * AddModelItem send items. They then hand the XML root to this class or to a helper parser built
 * in the constructor, and every helper receives this instance and calls back into it. Those
 * helpers share the stacks of categories, schemas, dirty groups and disabled expressions kept
 * here, along with the registry of ID attributes. A generated view is parsed twice from the same
 * document: once for the page and once for its modal part, which reuses the column values set by
 * the first pass.
 */
namespace BRARAREL.GVConverter
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;

    using Common;
    using static Common.Constants;
    using BRARAREL.Common.Data;
    using BRARAREL.Common.Exception;
    using BRARAREL.Common.Logging;
    using BRARAREL.Common.Utilities;

    using GVConverter.JsonComponents;
    using JsonComponents.ComplexView;
    using JsonComponents.Controls.Button;
    using Newtonsoft.Json;

    using PublicConstants = BRARAREL.Common.PublicConstants;

    using Utilities;

    using XmlComponents;
    using XmlComponents.Controls.Base;
    using XmlComponents.Controls;

    using ENUMS = Common.Constants.ENUMS;

    /// <summary>
    /// Converts generated view XML files into JSON.
    /// </summary>
    public class GVConvertParser
    {
        /// <summary>
        /// Element and attribute names read from the generated XML, and model-item keys written to
        /// the output; CATEGORY_ID_PREFIX is the stem of the ids produced by CategoryIdInc.
        /// </summary>
        private const string VIEW_TYPE = "ViewType";
        private const string VIEW_STRUCTURE = "ViewStructure";
        private const string CATEGORY_ID_PREFIX = "cat";
        private const string LEFT_ALIGN = "LeftAlign";
        private const string RIGHT_ALIGN = "RightAlign";
        private const string TOP_ALIGN = "TopAlign";
        private const string BOTTOM_ALIGN = "BottomAlign";
        private const string CUSTOM_VIEW_HEADER = "ViewHeader";
        private const string CUSTOM_VIEW_HEADER_ICON = "Icon";
        private const string NUMBER_OF_COLUMNS = "NUMBER_OF_COLUMNS";
        private const string COLUMN_WIDTH = "COLUMN_WIDTH";
        private const string COLUMN_COUNT = "COLUMN_COUNT";
        /// <summary>
        /// Only these two keywords are accepted in a ViewStructure ColumnWidth attribute;
        /// ParseViewStructure maps them to 50 and 65 pixels.
        /// </summary>
        private const string NORMAL_COLUMN_WIDTH = "normal";
        private const string WIDE_COLUMN_WIDTH = "wide";
        private const string VIEW_HEADER = "VIEW_HEADER";
        private const string VIEW_BODY = "ViewBody";
        private const string REGISTER_ACTIONS = "RegisterActions";
        private const string INIT_VIEW_ACTIONS = "InitViewActions";
        private const string BEFORE_INIT_VIEW_ACTIONS = "BeforeInitViewActions";

        private static readonly Logger logger = Logger.GetLogger(typeof(GVConvertParser));
        /// <summary>
        /// Counters behind CategoryIdInc and HeaderIdInc; they are only ever incremented, so ids
        /// stay distinct across every view parsed with the same instance.
        /// </summary>
        private int m_categoryIndex;
        private int m_headerIdCounter;

        /// <summary>
        /// Maps each identifier returned by GetIdAttribute to the XAttribute that first produced
        /// it, so a later, different attribute with the same identifier can be reported; entries
        /// are only added, so the check spans both passes of ParseGeneratedViewFile.
        /// </summary>
        private readonly Dictionary<string, XAttribute> m_IdentifierAttributes = new Dictionary<string, XAttribute>();

        /// <summary>
        /// The top schema receives every property passed to AddSchemaProperty; ParseViewStructure
        /// pushes the root schema and helpers can push nested ones through PushSchema.
        /// </summary>
        private readonly Stack<Schema> m_schemas = new Stack<Schema>();

        /// <summary>
        /// Category ids for nested parsing; ActualCategory reads the top and throws when the stack
        /// is empty rather than returning null.
        /// </summary>
        private readonly Stack<string> m_categories = new Stack<string>();

        /// <summary>
        /// Ids of the dirty groups currently open; CurrentDirtyGroup yields null when empty, while
        /// PopDirtyGroup still throws.
        /// </summary>
        private readonly Stack<string> m_dirtyGroups = new Stack<string>();

        /// <summary>
        /// One SHA256 instance, created in the constructor and reused by every GetHash call.
        /// </summary>
        private readonly SHA256 m_sha256Hash;

        /// <summary>
        /// Parser for view special states; only ParseRoot uses it.
        /// </summary>
        private readonly XmlComponents.Controls.ViewSpecialState m_xmlViewSpecialState;

        /// <summary>
        /// Kind of file being converted; set by the three file entry points and read by
        /// AddActionItem and AddModelItem to choose where items go.
        /// </summary>
        private PublicConstants.GENERATED_FILE_TYPE m_generatedFileType;

        /// <summary>
        /// Conditions that disable nested content, managed through PushDisabledExpression and
        /// PopDisabledExpression; exposed as the whole stack, so helpers can read every entry and
        /// not only the top.
        /// </summary>
        internal Stack<string> DisabledExpressions { get; } = new Stack<string>();

        /// <summary>
        /// Minimum column size in pixels; starts at 50, the same as the normal keyword, and within
        /// this class is changed only by a ColumnWidth attribute in ParseViewStructure.
        /// </summary>
        internal int ColumnWidth { get; set; } = 50;

        /// <summary>
        /// Initializes a new instance of the <see cref="GVConvertParser"/> class.
        /// </summary>
        public GVConvertParser()
        {
            // Every helper parser gets this instance, so it can reach the shared stacks, JsonRoot
            // and the other helpers.
            XmlIndexedGroup = new IndexedGroup(this);
            XmlGroup = new XmlComponents.Group(this);
            XmlParameterSet = new ParameterSet(this);
            XmlBinding = new Binding(this);
            XmlControlParser = new ControlParser(this);
            XmlIsVisibleAttribute = new XmlAttributeIsVisible(this);
            XmlWizard = new Wizard(this);
            XmlComplexView = new ComplexView(this);
            ModelItems = new ModelItems(this);
            m_xmlViewSpecialState = new XmlComponents.Controls.ViewSpecialState(this);
            Parser = new ParsedValue(this);
            m_sha256Hash = SHA256.Create();
        }

        internal void PushCategory(string categoryId)
        {
            m_categories.Push(categoryId);
        }

        /// <summary>
        /// An empty stack raises the converter's own unlocated exception, created with this class's
        /// logger, instead of the InvalidOperationException that Stack.Pop would throw.
        /// </summary>
        internal void PopCategory()
        {
            if (!m_categories.Any())
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Categories is empty. Can not do pop!");
            }

            m_categories.Pop();
        }

        internal string ActualCategory
        {
            get
            {
                if (!m_categories.Any())
                {
                    throw ExceptionSupport.CreateUnlocatedException(logger, "Categories is empty. Can not do peek!");
                }

                return m_categories.Peek();
            }
        }

        /// <summary>
        /// Fails in the same way as PopCategory when no schema is open.
        /// </summary>
        internal void PopSchema()
        {
            if (!m_schemas.Any())
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Schemas is empty. Can not do pop!");
            }

            m_schemas.Pop();
        }

        internal void PushSchema(Schema schema)
        {
            m_schemas.Push(schema);
        }

        internal void PushDirtyGroup(string dirtyGroupId)
        {
            m_dirtyGroups.Push(dirtyGroupId);
        }

        internal string PopDirtyGroup()
        {
            if (!m_dirtyGroups.Any())
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Dirty group collection is empty. Can not do pop!");
            }

            return m_dirtyGroups.Pop();
        }

        internal string CurrentDirtyGroup => m_dirtyGroups.Count == 0 ? null : m_dirtyGroups.Peek();

        internal void PushDisabledExpression(string disabledExpression)
        {
            DisabledExpressions.Push(disabledExpression);
        }

        internal void PopDisabledExpression()
        {
            if (!DisabledExpressions.Any())
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Disabled expression collection is empty. Can not do pop!");
            }

            DisabledExpressions.Pop();
        }

        /// <summary>
        /// Column count found in ViewBody by Group.ParseGroupMaxCols; it sets the ColumnCount
        /// default and decides whether a maximum column size is written.
        /// </summary>
        internal int NumberOfColumns { get; set; }

        /// <summary>
        /// Grid width handed to group parsing and written as layout.maxCols; ParseViewStructure
        /// derives it.
        /// </summary>
        internal int ColumnCount { get; set; }

        /// <summary>
        /// Each read advances the counter, so the first read gives cat1 and the second cat2; read
        /// it only when a new id is wanted, because even a watch or log read uses up a number.
        /// </summary>
        internal string CategoryIdInc
        {
            get
            {
                ++m_categoryIndex;
                return CATEGORY_ID_PREFIX + m_categoryIndex;
            }
        }

        /// <summary>
        /// Same pattern as CategoryIdInc: successive reads return _Header1, _Header2 and so on.
        /// </summary>
        internal string HeaderIdInc
        {
            get
            {
                ++m_headerIdCounter;
                return $"_Header{m_headerIdCounter}";
            }
        }

        /// <summary>
        /// The object that output is built into; entry points replace it, and
        /// ParseGeneratedViewFile swaps it out for a while during the modal pass.
        /// </summary>
        internal RootObject JsonRoot { get; set; }

        internal IndexedGroup XmlIndexedGroup { get; set; }

        internal XmlComponents.Group XmlGroup { get; set; }

        internal ParameterSet XmlParameterSet { get; set; }

        internal Binding XmlBinding { get; set; }

        internal ControlParser XmlControlParser { get; set; }

        internal ParsedValue Parser { get; set; }

        /// <summary>
        /// Header view type with braces removed, set by ParseHeader or ParseModalRoot; used as the
        /// id suffix in GetIdAttribute and as the prefix of the VIEW_HEADER constant.
        /// </summary>
        internal string ViewType { get; set; }

        internal XmlAttributeIsVisible XmlIsVisibleAttribute { get; set; }

        internal ModelItems ModelItems { get; private set; }

        internal Wizard XmlWizard { get; set; }

        internal ComplexView XmlComplexView { get; set; }

        /// <summary>
        /// Parse Generated View File.
        /// </summary>
        /// <param name="uri">File location.</param>
        /// <param name="indentedFormatting">Pretty print output.</param>
        public string ParseGeneratedViewFile(Uri uri, bool indentedFormatting = false)
        {
            // Order matters: ParseRoot sets ViewType, the column values and the registered
            // identifiers that the modal pass below relies on.
            var rootDocument = new GeneratedViewSupport().GetRootGVDocument(uri);
            JsonRoot = new RootObject(this);
            m_generatedFileType = PublicConstants.GENERATED_FILE_TYPE.VIEW;
            ParseRoot(rootDocument.Root);

            // Parse modal properties
            var tmpRootObject = JsonRoot;
            // The modal pass builds into a second RootObject with an empty model-item collection.
            // The result is attached as the page root's modal property, and the page root is
            // restored as JsonRoot, so the page root is what gets serialized.
            ModelItems.Clear();
            JsonRoot = new RootObject(this);
            ParseModalRoot(rootDocument.Root);
            tmpRootObject.modal = JsonRoot;
            JsonRoot = tmpRootObject;

            return SerializeJson(indentedFormatting);
        }

        /// <summary>
        /// Parse Generated Wizard File.
        /// </summary>
        /// <param name="uri">File location.</param>
        /// <param name="indentedFormatting">Pretty print output.</param>
        public string ParseGeneratedWizardFile(Uri uri, bool indentedFormatting = false)
        {
            var rootDocument = new GeneratedViewSupport().GetRootGWDocument(uri);
            JsonRoot = new RootObject(this);
            // Setting the file type before parsing makes AddActionItem and AddModelItem forward
            // items to the Wizard parser instead of JsonRoot.
            m_generatedFileType = PublicConstants.GENERATED_FILE_TYPE.WIZARD;
            XmlWizard.ParseWizardRoot(rootDocument.Root);
            return SerializeJson(indentedFormatting);
        }

        /// <summary>
        /// Parse Generated Complex View File.
        /// </summary>
        /// <param name="uri">File location.</param>
        /// <param name="searchPaths">Paths to be used when searching for referenced files</param>
        /// <param name="indentedFormatting">Pretty print output.</param>
        public string ParseGeneratedComplexViewFile(Uri uri, string[] searchPaths, bool indentedFormatting = false)
        {
            var rootDocument = new GeneratedViewSupport().GetRootGCVDocument(uri);
            JsonRoot = new RootObject(this);
            m_generatedFileType = PublicConstants.GENERATED_FILE_TYPE.COMPLEX_VIEW;
            // Complex views route actions and model items the same way as plain views; searchPaths
            // is passed through unchanged.
            XmlComplexView.ParseComplexViewRoot(rootDocument.Root, searchPaths);
            return SerializeJson(indentedFormatting);
        }

        /// <summary>
        /// Parse dynamic complex view tree.
        /// </summary>
        /// <param name="dynamicTree">Complex view tree XML.</param>
        /// <param name="indentedFormatting">Pretty print output.</param>
        /// <returns>Serialized JSON.</returns>
        /// <exception cref="PRIVADORXmlSchemaException">The XML can't be loaded or is not valid.</exception>
        public string ParseGeneratedComplexViewTree(string dynamicTree, bool indentedFormatting = false)
        {
            // Schema set used to validate the whole tree document before any conversion; this
            // method changes neither JsonRoot nor the file type.
            var schemas = XsdResources.GetSchemaSet(XsdResources.E_XSD_FILE_TYPE.GENRATED_COMPLEX_VIEW_TREE);
            XDocument document;
            try
            {
                // Malformed XML is rethrown as PRIVADORXmlSchemaException at Error severity, so
                // both unreadable and invalid input surface as that one type.
                document = XDocument.Parse(dynamicTree);
            }
            catch (XmlException error)
            {
                throw new PRIVADORXmlSchemaException("Can't load XML data - " + error.Message, XmlSeverityType.Error);
            }

            // The handler throws on the first event of any severity, warnings included, so
            // validation stops at the first problem; the final true adds schema info to the nodes.
            document.Validate(schemas, (o, e) =>
            {
                throw new PRIVADORXmlSchemaException($"Validation failed - {e.Severity} (line {e.Exception.LineNumber}): {e.Message}", e.Exception, e.Severity);
            }, true);
            var complexViewTreeItem = new ComplexViewTreeItem();
            var labelIdAttribute = document.Root.Attribute("LabelID");
            var contextIdAttribute = document.Root.Attribute("ContextMenuID");
            // A header is built only when the root carries LabelID or ContextMenuID. ContextMenuID
            // on its own is rejected, so labelIdAttribute is non-null when its Value is read
            // below.
            if (labelIdAttribute != null || contextIdAttribute != null)
            {
                if (labelIdAttribute == null && contextIdAttribute != null)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Complex view tree header label is not specified.", contextIdAttribute));
                }

                // Label text goes through ReplaceVariables, while the context menu id is copied as
                // written, or left null when absent.
                complexViewTreeItem.header = new ComplexViewTree
                {
                    label = Parser.ReplaceVariables(labelIdAttribute.Value),
                    contextMenuId = contextIdAttribute?.Value,
                };
            }

            // With Section children, each one becomes a labelled tree in document order; without
            // them, the root itself is parsed as a single tree with no label.
            var sections = document.Root.Elements("Section");
            if (sections.Any())
            {
                foreach (var section in sections)
                {
                    var complexViewTree = XmlComplexView.ParseComplexViewTree(section);
                    // Each Section's LabelID and ContextMenuID are handled the same way as the
                    // root header's.
                    complexViewTree.label = Parser.ReplaceVariables(section.Attribute("LabelID").Value);
                    complexViewTree.contextMenuId = section.Attribute("ContextMenuID")?.Value;
                    complexViewTreeItem.AddComplexViewTree(complexViewTree);
                }
            }
            else
            {
                #pragma warning disable SA1118
                var complexViewTree = XmlComplexView.ParseComplexViewTree(document.Root);
                complexViewTreeItem.AddComplexViewTree(complexViewTree);
                #pragma warning restore SA1118
            }

            // The tree item is serialized instead of JsonRoot, so anything that tree parsing adds
            // to JsonRoot is left out of this output.
            return SerializeJson(indentedFormatting, complexViewTreeItem);
        }

        /// <summary>
        /// Parse dynamic complex view context menus.
        /// </summary>
        /// <param name="dynamicMenus">Context menus XML.</param>
        /// <param name="indentedFormatting">Pretty print output.</param>
        public string ParseGeneratedComplexViewContextMenu(string dynamicMenus, bool indentedFormatting = false)
        {
            // Blank input skips parsing, and the null result then makes SerializeJson fall back to
            // JsonRoot, so the output is whatever that property holds from an earlier call on this
            // instance.
            DynamicContextMenu dynamicContextMenu = null;
            if (ShouldParseDynamicMenus(dynamicMenus))
            {
                dynamicContextMenu = ProcessDynamicContextMenus(dynamicMenus);
            }

            return SerializeJson(indentedFormatting, dynamicContextMenu);
        }

        private static bool ShouldParseDynamicMenus(string dynamicMenus)
        {
            // True only for text with at least one non-whitespace character; null, empty and
            // whitespace-only strings all give false.
            return !string.IsNullOrEmpty(dynamicMenus) && !string.IsNullOrWhiteSpace(dynamicMenus);
        }

        private DynamicContextMenu ProcessDynamicContextMenus(string dynamicMenus)
        {
            // Steps run in a fixed order: fresh JsonRoot, parse, compile schemas, find the root
            // type, look up the child schema elements, validate the three sections, then convert
            // them into JsonRoot and copy the parts out.
            JsonRoot = new RootObject(this);
            var doc = ParseAndValidateXmlDocument(dynamicMenus);
            var schemas = PrepareSchemaValidation();
            var contextMenusSchemaType = ValidateRootElement(doc, schemas);
            var schemaElements = RetrieveSchemaElements(contextMenusSchemaType);
            ValidateXmlElements(doc, schemas, schemaElements);
            ProcessParsedElements(doc);
            return CreateDynamicContextMenuResult();
        }

        private static XDocument ParseAndValidateXmlDocument(string dynamicMenus)
        {
            try
            {
                return XDocument.Parse(dynamicMenus);
            }
            catch (XmlException error)
            {
                throw new PRIVADORXmlSchemaException("Can't load XML data - " + error.Message, XmlSeverityType.Error);
            }
        }

        /// <summary>
        /// Compile fills ElementSchemaType on the global elements, which ValidateRootElement reads;
        /// without compiling, the root type lookup finds no type.
        /// </summary>
        private static XmlSchemaSet PrepareSchemaValidation()
        {
            var schemas = XsdResources.GetSchemaSet(XsdResources.E_XSD_FILE_TYPE.GENERATED_COMPLEX_VIEW_CONTEXT_MENU);
            schemas.Compile();
            return schemas;
        }

        private static XmlSchemaComplexType ValidateRootElement(XDocument doc, XmlSchemaSet schemas)
        {
            // doc.Element finds the document root only when it is named GeneratedComplexView, and
            // any other root name throws. The type is the first global element of that name across
            // all schemas in the set, or null when none is declared or it is not complex.
            var rootDoc = doc.Element("GeneratedComplexView");
            XmlSchemaComplexType rootType = null;
            if (null != rootDoc)
            {
                rootType = schemas.Schemas().OfType<XmlSchema>().SelectMany(schema => schema.Items.OfType<XmlSchemaElement>()).Where(el => el.Name == "GeneratedComplexView").Select(el => el.ElementSchemaType as XmlSchemaComplexType).FirstOrDefault();
            }
            else
            {
                throw new PRIVADORGeneralException("GeneratedComplexView element is missing in dynamic context menu");
            }

            return rootType;
        }

        /// <summary>
        /// Each lookup can return null when the root type has no such descendant; the validators
        /// treat that as a skip for ParameterSets and Bindings but as an error for ContextMenus.
        /// </summary>
        private static SchemaElements RetrieveSchemaElements(XmlSchemaComplexType rootType)
        {
            return new SchemaElements
            {
                ParameterSets = XmlConfigFileSupport.FindElementRecursive(rootType, "ParameterSets", null),
                BindingsSchemaElement = XmlConfigFileSupport.FindElementRecursive(rootType, "Bindings", null),
                ContextMenusSchemaElement = XmlConfigFileSupport.FindElementRecursive(rootType, "ContextMenus", null),
            };
        }

        private static void ValidateXmlElements(XDocument doc, XmlSchemaSet schemas, SchemaElements schemaElements)
        {
            ValidateContextMenusElement(doc, schemas, schemaElements.ContextMenusSchemaElement);
            ValidateParameterSetsElement(doc, schemas, schemaElements.ParameterSets);
            ValidateBindingsElement(doc, schemas, schemaElements.BindingsSchemaElement);
        }

        /// <summary>
        /// ContextMenus is mandatory: the method throws when the element is absent or no schema
        /// element was found for it, and otherwise validates it with the same stop-on-first-event
        /// handler.
        /// </summary>
        private static void ValidateContextMenusElement(XDocument doc, XmlSchemaSet schemas, XmlSchemaElement contextMenusSchemaElement)
        {
            var contextMenus = doc.Root.Element("ContextMenus");
            if (null != contextMenus && contextMenusSchemaElement != null)
            {
                contextMenus.Validate(contextMenusSchemaElement, schemas, (o, e) =>
                {
                    throw new PRIVADORXmlSchemaException(string.Format("ContextMenus validation failed - {0} (line {1}): {2}", e.Severity, e.Exception.LineNumber, e.Message), e.Exception, e.Severity);
                }, true);
            }
            else
            {
                throw new PRIVADORGeneralException("ContextMenus element is missing in dynamic context menu");
            }
        }

        /// <summary>
        /// ParameterSets is optional: it is validated only when both the element and its schema
        /// definition exist, and skipped silently otherwise.
        /// </summary>
        private static void ValidateParameterSetsElement(XDocument doc, XmlSchemaSet schemas, XmlSchemaElement parameterSets)
        {
            var parameterSetsElement = doc.Root.Element("ParameterSets");
            if (null != parameterSetsElement && parameterSets != null)
            {
                parameterSetsElement.Validate(parameterSets, schemas, (o, e) =>
                {
                    throw new PRIVADORXmlSchemaException(string.Format("ParameterSets validation failed - {0} (line {1}): {2}", e.Severity, e.Exception.LineNumber, e.Message), e.Exception, e.Severity);
                }, true);
            }
        }

        /// <summary>
        /// Same optional handling as ParameterSets, applied to Bindings.
        /// </summary>
        private static void ValidateBindingsElement(XDocument doc, XmlSchemaSet schemas, XmlSchemaElement bindingsSchemaElement)
        {
            var bindings = doc.Root.Element("Bindings");
            if (null != bindings && bindingsSchemaElement != null)
            {
                bindings.Validate(bindingsSchemaElement, schemas, (o, e) =>
                {
                    throw new PRIVADORXmlSchemaException(string.Format("Bindings validation failed - {0} (line {1}): {2}", e.Severity, e.Exception.LineNumber, e.Message), e.Exception, e.Severity);
                }, true);
            }
        }

        /// <summary>
        /// Bindings and parameter sets are converted before the context menus, so whatever they add
        /// to JsonRoot already exists when ParseContextMenus runs.
        /// </summary>
        private void ProcessParsedElements(XDocument doc)
        {
            var elContextMenus = doc.Root.Element("ContextMenus");
            XmlBinding.ParseBindings(doc.Root, false);
            XmlParameterSet.ParseParameterSets(doc.Root);
            XmlComplexView.ParseContextMenus(elContextMenus, true);
        }

        /// <summary>
        /// Copies out only the context menus, the model and the actions; null-conditional access
        /// leaves a field null, and so absent from the JSON, when the matching part was not
        /// produced.
        /// </summary>
        private DynamicContextMenu CreateDynamicContextMenuResult()
        {
            return new DynamicContextMenu
            {
                menuItems = JsonRoot?.complexView?.contextMenus,
                modelItems = JsonRoot?.model,
                actionsItems = JsonRoot?.actions,
            };
        }

        /// <summary>
        /// Serializes rootObject when one is given, otherwise JsonRoot; null properties are
        /// omitted, and indentedFormatting only switches between indented and single-line output.
        /// </summary>
        private string SerializeJson(bool indentedFormatting, object rootObject = null)
        {
            return JsonConvert.SerializeObject(rootObject ?? JsonRoot, indentedFormatting ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            });
        }

        /// <summary>
        /// Order matters: the header sets ViewType first; parameter sets, bindings and special
        /// states come before the view structure and the action lists; and the VIEW_HEADER model
        /// item, built from ViewType, is added last.
        /// </summary>
        private void ParseRoot(XElement root)
        {
            ParseHeader(root.Element("Header"), "GeneratedView");
            XmlParameterSet.ParseParameterSets(root);
            XmlBinding.ParseBindings(root);
            m_xmlViewSpecialState.ParseViewSpecialStates(root);
            ParseViewStructure(root.Element(VIEW_STRUCTURE));
            ParseRegisterActions(root.Element(REGISTER_ACTIONS));
            ParseInitViewActions(root.Element(INIT_VIEW_ACTIONS));
            ParseBeforeInitViewActions(root.Element(BEFORE_INIT_VIEW_ACTIONS));

            // Errors are normalised to located exceptions. Located ones pass through unchanged,
            // unlocated ones are raised again with their clean message tied to the root element,
            // and any other exception is wrapped the same way.
            try
            {
                ModelItems.AddModelItem("VIEW_HEADER_TEXT", Parser.ParseConstModelItem(ViewType + ".VIEW_HEADER"));
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException converterException)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(converterException.CleanMessage, root), converterException);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.Message, root), e);
            }
        }

        /// <summary>
        /// Before-init actions use the same INIT_VIEW source as init actions and differ only in the
        /// element name and in the JsonRoot list that receives them.
        /// </summary>
        private void ParseBeforeInitViewActions(XElement beforeInitViewActions)
        {
            ParseActions(beforeInitViewActions, "BeforeInitViewAction", ENUMS.BUTTON_ACTION_SOURCE.INIT_VIEW, JsonRoot.AddBeforeInitViewActionItem);
        }

        /// <summary>
        /// The header must contain a ViewType element. ViewType keeps the text without braces, so
        /// {A1} becomes A1, while the info block keeps the raw text. Included files update ViewType
        /// but leave JsonRoot.info as the including file set it.
        /// </summary>
        internal void ParseHeader(XElement header, string fileType, bool includedFile = false)
        {
            string typeID = header.Element(VIEW_TYPE).Value;
            ViewType = typeID.Replace("{", string.Empty).Replace("}", string.Empty);

            if (!includedFile)
            {
                var info = new Info
                {
                    typeId = typeID,
                    type = fileType,
                };

                JsonRoot.info = info;
            }
        }

        /// <summary>
        /// Builds the layout, the root schema and the first category and area for the view body,
        /// then adds the column constants to the model and parses the action bar.
        /// </summary>
        internal void ParseViewStructure(XElement viewStructure)
        {
            ParseViewHeader(viewStructure);

            // An absent ColumnWidth keeps the current ColumnWidth value; normal sets 50, wide sets
            // 65, and any other text throws.
            var viewStructureColumnWidth = viewStructure.Attribute("ColumnWidth");
            if (viewStructureColumnWidth != null)
            {
                switch (viewStructureColumnWidth.Value)
                {
                    case NORMAL_COLUMN_WIDTH:
                        ColumnWidth = 50;
                        break;
                    case WIDE_COLUMN_WIDTH:
                        ColumnWidth = 65;
                        break;
                    default:
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Attribute ColumnWidth must contain normal or wide keyword.", viewStructureColumnWidth));
                }
            }

            // NumberOfColumns must be known before the layout is built, because it decides the
            // ColumnCount default and whether maxColSizePx is set.
            NumberOfColumns = XmlComponents.Group.ParseGroupMaxCols(viewStructure.Element(VIEW_BODY));

            JsonRoot.layout = new Layout
            {
                minColSizePx = ColumnWidth,
                group = new JsonComponents.Group(),
            };

            // An explicit ColumnCount is rejected when NumberOfColumns is exactly 1.
            var viewStructureColumnCount = viewStructure.Attribute("ColumnCount");
            if (NumberOfColumns == 1 && viewStructureColumnCount != null)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Attribute ColumnCount is used for one column view structure.", viewStructureColumnCount));
            }

            // An explicit ColumnCount wins. Otherwise a one-column view gets 12 and wider views
            // get 6 per column, so 3 columns give 18. int.Parse runs outside the try below, so a
            // non-numeric value escapes as a plain FormatException.
            ColumnCount = viewStructureColumnCount != null ? int.Parse(viewStructureColumnCount.Value, CultureInfo.InvariantCulture) : NumberOfColumns == 1 ? 12 : NumberOfColumns * 6;

            // With several columns, max equals min, which fixes the column size; a single column
            // has only a minimum.
            if (NumberOfColumns > 1)
            {
                JsonRoot.layout.maxColSizePx = ColumnWidth;
            }

            JsonRoot.layout.maxCols = ColumnCount;
            // The root schema is pushed so that AddSchemaProperty calls made during group parsing
            // land in it.
            JsonRoot.schema = new Schema();
            m_schemas.Push(JsonRoot.schema);

            // The view body sits in one generated category, cat1 on a fresh parser, whose id is
            // pushed so that nested parsing can read it through ActualCategory.
            var category = new Category();
            JsonRoot.layout.group.AddCategory(category);
            var actualCategory = CategoryIdInc;
            category.categoryName = actualCategory;
            PushCategory(actualCategory);

            var area = new Area();
            category.AddArea(area);

            // Group parsing receives ColumnCount as the width available to the body.
            XmlGroup.ParseGroup(viewStructure.Element(VIEW_BODY), area, ColumnCount);

            // Column values are published as constant model items under NUMBER_OF_COLUMNS,
            // COLUMN_WIDTH and COLUMN_COUNT; errors are normalised as in ParseRoot and located at
            // the ViewBody element.
            try
            {
                var numberOfColumns = Parser.ParseConstModelItem(NumberOfColumns);
                ModelItems.AddModelItem(NUMBER_OF_COLUMNS, numberOfColumns);

                var columnWidth = Parser.ParseConstModelItem(ColumnWidth);
                ModelItems.AddModelItem(COLUMN_WIDTH, columnWidth);

                var columnCount = Parser.ParseConstModelItem(ColumnCount);
                ModelItems.AddModelItem(COLUMN_COUNT, columnCount);
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException converterException)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(converterException.CleanMessage, viewStructure.Element(VIEW_BODY)), converterException);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.Message, viewStructure.Element(VIEW_BODY)), e);
            }

            // The action bar is parsed after the body and the column constants.
            ParseActionBar(viewStructure.Element("ActionBar"));
        }

        /// <summary>
        /// Only static text and button controls are accepted in ViewHeader. Each becomes a header
        /// item carrying its id, config and style class, plus display text for static text or click
        /// actions for a button.
        /// </summary>
        internal void ParseViewHeader(XElement viewStructure)
        {
            var viewHeaderElement = viewStructure.Element(CUSTOM_VIEW_HEADER);
            if (viewHeaderElement != null)
            {
                // headerIcon stays unset, and so absent from the JSON, when the Icon attribute is
                // missing.
                var riderIcon = viewHeaderElement.Attribute(CUSTOM_VIEW_HEADER_ICON);
                if (riderIcon != null)
                {
                    JsonRoot.headerIcon = riderIcon.Value;
                }

                foreach (var viewHeaderChild in viewHeaderElement.Elements())
                {
                    ParsedControl control = XmlControlParser.ParseElement(viewHeaderChild, ENUMS.CONTROL_SCOPE.VIEW_HEADER);

                    var item = new ViewHeaderItem
                    {
                        type = control.ElementType,
                        config = (string)control.ElementProperties.config,
                    };

                    // The type check comes first, so an unsupported control is reported as such
                    // even when it also has a Disabled attribute.
                    switch (item.type)
                    {
                        case "RA_UDC_STATIC_TEXT":
                            item.id = control.ElementProperties.id;
                            item.value = ((JsonComponents.Controls.StaticText.StaticTextProperties)control.ElementProperties).displayText;
                            item.customClass = XmlControlParser.XmlStaticText.ElementStyle;
                            break;
                        case "RA_UDC_BUTTON":
                            item.id = control.ElementProperties.id;
                            item.value = ((JsonComponents.Controls.Button.ButtonProperties)control.ElementProperties).clickActions;
                            item.customClass = XmlControlParser.XmlButton.ElementStyle;
                            break;
                        default:
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Unsupported view header component: " + viewHeaderChild.Name.LocalName, viewHeaderChild));
                    }

                    // Header items have no disabled state, so a control whose properties carry one
                    // is rejected, with the error pointing at its Disabled attribute.
                    if (control.ElementProperties.disabled != null)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Unsupported 'Disabled' attribute on view header component: " + viewHeaderChild.Name.LocalName, viewHeaderChild.Attribute("Disabled")));
                    }

                    // IsVisible is parsed into an expression tree and stored as its JSON text;
                    // without it, visible stays null and serialization drops it.
                    var isVisibleAttribute = viewHeaderChild.Attribute("IsVisible");
                    if (isVisibleAttribute != null)
                    {
                        var visibleExpression = Expressions.Parser.ParseExpression(isVisibleAttribute, this);
                        item.visible = Expressions.JsonSerializer.Serialize(visibleExpression);
                    }

                    JsonRoot.AddViewHeaderItem(item);
                }
            }
        }

        /// <summary>
        /// A missing ActionBar is allowed, and each of the four alignment groups is optional;
        /// buttons are added group by group in the order left, right, top, bottom.
        /// </summary>
        internal void ParseActionBar(XElement actionBar)
        {
            if (actionBar != null)
            {
                ParseAlignButtons(actionBar.Element(LEFT_ALIGN), ENUMS.Align.LEFT);
                ParseAlignButtons(actionBar.Element(RIGHT_ALIGN), ENUMS.Align.RIGHT);
                ParseAlignButtons(actionBar.Element(TOP_ALIGN), ENUMS.Align.TOP);
                ParseAlignButtons(actionBar.Element(BOTTOM_ALIGN), ENUMS.Align.BOTTOM);
            }
        }

        /// <summary>
        /// The shared XmlButton parser holds the state of the last parsed element, so its
        /// properties are read right after ParseElement, before the next button overwrites them.
        /// </summary>
        private void ParseAlignButtons(XElement align, ENUMS.Align buttonAlign)
        {
            if (align != null)
            {
                var buttons = align.Elements("RaUdcButton");
                foreach (var button in buttons)
                {
                    XmlControlParser.XmlButton.ParseElement(button, ENUMS.CONTROL_SCOPE.ACTION_BAR);
                    var item = new ActionButtonItem
                    {
                        id = XmlControlParser.XmlButton.ElementProperties.id,
                        config = (string)XmlControlParser.XmlButton.ElementProperties.config,
                        clickActions = XmlControlParser.XmlButton.ElementId,
                        disabled = XmlControlParser.XmlButton.Disabled,
                        visible = XmlControlParser.XmlButton.VisibleExpression,
                    };

                    // Routes the item to the JsonRoot list for its alignment; ParseActionBar
                    // passes only these four values.
                    switch (buttonAlign)
                    {
                        case ENUMS.Align.LEFT:
                            JsonRoot.AddLeftActionButtonItem(item);
                            break;
                        case ENUMS.Align.RIGHT:
                            JsonRoot.AddRightActionButtonItem(item);
                            break;
                        case ENUMS.Align.TOP:
                            JsonRoot.AddTopActionButtonItem(item);
                            break;
                        case ENUMS.Align.BOTTOM:
                            JsonRoot.AddBottomActionButtonItem(item);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a fresh JsonRoot with cleared model items, but reuses the NumberOfColumns,
        /// ColumnWidth and ColumnCount that ParseViewStructure left from the first pass, so it must
        /// run after ParseRoot on the same instance.
        /// </summary>
        private void ParseModalRoot(XElement root)
        {
            // Header and ViewType elements are required here, as in ParseHeader, and ViewType is
            // recomputed the same way.
            var viewTypeElement = root.Element("Header").Element(VIEW_TYPE);
            ViewType = viewTypeElement.Value.Replace("{", string.Empty).Replace("}", string.Empty);

            try
            {
                // VIEW_HEADER_TEXT is added again because the model items were cleared before this
                // pass; failures are located at the ViewType element.
                ModelItems.AddModelItem("VIEW_HEADER_TEXT", Parser.ParseConstModelItem(ViewType + ".VIEW_HEADER"));
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException converterException)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(converterException.CleanMessage, viewTypeElement), converterException);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.Message, viewTypeElement), e);
            }

            // The view header and action bars are parsed again from the same document, so any ids
            // registered through GetIdAttribute come from the same XAttribute objects and pass its
            // uniqueness check a second time.
            var viewStructure = root.Element(VIEW_STRUCTURE);
            ParseViewHeader(viewStructure);
            // ModalActionBar buttons go into actionButtons before the regular ActionBar is parsed.
            ParseModalActionBar(viewStructure.Element("ModalActionBar"));
            ParseActionBar(viewStructure.Element("ActionBar"));

            try
            {
                var numberOfColumns = Parser.ParseConstModelItem(NumberOfColumns);
                ModelItems.AddModelItem(NUMBER_OF_COLUMNS, numberOfColumns);

                var columnWidth = Parser.ParseConstModelItem(ColumnWidth);
                ModelItems.AddModelItem(COLUMN_WIDTH, columnWidth);

                var columnCount = Parser.ParseConstModelItem(ColumnCount);
                ModelItems.AddModelItem(COLUMN_COUNT, columnCount);
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException converterException)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(converterException.CleanMessage, root), converterException);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.Message, root), e);
            }
        }

        /// <summary>
        /// Each button becomes an entry in JsonRoot.actionButtons in document order, and
        /// CloseModalButton must then name one of them.
        /// </summary>
        internal void ParseModalActionBar(XElement modalActionBar)
        {
            if (modalActionBar != null)
            {
                var buttons = modalActionBar.Elements("RaUdcButton");
                foreach (var button in buttons)
                {
                    XmlControlParser.XmlButton.ParseElement(button, ENUMS.CONTROL_SCOPE.ACTION_BAR);
                    var item = new ActionButtonItem
                    {
                        id = XmlControlParser.XmlButton.ElementProperties.id,
                        config = (string)XmlControlParser.XmlButton.ElementProperties.config,
                        clickActions = XmlControlParser.XmlButton.ElementId,
                        disabled = XmlControlParser.XmlButton.Disabled,
                        visible = XmlControlParser.XmlButton.VisibleExpression,
                    };

                    JsonRoot.AddActionButtonItem(item);
                }

                // The match ignores case, so close matches a button with id Close, but the
                // attribute text as written is what gets stored; when nothing matches, the method
                // throws at the attribute.
                var closeModalButton = modalActionBar.Attribute("CloseModalButton");
                if (closeModalButton != null)
                {
                    foreach (var item in JsonRoot.actionButtons)
                    {
                        if (item.id.Equals(closeModalButton.Value, StringComparison.OrdinalIgnoreCase))
                        {
                            JsonRoot.closeModalButton = closeModalButton.Value;
                            break;
                        }
                    }

                    if (string.IsNullOrEmpty(JsonRoot.closeModalButton))
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("CloseModalButton attribute is not valid", closeModalButton));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the SHA-256 of the UTF-8 bytes as lowercase hex with two digits per byte, so the
        /// result is always 64 characters; a byte of 10 becomes 0a.
        /// </summary>
        internal string GetHash(string input)
        {
            var data = m_sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            var hash = new StringBuilder();
            for (var i = 0; i < data.Length; i++)
            {
                hash.Append(data[i].ToString("x2", CultureInfo.InvariantCulture));
            }

            return hash.ToString();
        }

        /// <summary>
        /// Adds to the schema on top of m_schemas. Peek on an empty stack throws, and that is
        /// reported as an unlocated exception, while an unlocated exception raised by AddProperty
        /// itself passes through unchanged.
        /// </summary>
        internal void AddSchemaProperty(Property property)
        {
            try
            {
                m_schemas.Peek().AddProperty(property);
            }
            catch (ZalbeLorUnlocatedException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "AddSchemaProperty: Property has not been added, because m_schemas is null or empty!", e);
            }
        }

        /// <summary>
        /// Returns null when the element has no ID. Otherwise the identifier is the GetIdentValue
        /// result, optionally followed by _ and ViewType, so Save with ViewType Orders gives
        /// Save_Orders. A different attribute yielding the same identifier throws, while the same
        /// attribute seen again is accepted.
        /// </summary>
        internal string GetIdAttribute(XElement element, bool idPostfix = false)
        {
            string identifier = null;
            var idAttribute = element.Attribute("ID");
            if (idAttribute != null)
            {
                identifier = ControlBase.GetIdentValue(idAttribute) + (idPostfix ? "_" + ViewType : string.Empty);

                if (!m_IdentifierAttributes.TryGetValue(identifier, out var usedIdentifierAttribute))
                {
                    m_IdentifierAttributes.Add(identifier, idAttribute);
                }
                else if (!ReferenceEquals(idAttribute, usedIdentifierAttribute))
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("attribute is not unique", idAttribute));
                }
            }

            return identifier;
        }

        /// <summary>
        /// Each Action Value becomes an action keyed by its value, and a value already among
        /// JsonRoot.actions throws at the repeated attribute. These actions go straight to
        /// JsonRoot, not through the file-type routing of AddActionItem.
        /// </summary>
        private void ParseRegisterActions(XElement registerActions)
        {
            if (registerActions != null)
            {
                var actions = registerActions.Elements("Action");
                foreach (var actionElement in actions)
                {
                    var valueAttribute = actionElement.Attribute("Value");
                    var actionItem = ParsedValue.ParseRegisterAction(valueAttribute);
                    if (JsonRoot.actions != null && JsonRoot.actions.Values.Where(x => x.value == actionItem.value).Any())
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("action with same value already used", valueAttribute));
                    }

                    JsonRoot.AddActionItem(actionItem.value, actionItem);
                }
            }
        }

        /// <summary>
        /// Routes actions by the current file type: views and complex views store them in JsonRoot,
        /// wizards in the Wizard parser, and under UNDEFINED or any other value they are dropped
        /// silently.
        /// </summary>
        internal void AddActionItem(string name, ActionItem item)
        {
            switch (m_generatedFileType)
            {
                case PublicConstants.GENERATED_FILE_TYPE.UNDEFINED:
                    break;

                case PublicConstants.GENERATED_FILE_TYPE.VIEW:
                case PublicConstants.GENERATED_FILE_TYPE.COMPLEX_VIEW:
                    JsonRoot.AddActionItem(name, item);
                    break;

                case PublicConstants.GENERATED_FILE_TYPE.WIZARD:
                    XmlWizard.AddActionItem(name, item);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Same routing as AddActionItem, except that view and complex view items go to ModelItems
        /// instead of JsonRoot.
        /// </summary>
        internal void AddModelItem(string key, ModelItem modelItem)
        {
            switch (m_generatedFileType)
            {
                case PublicConstants.GENERATED_FILE_TYPE.UNDEFINED:
                    break;

                case PublicConstants.GENERATED_FILE_TYPE.VIEW:
                case PublicConstants.GENERATED_FILE_TYPE.COMPLEX_VIEW:
                    ModelItems.AddModelItem(key, modelItem);
                    break;

                case PublicConstants.GENERATED_FILE_TYPE.WIZARD:
                    XmlWizard.AddModelItem(key, modelItem);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Init view actions are kept in their own list, apart from register actions, and are
        /// numbered separately starting at 1.
        /// </summary>
        private void ParseInitViewActions(XElement initViewActions)
        {
            ParseActions(initViewActions, "InitViewAction", ENUMS.BUTTON_ACTION_SOURCE.INIT_VIEW, JsonRoot.AddInitViewActionItem);
        }

        /// <summary>
        /// Console runner: with no arguments it converts an example complex view file at a path
        /// relative to the working directory; with arguments, args[0] is read as a generated view
        /// file and the rest are ignored. Output is printed indented in UTF-8.
        /// </summary>
        private static void Main(string[] args)
        {
            (string, PublicConstants.GENERATED_FILE_TYPE)[] fileLocationAndType =
            {
                ("../../../../../../src/Examples/DemoApp_04/profile/GCV_93B94860-4B74-4A6D-BB76-0232DE26F9D8.xml", PublicConstants.GENERATED_FILE_TYPE.COMPLEX_VIEW),
            };

            if (args.Length != 0)
            {
                fileLocationAndType = new (string, PublicConstants.GENERATED_FILE_TYPE)[]
                {
                    (args[0], PublicConstants.GENERATED_FILE_TYPE.VIEW),
                };
            }

            Console.OutputEncoding = Encoding.UTF8;

            foreach (var (file, fileType) in fileLocationAndType)
            {
                if (fileLocationAndType.Length > 1)
                {
                    Console.WriteLine($"########## {file}");
                }

                var parser = new GVConvertParser();
                // Path.GetFullPath makes the path absolute, which the Uri constructor needs here;
                // complex views search for referenced files in the input file's own directory.
                var uri = new Uri(Path.GetFullPath(file));
                switch (fileType)
                {
                    case PublicConstants.GENERATED_FILE_TYPE.VIEW:
                        Console.WriteLine(parser.ParseGeneratedViewFile(uri, true));
                        break;
                    case PublicConstants.GENERATED_FILE_TYPE.WIZARD:
                        Console.WriteLine(parser.ParseGeneratedWizardFile(uri, true));
                        break;
                    case PublicConstants.GENERATED_FILE_TYPE.COMPLEX_VIEW:
                        Console.WriteLine(parser.ParseGeneratedComplexViewFile(uri, new[] { Path.GetDirectoryName(uri.LocalPath) }, true));
                        break;
                    case PublicConstants.GENERATED_FILE_TYPE.UNDEFINED:
                        break;
                }
            }
        }

        /// <summary>
        /// Shared by init and before-init actions. Each Action gets an order number that starts at
        /// 1 for this call, so three actions get 1, 2 and 3. The optional Condition is parsed and
        /// stored as JSON text, and actionMethod decides which JsonRoot list receives the item.
        /// </summary>
        private void ParseActions(XElement actionElement, string actionId, ENUMS.BUTTON_ACTION_SOURCE source, Action<InitViewActionItem> actionMethod)
        {
            if (actionElement != null)
            {
                var registerActionsOrder = 1;
                var actions = actionElement.Elements("Action");
                foreach (var action in actions)
                {
                    string conditionJson = null;
                    var condition = action.Attribute("Condition");
                    if (condition != null)
                    {
                        var expr = Expressions.Parser.ParseExpression(condition, this);
                        conditionJson = Expressions.JsonSerializer.Serialize(expr);
                    }

                    // registerActionsOrder++ passes the current number and then advances it, so
                    // numbering follows document order.
                    var actionItem = Parser.ParseAction(action, actionId, registerActionsOrder++, source);
                    var item = new InitViewActionItem
                    {
                        action = actionItem.action,
                        @params = actionItem.@params,
                        condition = conditionJson,
                    };

                    actionMethod(item);
                }
            }
        }
    }
}
