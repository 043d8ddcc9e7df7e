/*
 * Turns the prefixed value strings found in XML attributes into JSON component objects: view and
 * system actions, model items, endpoint and host capability parameter items, and plain names. Each
 * string is split with SEPARATOR into a source prefix (E, IE, V, W, S, B or HC), a name, and an
 * optional third part that is usually a parameter set id. Lookups for bindings, parameter sets,
 * the current table, the model item tree and action registration all go through the shared
 * GVConvertParser. The instance keeps state across calls: a counter for numbering nested actions,
 * the endpoint names seen under E and under IE, and the converter's current model item.
 * AddIsSupportedCondition moves that current item down, and each such move must be undone by
 * EndIsSupportedCondition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.ViewParameters;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.Expressions;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.XmlComponents;
using static BRARAREL.GVConverter.XmlComponents.Controls.Button;
using static BRARAREL.SharedCommon.SharedConstants.GENERATED_XML_BINDING;

namespace BRARAREL.GVConverter {
    /// <summary>
    /// This class is up main functionality of parsing value from multiple sources
    /// </summary>
    internal class ParsedValue {
        /// <summary>
        /// Every exception factory call in this class takes this logger.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(ParsedValue));

        /// <summary>
        /// System property names that ParseParamItemFromString accepts after an "S" prefix, and
        /// only when the caller says the value comes from a parameter set.
        /// </summary>
        private static readonly HashSet<string> systemProperties = new HashSet<string> {
                                                                    "TREE_ITEM_ID",
                                                                    "SELECTED_ROWS"
                                                                };

        /// <summary>
        /// Supplies bindings, parameter sets, table state, the model item tree and action
        /// registration to every instance method.
        /// </summary>
        private readonly GVConvertParser m_Converter;

        /// <summary>
        /// Numbers nested actions within one top-level action tree. ParseAction resets it when
        /// called with innerConditionId 0 and increments it before each recursive call, so the
        /// numbers stay unique across all nesting depths.
        /// </summary>
        private int m_InnerButtonActionCounter;

        /// <summary>
        /// Endpoint names already used with the "E" prefix during the life of this instance.
        /// </summary>
        private ISet<string> m_endpoints = new HashSet<string>();
        /// <summary>
        /// Endpoint names already used with the "IE" prefix. CheckEndpointUniqueUsage compares this
        /// set with m_endpoints so that no name is used under both prefixes.
        /// </summary>
        private ISet<string> m_indexedEndpoints = new HashSet<string>();

        /// <summary>
        /// Allowed values of a binding's Type attribute. They choose how DefaultValue is converted
        /// in ParseBindingModelItem and ParseBindingParamItem.
        /// </summary>
        private const string BOOLEAN_TYPE = "boolean";
        private const string NUMBER_TYPE = "number";
        private const string STRING_TYPE = "string";

        /// <summary>
        /// The one system property that also needs a table id as a third part.
        /// </summary>
        private const string SELECTED_ROWS = "SELECTED_ROWS";
        /// <summary>
        /// Action name written for endpoint-backed actions (E, IE and B prefixes).
        /// </summary>
        private const string VIEW_ACTION = "VIEW_ACTION";
        /// <summary>
        /// Used as a piece of generated action ids and also as the element name of nested actions.
        /// </summary>
        private const string ACTION_POSTFIX = "Action";
        /// <summary>
        /// The system action names below are compared against the second part of an "S" value and
        /// then copied unchanged into the action.
        /// </summary>
        private const string OPEN_MODAL = "OPEN_MODAL";
        private const string CLOSE_MODAL = "CLOSE_MODAL";
        private const string CONFIRM_MODAL = "CONFIRM_MODAL";
        private const string OPEN_HELP = "OPEN_HELP";
        private const string OPEN_CUSTOM_REFERENCE = "OPEN_CUSTOM_REFERENCE";
        private const string RESET_APP = "RESET_APP";
        private const string OPEN_WIZARD = "OPEN_WIZARD";
        private const string OPEN_COMPLEX_VIEW = "OPEN_COMPLEX_VIEW";
        private const string CHECK_ERRORS = "CHECK_ERRORS";
        private const string NOOP_ACTION = "NOOP_ACTION";
        private const string HOST_CAPABILITY_ACTION = "HOST_CAPABILITY_ACTION";
        private const string DEVICE_PATH_BROWSE = "DEVICE_PATH_BROWSE";
        private const string CLEAR_DIRTY_SELECTED_ROWS = "CLEAR_DIRTY_SELECTED_ROWS";
        private const string CLEAR_DIRTY_ALL_ROWS = "CLEAR_DIRTY_ALL_ROWS";
        /// <summary>
        /// Suffixes that ParseAction appends to the action id when it opens a modal, wizard or
        /// complex view.
        /// </summary>
        private const string MODAL_POSTFIX = "Modal";
        private const string WIZARD_POSTFIX = "Wizard";
        private const string COMPLEX_VIEW_POSTFIX = "ComplexView";
        /// <summary>
        /// Type and source values written into ModelItem objects.
        /// </summary>
        private const string CONDITION = "condition";
        private const string CONTROL = "control";
        private const string INDEX = "index";
        private const string EXPRESSION = "expression";
        private const string BEGIN_VARIABLE = "${";
        private const string VIEW_TYPE = "VIEW_TYPE";
        /// <summary>
        /// Expands to "${VIEW_TYPE}", the only placeholder that ReplaceVariables substitutes.
        /// </summary>
        private const string VIEW_TYPE_STR = BEGIN_VARIABLE + VIEW_TYPE + "}";
        /// <summary>
        /// A letter, then letters or digits, with at most one underscore between two of them. For
        /// example "a_1b" matches, while "a__b", "_a" and "a_" do not. Case is ignored through the
        /// regex options.
        /// </summary>
        private const string IDENTIFIER_SYNTAX = @"^[a-z](_??[a-z0-9])*$";

        /// <summary>
        /// Placed between the parsed view parameters in ParseViewParameters, never after the last
        /// one.
        /// </summary>
        private const string ACTION_PARAMETER_SEPARATOR = "†";

        /// <summary>
        /// Compiled once and shared. A match that runs past 200 ms makes IsMatch throw
        /// RegexMatchTimeoutException instead of blocking.
        /// </summary>
        private static readonly Regex identifierRx = new Regex(IDENTIFIER_SYNTAX, RegexOptions.IgnoreCase | RegexOptions.Compiled,
                                            TimeSpan.FromMilliseconds(200));

        /// <summary>
        /// The contructor
        /// </summary>
        /// <param name="converter">The object of GVConvertParser</param>
        internal ParsedValue(GVConvertParser converter) {
            // Kept for the lifetime of this parser. All instance methods read the converter's
            // shared state through it.
            m_Converter = converter;
        }

        #region parsers

        /// <summary>
        /// Accepts two or three parts (prefix, name, optional parameter set id) and returns true
        /// only for the "IE" prefix. An IE action is allowed only while the converter has a root
        /// table item, meaning a table is being parsed.
        /// </summary>
        private bool IsIndexedEndpointAction(string[] valueParts, string value, XAttribute valueAttr) {
            if (valueParts.Length != 2 && valueParts.Length != 3) {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttribute("Invalid endpoint format: " + value, valueAttr));
            }

            bool isIndexedEndpointAction = valueParts[0].Equals("IE", StringComparison.Ordinal);
            if (isIndexedEndpointAction && m_Converter.XmlControlParser.XmlTable.RootTableItem == null) {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttribute("Indexed endpoint not used in table: " + value, valueAttr));
            }

            return isIndexedEndpointAction;
        }

        /// <summary>
        /// Method prepares and fills JsonComponents.Action object by parsed data
        /// </summary>
        /// <param name="action">Action element contains value and type attribute, optionaly with parameters</param>
        /// <param name="actionId">Identifier of action</param>
        /// <returns>Function returns parsed JsonComponents.Action object by parsed data</returns>
        internal JsonComponents.Action ParseAction(XElement action, string actionId, int conditionId, Common.Constants.ENUMS.BUTTON_ACTION_SOURCE source, int innerConditionId = 0) {
            // Only the endpoint branches (E, IE, B) set id, so a non-empty id later triggers
            // registration of an ActionItem. viewId holds the optional parameter set id, and
            // defaultValue is filled only from a binding.
            string id = string.Empty;
            string viewId = string.Empty;
            object defaultValue = null;

            // A top-level call (innerConditionId 0) restarts nested numbering. Recursive calls
            // keep the running counter so their children continue the sequence.
            m_InnerButtonActionCounter = innerConditionId == 0 ? 0 : m_InnerButtonActionCounter;

            // action value attribute
            XAttribute valueAttribute;
            // The Value attribute is required and must contain more than whitespace. Both failures
            // are reported at the element's or the attribute's location.
            valueAttribute = action.Attribute("Value");
            if (valueAttribute == null) {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromElement("Value is not defined", action));
            } if (string.IsNullOrWhiteSpace(valueAttribute.Value)) {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttribute("Value can not be empty", valueAttribute));
            }

            // inner actions
            IEnumerable<XElement> actionsElements = action.Elements("Actions");

            // create action
            JsonComponents.Action actionItem = new JsonComponents.Action();
            // Filled by every branch, but attached to the action only where the action needs
            // parameters. Actions without parameters leave @params unset.
            ActionParams actionParams = new ActionParams();

            // value parsing
            string[] valueParts = valueAttribute.Value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);
            // Chooses the action kind from the first part of the value. Every unknown prefix ends
            // in the default branch, which throws.
            bool isIndexedEndpointAction = false;
            switch (valueParts[0]) {
                case "E":
                case "IE":
                    // Checks the part count and the table context before anything else, so a
                    // malformed endpoint fails before any id is built.
                    isIndexedEndpointAction = IsIndexedEndpointAction(valueParts, valueAttribute.Value, valueAttribute);
                    //e.g. source of value is endpoint
                    //action is view action
                    actionItem.action = VIEW_ACTION;
                    // Example: actionId "save", conditionId 2 and innerConditionId 0 give
                    // "saveAction2_0". The same key is used when the ActionItem is registered at
                    // the end, which links the JSON action to its endpoint item.
                    actionParams.id = actionId + ACTION_POSTFIX + conditionId + "_" + innerConditionId;
                    actionItem.@params = actionParams;
                    // e.g. id of endpoint
                    id = CheckIdentSyntax(valueParts[1], valueAttribute);

                    // The optional third part is the parameter set id. ParseAction looks it up
                    // after the nested actions are processed.
                    viewId = valueParts.Length == 3 ? valueParts[2] : string.Empty;
                    break;

                // System actions: the second part is the action name.
                case "S":
                    switch (valueParts[1]) {
                        // these actions have parameters - view identifiers
                        case OPEN_WIZARD:
                        case OPEN_COMPLEX_VIEW:
                        case OPEN_MODAL:
                            // The system action name is written out unchanged as the JSON action
                            // name.
                            actionItem.action = valueParts[1];

                            string postfix = string.Empty;
                            string containerName = string.Empty;
                            switch (valueParts[1]) {
                                case OPEN_WIZARD:
                                    postfix = WIZARD_POSTFIX;
                                    containerName = "wizard";
                                    break;
                                case OPEN_COMPLEX_VIEW:
                                    postfix = COMPLEX_VIEW_POSTFIX;
                                    containerName = "complex view";
                                    break;
                                case OPEN_MODAL:
                                    postfix = MODAL_POSTFIX;
                                    containerName = "modal";
                                    break;
                            }

                            // Example: actionId "btn" with OPEN_MODAL gives "btn_Modal". Unlike
                            // endpoint actions, the condition ids are not part of this id.
                            actionParams.id = actionId + "_" + postfix;
                            // id of the view

                            // parameter set identifier
                            if (valueParts.Length == 3) {
                                string parameterSetId = valueParts[2];
                                Parameters currentParameterSet = m_Converter.XmlParameterSet.GetParameterSet(parameterSetId);
                                if (currentParameterSet == null) {
                                    actionParams.viewId = parameterSetId;
                                } else {
                                    actionParams.viewId = currentParameterSet.ViewTypeParameter;
                                    actionParams.viewParameters = currentParameterSet.ViewParameters;
                                    actionParams.treeVariant = currentParameterSet.TreeVariantParameter;
                                    actionParams.selectedNode = currentParameterSet.SelectedNodeParameter;
                                }
                            } else {
                                // Opening a wizard, complex view or modal without a third part is
                                // rejected.
                                throw ExceptionSupport.CreateLocatedException(logger,
                                    ExceptionSupport.GetErrMessageFromAttribute("Open " + containerName + " parameter can not be empty", valueAttribute));
                            }
                            actionItem.@params = actionParams;
                            break;
                        // these actions have no parameters
                        case CLOSE_MODAL:
                        // These actions take no parameters, and any third part is ignored.
                        case NOOP_ACTION:
                        case CONFIRM_MODAL:
                        case RESET_APP:
                        case CHECK_ERRORS:
                            actionItem.action = valueParts[1];
                            break;
                        // The help id is optional: without a third part, the help action has no
                        // params.
                        case OPEN_HELP:
                            actionItem.action = valueParts[1];
                            if (valueParts.Length == 3) {
                                actionParams.helpId = valueParts[2];
                                actionItem.@params = actionParams;
                            }
                            break;

                        // A custom reference must name its reference id in the third part.
                        case OPEN_CUSTOM_REFERENCE:
                            actionItem.action = valueParts[1];
                            if (valueParts.Length == 3) {
                                actionParams.referenceId = valueParts[2];
                                actionItem.@params = actionParams;
                            } else {
                                throw ExceptionSupport.CreateLocatedException(logger,
                                    ExceptionSupport.GetErrMessageFromAttribute("Open custom reference parameter can not be empty", valueAttribute));
                            }
                            break;

                        // Both dirty-clearing actions need the id of the table they apply to.
                        case CLEAR_DIRTY_SELECTED_ROWS:
                        case CLEAR_DIRTY_ALL_ROWS:
                            actionItem.action = valueParts[1];
                            if (valueParts.Length == 3) {
                                actionParams.tableId = valueParts[2];
                                actionItem.@params = actionParams;
                            } else {
                                throw ExceptionSupport.CreateLocatedException(logger,
                                    ExceptionSupport.GetErrMessageFromAttribute(
                                        "Clear dirty rows table ID parameter can not be empty", valueAttribute));
                            }
                            break;
                        // Any other system action name is rejected and reported at the Value
                        // attribute.
                        default:
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute("unknown system action " + valueParts[1], valueAttribute));
                    }
                    break;

                // A binding reference: the named binding's own value is parsed as if it were an
                // endpoint action, and the binding can also supply a typed default value.
                case "B":
                    //get binded value from binding
                    var binding = m_Converter.XmlBinding.GetBinding(valueParts[1]);
                    if (binding != null) {
                        string[] parts = binding.Value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);
                        // Validates the binding's parts, but errors are reported at the action's
                        // Value attribute because the binding has no location of its own here.
                        isIndexedEndpointAction = IsIndexedEndpointAction(parts, binding.Value, valueAttribute);
                        //e.g. source of value is endpoint
                        //action is view action
                        actionItem.action = VIEW_ACTION;
                        // Uses the same id format as the E/IE branch, so the registration at the
                        // end finds the same key.
                        actionParams.id = actionId + ACTION_POSTFIX + conditionId + "_" + innerConditionId;
                        actionItem.@params = actionParams;
                        // e.g. id of endpoint
                        id = CheckIdentSyntax(parts[1], valueAttribute);

                        // A parameter set id in the binding's value selects the endpoint
                        // parameters when the action is registered.
                        viewId = parts.Length == 3 ? parts[2] : string.Empty;

                        // Parses the binding again as a model item only to get its typed
                        // DefaultValue. Indexed endpoints are allowed, and there is no dirty group
                        // and no condition.
                        ModelItem item = ParseBindingModelItem(binding, null, false);
                        if (item == null) {
                            throw ExceptionSupport.CreateUnlocatedException(logger, "Model item is null!");
                        }
                        // Only bindings that resolve to an endpoint are accepted. A view-parameter
                        // binding, for example, fails here.
                        if (string.Equals(item.source, "endpoint", StringComparison.Ordinal)) {
                            defaultValue = item.defaultValue;
                        } else {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute("unsupported bindding source type " + parts[0], valueAttribute));
                        }
                    } else {
                        throw ExceptionSupport.CreateLocatedException(logger,
                             ExceptionSupport.GetErrMessageFromAttribute("binding not found " + valueParts[1], valueAttribute));
                    }
                    break;
                // Host capability actions always use HOST_CAPABILITY_ACTION as the action name.
                // The specific capability goes into params.capability.
                case "HC":
                    actionItem.action = HOST_CAPABILITY_ACTION;
                    switch (valueParts[1]) {
                        case DEVICE_PATH_BROWSE:
                            // DEVICE_PATH_BROWSE needs a parameter set id as the third part.
                            if (valueParts.Length != 3) {
                                throw ExceptionSupport.CreateLocatedException(logger,
                                    ExceptionSupport.GetErrMessageFromAttribute("host capability parameter can not be empty", valueAttribute));
                            };
                            string parameterSetId = valueParts[2];
                            Parameters currentParameterSet = m_Converter.XmlParameterSet.GetParameterSet(parameterSetId);
                            // An unknown parameter set id is not an error: params are still
                            // attached, just without hostCapabilityParameter.
                            if (currentParameterSet != null) {
                                actionParams.hostCapabilityParameter = currentParameterSet.hostCapabilityParameter;
                            }
                            actionItem.@params = actionParams;
                            actionItem.@params.capability = valueParts[1];
                            break;
                        default:
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute("unknown host capability action " + valueParts[1], valueAttribute));
                    }
                    break;
                // Any other prefix, such as V or W, is not a valid action source.
                default:
                    //unsupported source type
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute("unsupported source type " + valueParts[0], valueAttribute));
            }
            // Each Actions child holds nested Action elements. If it has a non-empty RunOnResult,
            // its actions are stored under that result key; otherwise they go into the plain
            // nested list.
            foreach (XElement action1 in actionsElements) {
                XAttribute valueRunOnResultAttribute = action1.Attribute("RunOnResult");
                string nestedRunOnResultValue = valueRunOnResultAttribute?.Value;

                // ACTION_POSTFIX ("Action") is reused here as the name of the nested elements.
                IEnumerable<XElement> nestedActionElements = action1.Elements(ACTION_POSTFIX);
                foreach (XElement nestedAction in nestedActionElements) {
                    // Incrementing before the call gives each nested action its own inner id. For
                    // example, two siblings where the first has one child get 1, 2 (the child) and
                    // 3.
                    m_InnerButtonActionCounter++;
                    // Recursion keeps the parent's actionId, conditionId and source, so nested ids
                    // differ only in the inner number.
                    JsonComponents.Action nestedActionItem = ParseAction(nestedAction, actionId, conditionId, source, m_InnerButtonActionCounter);
                    if (string.IsNullOrEmpty(nestedRunOnResultValue)) {
                        actionItem.AddAction(nestedActionItem);
                    } else {
                        actionItem.AddOnResultAction(nestedRunOnResultValue, nestedActionItem);
                    }
                }
            }

            // Only endpoint-backed actions register an ActionItem. System and host capability
            // actions leave id empty and skip this block.
            if (!string.IsNullOrEmpty(id)) {
                // viewId may be empty or unknown, in which case paramSet is null and the
                // parameters stay null.
                Parameters paramSet = m_Converter.XmlParameterSet.GetParameterSet(viewId);
                ActionItem act = new ActionItem {
                    value = id,
                    defaultValue = defaultValue
                };
                // The button source decides the endpoint parameters. NONE adds none.
                // GLOBAL_DEFINITION passes the action element, the set's endpoint parameters, the
                // IE flag and the current table root to AppendDirtyGroupToParams. LOCAL and
                // LAYOUT_MESSAGE use the set's endpoint parameters as they are.
                switch (source) {
                    case ENUMS.BUTTON_ACTION_SOURCE.NONE:
                        break;
                    case ENUMS.BUTTON_ACTION_SOURCE.GLOBAL_DEFINITION:
                        act.parameters = AppendDirtyGroupToParams(action, paramSet?.EndpointParameters, isIndexedEndpointAction, m_Converter.XmlControlParser.XmlTable.RootTableItem);
                        break;
                    case ENUMS.BUTTON_ACTION_SOURCE.LOCAL:
                    case ENUMS.BUTTON_ACTION_SOURCE.LAYOUT_MESSAGE:
                        act.parameters = paramSet?.EndpointParameters;
                        break;
                }
                // Registered under the same key as actionParams.id in the endpoint branches.
                m_Converter.AddActionItem(actionId + ACTION_POSTFIX + conditionId + "_" + innerConditionId, act);
            }

            return actionItem;
        }

        /// <summary>
        /// With one Actions element, it is invalid only if RunOnResult is present but empty. With
        /// several, each must have a non-empty, distinct RunOnResult. The loop stops at the first
        /// missing or empty one, and duplicates collapse in the set, so the counts then differ. For
        /// example, "ok", "ok", "cancel" gives 2 != 3, so the result is false. An empty list is
        /// valid.
        /// </summary>
        private static bool ValidateActionsElements(List<XElement> ActionsElements) {
            bool isValid = true;
            if (ActionsElements.Count == 1) {
                XAttribute runOnResultAttribute = ActionsElements[0].Attribute("RunOnResult");
                if (runOnResultAttribute != null && string.IsNullOrEmpty(runOnResultAttribute.Value)) {
                    isValid = false;
                }
            } else if (ActionsElements.Count > 1) {
                HashSet<string> valuesOnResult = new HashSet<string>();
                foreach (XElement actionsElement in ActionsElements) {
                    XAttribute runOnResultAttribute = actionsElement.Attribute("RunOnResult");
                    if (runOnResultAttribute == null) {
                        break;
                    }
                    if (string.IsNullOrEmpty(runOnResultAttribute.Value)) {
                        break;
                    }
                    valuesOnResult.Add(runOnResultAttribute.Value);
                }

                if (ActionsElements.Count != valuesOnResult.Count) {
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// This method parses the registering action
        /// </summary>
        /// <param name="value">The attribute value with register action</param>
        /// <returns>The JsonComponents.ActionItem</returns>
        internal static JsonComponents.ActionItem ParseRegisterAction(XAttribute value) {
            // A register action must be exactly "E", the separator and an endpoint name. A
            // parameter set part or any other prefix is rejected.
            string[] parts = value.Value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);
            if (parts.Length != 2) {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttribute("Invalid endpoint format: " + value.Value, value));
            }
            if (parts[0] != "E") {
                throw ExceptionSupport.CreateLocatedException(logger,
                   ExceptionSupport.GetErrMessageFromAttribute("Unsupported source type " + parts[0], value));
            }

            JsonComponents.ActionItem action = new JsonComponents.ActionItem {
                value = parts[1]
            };

            return action;
        }

        /// <summary>
        /// Method joins the parsed view parameters of the parameter set
        /// </summary>
        /// <param name="parameterSet">Parameter set element</param>
        /// <param name="elementName">Name of the parameter elements</param>
        /// <returns>Function returns the parsed parameters separated by the action parameter separator</returns>
        internal static string ParseViewParameters(XElement parameterSet, string elementName) {
            // Returns null when there is no parameter set element, and an empty string when it has
            // no matching children. A ViewParameterException is rethrown located at the parameter
            // set element.
            string ret = null;
            if (parameterSet != null) {
                StringBuilder builder = new StringBuilder();
                IEnumerable<XElement> parameterElements = parameterSet.Elements(elementName);
                int index = 0;
                // The count is taken before the loop so the separator can be left off after the
                // last item. For example, two parameters give "p1†p2".
                int count = parameterElements.Count();
                foreach (XElement parameterElement in parameterElements) {
                    string name = parameterElement.Attribute("Name").Value;
                    string type = parameterElement.Attribute("Type").Value;
                    string value = parameterElement.Attribute("Value").Value;
                    try {
                        // Each parameter is parsed from its Name, Type and Value attributes by
                        // ViewParameterParser, which validates the value against its type.
                        builder.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}",
                            ViewParameterParser.Parse(name, type, value),
                            ++index != count ? ACTION_PARAMETER_SEPARATOR : string.Empty);
                    } catch (ViewParameterException e) {
                        throw ExceptionSupport.CreateLocatedException(logger,
                            ExceptionSupport.GetErrMessageFromElement(e.Message, parameterSet), e);
                    }
                }
                ret = builder.ToString();
            }

            return ret;
        }

        /// <summary>
        /// Builds an endpoint or view model item. An unknown or empty parameter set id leaves the
        /// parameters null. isCondition switches the item type from control to condition.
        /// </summary>
        internal BRARAREL.GVConverter.JsonComponents.ModelItem CreateEndpointModelItem(string source, string val, string parameterSet, string dirtyGroup = null, bool isCondition = false) {
            var parameters = m_Converter.XmlParameterSet.GetParameterSet(parameterSet);
            var item = new BRARAREL.GVConverter.JsonComponents.ModelItem(m_Converter) {
                type = isCondition ? CONDITION : CONTROL,
                source = source,
                group = dirtyGroup,
                value = val,
                parameters = parameters?.EndpointParameters
            };

            return item;
        }

        /// <summary>
        /// Checks the identifier syntax of the name, takes the optional third part as the parameter
        /// set id, and records the original prefix (E, IE or V) on the item.
        /// </summary>
        private BRARAREL.GVConverter.JsonComponents.ModelItem CreateEndpointModelItem(string source, string[] valueParts, string dirtyGroup, bool isCondition) {
            CheckIdentSyntax(valueParts[1]);

            var item = CreateEndpointModelItem(source, valueParts[1], valueParts.Length == 3 ? valueParts[2] : String.Empty, dirtyGroup, isCondition);
            item.Prefix = valueParts[0];

            return item;
        }

        /// <summary>
        /// Parses the binding's value as a model item, then converts DefaultValue according to
        /// Type. The two attributes must be given together or both left out.
        /// </summary>
        internal JsonComponents.ModelItem ParseBindingModelItem(XmlComponents.BindingData bindingData, string dirtyGroup = null, bool isCondition = false, bool isIndexedEnpointSupported = true) {
            JsonComponents.ModelItem item = ParseModelItem(bindingData.Value, dirtyGroup, isCondition, isIndexedEnpointSupported);

            string defaultValue = bindingData.DefaultValue;
            string type = bindingData.Type;
            // Rejects a binding that has only one of DefaultValue and Type.
            if (defaultValue != null && type == null || defaultValue == null && type != null) {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Both DefaultValue and Type should be defined!");
            }
            if (defaultValue != null && type != null) {
                switch (type) {
                    case BOOLEAN_TYPE:
                        if (bool.TryParse(defaultValue, out bool resBol)) {
                            // If the binding resolved to no item (for example an S value other
                            // than ROW_INDEX), the parsed default is checked but not stored, and
                            // null is returned.
                            if (item != null) {item.defaultValue = resBol;}
                        } else {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute(
                                    "Could not parse boolean value " + defaultValue + ".", bindingData.DefaultValueAttribute));
                        }
                        break;
                    case NUMBER_TYPE:
                        // Integers are tried first, so "10" becomes a long. "2.5" fails as a long
                        // and becomes a double. Parsing is culture-invariant, so the decimal
                        // separator is always '.'.
                        if (long.TryParse(defaultValue, NumberStyles.Float, CultureInfo.InvariantCulture, out long resLon)) {
                            if (item != null) {item.defaultValue = resLon;}
                        } else if (double.TryParse(defaultValue, NumberStyles.Float, CultureInfo.InvariantCulture, out double resDob)) {
                            if (item != null) {item.defaultValue = resDob;}
                        } else {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute(
                                    "Could not parse number value " + defaultValue + ".", bindingData.DefaultValueAttribute));
                        }
                        break;
                    case STRING_TYPE:
                        if (item != null) {item.defaultValue = defaultValue;}
                        break;
                    default:
                        // Any Type other than boolean, number or string is rejected, even when
                        // DefaultValue is valid.
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Unsupportd type " + type + "!");
                }
            }

            return item;
        }

        internal virtual BRARAREL.GVConverter.JsonComponents.ModelItem ParseModelItem(string value, string dirtyGroup = null, bool isCondition = false, bool isIndexedEnpointSupported = true) {
            BRARAREL.GVConverter.JsonComponents.ModelItem item = null;
            // Split cannot handle null, so null is rejected with an explicit message first.
            if (value == null) {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Value added to parsed model item can not be null!");
            }
            var valueParts = value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);

            // Returns null for prefixes without a case here, and for S names other than ROW_INDEX.
            // AddIsSupportedCondition relies on that null to treat the text as an expression.
            switch (valueParts[0]) {
                case "E":
                case "IE":
                    if (String.IsNullOrEmpty(valueParts[1])) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Name of endpoint can not be null or empty!");
                    }
                    // IE is refused where the caller says no indexed component (Table or
                    // IndexedGroup) encloses the value.
                    if (valueParts[0].Equals("IE", StringComparison.Ordinal) && !isIndexedEnpointSupported) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "IE scope must be used within indexed component (Table or IndexedGroup)");
                    }

                    item = CreateEndpointModelItem("endpoint", valueParts, dirtyGroup, isCondition);
                    break;

                case "V":
                    if (String.IsNullOrEmpty(valueParts[1])) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Name of view parameter can not be null or empty!");
                    }

                    item = CreateEndpointModelItem("view", valueParts, dirtyGroup, isCondition);
                    break;

                case "S":
                    if (String.IsNullOrEmpty(valueParts[1])) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Name of system property can not be null or empty!");
                    }

                    // ROW_INDEX is the only system property that becomes a model item. Its source
                    // is "index" and it carries no value.
                    if (valueParts[1] == "ROW_INDEX") {
                        item = new BRARAREL.GVConverter.JsonComponents.ModelItem(m_Converter) {

                            type = CONTROL,
                            source = INDEX
                        };
                        item.Prefix = valueParts[0];
                    }

                    break;

                case "B":
                    if (String.IsNullOrEmpty(valueParts[1])) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Name of binding can not be null or empty!");
                    }

                    // The binding name must be a valid identifier before it is looked up.
                    CheckIdentSyntax(valueParts[1]);

                    var bindingData = m_Converter.XmlBinding.GetBinding(valueParts[1]);
                    if (bindingData == null) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Undefined binding reference " + valueParts[1]);
                    }

                    // Parses the binding's value through ParseModelItem again, so a binding that
                    // refers to another binding resolves step by step. The caller's dirty group
                    // and flags are passed through unchanged.
                    item = ParseBindingModelItem(bindingData, dirtyGroup, isCondition, isIndexedEnpointSupported);
                    // A binding whose value gives no model item is rejected here, although
                    // ParseBindingModelItem itself can return null.
                    if (item == null) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Const value can't be used in binding!");
                    }

                    break;
            }

            return item;
        }

        internal BRARAREL.GVConverter.JsonComponents.ModelItem ParseConstModelItem(object value) {

            // Wraps a literal value in a control model item whose source is "const".
            return new BRARAREL.GVConverter.JsonComponents.ModelItem(m_Converter) {
                type = CONTROL,
                source = "const",
                value = value
            };
        }

        private static BRARAREL.GVConverter.JsonComponents.EndpointParamItem CreateEndpointParamItem(string source, string value, string backend, string parameterSet, GVConvertParser converter) {
            // Without a converter, parameter sets cannot be resolved, so a non-empty parameter set
            // id is an error. An empty or null one is allowed.
            if (converter == null && parameterSet != null && parameterSet.Length > 0) {
                throw ExceptionSupport.CreateUnlocatedException(logger, "It is not possible to use ParameterSet at this point.");
            }

            // The name must pass identifier syntax. Parameters stay null when there is no
            // converter or the set is unknown.
            EndpointParamItem item = new BRARAREL.GVConverter.JsonComponents.EndpointParamItem {
                source = source,
                value = CheckIdentSyntax(value),
                backend = backend,
                parameters = converter?.XmlParameterSet.GetParameterSet(parameterSet)?.EndpointParameters
            };

            return item;
        }
        private static BRARAREL.GVConverter.JsonComponents.HostCapabilityParamItem CreateHCParamItem(string source, string value, string backend) {
            // The backend name becomes the item's name, and the source name is checked as an
            // identifier.
            HostCapabilityParamItem item = new BRARAREL.GVConverter.JsonComponents.HostCapabilityParamItem {
                source = source,
                name = backend,
                value = CheckIdentSyntax(value)
            };

            return item;
        }

        private static BRARAREL.GVConverter.JsonComponents.EndpointParamItem CreateSelectedRowsEndpointParamItem(string value, string componentId, string backend) {
            // Selected rows always come from the "system" source and carry the id of the table
            // they read from as componentId.
            EndpointParamItem item = new BRARAREL.GVConverter.JsonComponents.EndpointParamItem {
                source = "system",
                value = CheckIdentSyntax(value),
                backend = backend,
                componentId = componentId
            };

            return item;
        }

        /// <summary>
        /// Method parses attribute value
        /// </summary>
        /// <param name="valueAttribute">Attribute object</param>
        /// <param name="backend">Attribute type - parameterss, endpoint</param>
        /// <returns>Fucntion returns parsed JsonComponents.EndpointParamItem object</returns>
        internal static BRARAREL.GVConverter.JsonComponents.EndpointParamItem ParseParamItem(XAttribute valueAttribute, string backend, bool fromParameterSet = false, GVConvertParser converter = null) {
            // Passes the attribute's text together with the attribute itself, so errors can be
            // located at it.
            return ParseParamItemFromString((string)valueAttribute, backend, valueAttribute, fromParameterSet, converter);
        }

        internal static BRARAREL.GVConverter.JsonComponents.HostCapabilityParamItem ParseHCParamItem(string value, string backend, XAttribute valueAttribute) {
           
            return ParseHCParamItemFromString(value, backend, valueAttribute);
        }


        /// <summary>
        /// A single part is taken as a literal value with no source set. With a prefix, V and W map
        /// to the view source and E to the endpoint source. Any other prefix, including S and B, is
        /// rejected. For example, "E" separator "path" gives an endpoint item named by backend with
        /// value "path".
        /// </summary>
        private static BRARAREL.GVConverter.JsonComponents.HostCapabilityParamItem ParseHCParamItemFromString(string value, string backend, XAttribute valueAttribute) {
            HostCapabilityParamItem item = null;
            string[] parts = value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);
            if (parts.Length == 1) {
                item = new BRARAREL.GVConverter.JsonComponents.HostCapabilityParamItem {
                    value = parts[0],
                    name = backend
                };
                     
            }
            // with specified attribute type
            else {
                switch (parts[0]) {
                    case "V":
                    case "W":
                        item = CreateHCParamItem("view", parts[1], backend);
                        break;
                    case "E":
                        item = CreateHCParamItem("endpoint", parts[1], backend);
                        break;

                    default:
                        throw ExceptionSupport.CreateLocatedException(logger,
                            ExceptionSupport.GetErrMessageFromAttribute("This binding source is not supported here!", valueAttribute));
                };
            }

            return item;
        }


        private static BRARAREL.GVConverter.JsonComponents.EndpointParamItem ParseParamItemFromString(string value, string backend, XAttribute valueAttribute, bool fromParameterSet = false, GVConvertParser converter = null) {

            EndpointParamItem item = null;
            string[] parts = value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);
            // A value without a prefix is a constant and is not checked against the identifier
            // syntax.
            if (parts.Length == 1) {
                item = new BRARAREL.GVConverter.JsonComponents.EndpointParamItem {
                    source = "const",
                    value = parts[0],
                    backend = backend
                };
            }
            // with specified attribute type
            else {
                switch (parts[0]) {
                    case "V":
                    case "W":
                        // View parameters never use a parameter set or the converter.
                        item = CreateEndpointParamItem("view", parts[1], backend, string.Empty, null);
                        break;
                    case "E":
                        // An optional third part selects a parameter set. CreateEndpointParamItem
                        // throws if one is given while converter is null.
                        item = CreateEndpointParamItem("endpoint", parts[1], backend, parts.Length == 3 ? parts[2] : string.Empty, converter);
                        break;

                    case "S":
                        // System properties are allowed only inside parameter sets and only for
                        // names in systemProperties. Everything else under S is rejected.
                        if (systemProperties.Contains(parts[1]) && fromParameterSet) {
                            if (parts[1] == SELECTED_ROWS) {
                                // SELECTED_ROWS must name its table in the third part. That id
                                // becomes componentId.
                                if (parts.Length != 3) {
                                    throw ExceptionSupport.CreateLocatedException(logger,
                                                ExceptionSupport.GetErrMessageFromAttribute("SELECTED_ROWS should use table id.", valueAttribute));
                                }
                                item = CreateSelectedRowsEndpointParamItem(parts[1], parts[2], backend);
                            } else {
                                // TREE_ITEM_ID is the other allowed name, and it becomes a plain
                                // system item.
                                item = CreateEndpointParamItem("system", parts[1], backend, string.Empty, null);
                            }
                        } else {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute("Unsupported system property.", valueAttribute));
                        }
                        break;

                    case "B":
                        // Bindings need the converter to be resolved, and are allowed only for an
                        // attribute named RowIndex.
                        if (converter == null) {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute("It is not possible to use Binding at this point.", valueAttribute));
                        } else if (valueAttribute.Name == "RowIndex") {
                            if (parts[1] == null || parts[1].Length == 0) {
                                throw ExceptionSupport.CreateLocatedException(
                                    logger,
                                    ExceptionSupport.GetErrMessageFromAttribute(
                                        "Name of binding can not be null or empty!",
                                        valueAttribute));
                            }

                            CheckIdentSyntax(parts[1]);

                            // Lookup happens only after the name passes identifier syntax.
                            BindingData bindingData = converter.XmlBinding.GetBinding(parts[1]);
                            if (bindingData == null) {
                                throw ExceptionSupport.CreateLocatedException(
                                    logger,
                                    ExceptionSupport.GetErrMessageFromAttribute(
                                        "Undefined binding reference " + parts[1],
                                        valueAttribute));
                            }

                            // The binding's value is parsed again with fromParameterSet false, so
                            // a binding that points to a system property is rejected there.
                            item = ParseBindingParamItem(bindingData, backend, valueAttribute, converter);
                        } else {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute($"It is not possible to use Binding for '{valueAttribute.Name}' attribute.", valueAttribute));
                        }
                        break;

                    default:
                        throw ExceptionSupport.CreateLocatedException(logger,
                            ExceptionSupport.GetErrMessageFromAttribute("This binding source is not supported here!", valueAttribute));
                };
            }

            return item;
        }

        private static BRARAREL.GVConverter.JsonComponents.EndpointParamItem ParseBindingParamItem(XmlComponents.BindingData bindingData, string backend, XAttribute valueAttribute, GVConvertParser converter) {
            // Reuses the string parser on the binding's value. Every branch there either throws or
            // returns an item, so item is not null below.
            EndpointParamItem item = ParseParamItemFromString(bindingData.Value, backend, valueAttribute, false, converter);

            string defaultValue = bindingData.DefaultValue;
            string type = bindingData.Type;
            // DefaultValue and Type must both be present or both absent, as in
            // ParseBindingModelItem. Failures here are unlocated.
            if (defaultValue != null && type == null || defaultValue == null && type != null) {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Both DefaultValue and Type should be defined!");
            }
            if (type != null) {
                switch (type) {
                    case BOOLEAN_TYPE:
                        if (bool.TryParse(defaultValue, out bool resBol)) {
                            item.defaultValue = resBol;
                        } else {
                            throw ExceptionSupport.CreateUnlocatedException(logger, "Could not parse boolean value '" + defaultValue + "'.");
                        }
                        break;
                    case NUMBER_TYPE:
                        // Same order as for model items: "10" becomes a long, and "2.5" becomes a
                        // double.
                        if (long.TryParse(defaultValue, NumberStyles.Float, CultureInfo.InvariantCulture, out long resLon)) {
                            item.defaultValue = resLon;
                        } else if (double.TryParse(defaultValue, NumberStyles.Float, CultureInfo.InvariantCulture, out double resDob)) {
                            item.defaultValue = resDob;
                        } else {
                            throw ExceptionSupport.CreateUnlocatedException(logger, "Could not parse number value '" + defaultValue + "'.");
                        }
                        break;
                    case STRING_TYPE:
                        item.defaultValue = defaultValue;
                        break;
                    default:
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Unsupported type '" + type + "'!");
                }
            }

            return item;
        }

        /// <summary>
        /// Method parses the entered value
        /// </summary>
        /// <param name="value">Value which can be processed in case that value contains binded variable.</param>
        /// <returns>Function returns parsed entered value. e.q. value="${VIEW_TYPE}.LayoutSequence.DstLayCap.PresetSource"</returns>
        internal string GetValue(string value) {
            string ret = null;
            string[] parts;
            if (value != null) {
                // Null is rejected before splitting. The rest of the method assumes at least one
                // part exists.
                parts = value.Split(SEPARATOR.ToArray(), StringSplitOptions.None);
            } else {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Binded value can not be null.");
            }


            string firstPart = parts[0];

            // For endpoint and view values, only the validated name is returned. The prefix and
            // any parameter set part are dropped.
            if (firstPart == "E" || firstPart == "V") {
                if (String.IsNullOrWhiteSpace(parts[1])) {
                    throw ExceptionSupport.CreateUnlocatedException(logger, "Name of binding can not be null or empty!");
                }

                ret = CheckIdentSyntax(parts[1]);
            } else {
                // Any other text has its dots replaced with underscores before the view type is
                // inserted. For example, "${VIEW_TYPE}.Layout.Src" with ViewType "Main" becomes
                // "Main_Layout_Src". Dots inside the view type itself are kept because the view
                // type is inserted afterwards.
                ret = ReplaceVariables(value.Replace(".", "_"));
            }

            return ret;
        }

        /// <summary>
        /// Only the ${VIEW_TYPE} placeholder is substituted, with every occurrence replaced. Null
        /// and text without the placeholder are returned unchanged.
        /// </summary>
        internal string ReplaceVariables(string value) {
            string ret = value;
            if (value != null && value.IndexOf(VIEW_TYPE_STR, StringComparison.InvariantCulture) != -1) {
                ret = value.Replace(VIEW_TYPE_STR, m_Converter.ViewType);
            }
            return ret;
        }

        /// <summary>
        /// Returns the identifier unchanged so callers can validate and assign in one expression.
        /// The error is located when an attribute is given and unlocated otherwise.
        /// </summary>
        internal static string CheckIdentSyntax(string identifier, XAttribute attribute = null) {
            bool ok = identifierRx.IsMatch(identifier);
            if (!ok) {
                string error = "Incorrect syntax of identifier";

                if (attribute != null) {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(error, attribute));
                } else {
                    throw ExceptionSupport.CreateUnlocatedException(logger, error);
                }
            }

            return identifier;
        }

        /// <summary>
        /// Parses the IsSupported attribute as a condition, with IE not allowed. It inserts the
        /// condition into the model tree and makes it the current model item. Returns true only
        /// when the attribute exists, and the caller must pass that result to
        /// EndIsSupportedCondition.
        /// </summary>
        internal bool AddIsSupportedCondition(XElement element) {
            bool retValue = false;
            XAttribute attr = element.Attribute("IsSupported");
            try {
                if (attr != null) {
                    var item = ParseModelItem(attr.Value, null, true, false);
                    // Text that is not a recognised prefixed value is treated as an expression,
                    // keyed by the converter's hash of the attribute text.
                    if (item == null) {
                        item = new BRARAREL.GVConverter.JsonComponents.ModelItem(m_Converter) {
                            type = CONDITION,
                            source = EXPRESSION,
                            value = m_Converter.GetHash(attr.Value)
                        };
                    }

                    // The condition key is derived from the item's value, so two elements with the
                    // same IsSupported text share one condition node.
                    string conditionName = item.value + "_IsSupported";

                    BRARAREL.GVConverter.JsonComponents.ModelItem modelItem = null;
                    // With no current item, the condition goes under the JSON root; otherwise it
                    // nests under the current condition. A new item gets the next condition id
                    // only when it is first added.
                    if (m_Converter.ModelItems.CurrentModelItem == null) {
                        modelItem = m_Converter.JsonRoot.GetModelItem(conditionName);
                        if (modelItem == null) {
                            m_Converter.JsonRoot.AddModelItem(conditionName, item);
                            item.ConditionId = m_Converter.ModelItems.GetNextConditionId();
                        }
                    } else {
                        modelItem = m_Converter.ModelItems.CurrentModelItem.GetModelItem(conditionName);
                        if (modelItem == null) {
                            m_Converter.ModelItems.CurrentModelItem.AddModelItem(conditionName, item);
                            item.ConditionId = m_Converter.ModelItems.GetNextConditionId();
                        }
                    }

                    // Descends into the condition: the existing node if one was found, otherwise
                    // the new item.
                    m_Converter.ModelItems.CurrentModelItem = modelItem == null ? item : modelItem;

                    retValue = true;

                    // For expressions, the hash placeholder is replaced by the serialized
                    // expression tree after the key has been computed, so the key stays the hash.
                    if (item.source.Equals(EXPRESSION, StringComparison.Ordinal)) {
                        IExprElement exprItem = Expressions.Parser.ParseExpression(attr, m_Converter, Expressions.Parser.ExpressionType.IS_SUPPORTED);
                        item.value = Expressions.JsonSerializer.Serialize(exprItem);
                    }
                }
            } catch (Common.ZalbeLorLocatedException) {
                throw;
            } catch (Common.ZalbeLorUnlocatedException e) {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.CleanMessage, attr), e);
            } catch (Exception e) {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(e.Message, attr), e);
            }

            return retValue;
        }

        /// <summary>
        /// Undoes one AddIsSupportedCondition by moving the current model item back to its parent.
        /// A false argument does nothing, which matches an element without IsSupported.
        /// </summary>
        internal void EndIsSupportedCondition(bool isSupported) {
            if (isSupported) {
                if (m_Converter.ModelItems.CurrentModelItem != null) {
                    m_Converter.ModelItems.CurrentModelItem = m_Converter.ModelItems.CurrentModelItem.Parent;
                } else {
                    throw ExceptionSupport.CreateUnlocatedException(logger, "unsolicited end of IsSupported condition");
                }
            }
        }


        /// <summary>
        /// Records each endpoint name under its prefix and throws when the name was already seen
        /// under the other prefix. For example, "status" used first with E and then with IE throws.
        /// Other prefixes and non-string values are ignored.
        /// </summary>
        internal void CheckEndpointUniqueUsage(string prefix, object value) {
            if (prefix != null && value != null && value is string name) {
                if (prefix.Equals("E", StringComparison.Ordinal)) {
                    if (m_indexedEndpoints.Contains(name)) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, $"Endpoint {value} is used as E and IE");
                    }
                    m_endpoints.Add(name);
                } else if (prefix.Equals("IE", StringComparison.Ordinal)) {
                    if (m_endpoints.Contains(name)) {
                        throw ExceptionSupport.CreateUnlocatedException(logger, $"Endpoint {value} is used as E and IE");
                    }
                    m_indexedEndpoints.Add(name);
                }
            }
        }

        /// <summary>
        /// Endpoint-sourced values are recorded as plain E usage, so they conflict with any earlier
        /// IE use of the same name.
        /// </summary>
        internal void CheckIndexUniqueUsage(string source, string value) {
            if (source != null && source.Equals("endpoint", StringComparison.Ordinal) && value != null) {
                CheckEndpointUniqueUsage("E", value);
            }
        }

        #endregion

    }
}
