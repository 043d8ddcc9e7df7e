/*
 * Converts an IndexedGroup XML element into a repeatable array control in the layout and an array
 * Property in the schema. It optionally wraps these in an IsVisible condition, then pushes the
 * array's own schema and category. While those are pushed, ProcessItems parses every child element
 * as a control, so each child registers inside the array's structure. The pushes are undone in
 * reverse order, and the root model item is registered under the element's ID. The two internal
 * Root properties are set only during a ParseIndexedGroup call. Failures surface as located
 * exceptions.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Table;
using System;
using System.Globalization;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.XmlComponents
{
    /// <summary>
    /// This class contains methods for parsing control IndexedGroup.
    /// </summary>
    internal class IndexedGroup
    {
        #region Attributes
        private const string DATA = "Data";
        /// <summary>
        /// Reset on every call; used as the control's schemaPropName, the array property's name and
        /// the model item key.
        /// </summary>
        private string ElementId { get; set; }
        private GVConvertParser Converter { get; set; }
        /// <summary>
        /// Assigned in ParseIndexedGroup and cleared in its finally block, so outside a call both
        /// Root properties are null.
        /// </summary>
        internal ModelItem RootIndexedGroupItem { get; set; }
        internal Property RootIndexedGroupProperty { get; set; }
        private static readonly Logger logger = Logger.GetLogger(typeof(IndexedGroup));
        #endregion

        #region Methods

        internal IndexedGroup(GVConvertParser converter)
        {
            Converter = converter;
        }

        /// <summary>
        /// Handles conversion of xml IndexedGroup control.
        /// Root node of this node should be derived that represents list of all possible types of data with multiplicity.
        /// In a schema, rootnode is represented as a container that holds list of multiple xlatts schemas.
        /// </summary>
        /// <param name="element">XElement object that represents actual control being processed.</param>
        /// <param name="parentArea">Object Area that is parent to actually processed control.</param>
        /// <param name="controlColSpan">get the actual control column span</param>
        internal void ParseIndexedGroup(XElement element, Area parentArea, int controlColSpan)
        {
            try
            {
                ElementId = Converter.GetIdAttribute(element, false);
                // BackendName is required: if it is absent, .Value throws, and the generic catch
                // below reports that failure located at the ID attribute.
                string binding = element.Attribute("BackendName").Value;
                XAttribute offset = element.Attribute("Offset");
                XAttribute isVisibleAttribute = element.Attribute("IsVisible");
                XAttribute emptyGroupText = element.Attribute("EmptyGroupText");
                XAttribute isSectionAttribute = element.Attribute("IsSection");
                XAttribute colSpanAttribute = element.Attribute("ColSpan");
                int actualControlColSpan = GetActualControlColSpan(controlColSpan, colSpanAttribute);

                // Runs before the array's own schema and category are pushed, so the array nests
                // inside the IsVisible wrapper; the PopSchema/PopCategory pair after ProcessItems
                // undoes it.
                Area isVisibleArea = ProcessIsVisible(element, parentArea, actualControlColSpan);

                // Property that holds information about indexed group controls themself.
                bool isSupportedConditionExists = Converter.Parser.AddIsSupportedCondition(element);

                RootIndexedGroupItem = new ModelItem(Converter)
                {
                    type = "indexGroup",
                    index = ParsedValue.ParseParamItem(element.Attribute(DATA), binding, false, Converter)
                };

                // Rejects an index whose source and value pair the parser considers already in
                // use.
                Converter.Parser.CheckIndexUniqueUsage(RootIndexedGroupItem.index.source, RootIndexedGroupItem.index.value);

                // A const offset must be an integer and is stored as a number: a value of "2"
                // gives offset 2, while "x" throws. Offsets from any other source keep their raw
                // value.
                if (offset != null)
                {
                    EndpointParamItem offsetItem = ParsedValue.ParseParamItem(offset, null, false, null);
                    RootIndexedGroupItem.index.offsetSource = offsetItem.source;
                    if (offsetItem.source.Equals("const", StringComparison.Ordinal))
                    {
                        if (int.TryParse(offsetItem.value, out int offsetValue))
                        {
                            RootIndexedGroupItem.index.offset = offsetValue;
                        }
                        else
                        {
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Attribute Offset does not contain numeric value", offset));
                        }
                    }
                    else
                    {
                        RootIndexedGroupItem.index.offset = offsetItem.value;
                    }
                }

                // The minimum span is capped at 3. For example, colSpan 12 gives min 3 and max 12,
                // while colSpan 2 gives min 2 and max 2.
                Area listArea = new Area
                {
                    minColSpan = actualControlColSpan > 3 ? 3 : actualControlColSpan,
                    maxColSpan = actualControlColSpan
                };

                // ToUpper with the invariant culture makes the IsSection check case-insensitive,
                // so "true" and "True" both add the box class.
                if (isSectionAttribute != null && isSectionAttribute.Value.ToUpper(CultureInfo.InvariantCulture).Equals("TRUE", StringComparison.Ordinal))
                {
                    listArea.AddCustomClasses("viewGroupBox");
                }

                Category category = new Category();
                category.AddArea(listArea);

                // Group contained in Property group - contains actual full repeatable structure.
                JsonComponents.Group group = new JsonComponents.Group();
                group.AddCategory(category);

                // Nesting for the layout: this control, then its group, then the category, then
                // listArea, which receives the repeated child controls.
                ArrayOptions arrayOptions = new ArrayOptions() { chipsDisabled = true, inheritEmptyArrayMessageColSpan = true };
                // Control that contains control repeatable structure - holds all the attributes of one into table generated item.
                JsonComponents.Control control = new JsonComponents.Control()
                {
                    schemaPropName = ElementId,
                    group = group,
                    arrayOptions = arrayOptions,
                    minColSpan = actualControlColSpan > 3 ? 3 : actualControlColSpan,
                    maxColSpan = actualControlColSpan,
                };

                // The control lands in the parent area directly, or inside the IsVisible wrapper
                // area when that condition exists.
                isVisibleArea.AddControl(control);

                // Schema that is container for schema properties
                Schema schema = new Schema();
                // ActualCategory is read before the array's own category is pushed, so the
                // property belongs to the enclosing category (or to the IsVisible category).
                RootIndexedGroupProperty = new Property()
                {
                    name = ElementId,
                    category = Converter.ActualCategory,
                    isArray = true,
                    emptyArrayText = emptyGroupText == null ? null : Converter.Parser.ReplaceVariables(emptyGroupText.Value),
                    type = schema // holds members of repetitive group
                };

                // Added before PushSchema, so the array property is registered in the enclosing
                // schema rather than in its own member schema.
                Converter.AddSchemaProperty(RootIndexedGroupProperty);

                // Order matters: schema then category are pushed so children parsed in
                // ProcessItems register into them. They are then popped in reverse.
                Converter.PushSchema(schema);

                string newCategoryName = Converter.CategoryIdInc;
                category.categoryName = newCategoryName;
                Converter.PushCategory(newCategoryName);

                ProcessItems(element, listArea, actualControlColSpan);

                Converter.PopCategory();
                Converter.PopSchema();

                // remove category & schema properties created by IsVisible
                if (isVisibleAttribute != null)
                {
                    Converter.PopSchema();
                    Converter.PopCategory();
                }

                // add root of index group to the list of all model items (index group children)
                Converter.ModelItems.AddModelItem(ElementId, RootIndexedGroupItem);

                // remove category & schema properties created by IsSupported
                try
                {
                    // An unlocated failure here is given this element's location. The outer catch
                    // then rethrows that located exception unchanged.
                    Converter.Parser.EndIsSupportedCondition(isSupportedConditionExists);
                }
                catch (ZalbeLorUnlocatedException e)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.CleanMessage, element), e);
                }
            }
            catch (ZalbeLorLocatedException)
            {
                // Already-located exceptions pass through, so nested failures keep their innermost
                // location.
                throw;
            }
            catch (ZalbeLorUnlocatedException e)
            {
                // Unlocated and unexpected exceptions are wrapped and located at the element's ID
                // attribute.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.CleanMessage, element.Attribute("ID")), e);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.Message, element.Attribute("ID")), e);
            }
            finally
            {
                // Runs on success and on failure, so a throwing call leaves no stale root item or
                // property behind.
                RootIndexedGroupItem = null;
                RootIndexedGroupProperty = null;
            }
        }

        /// <summary>
        /// Wraps an IsVisible condition. A control is added to the given area, followed by an inner
        /// schema, a group, a category and a new Area that is returned for the content. Unlike
        /// Group's version, this one ignores IsSupported and sets no spans on the returned area.
        /// </summary>
        private Area ProcessIsVisible(XElement element, Area area, int colSpan)
        {
            Area foundArea = null;
            XAttribute isVisibleAttribute = element.Attribute("IsVisible");
            if (isVisibleAttribute != null)
            {
                // put an IsVisible condition attribute collection
                Converter.XmlIsVisibleAttribute.AddIsVisibleCondition(isVisibleAttribute);

                JsonComponents.Control isVisibleControl = new JsonComponents.Control();
                area.AddControl(isVisibleControl);
                // The span of the area that receives the condition control is overwritten with the
                // indexed group's span.
                area.minColSpan = colSpan > 3 ? 3 : colSpan;
                area.maxColSpan = colSpan;
                // The name combines the condition text with the current IsVissibleCounter value
                // before being hashed.
                isVisibleControl.schemaPropName = this.Converter.GetHash(isVisibleAttribute.Value + Converter.XmlIsVisibleAttribute.IsVissibleCounter.ToString());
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
                c.AddArea(foundArea);

                Converter.XmlIsVisibleAttribute.ParseIsVisible(element, ENUMS.CONTROL_SCOPE.VIEW);
            }
            else
            {
                foundArea = area;
            }
            return foundArea;
        }

        /// <summary>
        /// A numeric ColSpan overrides the inherited span ("4" gives 4). A missing attribute keeps
        /// controlColSpan, and a non-numeric value such as "abc" throws a located error.
        /// </summary>
        private static int GetActualControlColSpan(int controlColSpan, XAttribute attrColSpan)
        {
            int result;
            if (attrColSpan != null && int.TryParse(attrColSpan.Value, out result))
            {
                return result;
            }
            if (attrColSpan != null)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Attribute ColSpan does not contain numeric value", attrColSpan));
            }
            return controlColSpan;
        }

        /// <summary>
        /// Every direct child element is parsed as a control with INDEXED_GROUP scope. Each child
        /// may override the span passed down from the indexed group.
        /// </summary>
        private void ProcessItems(XElement parentElement, Area parentArea, int controlColSpan)
        {
            foreach (XElement el in parentElement.Elements())
            {
                //handle ColSpan attribute

                XAttribute colSpanAttribute = el.Attribute("ColSpan");
                int actualControlColSpan = GetActualControlColSpan(controlColSpan, colSpanAttribute);

                Converter.XmlControlParser.ParseControl(el, parentArea, actualControlColSpan, ENUMS.CONTROL_SCOPE.INDEXED_GROUP);
            }
        }
        #endregion
    }
}
