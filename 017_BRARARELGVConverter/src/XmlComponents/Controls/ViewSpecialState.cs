/*
 * Turns the ViewSpecialStates child of a layout root into state items on m_Converter.JsonRoot.
 * ParseViewSpecialStates hands each State element to ProcessState. ProcessState checks the
 * attributes allowed for its Type, stores conditions as serialized expressions and calls
 * ProcessInteractions to build an optional button. The button's actions are parsed with ids taken
 * from a counter that lives on the instance, so ids keep rising across every state handled by one
 * object.
 */
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    using Common;
    using static Common.Constants;
    using BRARAREL.Common.Logging;
    using Expressions;
    using JsonComponents.Controls.ViewSpecialState;
    using System;
    using System.Xml.Linq;

    /// <summary>
    /// Class for processing of Linx Grid View element ViewSpecialStates and its subelements and attributes.
    /// Corresponds to ViewSpecialStates.cs of XSLT parser.
    /// </summary>
    internal class ViewSpecialState
    {
        /// <summary> Logger. </summary>
        private static readonly Logger logger = BRARAREL.Common.Logging.Logger.GetLogger(typeof(ViewSpecialState));
        /// <summary> Converter instance used. </summary>
        private readonly GVConvertParser m_Converter;
        /// <summary> Count of actions in document such as ViewSpecialStates button Actions. </summary>
        private int m_ActionIdCnt; // this number has to be different from other action in actualLayout, because action in view special state is added to onActionContainer

        /// <summary>
        /// Constructor of ViewSpecialState object.
        /// </summary>
        /// <param name="converter">Converter class.</param>
        internal ViewSpecialState(GVConvertParser converter) => m_Converter = converter;
        /// <summary>
        /// Parse ViewSpecialStates of xml file and applies them to json tree.
        /// </summary>
        /// <param name="root">Root element for searching for ViewSpecialStates.</param>
        internal void ParseViewSpecialStates(XElement root)
        {
            // A null root or a missing ViewSpecialStates child yields no state items and no error.
            XElement viewSpecialStates = root?.Element("ViewSpecialStates");

            if (viewSpecialStates != null)
            {
                // States are added in document order; the first invalid one stops the loop with an
                // exception.
                foreach (XElement state in viewSpecialStates.Elements("State"))
                    ProcessState(state);
            }
        }
        /// <summary>
        /// Parse state element of xml file and applies it to json tree.
        /// </summary>
        /// <param name="state">State element from xml file.</param>
        private void ProcessState(XElement state)
        {
            try
            {
                // A missing Type attribute throws NullReferenceException here, which the last
                // catch reports as "Wrong view special state".
                StateItem stateItem = new StateItem() { type = state.Attribute("Type").Value };
                XAttribute condition = state.Attribute("Condition");
                XAttribute text = state.Attribute("Text");
                XAttribute iconType = state.Attribute("IconType");
                XAttribute imageSource = state.Attribute("ImageSource");
                XAttribute isActionBarVisible = state.Attribute("IsActionBarVisible");

                // This first pass checks only Condition: CREATE_MODE and OFFLINE_MODE forbid it,
                // COMMUNICATION_ERROR and CUSTOM_MODE require it, and any other Type fails, so the
                // later branches deal only with these four types.
                switch (stateItem.type)
                {
                    case Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE:
                    case Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE:
                        if (condition != null)
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"Condition must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE} and {Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE}.", condition));

                        break;

                    case Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR:
                    case Constants.XML_VIEW_SPECIAL_STATES.STATES.CUSTOM_MODE:
                        if (condition == null)
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement($"Condition must be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR} and {Constants.XML_VIEW_SPECIAL_STATES.STATES.CUSTOM_MODE}.", state));

                        break;

                    default:
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Unknown view special state.", state.Attribute("Type")));
                }

                // Create and offline states carry no content of their own, so Text, IconType,
                // ImageSource and an Interactions child are all rejected; such a state keeps only
                // its type and the optional action bar flag.
                if (stateItem.type == Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE || stateItem.type == Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE)
                {
                    if (text != null)
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"Text must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE} and {Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE}.", condition));
                    if (iconType != null)
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"IconType must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE} and {Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE}.", condition));
                    if (imageSource != null)
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"ImageSource must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE} and {Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE}.", condition));

                    XElement interactions = state.Element("Interactions");

                    if (interactions != null)
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement($"Interactions must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.CREATE_MODE} and {Constants.XML_VIEW_SPECIAL_STATES.STATES.OFFLINE_MODE}.", interactions));
                }

                if (stateItem.type == Constants.XML_VIEW_SPECIAL_STATES.STATES.CUSTOM_MODE)
                {
                    // The switch above has already thrown for a CUSTOM_MODE state without
                    // Condition; the assert only restates that in debug builds.
                    System.Diagnostics.Debug.Assert(condition != null);
                    // The condition is parsed into an expression tree and stored as its JSON
                    // serialization, a string inside the state item.
                    IExprElement result = Expressions.Parser.ParseExpression(condition, m_Converter);

                    stateItem.condition = JsonSerializer.Serialize(result);

                    // The button is built before Text and IconType are checked, so an error in its
                    // actions is reported ahead of a missing Text.
                    stateItem.button = ProcessInteractions(state, stateItem.type);

                    // Text is required here and passed through ReplaceVariables before it is
                    // stored.
                    if (text != null)
                        stateItem.text = m_Converter.Parser.ReplaceVariables((string)text);
                    else
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("Text must be specified for CUSTOM_MODE.", condition));

                    // IconType is required and copied as it stands.
                    if (iconType != null)
                        stateItem.iconType = (string)iconType;
                    else
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("IconType must be specified for CUSTOM_MODE.", state));

                    // ImageSource is optional. It registers a model item from the parsed value and
                    // stores the second segment of the value split on the binding separator: for
                    // "a" + SEPARATOR + "b" it stores "b". A value without the separator throws
                    // IndexOutOfRangeException, which the last catch wraps.
                    if (imageSource != null)
                    {
                        m_Converter.AddModelItem("ImageSource", m_Converter.Parser.ParseModelItem(imageSource.Value, null, false, true));
                        stateItem.imageSource = imageSource.Value.Split(SharedCommon.SharedConstants.GENERATED_XML_BINDING.SEPARATOR, StringSplitOptions.None)[1];
                    }
                }
                else if (stateItem.type == Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR)
                {
                    // As for CUSTOM_MODE, the switch guarantees Condition here, and it is stored
                    // as a serialized expression.
                    System.Diagnostics.Debug.Assert(condition != null);
                    IExprElement result = Expressions.Parser.ParseExpression(condition, m_Converter);

                    stateItem.condition = JsonSerializer.Serialize(result);

                    // A communication error may have a retry button but must not have its own Text
                    // or IconType.
                    stateItem.button = ProcessInteractions(state, stateItem.type);

                    if (text != null)
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"Text must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR}.", condition));
                    if (iconType != null)
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"IconType must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR}.", condition));
                }

                // bool.Parse accepts only true or false, ignoring case and surrounding white
                // space; any other value throws FormatException, which the last catch wraps.
                if (isActionBarVisible != null)
                    stateItem.isActionBarVisible = bool.Parse(isActionBarVisible.Value);

                // Only a state that passed every check reaches JsonRoot.
                m_Converter.JsonRoot.AddStateItem(stateItem);
            }
            catch (ZalbeLorLocatedException) // Catch thrown errors to stop them from being wrapped in ZalbeLorUnlocatedException
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException ex)
            {
                // Unlocated errors are reported at the State element with their clean message.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.CleanMessage, state), ex);
            }
            catch (Exception ex)
            {
                // Any other exception, for example from bool.Parse or a missing Type, gets the
                // "Wrong view special state" prefix and the state's position.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement($"Wrong view special state: {ex.Message}", state), ex);
            }
        }

        /// <summary>
        /// Builds the button of a state and returns null unless the state has Interactions, then
        /// Button, then Actions; a Button without Actions gives no button at all, even with
        /// ButtonText set.
        /// </summary>
        private StateButton ProcessInteractions(XElement state, string type)
        {
            StateButton stateButton = null;
            XElement interactions = state?.Element("Interactions");
            XElement button = interactions?.Element("Button");
            XElement actions = button?.Element("Actions");

            if (actions != null)
            {
                XAttribute buttonText = button.Attribute("ButtonText");

                // COMMUNICATION_ERROR buttons must not set ButtonText and get the fixed key
                // viewState.retryButton, while CUSTOM_MODE buttons must set it, and it is passed
                // through ReplaceVariables.
                if (type == Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR && buttonText != null)
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"ButtonText must not be specified for {Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR}.", buttonText));
                else if (type != Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR && buttonText == null)
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("ButtonText must be specified for CUSTOM_MODE.", button));

                stateButton = new StateButton() { text = type == Constants.XML_VIEW_SPECIAL_STATES.STATES.COMMUNICATION_ERROR ? "viewState.retryButton" : m_Converter.Parser.ReplaceVariables((string)buttonText) };

                // IsVisible is optional; when given, it is stored like Condition, as a serialized
                // expression.
                XAttribute isVisible = button.Attribute("IsVisible");

                if (isVisible != null)
                {
                    IExprElement result = Expressions.Parser.ParseExpression(isVisible, m_Converter);

                    stateButton.isVisible = JsonSerializer.Serialize(result);
                }

                // The counter is incremented before each parse, so ids start at 1: two states with
                // two actions each get ids 1, 2, 3 and 4. An Actions element with no Action
                // children yields a button with no click actions.
                foreach (XElement action in actions.Elements("Action"))
                {
                    m_ActionIdCnt++;
                    // Errors thrown by ParseAction fall outside the try below and reach the
                    // handlers in ProcessState.
                    JsonComponents.Action parsedAction = m_Converter.Parser.ParseAction(action, type, m_ActionIdCnt, Constants.ENUMS.BUTTON_ACTION_SOURCE.VIEW_SPECIAL_STATE, 0);

                    try
                    {
                        stateButton.AddClickActionItem(parsedAction);
                    }
                    catch (ZalbeLorUnlocatedException ex)
                    {
                        // Errors from adding the parsed action to the button are located at the
                        // action's Value attribute.
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.CleanMessage, action.Attribute("Value")), ex);
                    }
                    catch (Exception ex)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.Message, action.Attribute("Value")), ex);
                    }
                }
            }

            return stateButton;
        }
    }
}
