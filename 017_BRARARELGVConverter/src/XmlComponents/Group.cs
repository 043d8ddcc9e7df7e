using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using XMLSchemaParserConstants = BRARAREL.GVConverter.Common.Constants.XML_ELEMENTS;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Icon;
using BRARAREL.GVConverter.XmlComponents.Controls;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.XmlComponents
{
    /// <summary>
    /// This class contains methods for parsing view Group tag.
    /// </summary>
    internal class Group
    {
        #region Attributes
        private GVConvertParser Converter { get; set; }
        private const string HEADER_TEXT = "HeaderText"; // Name of parameter which designates section headers header text.
        private int m_sectionHeaderCounter; // Counter of section headers. It is important because of identity and placement purpose.
        private static readonly Logger logger = Logger.GetLogger(typeof(Group));
        #endregion

        #region Methods
        /// <summary>
        /// Creates instance of class Group and saves Parser reference.
        /// </summary>
        /// <param name="converter">Parser object.</param>
        internal Group(GVConvertParser converter)
        {
            Converter = converter;
        }

        /// <summary>
        /// Method parsing view Group tag. Each Group tag of type View is refered here (except top-level Group).
        /// </summary>
        /// <param name="group">View Group tag that is currently being parsed.</param>
        /// <returns>Number of columns consumed by this group.</returns>
        internal int ParseGroup(XElement group, Area area, int colSpan)
        {
            // number of columns consumed by this group
            int numberOfColumns = 0;

            XAttribute isVisibleAttribute = group.Attribute("IsVisible");
            XAttribute isSupportedAttribute = group.Attribute("IsSupported");
            XAttribute layoutAttribute = group.Attribute("Layout");
            XAttribute groupColSpanAttribute = group.Attribute("ColSpan");
            XAttribute dirtyGroupIDAttribute = group.Attribute("DirtyGroupID");

            int actualGroupColSpan = groupColSpanAttribute != null ? int.Parse(groupColSpanAttribute.Value, CultureInfo.InvariantCulture) : colSpan;

            Area isVisibleArea = ProcessIsVisible(group, area, actualGroupColSpan);

            Area finalArea = ProcessHeaderText(group, isVisibleArea, actualGroupColSpan);

            // determine actual column span per group element
            int actualColSpan = actualGroupColSpan;

            if (layoutAttribute != null)
            {
                SetLayout(finalArea, layoutAttribute);

                if ((layoutAttribute.Value.Equals("row", StringComparison.Ordinal) ||
                    layoutAttribute.Value.Equals("row_single_column", StringComparison.Ordinal) ||
                    layoutAttribute.Value.Equals("row_no_wrap", StringComparison.Ordinal)) &&
                    group.Elements().Any(e => !e.Name.LocalName.Equals(XMLSchemaParserConstants.HEADER, StringComparison.Ordinal)))
                {
                    actualColSpan /= group.Elements().Count(e => !e.Name.LocalName.Equals(XMLSchemaParserConstants.HEADER, StringComparison.Ordinal));
                }
            }

            if (dirtyGroupIDAttribute != null)
            {
                Converter.PushDirtyGroup(ControlBase.GetIdentValue(dirtyGroupIDAttribute));
            }

            // add isSupported condition
            bool isSupportedConditionExists = Converter.Parser.AddIsSupportedCondition(group);

            int modelControlCounter = 0;
            int subgroupCounter = 0;

            // process each sub-tag inside group element
            foreach (XElement el in group.Elements())
            {
                // choose actions, resp. processing of specific tags inside Source Group tag
                switch (el.Name.LocalName)
                {
                    case XMLSchemaParserConstants.GROUP:
                    case XMLSchemaParserConstants.SECTION:
                    case XMLSchemaParserConstants.CONTAINER:
                        {
                            subgroupCounter++;

                            // Create a new group to wrap elements sepparately
                            Area innerGroupArea = new Area();

                            // only sections and groups can be dynamic
                            XAttribute isDynamicAttribute = el.Attribute("IsDynamic");

                            // val that determines if highlight content should be passed to the model
                            XAttribute highlightContentAttribute = el.Attribute("HighlightContent");

                            if (isDynamicAttribute != null && bool.Parse(isDynamicAttribute.Value))
                            {
                                // this will be used by uilayout to determine if gv is dynamic or not
                                innerGroupArea.flex = new FlexValue();
                            }

                            // check for disabled expression is supported only for views
                            XAttribute isDisabled = el.Attribute("Disabled");

                            if (isDisabled != null)
                            {
                                Converter.PushDisabledExpression(isDisabled.Value);
                            }

                            if (el.Name.LocalName.Equals(XMLSchemaParserConstants.SECTION, StringComparison.Ordinal))
                            {
                                innerGroupArea.AddCustomClasses("viewGroupBox");
                                innerGroupArea.AddCustomClasses("raUdcSection");
                            }

                            // used for grouping scorecard kpis
                            if (highlightContentAttribute != null && el.Name.LocalName.Equals(XMLSchemaParserConstants.GROUP, StringComparison.Ordinal) && bool.Parse(highlightContentAttribute.Value))
                            {
                                innerGroupArea.AddCustomClasses("view-highlight-group");
                            }

                            string verticalAlignment = ProcessGroupVerticalPosition(el, isDynamicAttribute);
                            if (!string.IsNullOrEmpty(verticalAlignment))
                            {
                                innerGroupArea.AddCustomClasses(verticalAlignment);
                            }

                            // Place group wrapping element into existing column order
                            finalArea.AddArea(innerGroupArea);

                            // call this method recursively until leaf(control) and parse this group`s children
                            int innerNumberOfColumns = ParseGroup(el, innerGroupArea, actualColSpan);

                            // apply group`s children columns to total number of columns of parent group
                            numberOfColumns = GetNumberOfColumns(numberOfColumns, layoutAttribute, innerNumberOfColumns, isGroupSectionOrContainer: true);

                            if (isDisabled != null)
                            {
                                Converter.PopDisabledExpression();
                            }
                            break;
                        }
                    case XMLSchemaParserConstants.HEADER:
                        {
                            // Header element has been processed at top of function and it is skipped here.
                            break;
                        }
                    case XMLSchemaParserConstants.INDEXED_GROUP:
                        {
                            modelControlCounter++;

                            numberOfColumns = GetNumberOfColumns(numberOfColumns, layoutAttribute, 1);

                            Converter.XmlIndexedGroup.ParseIndexedGroup(el, finalArea, actualColSpan);

                            break;
                        }
                    default:
                        modelControlCounter++;

                        // store number of columns consumed by parsed control (typically 1)
                        numberOfColumns = GetNumberOfColumns(numberOfColumns, layoutAttribute, 1);

                        // parse Xml element and Converts it to Dashboard objectVM (parse and convert controls)
                        Converter.XmlControlParser.ParseControl(el, finalArea, actualColSpan, ENUMS.CONTROL_SCOPE.VIEW);

                        break;
                }
            }

            if (subgroupCounter > 0 && modelControlCounter > 0)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Group has mixed content of controls and groups", group));
            }

            // remove category & schema properties created by IsVisible and IsSupported conditions
            try
            {
                Converter.Parser.EndIsSupportedCondition(isSupportedConditionExists);

                if (isVisibleAttribute != null || isSupportedAttribute != null)
                {
                    Converter.PopSchema();
                    Converter.PopCategory();
                }

                _ = dirtyGroupIDAttribute != null ? Converter.PopDirtyGroup() : "";
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.CleanMessage, group), e);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.Message, group), e);
            }

            finalArea.minColSpan = ComputeMinColSpan(finalArea, actualGroupColSpan);
            finalArea.maxColSpan = actualGroupColSpan;
            if (isVisibleArea != finalArea)
            {
                isVisibleArea.minColSpan = ComputeMinColSpan(isVisibleArea, actualGroupColSpan);
                isVisibleArea.maxColSpan = actualGroupColSpan;
            }

            return numberOfColumns;
        }

        private Area ProcessIsVisible(XElement element, Area area, int colSpan)
        {
            Area foundArea = null;

            XAttribute isVisibleAttribute = element.Attribute("IsVisible");
            XAttribute isSupportedAttribute = element.Attribute("IsSupported");

            if (isVisibleAttribute != null || isSupportedAttribute != null)
            {
                XAttribute isVisibleTempAttribute = isVisibleAttribute != null ? new XAttribute(isVisibleAttribute) : new XAttribute(isSupportedAttribute);

                if (isVisibleAttribute != null && isSupportedAttribute != null)
                {
                    isVisibleTempAttribute.SetValue("(" + isVisibleAttribute.Value + ")OR(" + isSupportedAttribute.Value + ")");
                }

                // put an IsVisible condition attribute collection
                Converter.XmlIsVisibleAttribute.AddIsVisibleCondition(isVisibleTempAttribute);

                Control isVisibleControl = new Control();
                area.AddControl(isVisibleControl);
                area.minColSpan = colSpan > 3 ? 3 : colSpan;
                area.maxColSpan = colSpan;
                isVisibleControl.schemaPropName = this.Converter.GetHash(isVisibleTempAttribute.Value + Converter.XmlIsVisibleAttribute.IsVissibleCounter.ToString());
                isVisibleControl.minColSpan = colSpan > 3 ? 3 : colSpan;
                isVisibleControl.maxColSpan = colSpan;

                // Schema that holds actual group items.
                InnerSchema schema = new InnerSchema();
                isVisibleControl.AddInnerSchema(schema);

                // Group that holds isVisible condition sub-groups (categories).
                JsonComponents.Group containsSchemaGroup = new JsonComponents.Group();
                schema.group = containsSchemaGroup;

                // Category that holds actual group items.
                Category c = new Category();
                containsSchemaGroup.AddCategory(c);
                string newCategoryName = Converter.CategoryIdInc;
                c.categoryName = newCategoryName;
                Converter.PushCategory(newCategoryName);

                // Actual item inside IsVisible Condition and a schema. This will hold all items of current condition.
                foundArea = new Area();
                foundArea.minColSpan = colSpan > 3 ? 3 : colSpan;
                foundArea.maxColSpan = colSpan;
                c.AddArea(foundArea);

                Converter.XmlIsVisibleAttribute.ParseIsVisible(element, ENUMS.CONTROL_SCOPE.VIEW);
            }
            else
            {
                foundArea = area;
            }
            return foundArea;
        }

        private Area ProcessHeaderText(XElement element, Area area, int colSpan)
        {
            Area foundArea = null;
            XAttribute headerTextAttribute = element.Attribute(HEADER_TEXT);

            if (headerTextAttribute != null)
            {
                try
                {
                    // Flex column that holds all headers.
                    Area sectionHeader = new Area();
                    area.AddArea(sectionHeader);

                    sectionHeader.minColSpan = colSpan > 3 ? 3 : colSpan;
                    sectionHeader.maxColSpan = colSpan;
                    sectionHeader.AddCustomClasses("sectionHeader");

                    // Flex Column that holds actual group items.
                    Area column = new Area();
                    area.AddArea(column);

                    Control c = new Control();
                    c.minColSpan = colSpan > 3 ? 3 : colSpan;
                    c.maxColSpan = colSpan;

                    // Header counter is needed for create unique header place holders because of header position
                    // will be parsed by JavaScript.
                    m_sectionHeaderCounter++;
                    sectionHeader.AddControl(c);

                    // Identity of processed header.
                    string headerDisplayText = Converter.Parser.GetValue(headerTextAttribute.Value) + Converter.HeaderIdInc;

                    // Check if header contain any component that can be in header or if it is string.
                    XElement headerContent = element.Element(XMLSchemaParserConstants.HEADER)?.Element(XMLSchemaParserConstants.ICON);
                    Header header = new Header(Converter);
                    Property headerComponent = null;

                    // Any of component (currently only Icon is supported) can be placed inside header.
                    if (headerContent != null)
                    {
                        headerComponent = (Property)header.ProcessHeader(headerContent, ENUMS.COMPONENTS_WITH_HEADER_TAG.ICON, headerDisplayText);
                    }
                    else
                    {
                        // Since only icon is supported its default type is string.
                        XElement defaultHeaderElement = new XElement("Icon", new XAttribute("IconType", "NONE"));
                        headerComponent = (Property)header.ProcessHeader(defaultHeaderElement, ENUMS.COMPONENTS_WITH_HEADER_TAG.ICON, headerDisplayText);
                    }

                    c.schemaPropName = headerComponent.name;

                    var iconProperties = (IconConfig)headerComponent.editorProps.config;
                    iconProperties.textType = "SECTION_HEADER";
                    headerComponent.editorProps.config = Converter.Parser.GetValue(headerTextAttribute.Value) + "Config" + m_sectionHeaderCounter.ToString();
                    headerComponent.editorProps.id = $"Section_{m_sectionHeaderCounter}_{Converter.ViewType}";
                    Converter.AddSchemaProperty(headerComponent);
                    Converter.JsonRoot.AddConfigItem(headerComponent.editorProps.config.ToString(), iconProperties);
                    Converter.ModelItems.AddModelOrDataItem(element, HEADER_TEXT, headerDisplayText, ENUMS.CONTROL_SCOPE.VIEW, ENUMS.VALUE_TYPE.STRING);

                    foundArea = column;
                }
                catch (ZalbeLorLocatedException)
                {
                    throw;
                }
                catch (ZalbeLorUnlocatedException e)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.CleanMessage, headerTextAttribute), e);
                }
                catch (Exception e)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.Message, headerTextAttribute), e);
                }
            }
            else
            {
                foundArea = area;
            }

            return foundArea;
        }

        private static int GetNumberOfColumns(int numberOfColumns, XAttribute layout, int groupColumns, bool isGroupSectionOrContainer = false)
        {
            if (layout != null && (layout.Value.Equals("row", StringComparison.Ordinal) || layout.Value.Equals("row_no_wrap", StringComparison.Ordinal)))
            {
                // if group contains row layout add all columns of group.
                numberOfColumns += groupColumns;
            }
            else
            {
                if (isGroupSectionOrContainer)
                {
                    // Find larger group and give priority to larger group if not specified
                    if (numberOfColumns < groupColumns)
                    {
                        numberOfColumns = groupColumns;
                    }
                }
                else
                {
                    numberOfColumns = 1;
                }
            }

            return numberOfColumns;
        }

        internal static int ParseGroupMaxCols(XElement group)
        {
            // number of columns consumed by this group
            int numberOfColumns = 0;

            XAttribute layoutAttribute = group.Attribute("Layout");

            // process each sub-tag inside group element
            foreach (XElement el in group.Elements())
            {
                // choose actions, resp. processing of specific tags inside tag
                switch (el.Name.LocalName)
                {
                    case XMLSchemaParserConstants.GROUP:
                    case XMLSchemaParserConstants.SECTION:
                    case XMLSchemaParserConstants.CONTAINER:
                        {
                            // call this method recursively until leaf(control) and parse this group`s children
                            int innerNumberOfColumns = ParseGroupMaxCols(el);

                            // apply group`s children columns to total number of columns of parent group
                            numberOfColumns = GetNumberOfColumns(numberOfColumns, layoutAttribute, innerNumberOfColumns, isGroupSectionOrContainer: true);
                            break;
                        }
                    case XMLSchemaParserConstants.HEADER:
                        {
                            // Header element does not consume a column.
                            break;
                        }
                    default:
                        // store number of columns consumed by parsed control (typically 1)
                        numberOfColumns = GetNumberOfColumns(numberOfColumns, layoutAttribute, 1);

                        break;
                }
            }

            return numberOfColumns;
        }

        private static void SetLayout(WrapableElement element, XAttribute layoutAttribute)
        {
            string value = layoutAttribute.Value;
            if (value.Equals("row", StringComparison.Ordinal) || value.Equals("row_single_column", StringComparison.Ordinal))
            {
                element.orientation = "row";
                element.noWrap = false;
            }
            else if (value.Equals("row_no_wrap", StringComparison.Ordinal))
            {
                element.orientation = "row";
                element.noWrap = true;
            }
            else if (value.Equals("column", StringComparison.Ordinal))
            {
                element.orientation = "column";
                element.noWrap = true;
            }
            else
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Attribute Layout must contain row, row_single_column or column keyword.", layoutAttribute));
            }
        }

        private static int ComputeMinColSpan(Area area, int colSpan)
        {
            int minColSpan = colSpan > 3 ? 3 : colSpan;

            if (area.controls != null || area.areas != null)
            {
                if (area.orientation != "row" || area.noWrap != true)
                {
                    if (area.controls != null)
                    {
                        minColSpan = area.controls.Max(item => item.minColSpan ?? 3);
                    }
                    else
                    {
                        minColSpan = area.areas.Max(item => item.minColSpan);
                    }
                }
                else
                {
                    if (area.controls != null)
                    {
                        minColSpan = area.controls.Sum(item => item.minColSpan ?? 3);
                    }
                    else 
                    { 
                        minColSpan = area.areas.Sum(item => item.minColSpan);
                    }
                }
            }

            return minColSpan;
        }

        /// <summary>
        /// Parse GroupVerticalPosition attribute and return/validate css classes
        /// </summary>
        /// <param name="element">XElement methat meta xml node that is checked</param>
        /// <param name="isDynamicAttr">XAttribute that is checked if IsDynamic is set to true</param>
        /// <returns></returns>
        private static string ProcessGroupVerticalPosition(XElement element, XAttribute isDynamicAttr)
        {
            string foundCssClass = null;

            var groupVerticalPositionAttr = element.Attribute("GroupVerticalPosition");
            if (groupVerticalPositionAttr != null && element.Name.LocalName.Equals(XMLSchemaParserConstants.GROUP, StringComparison.Ordinal))
            {
                var groupVerticalPosVal = groupVerticalPositionAttr.Value;
                if (isDynamicAttr != null && bool.Parse(isDynamicAttr.Value))
                {
                    switch (groupVerticalPosVal)
                    {
                        case "CENTER":
                            foundCssClass = "view-vertical-center-group";
                            break;
                        case "BOTTOM":
                            foundCssClass = "view-vertical-bottom-group";
                            break;
                        default:
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(
                                $"Invalid value: '{groupVerticalPosVal}'. Attribute GroupVerticalPosition supports CENTER and BOTTOM."
                                , element
                                ));
                    }
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("GroupVerticalPosition attribute can only be used when IsDynamic is true", element));
                }
            }

            return foundCssClass;
        }

        #endregion
    }
}
