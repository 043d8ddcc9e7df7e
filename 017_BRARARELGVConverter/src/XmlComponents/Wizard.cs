/*
 * Converts a wizard XML definition into the converter's JSON wizard model. ParseWizardRoot drives
 * the whole pass: it reads the header, parameter sets and bindings through the shared converter,
 * then the wizard's attributes, buttons and node tree, and finally validates every recorded
 * transition target. Button parsing fills a set of available button IDs that node parsing checks
 * against, so buttons must be parsed first. While a node or transition is being built, it is held
 * in fields so that AddModelItem and AddActionItem attach items to whatever is being built at that
 * moment. Transition targets are collected during the pass and checked only at the end, so a node
 * may be referenced before it is declared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.Expressions;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Button;
using BRARAREL.GVConverter.JsonComponents.Wizard;
using BRARAREL.Common.Logging;
using Action = BRARAREL.GVConverter.JsonComponents.Action;

namespace BRARAREL.GVConverter.XmlComponents
{
    internal class Wizard
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Wizard));

        private readonly GVConvertParser m_Converter;
        /// <summary>
        /// Node currently being built; it is set by node and sequence parsing and is not cleared
        /// afterwards, so it keeps pointing at the last node parsed.
        /// </summary>
        private Node m_currentWizardNode = null;
        /// <summary>
        /// Set from the WizardType attribute in ParseWizardRoot; ParseTransition reads it to decide
        /// whether a W::FINISH target marks its node as a finish node.
        /// </summary>
        private ENUMS.WIZARD_TYPE m_wizardType;

        private const string WIZARD_PREFIX = "W::";
        private const string CONTINUE_TARGET = "W::CONTINUE";
        private const string GO_BACK_TARGET = "W::GO_BACK";
        private const string FINISH_TARGET = "W::FINISH";
        /// <summary>
        /// Targets that need no matching node; CheckTargets accepts them without looking up a node
        /// ID.
        /// </summary>
        private static readonly HashSet<string> s_specialTargets = new HashSet<string> { "W::GO_BACK", "W::FINISH", "W::CONTINUE" };
        /// <summary>
        /// Maps every node ID to its scope: null for top-level nodes, the enclosing sequence ID for
        /// nodes inside a sequence, and SEQUENCE_NODE_IDENT for sequence nodes themselves. AddNode
        /// uses it for uniqueness and CheckTargets uses it for scope checks.
        /// </summary>
        private readonly Dictionary<string, string> m_nodeIds = new Dictionary<string, string>();
        /// <summary>
        /// Each TargetNode attribute paired with the scope of the transition that used it;
        /// ParseTransition queues these and CheckTargets validates them once all nodes are known.
        /// </summary>
        private readonly List<KeyValuePair<XAttribute, string>> m_targetNodeIds = new List<KeyValuePair<XAttribute, string>>();
        /// <summary>
        /// Button IDs that nodes may use: it starts with the five default IDs, gains each declared
        /// custom button and loses each default button declared hidden.
        /// </summary>
        private readonly HashSet<string> m_availableButtonIds = new HashSet<string> { "W::FINISH_BUTTON", "W::HELP_BUTTON", "W::BACK_BUTTON", "W::NEXT_BUTTON", "W::CANCEL_BUTTON" };
        /// <summary>
        /// Scope marker stored in m_nodeIds for sequence nodes, which keeps them apart from nodes
        /// inside a sequence and from top-level nodes.
        /// </summary>
        private const string SEQUENCE_NODE_IDENT = "_SEQUENCE_NODE_";
        private const string ALWAYS_FINISH_TYPE = "AlwaysFinish";
        private const string LAST_STEP_FINISH_TYPE = "LastStepFinish";
        private const string FINISH_BUTTON = "W::FINISH_BUTTON";
        private const string HELP_BUTTON = "W::HELP_BUTTON";
        private const string BACK_BUTTON = "W::BACK_BUTTON";
        private const string NEXT_BUTTON = "W::NEXT_BUTTON";
        private const string CANCEL_BUTTON = "W::CANCEL_BUTTON";
        /// <summary>
        /// Transition being parsed; while it is set, AddModelItem routes items here instead of to
        /// the current node.
        /// </summary>
        private Transition m_currentTransitionItem = null;

        internal Wizard(GVConvertParser converter)
        {
            m_Converter = converter;
        }

        internal void ParseWizardRoot(XElement root)
        {
            m_Converter.ParseHeader(root.Element("Header"), "GeneratedWizard", false);
            m_Converter.XmlParameterSet.ParseParameterSets(root);
            m_Converter.XmlBinding.ParseBindings(root, false);

            XElement wizardElem = root.Element("Wizard");
            string maxHeight = (string)wizardElem.Attribute("MaxHeight");
            string maxWidth = (string)wizardElem.Attribute("MaxWidth");
            string wizardType = (string)wizardElem.Attribute("WizardType");
            // Only the two known type strings are accepted, and any other or missing value throws,
            // so m_wizardType is set before any transition is parsed.
            switch (wizardType)
            {
                case ALWAYS_FINISH_TYPE:
                    m_wizardType = ENUMS.WIZARD_TYPE.ALWAYS_FINISH;
                    break;
                case LAST_STEP_FINISH_TYPE:
                    m_wizardType = ENUMS.WIZARD_TYPE.LAST_STEP_FINISH;
                    break;
                default:
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Unknown wizard type: " + wizardType, wizardElem));
            }

            // The wizard definition must exist before buttons and nodes are parsed, because both
            // add to it.
            m_Converter.JsonRoot.wizard = new WizardDefinition
            {
                maxHeight = maxHeight,
                maxWidth = maxWidth,
                wizardType = wizardType
            };
            m_Converter.ParseViewHeader(wizardElem);
            // Buttons come first: they fill m_availableButtonIds, which node parsing checks every
            // button reference against.
            ParseWizardButtons(wizardElem.Element("Buttons"));
            ParseWizardNodes(wizardElem.Element("Nodes"));
            // Runs last so that transitions can target nodes declared later in the document.
            CheckTargets();
        }

        private void ParseWizardButtons(XElement buttons)
        {
            // Without a Buttons element, only the five default button IDs are available to nodes.
            if (buttons == null)
            {
                return;
            }
            HashSet<string> usedButtonIds = new HashSet<string>();
            foreach (XElement button in buttons.Elements())
            {
                XAttribute idAttr = button.Attribute("ID");
                string id = (string)idAttr;
                // IDs must be unique across both the default and the custom buttons in this
                // element.
                if (usedButtonIds.Contains(id))
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Multiple occurrence of button ID", idAttr));
                }
                usedButtonIds.Add(id);
                switch (button.Name.LocalName)
                {
                    case "CustomButton":
                        // The config item ID is derived from the button ID, e.g. button MyButton
                        // gets config MyButtonConfig.
                        string configId = id + "Config";
                        XElement configElem = button.Element("Config");
                        ButtonConfig config = new ButtonConfig
                        {
                            buttonText = m_Converter.Parser.ReplaceVariables((string)configElem.Attribute("ButtonText")),
                            icon = (string)configElem.Attribute("Icon"),
                            defaultAction = (bool?)configElem.Attribute("DefaultAction"),
                            immediateCommitArrowFlag = (bool?)configElem.Attribute("ImmediateCommitArrowFlag"),
                            tabOrder = (int?)configElem.Attribute("TabOrder"),
                            buttonType = (string)configElem.Attribute("ButtonType"),
                            maxWidth = (string)configElem.Attribute("MaxWidth"),
                        };
                        m_Converter.JsonRoot.AddConfigItem(configId, config);
                        m_Converter.JsonRoot.wizard.AddCustomButton(new WizardButton
                        {
                            id = id,
                            config = configId
                        });
                        // Registers the custom ID so that node buttons and transitions may refer
                        // to it.
                        m_availableButtonIds.Add(id);
                        // continue skips the IsVisible handling below, which applies only to
                        // default buttons.
                        continue;
                    case "DefaultButton":
                        break;
                    default:
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Unexpected button type", button));
                }
                XAttribute visibleAttr = button.Attribute("IsVisible");
                // IsVisible is required for default buttons, because the explicit bool conversion
                // throws when the attribute is missing.
                bool visible = (bool)visibleAttr;
                // Any default button may be listed as visible, but only the finish and help
                // buttons may be hidden; e.g. IsVisible false on W::NEXT_BUTTON throws below.
                if (visible == true || String.Equals(id, FINISH_BUTTON, StringComparison.Ordinal) || String.Equals(id, HELP_BUTTON, StringComparison.Ordinal))
                {
                    m_Converter.JsonRoot.wizard.AddDefaultButton(id, new WizardButton
                    {
                        isVisible = visible
                    });
                    // A hidden button leaves the available set, so any node that later references
                    // it fails in ParseNodeButtons or ParseNodeTransitions.
                    if (visible == false)
                    {
                        m_availableButtonIds.Remove(id);
                    }
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("This default button cannot be hidden", visibleAttr));
                }
            }
        }

        private void ParseWizardNodes(XElement nodes, string sequenceId = null)
        {
            // A null sequenceId means the top-level Nodes element, and only that element is read
            // for InitialNode.
            if (sequenceId == null)
            {
                m_Converter.JsonRoot.wizard.initialNode = (string)nodes.Attribute("InitialNode");
            }
            foreach (XElement node in nodes.Elements())
            {
                switch (node.Name.LocalName)
                {
                    case "Node":
                        ParseWizardNode(node, sequenceId);
                        break;
                    case "Sequence":
                        // Sequence elements are parsed without the enclosing sequence ID, so at
                        // any depth they are registered with the sequence marker as their scope.
                        ParseWizardSequence(node);
                        break;
                    default:
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Unexpected node type", node));
                }
            }
        }

        private void ParseWizardSequence(XElement node)
        {
            XAttribute idAttr = node.Attribute("ID");
            string id = (string)idAttr;
            Node jsonNode = new Node
            {
                type = "SEQUENCE"
            };
            // Set before the index and transitions are parsed, so any model or action items
            // created along the way attach to this sequence node.
            m_currentWizardNode = jsonNode;

            // Registered with the marker scope rather than an enclosing sequence, and CheckTargets
            // lets a node with that scope be targeted from anywhere.
            AddNode(id, jsonNode, SEQUENCE_NODE_IDENT, idAttr);
            XAttribute sequenceIndexAttr = node.Attribute("SequenceIndex");
            jsonNode.sequenceIndex = m_Converter.Parser.ParseModelItem((string)sequenceIndexAttr, null, false, true);

            XElement transitions = node.Element("IterationStep").Element("Transitions");
            // Iteration transitions get this sequence's own ID as scope, so W::CONTINUE is allowed
            // and they may target nodes inside this sequence.
            jsonNode.iterationTransitions = ParseSequenceTransitions(transitions, id);

            transitions = node.Element("SequenceEnd").Element("Transitions");
            // End transitions are parsed with no scope, so W::CONTINUE throws and targets inside
            // any sequence fail CheckTargets.
            jsonNode.endTransitions = ParseSequenceTransitions(transitions, null);

            XElement inner = node.Element("Nodes");
            // Child nodes are parsed after this sequence's transitions and receive this sequence
            // ID as their scope.
            ParseWizardNodes(inner, id);
        }

        private void ParseWizardNode(XElement node, string sequenceId)
        {
            XAttribute idAttr = node.Attribute("ID");
            string id = (string)idAttr;

            string viewId = (string)node.Attribute("ViewID");
            Node jsonNode = new Node
            {
                type = "NODE",
                viewId = viewId,
                isInSequence = sequenceId,
                viewParameters = ParsedValue.ParseViewParameters(node.Element("ViewParameters"), "ViewParameter")
            };
            // Set before buttons and transitions are parsed so that the items they create attach
            // to this node.
            m_currentWizardNode = jsonNode;
            AddNode(id, jsonNode, sequenceId, idAttr);

            // Buttons are parsed before transitions because the set of buttons with click actions
            // selects how each transition condition is parsed.
            HashSet<string> buttonsWithAction = ParseNodeButtons(node, jsonNode);
            ParseNodeTransitions(node, jsonNode, sequenceId, buttonsWithAction);
        }

        private Transition ParseSequenceTransitions(XElement transitions, string sequenceId)
        {
            Transition jsonTransition = new Transition();
            m_currentTransitionItem = jsonTransition;
            foreach (XElement transition in transitions.Elements())
            {
                // The item list is created only when at least one transition exists, so an empty
                // Transitions element yields a Transition whose item list stays null.
                if (jsonTransition.transitionItems == null)
                {
                    jsonTransition.transitionItems = new List<TransitionItem>();
                }
                // Sequence transitions reject W::FINISH, so the finish flag is not used here.
                TransitionItem item = ParseTransition(transition, sequenceId, false, true, out bool isFinish);
                jsonTransition.transitionItems.Add(item);
            }
            m_currentTransitionItem = null;
            return jsonTransition;
        }

        private TransitionItem ParseTransition(XElement transition, string sequenceId, bool buttonWithAction, bool sequenceTransition, out bool isFinish)
        {
            XAttribute condAttr = transition.Attribute("Condition");
            string condition = (string)condAttr;
            // A condition is parsed only when present and is stored as serialized JSON; a
            // transition bound to a button with click actions uses BOOLEAN_NO_ERROR, any other
            // uses UNDEFINED.
            if (condition != null)
            {
                condition = JsonSerializer.Serialize(Parser.ParseExpression(condAttr, m_Converter, buttonWithAction ? Parser.ExpressionType.BOOLEAN_NO_ERROR : Parser.ExpressionType.UNDEFINED));
            }
            XAttribute targetNodeAttr = transition.Attribute("TargetNode");
            string targetNode = (string)targetNodeAttr;
            // W::CONTINUE is valid only where a scope is passed in: node transitions inside a
            // sequence and a sequence's iteration transitions.
            if (String.Equals(targetNode, CONTINUE_TARGET, StringComparison.Ordinal))
            {
                if (sequenceId == null)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("W::CONTINUE target used outside of sequence", targetNodeAttr));
                }
                isFinish = false;
            }
            else if (String.Equals(targetNode, FINISH_TARGET, StringComparison.Ordinal))
            {
                if (sequenceTransition)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("W::FINISH target cannot be used in sequence node transition", targetNodeAttr));
                }
                // W::FINISH marks the source node as a finish node only in LAST_STEP_FINISH
                // wizards; in ALWAYS_FINISH wizards it is accepted but the flag stays false.
                if (m_wizardType == ENUMS.WIZARD_TYPE.LAST_STEP_FINISH)
                {
                    isFinish = true;
                }
                else
                {
                    isFinish = false;
                }
            }
            else
            {
                isFinish = false;
            }
            TransitionItem jsonTransition = new TransitionItem
            {
                condition = condition,
                targetNode = targetNode,
                viewParameters = ParsedValue.ParseViewParameters(transition.Element("ViewParameters"), "ViewParameter")
            };

            // Every target, the special ones included, is queued together with the transition's
            // scope for CheckTargets.
            KeyValuePair<XAttribute, string> targetNodeIdPair = new KeyValuePair<XAttribute, string>(targetNodeAttr, sequenceId);
            m_targetNodeIds.Add(targetNodeIdPair);
            return jsonTransition;
        }

        private HashSet<string> ParseNodeButtons(XElement node, Node jsonNode)
        {
            HashSet<string> buttonsWithAction = new HashSet<string>();
            // Each node needs a Buttons element, because its children are enumerated without a
            // null check.
            foreach (XElement button in node.Element("Buttons").Elements())
            {
                string id = (string)button.Attribute("ID");
                // Disabled becomes null, a bool or a serialized expression string; see
                // ParseDisabled.
                object disabled = ParseDisabled(button.Attribute("Disabled"));
                string clickActions = ParseClickActions(id, button.Element("Actions"));
                NodeButton nodeButton = new NodeButton
                {
                    disabled = disabled,
                    clickActions = clickActions
                };
                // A non-null clickActions means an Actions element was present, even an empty one;
                // transition conditions for such a button parse as BOOLEAN_NO_ERROR.
                if (clickActions != null)
                {
                    buttonsWithAction.Add(id);
                }
                switch (button.Name.LocalName)
                {
                    case "DefaultButton":
                        // Rejects both unknown IDs and default buttons that were declared hidden
                        // at wizard level.
                        if (!m_availableButtonIds.Contains(id))
                        {
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Default button is not available", button));
                        }
                        if (jsonNode.defaultButtons == null)
                        {
                            jsonNode.defaultButtons = new Dictionary<string, NodeButton>();
                        }
                        // Dictionary.Add throws if the same button ID appears twice within one
                        // node.
                        jsonNode.defaultButtons.Add(id, nodeButton);
                        break;
                    case "CustomButton":
                        // A custom ID may not contain the W:: prefix anywhere, and it must have
                        // been declared as a custom button at wizard level.
                        if (id.Contains(WIZARD_PREFIX))
                        {
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Default button id cannot be used for custom button", button));
                        }
                        if (!m_availableButtonIds.Contains(id))
                        {
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Custom button is not available", button));
                        }
                        if (jsonNode.customButtons == null)
                        {
                            jsonNode.customButtons = new Dictionary<string, NodeButton>();
                        }
                        jsonNode.customButtons.Add(id, nodeButton);
                        break;
                    default:
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Unexpected button type", button));
                }
            }
            return buttonsWithAction;
        }

        private void ParseNodeTransitions(XElement node, Node jsonNode, string sequenceId, HashSet<string> buttonsWithAction)
        {
            XElement transitions = node.Element("Transitions");
            // A new dictionary is assigned even when no transitions exist, so every NODE carries a
            // non-null transitions map, which may be empty.
            jsonNode.transitions = new Dictionary<string, Transition>();
            IEnumerable<XElement> transitionElems = transitions.Elements("Transition");
            foreach (XElement transition in transitionElems)
            {
                string buttonId = (string)transition.Attribute("ButtonID");
                if (!m_availableButtonIds.Contains(buttonId))
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Button is not available", transition));
                }
                // Transitions are grouped by button: several Transition elements with the same
                // ButtonID append their items, in document order, to one Transition.
                if (!jsonNode.transitions.TryGetValue(buttonId, out Transition jsonTransition))
                {
                    jsonTransition = new Transition();
                    jsonNode.transitions.Add(buttonId, jsonTransition);
                }
                if (jsonTransition.transitionItems == null)
                {
                    jsonTransition.transitionItems = new List<TransitionItem>();
                }
                // The shared per-button Transition receives any model items created while this
                // single item is parsed.
                m_currentTransitionItem = jsonTransition;
                TransitionItem item = ParseTransition(transition, sequenceId, buttonsWithAction.Contains(buttonId), false, out bool isFinish);
                jsonTransition.transitionItems.Add(item);
                m_currentTransitionItem = null;
                // One finishing transition is enough to mark the whole node as a finish node.
                if (isFinish)
                {
                    jsonNode.isFinishNode = true;
                }
            }
        }

        private object ParseDisabled(XAttribute disabledAttr)
        {
            if (disabledAttr == null)
            {
                return null;
            }
            // Boolean.TryParse accepts true or false in any letter case and returns a plain bool;
            // any other text is parsed as an expression and stored as its JSON string.
            if (Boolean.TryParse((string)disabledAttr, out bool disabled))
            {
                return disabled;
            }
            IExprElement value = Parser.ParseExpression(disabledAttr, m_Converter, Parser.ExpressionType.UNDEFINED);
            return JsonSerializer.Serialize(value);
        }

        private string ParseClickActions(string id, XElement xmlActions)
        {
            if (xmlActions == null)
            {
                return null;
            }
            List<Action> actions = new List<Action>();
            // Actions are numbered from 1 in document order, e.g. the third Action element gets
            // actionId 3.
            int actionId = 0;
            foreach (XElement xmlAction in xmlActions.Elements("Action"))
            {
                actionId++;
                Action action = m_Converter.Parser.ParseAction(xmlAction, id, actionId, ENUMS.BUTTON_ACTION_SOURCE.BUTTON, 0);
                actions.Add(action);
            }
            // The action list is registered as a constant model item under the button ID itself,
            // and that ID is what the node button stores as clickActions.
            string modelItemId = id;
            m_Converter.AddModelItem(modelItemId, m_Converter.Parser.ParseConstModelItem(actions));
            return modelItemId;
        }

        private void AddNode(string id, Node jsonNode, string sequenceId, XAttribute idAttr)
        {
            // Node IDs must be unique across the whole wizard, nodes inside sequences included,
            // because one dictionary holds all of them.
            if (m_nodeIds.ContainsKey(id))
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("attribute ID is not unique", idAttr));
            }
            // Stores the scope for CheckTargets and the JSON node under the same ID.
            m_nodeIds.Add(id, sequenceId);
            m_Converter.JsonRoot.wizard.nodes.Add(id, jsonNode);
        }

        private void CheckTargets()
        {
            foreach (var pair in m_targetNodeIds)
            {
                // A target must name a known node or one of the special W:: targets.
                string target = (string)pair.Key;
                bool special = s_specialTargets.Contains(target);
                if (!(m_nodeIds.ContainsKey(target) | special))
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("attribute TargetNode is not exist", pair.Key));
                }
                string actual = pair.Value;
                string target_scope = special ? null : m_nodeIds[target];
                // Traced case by case, the four clauses reduce to one rule: a target registered
                // inside sequence X throws unless the transition's scope is also X, that is,
                // unless it comes from a node in X or from X's iteration transitions. Top-level
                // nodes, sequence nodes and special targets always pass, since for them the first
                // clause needs a non-null scope and the last needs a null one. E.g. with node B
                // inside sequence S, a top-level node targeting B throws, while a node inside S
                // targeting B passes.
                if (
                    (
                        actual != null ||
                        (target_scope != null && !target_scope.Equals(SEQUENCE_NODE_IDENT, StringComparison.Ordinal))
                    ) &&
                    (
                        target_scope == null ||
                        actual == null ||
                        !target_scope.Equals(actual, StringComparison.Ordinal)
                    ) &&
                    (
                        target_scope == null ||
                        !target.Equals(actual, StringComparison.Ordinal) ||
                        !target_scope.Equals(SEQUENCE_NODE_IDENT, StringComparison.Ordinal)
                    ) &&
                    (
                        actual == null ||
                        (
                            target_scope != null &&
                            !target_scope.Equals(SEQUENCE_NODE_IDENT, StringComparison.Ordinal)
                        )
                    )
                )
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("attribute TargetNode is invalid", pair.Key));
                }
            }
        }

        internal void AddActionItem(string name, ActionItem item)
        {
            // Attaches to the node most recently started and, unlike AddModelItem, ignores any
            // transition being parsed.
            m_currentWizardNode.AddActionItem(name, item);
        }

        internal void AddModelItem(string name, ModelItem item)
        {
            // Model items go to the transition while ParseSequenceTransitions or
            // ParseNodeTransitions has one set, and to the current node otherwise.
            if (m_currentTransitionItem == null)
            {
                m_currentWizardNode.AddModelItem(name, item);
            }
            else
            {
                m_currentTransitionItem.AddModelItem(name, item);
            }
        }
    }
}
