/*
 * Converts a table XML element into a row-indexed model group, a column layout registered on the
 * JSON root, and a TableConfig. Parse builds RootTableItem from RowIndex and BackendName and
 * optionally registers a top action bar. It then walks the TableLayout columns with
 * ProcessColumns, which recurses into grouped columns, parses each leaf column's control in table
 * scope and appends header and body items to m_TableLayout. m_TableLayout and m_parentHeaderItem
 * are shared working state of that walk. ParseConfig later reads attributes and clears
 * RootTableItem, so it has to run after Parse.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.Expressions;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Table;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using BRARAREL.SharedCommon;

using Area = BRARAREL.GVConverter.JsonComponents.Area;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class Table : ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Table));

        /// <summary>
        /// Header item of the group column most recently entered; leaf columns processed with
        /// subHeader true attach their header to it instead of to the top level of the layout.
        /// </summary>
        private TableLayoutHeaderItem m_parentHeaderItem;
        /// <summary>
        /// Layout assembled during one Parse call; it is registered on the JSON root inside the try
        /// and reset to null in the finally, so it holds a value only while Parse runs.
        /// </summary>
        private TableLayoutItem m_TableLayout;
        /// <summary>
        /// Index-group model item for the table rows, created in Parse, used by ProcessColumns to
        /// open and process condition groups, and set back to null at the end of ParseConfig.
        /// </summary>
        internal ModelItem RootTableItem { get; set; }
        internal string MinHeight { get; private set; } = null;
        internal bool FullHeight { get; private set; } = false;

        internal Table (GVConvertParser converter) : base(converter, "RA_UDC_TABLE") {}

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {
            string tableDataIdentifier = ElementId;
            string tableLayoutIdentifier = ElementId + "_TableLayout";
            string backendObject = element.Attribute("BackendName").Value;
            string topAlignIdentifier = ElementId + "_TopAlign";

            // A MinHeight of 250 becomes "250px"; without the attribute the height starts at
            // "100px" and is raised to "200px" below only when a top action bar is present.
            this.MinHeight = (element.Attribute("MinHeight")) == null ? "100px" : element.Attribute("MinHeight").Value + "px";
            // bool.Parse accepts only "true" or "false" in any letter case; other text throws
            // FormatException before the try below is entered.
            this.FullHeight = (element.Attribute("FullHeight")) != null ? bool.Parse(element.Attribute("FullHeight").Value) : false;
            
            m_TableLayout = new TableLayoutItem();

            try
            {
                // The row index is parsed from the RowIndex attribute against the BackendName
                // object, and its source and value are handed to CheckIndexUniqueUsage after the
                // top bar is handled.
                RootTableItem = new ModelItem(m_Converter)
                {
                    type = "indexGroup",
                    index = ParsedValue.ParseParamItem(element.Attribute("RowIndex"), backendObject, false, m_Converter)
                };
                XElement topAlignElement = element.Element("TopAlign");
                // Only the first RaUdcActionBar inside a non-empty TopAlign is used; its config,
                // buttons and disabled state are packed into one constant model item stored under
                // the "_TopAlign" identifier.
                if (topAlignElement != null && !topAlignElement.IsEmpty)
                {
                    XElement actionBarElement = topAlignElement.Elements("RaUdcActionBar")?.FirstOrDefault();
                    if (actionBarElement != null && !actionBarElement.IsEmpty)
                    {
                        ActionBar a = new ActionBar(m_Converter);
                        TableTopAlign topAlign = new TableTopAlign();
                        topAlign.actionBarConfig = a.ProcessActionBarConfig(actionBarElement);
                        topAlign.actionBarButtons = a.GetActionBarButtonsList(actionBarElement);
                        topAlign.actionBarDisabled = ParseDisabled(actionBarElement);
                        m_Converter.ModelItems.AddModelItem(topAlignIdentifier, m_Converter.Parser.ParseConstModelItem(topAlign));
                        this.MinHeight = (element.Attribute("MinHeight")) == null ? "200px" : this.MinHeight;
                    }
                }
                m_Converter.Parser.CheckIndexUniqueUsage(RootTableItem.index.source, RootTableItem.index.value);

                // If TableLayout is missing, ProcessColumns receives null and fails on its first
                // access; the generic catch below turns that into a located error.
                var tableElement = element.Element("TableLayout");
                ProcessColumns(tableElement);

                // These registrations happen only after every column has been processed, so a
                // failing column leaves neither the layout nor the table's data item registered.
                m_Converter.JsonRoot.AddTableLayoutItem(tableLayoutIdentifier, m_TableLayout);
                m_Converter.ModelItems.AddModelItem(tableDataIdentifier, RootTableItem);

                // data and layout point at the identifiers registered just above, ElementId and
                // ElementId plus "_TableLayout".
                ElementProperties = new TableProperties
                {
                    data = tableDataIdentifier,
                    layout = tableLayoutIdentifier,
                    fullHeight = FullHeight,
                    topAlign = (topAlignElement != null && !topAlignElement.IsEmpty) ? topAlignIdentifier : null
                };
            }
            catch (ZalbeLorLocatedException)
            {
                // Errors that already carry a location are rethrown as they are, without a second
                // location wrapper.
                throw;
            }
            catch (ZalbeLorUnlocatedException ex)
            {
                // Unlocated errors, such as the one from GetIDAttributeFromChilds, get the table
                // element as their location and keep the original as inner exception.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.CleanMessage, element), ex);
            }
            catch (Exception ex)
            {
                // Any other exception, for example int.Parse on a non-numeric Width, is wrapped
                // the same way using its raw message.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.Message, element), ex);
            }
            finally
            {
                // Drops the working layout on both success and failure; on success the JSON root
                // already holds it.
                m_TableLayout = null;
            }
        }

        /// <summary>
        /// Walks the child columns of parentElement in document order. subHeader tells leaf columns
        /// to attach under m_parentHeaderItem, and the two flags carry whether an enclosing column
        /// set IsSupported or IsVisible, so that nesting those attributes can be rejected. For
        /// example, a column with IsSupported that contains columns B and C processes B and C with
        /// isInCondition true, so IsSupported on B throws.
        /// </summary>
        private void ProcessColumns(XElement parentElement, bool subHeader = false, bool isInCondition = false, bool isInVisibleCondition = false)
        {
            foreach (XElement column in parentElement.Elements())
            {
                string title = (string)column.Attribute("Title");
                string resolvedTitle = string.Empty;

                // A title without the binding separator is static text with variables replaced.
                // Anything else, including a missing title, goes through ParseModelItem and is
                // registered as a table-scoped string data item whose value becomes the header
                // title.
                if (title != null && !title.Contains(SharedConstants.GENERATED_XML_BINDING.SEPARATOR[0]))
                {
                    resolvedTitle = m_Converter.Parser.ReplaceVariables(title);
                }
                else
                {
                    ModelItem titleModelItem = m_Converter.Parser.ParseModelItem(title);
                    
                    m_Converter.ModelItems.AddModelOrDataItem(column, "Title", (string)titleModelItem.value, ENUMS.CONTROL_SCOPE.TABLE, ENUMS.VALUE_TYPE.STRING);
                    resolvedTitle = (string)titleModelItem.value;
                }

                var headerCheckbox = (bool?)column.Attribute("HeaderCheckbox");
                var sortable = (bool?)column.Attribute("Sortable");
                var ignoreDirtyState = (bool?)column.Attribute("IgnoreDirtyState");

                // The column's content is its first child, unless that child is a Header, in which
                // case the last child is taken; a column whose only child is Header keeps the
                // Header here.
                var childElement = column.Elements().FirstOrDefault();
                if (childElement.Name.LocalName == "Header")
                {
                    childElement = column.Elements().Last();
                }

                string visibleJson = null;
                XAttribute visibleAttribute = column.Attribute("IsVisible");
                if (visibleAttribute != null)
                {
                    if (isInVisibleCondition)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("A subcolumn in a column with IsVisible set must not have IsVisible set.", column));
                    }
                    // The visibility expression is parsed with indexed endpoints marked
                    // unsupported and kept as serialized JSON on the header item.
                    var visibleNode = Parser.ParseExpression(visibleAttribute, m_Converter, Parser.ExpressionType.UNSUPPORTED_INDEXED_ENDPOINTS);
                    visibleJson = JsonSerializer.Serialize(visibleNode);
                }

                XAttribute conditionAttribute = column.Attribute("IsSupported");
                string conditionValue = null;
                if (conditionAttribute != null)
                {
                    if (isInCondition)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("A subcolumn in a column with IsSupported set must not have IsSupported set.", column));
                    }
                    var conditionNode = Parser.ParseExpression(conditionAttribute, m_Converter, Parser.ExpressionType.UNSUPPORTED_INDEXED_ENDPOINTS);
                    conditionValue = JsonSerializer.Serialize(conditionNode);
                    // The condition group is opened before the column's control or sub-columns are
                    // parsed and handed to ConditionGroupProcessing only after them, at the end of
                    // this iteration. Its name is the first ID found by descending through first
                    // children of the content element.
                    RootTableItem.ConditionGroupCurrent = new ModelItem(m_Converter);
                    RootTableItem.ConditionGroupCurrentName = GetIDAttributeFromChilds(childElement);
                    RootTableItem.ConditionGroupOn = true;
                }

                object headerIcon = null;
                XElement headerElement = column.Element("Header");
                if (headerElement != null) 
                {
                    XElement iconElement = headerElement.Element("Icon");
                    if (iconElement != null)
                    {
                        Header header = new Header(m_Converter);
                        // Only an Icon inside the column's Header produces a header icon; a Header
                        // without Icon leaves it null.
                        headerIcon = header.ProcessHeader(iconElement, ENUMS.COMPONENTS_WITH_HEADER_TAG.TABLE, "");
                    }
                }

                if (childElement.Name.LocalName == "Column")
                {
                    // Group column: sorting, header checkbox and dirty-state options belong on its
                    // leaf columns, so setting them here is an error.
                    if (headerCheckbox != null) 
                    { 
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("This attribute cannot be specified on column with child columns.", column.Attribute("HeaderCheckbox"))); 
                    }
                    if (sortable != null) 
                    { 
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("This attribute cannot be specified on column with child columns.", column.Attribute("Sortable"))); 
                    }
                    if (ignoreDirtyState != null) 
                    { 
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("This attribute cannot be specified on column with child columns.", column.Attribute("IgnoreDirtyState"))); 
                    }
                    // The group header has no width and goes to the layout's top level; the flags
                    // passed on are ORed so the nesting restriction holds at every deeper level.
                    m_parentHeaderItem = new TableLayoutHeaderItem
                    {
                        title = resolvedTitle,
                        condition = conditionValue,
                        visible = visibleJson,
                        headerIcon = headerIcon
                    };
                    m_TableLayout.AddHeaderItem(m_parentHeaderItem);
                    ProcessColumns(column, true, isInCondition || conditionAttribute != null, isInVisibleCondition || visibleJson != null);
                }
                else
                {
                    Area area = null;

                    // Leaf column: the content is parsed as a table-scoped control with no area
                    // and index -1.
                    var parsedControl = m_Converter.XmlControlParser.ParseControl(childElement, area, -1, ENUMS.CONTROL_SCOPE.TABLE);
                    
                    ModelItem controlModelItem = m_Converter.XmlControlParser.XmlTable.RootTableItem?.GetModelItem(parsedControl.ElementProperties.id);
                    // IgnoreDirtyState is copied onto the control's model item both in the table
                    // row group and in the JSON root model, wherever an item with the control's id
                    // exists.
                    if (controlModelItem != null && ignoreDirtyState != null)
                    {
                        controlModelItem.ignoreDirtyState = ignoreDirtyState;
                        m_Converter.XmlControlParser.XmlTable.RootTableItem.AddModelItemIfAbsent(parsedControl.ElementProperties.id, controlModelItem);
                    }
                    ModelItem jsonRootModelItem = m_Converter.JsonRoot?.GetModelItem(parsedControl.ElementProperties.id);
                    if (jsonRootModelItem != null && ignoreDirtyState != null)
                    {
                        jsonRootModelItem.ignoreDirtyState = ignoreDirtyState;
                        m_Converter.JsonRoot.model[parsedControl.ElementProperties.id] = jsonRootModelItem;
                    }

                    // Width is checked only after the control has been parsed. It must be a plain
                    // integer in invariant format: "120" gives width 120, while "120px" makes
                    // int.Parse throw.
                    var width = column.Attribute("Width");
                    if (width == null) 
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("You must set width for a column that does not contain another column.", column));
                    }
                    var headerItem = new TableLayoutHeaderItem
                    {
                        title = resolvedTitle,
                        width = int.Parse(width.Value, CultureInfo.InvariantCulture),
                        headerCheckbox = headerCheckbox,
                        condition = conditionValue,
                        visible = visibleJson,
                        sortable = sortable,
                        ignoreDirtyState = ignoreDirtyState,
                        headerIcon = headerIcon
                    };
                    // Leaf columns inside a group are nested under that group's header; top-level
                    // leaf columns sit directly in the layout.
                    if (subHeader) { m_parentHeaderItem.AddHeaderItem(headerItem); }
                    else { m_TableLayout.AddHeaderItem(headerItem); }

                    TableColumnConfig tableColumnConfig = null;
                    XAttribute rowSpanIndexesAttribute = column.Attribute("RowSpanIndexes");
                    if (rowSpanIndexesAttribute != null) 
                    {
                        // RowSpanIndexes is resolved through GetValue, registered as a
                        // table-scoped string data item and also placed in the column config. That
                        // config is created lazily here or in the ShowTreeData branch.
                        string rowSpanIndexes = m_Converter.Parser.GetValue(rowSpanIndexesAttribute.Value);
                        m_Converter.ModelItems.AddModelOrDataItem(column, "RowSpanIndexes", rowSpanIndexes, ENUMS.CONTROL_SCOPE.TABLE, ENUMS.VALUE_TYPE.STRING);
                        tableColumnConfig = new TableColumnConfig();
                        tableColumnConfig.rowSpanIndexes = rowSpanIndexes;
                    }

                    XAttribute showTreeDataAttribute = column.Attribute("ShowTreeData");
                    XAttribute groupDefaultCollapsed = column.Attribute("GroupDefaultCollapsed");

                    if (showTreeDataAttribute != null)
                    {
                        if (tableColumnConfig == null) { tableColumnConfig = new TableColumnConfig(); }
                        // The explicit bool casts throw FormatException on text other than true or
                        // false; GroupDefaultCollapsed is honoured only together with
                        // ShowTreeData.
                        tableColumnConfig.showTreeData = (bool)showTreeDataAttribute;
                        if (groupDefaultCollapsed != null)
                        {
                            tableColumnConfig.groupDefaultCollapsed = (bool)groupDefaultCollapsed;
                        }
                    }
                    else if (groupDefaultCollapsed != null)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Attribute GroupDefaultCollapsed requires that attribute ShowTreeData is set.", column));
                    }

                    // A Header picked up as content, because it was the only child, yields a
                    // header item but no body item.
                    if (childElement.Name.LocalName != "Header")
                    {
                        var tableBodyItem = new TableLayoutBodyItem
                        {
                            type = parsedControl.ElementType,
                            columnConfig = tableColumnConfig,
                            @params = parsedControl.ElementProperties
                        };
                        m_TableLayout.AddBodyItem(tableBodyItem);
                    }
                }

                if (conditionAttribute != null)
                {
                    RootTableItem.ConditionGroupProcessing(column, m_Converter.Parser);
                }
            }
        }

        /// <summary>
        /// Returns the element's own ID if it has one, otherwise recurses into its first child
        /// only. For example, a Group holding Text ID="T1" and Text ID="T2" yields "T1". A chain
        /// that ends without any ID throws an unlocated error, which Parse's catch then locates on
        /// the table element.
        /// </summary>
        private static string GetIDAttributeFromChilds(XElement element)
        {
            string result = null;
            var idAttribute = element.Attribute("ID");
            if (idAttribute == null)
            {
                var firstChildElement = element.Elements().FirstOrDefault();
                if (firstChildElement == null)
                {
                    throw ExceptionSupport.CreateUnlocatedException(logger, ExceptionSupport.GetErrMessageFromElement("The column element does not contain any nested element with an ID attribute.", element));
                }
                result = GetIDAttributeFromChilds(firstChildElement);
            }
            else
            {
                result = idAttribute.Value;
            }
            return result;
        }

        /// <summary>
        /// Switches m_controlScope to TABLE while the attributes are read and puts the caller's
        /// scope back before returning.
        /// </summary>
        protected override IConfig ParseConfig()
        {
            var storedControlScope = m_controlScope;
            m_controlScope = ENUMS.CONTROL_SCOPE.TABLE;

            object iconInFirstColumn = null;
            object rowsSelectedIndex = null;

            // IconInFirstColumn and RowsSelectedIndex are optional in effect: a located parsing
            // error leaves them null instead of failing the table.
            try 
            {
                iconInFirstColumn = ParseAttributeString("IconInFirstColumn", true);
            }
            catch (ZalbeLorLocatedException) {}

            try
            {
                rowsSelectedIndex = ParseAttributeString("RowsSelectedIndex", true);
            }
            catch (ZalbeLorLocatedException) {}

            var tableConfig = new TableConfig
            {
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                iconInFirstColumn = iconInFirstColumn,
                indexColumn = (bool?)m_Configuration.Attribute("IndexColumn"),
                pinnedColumns = (int?)m_Configuration.Attribute("PinnedColumns"),
                rowSelection = (bool?)m_Configuration.Attribute("RowSelection"),
                dynamicRowHeight = (bool?)m_Configuration.Attribute("DynamicRowHeight"),
                minWidth = (int?)m_Configuration.Attribute("MinWidth"),
                rowSelectionType = (string)m_Configuration.Attribute("RowSelectionType"),
                rowsSelectedIndex = rowsSelectedIndex,
                hideSortIcons = (bool?)m_Configuration.Attribute("HideSortIcons"),
                skipDirtyCheckOnUpdate = (bool?)m_Configuration.Attribute("SkipDirtyCheckOnUpdate"),
                compactMode = (bool?)m_Configuration.Attribute("CompactMode")
            };
            // Clearing RootTableItem ends its use for this table, so Parse must have run before
            // this method, and a later table needs its own Parse to set it again.
            RootTableItem = null;
            m_controlScope = storedControlScope;
            return tableConfig;
        }
    }
}
