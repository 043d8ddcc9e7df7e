/*
 * Converts one XML control element into the JSON editor properties of a generated view, leaving
 * the control-specific work to subclasses. ParseElement reads the id, the Config child and the
 * Disabled and Style attributes, then calls the subclass's Parse. By scope it then wraps the
 * result in a master schema Property (VIEW, INDEXED_GROUP), keeps a visibility expression
 * (ACTION_BAR), or only sets id and disabled (TABLE, VIEW_HEADER). When a Config child exists,
 * ParseConfig's object is nested inline for tables, or stored in the JSON root and referenced by
 * key. The ParseAttribute helpers read Config attributes as literals and fall back to model
 * bindings, which CheckMinimumMaximumLimits validates through the bound item's default value.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Xml.Linq;
using BRARAREL.GVConverter.Utilities;
using BRARAREL.GVConverter.Common;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.Expressions;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.SharedCommon;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;
using BRARAREL.Common.Logging;

namespace BRARAREL.GVConverter.XmlComponents.Controls.Base
{
    internal abstract class ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ControlBase));

        // A type of element, e.g. BUTTON
        private readonly string m_ElementType;
        // XML configuration of the control below element.
        protected XElement m_Configuration;
        // Access to GVConverterParser including collector of JsonComponents.
        protected GVConvertParser m_Converter;
        // Scope of the parsed control.
        protected CONTROL_SCOPE m_controlScope;
        /// <summary>
        /// Read with the converter's GetIdAttribute, second argument false. It is also the base of
        /// the config key.
        /// </summary>
        internal string ElementId { get; set; }
        /// <summary>
        /// Set only in ACTION_BAR scope; other scopes leave whatever value it already had.
        /// </summary>
        internal string VisibleExpression { get; set; }
        /// <summary>
        /// Must be assigned by the subclass's Parse; ParseElement then writes id, disabled and
        /// config into it and returns it.
        /// </summary>
        internal ControlProperties ElementProperties { get; set; }
        /// <summary>
        /// Serialized JSON expression combining this element's own Disabled condition with the
        /// parents' conditions, or null when there are none.
        /// </summary>
        internal string Disabled { get; set; }
        /// <summary>
        /// Raw Style attribute text, handed to Property.AddCustomClasses in the VIEW scopes; null
        /// when the attribute is absent.
        /// </summary>
        internal string ElementStyle { get; set; }

        /// <summary>
        /// Runs after Disabled and ElementStyle are set, so values a subclass overrides here are
        /// kept. It must leave ElementProperties non-null, because ParseElement writes into it
        /// right after.
        /// </summary>
        protected abstract void Parse(XElement element, CONTROL_SCOPE controlScope);
        /// <summary>
        /// Called only when a Config child exists and after Parse, so m_Configuration is non-null
        /// here and the ParseAttribute helpers may be used.
        /// </summary>
        protected abstract IConfig ParseConfig();

        protected ControlBase(GVConvertParser converter, string elementType)
        {
            m_Converter = converter;
            m_ElementType = elementType;
        }

        internal ParsedControl ParseElement(XElement element, CONTROL_SCOPE controlScope)
        {
            // ParseConfigurationItem passes this scope along when it registers bound model items.
            m_controlScope = controlScope; // store scope of the control for later usage 
            ElementId = m_Converter.GetIdAttribute(element, false);
            // Null when the element has no Config child. Every ParseAttribute helper,
            // ParseConfigurationItem and CheckInvalidMinimumMaximumAttributeUsage dereference it,
            // so they work only when a Config exists.
            m_Configuration = element.Element(XName.Get("Config"));

            // Additional values - some controls may override this values
            Disabled = ParseDisabled(element);
            ElementStyle = ParseStyle(element);

            switch (controlScope)
            {
                case CONTROL_SCOPE.VIEW:
                case CONTROL_SCOPE.INDEXED_GROUP: // The actions of indexed group header are parsed as CONTROL_SCOPE.VIEW!
                    // Runs before Parse, so the category push happens before the subclass parses
                    // and before ActualCategory is read for the master property.
                    IncreaseCategoryWhenVisible(element);
                    Parse(element, controlScope);
                    ElementProperties.id = ElementId;
                    ElementProperties.disabled = Disabled;
                    // Only building and registering the master property is wrapped here;
                    // exceptions thrown by Parse above propagate as they are.
                    try
                    {
                        // Put the parsed JSON object to the master property
                        Property masterProperty = new Property()
                        {
                            name = ElementId,
                            category = m_Converter.ActualCategory,
                            type = m_ElementType,
                            editorProps = ElementProperties
                        };
                        masterProperty.AddCustomClasses(ElementStyle, controlScope);
                        m_Converter.AddSchemaProperty(masterProperty);
                    }
                    catch (ZalbeLorLocatedException)
                    {
                        // An already located exception is rethrown unchanged, so its original
                        // location is kept.
                        throw;
                    }
                    catch (ZalbeLorUnlocatedException ex)
                    {
                        // An unlocated error gets the control element's location and is built from
                        // CleanMessage; any other exception uses its Message.
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.CleanMessage, element), ex);
                    }
                    catch (Exception ex)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.Message, element), ex);
                    }
                    break;
                // Action-bar controls get no master property and no category push; their IsVisible
                // expression is kept in VisibleExpression for the caller.
                case CONTROL_SCOPE.ACTION_BAR:
                    Parse(element, controlScope);
                    ElementProperties.id = ElementId;
                    ElementProperties.disabled = Disabled;

                    VisibleExpression = m_Converter.XmlIsVisibleAttribute.ParseIsVisibleExpression(element);
                    break;

                // Table and view-header controls only get id and disabled. A scope value that
                // matches no case skips Parse entirely.
                case CONTROL_SCOPE.TABLE:
                case CONTROL_SCOPE.VIEW_HEADER:
                    Parse(element, controlScope);
                    ElementProperties.id = ElementId;
                    ElementProperties.disabled = Disabled;
                    break;
            }
            if (m_Configuration != null)
            {
                try
                {
                    // Put the parsed JSON config object to the root
                    IConfig config = ParseConfig();
                    //To create a child property inside the master "TABLE" json structure 
                    if (controlScope == CONTROL_SCOPE.TABLE)
                    {
                        // Inside a table, the config object is nested directly in the control's
                        // properties.
                        ElementProperties.config = config;
                    }
                    else
                    {
                        // Elsewhere the config goes into the JSON root under ElementId + "Config",
                        // and the properties hold only that key. For example, id "btn1" gives
                        // "btn1Config".
                        m_Converter.JsonRoot.AddConfigItem(GetConfigurationId(), config);
                        ElementProperties.config = GetConfigurationId();
                    }
                }
                catch (ZalbeLorLocatedException)
                {
                    throw;
                }
                catch (ZalbeLorUnlocatedException ex)
                {
                    // Config errors are located at the Config element rather than at the control
                    // element.
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.CleanMessage, m_Configuration), ex);
                }
                catch (Exception ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.Message, m_Configuration), ex);
                }
            }
            return new ParsedControl(m_ElementType, ElementProperties);
        }

        /// <summary>
        /// Returns the serialized Disabled expression, joining the element's own attribute and
        /// every expression in m_Converter.DisabledExpressions with OR, or null when there are
        /// none. Own "a" with parents ["p","q"] gives "(a)OR(p)OR(q)". Parents alone give
        /// "(p)OR(q)". Own "a" alone is parsed unchanged, without parentheses.
        /// </summary>
        protected string ParseDisabled(XElement element)
        {
            string disabled = null;

            XAttribute disabledAttr = element.Attribute(XName.Get("Disabled"));
            XAttribute attr = null;

            if (disabledAttr != null || m_Converter.DisabledExpressions.Count > 0)
            {
                if (m_Converter.DisabledExpressions.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    if (disabledAttr != null)
                    {
                        // The trailing OR is needed because in this branch at least one parent
                        // expression always follows.
                        sb.Append('(').Append(disabledAttr.Value).Append(')').Append("OR");
                    }
                    // Counts down so that OR goes between items but not after the last one.
                    int remaining = m_Converter.DisabledExpressions.Count;
                    foreach (string parentControlDisabledExpression in m_Converter.DisabledExpressions)
                    {
                        sb.Append('(').Append(parentControlDisabledExpression).Append(')');
                        if (--remaining > 0)
                        {
                            sb.Append("OR");
                        }

                    }
                    // Works on a copy, or on a new Disabled attribute, so the element's own
                    // attribute does not receive the combined text.
                    if (disabledAttr != null)
                    {
                        attr = new XAttribute(disabledAttr);
                    }
                    else
                    {
                        attr = new XAttribute("Disabled", string.Empty);
                    }
                    attr.SetValue(sb.ToString());
                }
                else
                {
                    attr = disabledAttr;
                }

                // Parsed as an UNDEFINED-type expression and stored as its JSON string.
                disabled = JsonSerializer.Serialize(Parser.ParseExpression(attr, m_Converter, Parser.ExpressionType.UNDEFINED));
            }
            return disabled;
        }

        /// <summary>
        /// Returns null when the attribute is absent, a boxed int for numeric text, and otherwise a
        /// ConfigurationValue binding. With NumberStyles.Float and the invariant culture, "1e3"
        /// gives 1000 and "2.0" gives 2. Text such as "2.5", or a value beyond int range such as
        /// "3000000000", is handed to ParseConfigurationItem as a binding.
        /// </summary>
        protected object ParseAttributeInt(string attributeName)
        {
            object returnObj = null;
            var attribute = m_Configuration.Attribute(attributeName);
            if (attribute != null)
            {
                var culture = System.Globalization.CultureInfo.InvariantCulture;
                if (int.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, culture, out int intValue))
                {
                    returnObj = intValue;
                }
                else
                {
                    returnObj = ParseConfigurationItem(attributeName);
                }
            }

            return returnObj;
        }
        /// <summary>
        /// Works like ParseAttributeInt but tries BigInteger for integers beyond long range, such
        /// as "9223372036854775808", before treating the text as a binding. The result is a boxed
        /// long, a BigInteger, a ConfigurationValue or null.
        /// </summary>
        protected object ParseAttributeLong(string attributeName)
        {
            object returnObj = null;
            var attribute = m_Configuration.Attribute(attributeName);
            if (attribute != null)
            {
                var culture = System.Globalization.CultureInfo.InvariantCulture;
                if (long.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, culture, out long longValue))
                {
                    returnObj = longValue;
                }
                else
                {
                    if (BigInteger.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, culture, out BigInteger bigIntegerValue))
                    {
                        returnObj = bigIntegerValue;
                    }
                    else
                    {
                        returnObj = ParseConfigurationItem(attributeName);
                    }
                }
            }
            return returnObj;
        }
        /// <summary>
        /// Negative integers such as "-1" fail the ulong parse and come back as a BigInteger;
        /// non-numeric text becomes a binding.
        /// </summary>
        protected object ParseAttributeUlong(string attributeName)
        {
            object returnObj = null;
            var attribute = m_Configuration.Attribute(attributeName);
            if (attribute != null)
            {
                var culture = System.Globalization.CultureInfo.InvariantCulture;
                if (ulong.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, culture, out ulong ulongValue))
                {
                    returnObj = ulongValue;
                }
                else
                {
                    if (BigInteger.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, culture, out BigInteger bigIntegerValue))
                    {
                        returnObj = bigIntegerValue;
                    }
                    else
                    {
                        returnObj = ParseConfigurationItem(attributeName);
                    }
                }
            }
            return returnObj;
        }

        /// <summary>
        /// Accepts only true/false text, case-insensitively as bool.TryParse does; "1" or "yes" is
        /// treated as a model binding.
        /// </summary>
        protected object ParseAttributeBool(string attributeName)
        {
            object returnObj = null;
            var attribute = m_Configuration.Attribute(attributeName);
            if (attribute != null)
            {
                if (Boolean.TryParse(attribute.Value, out bool boolValue))
                {
                    returnObj = boolValue;
                }
                else
                {
                    returnObj = ParseConfigurationItem(attributeName);
                }
            }
            return returnObj;
        }

        protected object ParseAttributeDouble(string attributeName)
        {
            object returnObj = null;
            var attribute = m_Configuration.Attribute(attributeName);
            if (attribute != null)
            {
                var culture = System.Globalization.CultureInfo.InvariantCulture; // dot-separator for double values
                // Comma decimals such as "1,5" fail and become a binding, while exponent notation
                // such as "1e3" is accepted.
                if (double.TryParse(attribute.Value, System.Globalization.NumberStyles.Float, culture, out double doubleValue))
                {
                    returnObj = doubleValue;
                }
                else
                {
                    returnObj = ParseConfigurationItem(attributeName);
                }
            }
            return returnObj;
        }

        protected object ParseAttributeString(string attributeName, bool replaceVariables = false)
        {
            object returnObj = null;
            var attribute = m_Configuration.Attribute(attributeName);
            if (attribute != null)
            {
                // Text containing the first character of the binding SEPARATOR is a model binding;
                // any other text is a literal, optionally with its variables replaced.
                if (attribute.Value != null && !attribute.Value.Contains(SharedConstants.GENERATED_XML_BINDING.SEPARATOR[0]))
                {
                    returnObj = replaceVariables ? ReplaceElementVariable(attributeName) : attribute.Value;
                }
                else
                {
                    returnObj = ParseConfigurationItem(attributeName);
                }
            }
            return returnObj;
        }

        /// <summary>
        /// Takes the attribute itself, so unlike the ParseAttribute helpers it needs no Config
        /// element. A null attribute gives null, "true" or "false" gives a boolean, and other text
        /// gives a serialized expression string.
        /// </summary>
        protected object ParseExpression(XAttribute attr)
        {
            object returnObj = null;
            if (attr != null)
            {
                if (bool.TryParse(attr.Value, out bool boolValue))
                {
                    returnObj = boolValue;
                }
                else
                {
                    returnObj = JsonSerializer.Serialize(Parser.ParseExpression(attr, m_Converter, Parser.ExpressionType.UNDEFINED));
                }
            }
            return returnObj;
        }

        /// <summary>
        /// Null when there is no Config; ParseElement calls it only after checking that one exists.
        /// </summary>
        private string GetConfigurationId()
        {
            return m_Configuration != null ? ElementId + "Config" : null;
        }

        /// <summary>
        /// Only the presence of IsVisible matters here; its value is not read.
        /// </summary>
        private void IncreaseCategoryWhenVisible(XElement element)
        {
            // If element has IsVisible attribute, then it will get master property, so category ID will be shifted
            if (element.Attribute(XName.Get("IsVisible")) != null)
            {
                m_Converter.PushCategory(m_Converter.CategoryIdInc);
            }
        }

        private static string ParseStyle(XElement element)
        {
            string style = null;
            var styleAttr = element.Attribute(XName.Get("Style"));
            if (styleAttr != null)
            {
                style = styleAttr.Value;
            }
            return style;
        }

        /// <summary>
        /// Checks the attribute value with ParsedValue.CheckIdentSyntax and returns that result.
        /// Any failure becomes a located exception pointing at the attribute, while already located
        /// ones pass through unchanged.
        /// </summary>
        internal static string GetIdentValue(XAttribute attr)
        {
            try
            {
                return ParsedValue.CheckIdentSyntax(attr.Value, attr);
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException ex)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.CleanMessage, attr), ex);
            }
            catch (Exception ex)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.Message, attr), ex);
            }
        }

        /// <summary>
        /// An element's own DirtyGroupID takes precedence; without one, the converter's
        /// CurrentDirtyGroup is used.
        /// </summary>
        protected string ParseDirtyGroupId(XElement element)
        {
            var attr = element.Attribute(XName.Get("DirtyGroupID"));
            if (attr != null)
            {
                return GetIdentValue(attr);
            }
            else
            {
                return m_Converter.CurrentDirtyGroup;
            }
        }

        /// <summary>
        /// The explicit string cast yields null for a missing attribute rather than throwing.
        /// </summary>
        protected string ReplaceElementVariable(string name)
        {
            return m_Converter.Parser.ReplaceVariables((string)m_Configuration.Attribute(name));
        }

        /// <summary>
        /// Turns a Config attribute's text into a model binding. It parses the text as a model
        /// item, registers that item with the converter's model items and returns a
        /// ConfigurationValue holding the binding key. An absent attribute gives null.
        /// </summary>
        private ConfigurationValue ParseConfigurationItem(string name)
        {
            ConfigurationValue config = null;
            var attr = m_Configuration.Attribute(name);
            if (attr != null)
            {
                string value = attr.Value;
                try
                {
                    var item = m_Converter.Parser.ParseModelItem(value, null, false, true);
                    // A null parse result is reported as a located error, which the first catch
                    // below rethrows unchanged.
                    if (item == null)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Model item is null", m_Configuration.Attribute(name)));
                    }
                    // The key is the item value with the current model item's ConditionId appended
                    // when present. For example, "A" with ConditionId "X" becomes "AX"; with no
                    // current item or no ConditionId it stays "A".
                    var itemId = ((string)item.value + (m_Converter.ModelItems.CurrentModelItem?.ConditionId ?? String.Empty));
                    // Registered as STRING whichever ParseAttribute helper called this, using the
                    // scope stored by ParseElement.
                    m_Converter.ModelItems.AddModelOrDataItem(m_Configuration, name, itemId, m_controlScope, VALUE_TYPE.STRING);

                    config = new ConfigurationValue
                    {
                        binding = itemId
                    };
                }
                catch (ZalbeLorLocatedException)
                {
                    throw;
                }
                catch (ZalbeLorUnlocatedException ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.CleanMessage, m_Configuration.Attribute(name)), ex);
                }
                catch (Exception ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.Message, m_Configuration.Attribute(name)), ex);
                }
            }

            return config;
        }

        /// <summary>
        /// Minimum and maximum are each checked alone against the type's range. Whether minimum
        /// lies below maximum is not checked, and null values are skipped.
        /// </summary>
        protected void CheckMinimumMaximumLimits(object minimum, object maximum, string inputType)
        {
            // Model binding values in attribute not validated to range, not required.
            CheckLimits(minimum, inputType, "Minimum");
            CheckLimits(maximum, inputType, "Maximum");
        }

        private void CheckLimits(object value, string inputType, string attribute)
        {
            if (value != null)
            {
                // Bounds are inclusive and depend on inputType. NUMBER_SINT allows -128 to 127, so
                // 127 passes and 128 fails. NUMBER_LINT and NUMBER_ULINT stop at 9007199254740991,
                // while LINT and ULINT use the full 64-bit ranges as BigInteger.
                switch (inputType)
                {
                    case "NUMBER_REAL":
                        CheckValue<double>(value, -3.4e+38, 3.4e+38, attribute);
                        break;
                    case "NUMBER_UREAL":
                        CheckValue<double>(value, 0d, 3.4e+38, attribute);
                        break;
                    case "NUMBER_SINT":
                    case "SINT":
                        CheckValue<long>(value, sbyte.MinValue, sbyte.MaxValue, attribute);
                        break;
                    case "NUMBER_USINT":
                    case "BYTE":
                    case "USINT":
                        CheckValue<long>(value, byte.MinValue, byte.MaxValue, attribute);
                        break;
                    case "NUMBER_INT":
                    case "INT":
                        CheckValue<long>(value, short.MinValue, short.MaxValue, attribute);
                        break;
                    case "NUMBER_UINT":
                    case "UINT":
                    case "WORD":
                        CheckValue<long>(value, ushort.MinValue, ushort.MaxValue, attribute);
                        break;
                    case "NUMBER_DINT":
                    case "DINT":
                        CheckValue<long>(value, int.MinValue, int.MaxValue, attribute);
                        break;
                    case "NUMBER_UDINT":
                    case "UDINT":
                    case "DWORD":
                        CheckValue<long>(value, uint.MinValue, uint.MaxValue, attribute);
                        break;
                    case "NUMBER_LINT":
                        CheckValue<long>(value, -9007199254740991L, 9007199254740991L, attribute);
                        break;
                    case "NUMBER_ULINT":
                        CheckValue<long>(value, 0L, 9007199254740991L, attribute);
                        break;
                    case "NUMBER_BOOLEAN":
                        CheckValue<long>(value, 0L, 1L, attribute); // Boolean is number in interval 0-1 restricted by GVS JSON schema
                        break;
                    case "LINT":
                        CheckValue<BigInteger>(value, long.MinValue, long.MaxValue, attribute);
                        break;
                    case "ULINT":
                        CheckValue<BigInteger>(value, ulong.MinValue, ulong.MaxValue, attribute);
                        break;
                    default:
                        // An unknown inputType throws only when a value is present, since a null
                        // value never reaches this switch.
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Unexpected input type " + inputType);

                }
            }
        }

        /// <summary>
        /// Only a value boxed exactly as T, or a ConfigurationValue, is checked; any other runtime
        /// type leaves checkValue null and passes without a check.
        /// </summary>
        private void CheckValue<T>(object inputValue, T rangeMin, T rangeMax, string attribute) where T : IComparable<T>
        {
            Object checkValue = null;
            if (inputValue is T)
            {
                checkValue = (T)inputValue;
            }
            else if (inputValue is ConfigurationValue)
            {
                string key = ((ConfigurationValue)inputValue).binding;
                // A binding is resolved in the table root item when RootTableItem is set,
                // otherwise in the indexed group root, otherwise in the JSON root.
                JsonComponents.ModelItem tableRootItem = m_Converter.XmlControlParser.XmlTable.RootTableItem;
                JsonComponents.ModelItem indexedGroupRootItem = m_Converter.XmlIndexedGroup.RootIndexedGroupItem;

                JsonComponents.ModelItem modelItem = null;
                if (tableRootItem != null)
                {
                    modelItem = tableRootItem.GetModelItem(key);
                }
                else if (indexedGroupRootItem != null)
                {
                    modelItem = indexedGroupRootItem.GetModelItem(key);
                }
                else
                {
                    modelItem = m_Converter.JsonRoot.GetModelItem(key);
                }

                // A bound item is checked through its default value; without an item or a default,
                // nothing is checked. The cast is an unboxing, so a default stored as a different
                // type throws InvalidCastException.
                if (modelItem != null && modelItem.defaultValue != null)
                {
                    checkValue = (T)modelItem.defaultValue;
                }
            }

            if (checkValue != null)
            {
                // Fails when the value lies below rangeMin or above rangeMax. The error points at
                // the Config attribute named by attribute, that is Minimum or Maximum.
                if (rangeMin.CompareTo((T)checkValue) > 0 || rangeMax.CompareTo((T)checkValue) < 0)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Value is not in valid range", m_Configuration.Attribute(attribute)));
                }
            }
        }

        /// <summary>
        /// Rejects limit attributes on controls that forbid them. Minimum is checked first, so when
        /// both attributes exist only Minimum is reported. Needs a Config element.
        /// </summary>
        public void CheckInvalidMinimumMaximumAttributeUsage()
        {
            XAttribute invalidAttr = m_Configuration.Attribute("Minimum");
            if (invalidAttr != null)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Minimum cannot be used", invalidAttr));
            }
            invalidAttr = m_Configuration.Attribute("Maximum");
            if (invalidAttr != null)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Maximum cannot be used", invalidAttr));
            }
        }
    }
}
