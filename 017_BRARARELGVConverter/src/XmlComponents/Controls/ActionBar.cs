/*
 * Converts an action bar XML element into JSON properties, a config object and a constant model
 * item that holds its buttons. Parse registers the element's ID as a model or data item. It then
 * builds one ActionBarButton per ActionBarButton child through GetActionBarButtonsList and
 * ProcessActionBarButton, and each button's click actions come from the shared parser.
 * ProcessActionBarConfig points the inherited m_Configuration field at the Config child before
 * calling ParseConfig, so ParseConfig reads whatever that field holds at the time.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using JSON = BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.ActionBar;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
#endregion
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class ActionBar : ControlBase
    {

        internal ActionBar(GVConvertParser converter) : base(converter, "RA_UDC_ACTION_BAR")
        {
        }

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {

            // The properties carry only this key, and the button list itself is stored as a
            // separate model item under it; for example, ElementId "AB1" gives
            // "AB1_ActionBarButtons".
            string actionBarButtonsId = this.ElementId + "_ActionBarButtons";

            this.ElementProperties = new ActionBarProperties()
            {
                id = this.ElementId,
                actionBarButtons = actionBarButtonsId //XML "ActionBarButtons". Json: ActionBarComponent requires property members that appear dynamic.
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "ID", this.ElementId, controlScope, ENUMS.VALUE_TYPE.STRING);

            List<ActionBarButton> buttons = GetActionBarButtonsList(element);

            // A failure while building the constant item is rethrown as a located exception
            // pointing at the action bar element. An unlocated exception supplies its
            // CleanMessage, and any other exception supplies its Message.
            try
            {
                m_Converter.ModelItems.AddModelItem(actionBarButtonsId, m_Converter.Parser.ParseConstModelItem(buttons));
            }
            catch (ZalbeLorUnlocatedException exc)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(exc.CleanMessage, element), exc);
            }
            catch (Exception exc)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(exc.Message, element), exc);
            }

        }

        //XML schema enforces one or more ActionBarButton elements.
        internal List<ActionBarButton> GetActionBarButtonsList(XElement actionBarElement)
        {

            List<ActionBarButton> list = new List<ActionBarButton>();

            XElement actionBarButtons = actionBarElement.Element("ActionBarButtons");

            // A missing ActionBarButtons container is an error, but a container with no
            // ActionBarButton children returns an empty list without complaint.
            if (actionBarButtons != null)
            {

                foreach (XElement actionBarButton in actionBarButtons.Elements("ActionBarButton"))
                {

                    list.Add(this.ProcessActionBarButton(actionBarButton));

                }

            }
            else
            {
                throw ExceptionSupport.CreateLocatedException(logger,
                 ExceptionSupport.GetErrMessageFromElement("Invalid Action Bar, Action Bar should have minimum one actionBarButton",
                 actionBarElement)
                );
            }

            return list;

        }

        //XML: Configuration [Config]
        //Json ActionBarConfig: "actionBarConfig"
        internal ActionBarConfig ProcessActionBarConfig(XElement element)
        {

            // Overwrites the inherited configuration element so that the ParseConfig call below
            // reads this Config child.
            m_Configuration = element.Element("Config");

            return (ActionBarConfig)ParseConfig();

        }

        //XML: ActionBarButton
        //Json actionBarButton
        internal ActionBarButton ProcessActionBarButton(XElement parentElement)
        {

            List<JSON.Action> list = new List<JSON.Action>();

            //Json actionBarButtonEndpointKey
            string actionBarButtonId = (string)parentElement.Attribute("ID") + "_ActionBarButton";

            XElement xmlActions = parentElement.Element("Actions");

            // Actions are numbered from 1 in document order, and each number is passed with the
            // endpoint key; the first Action of a button with ID "Save" is parsed as sequence 1
            // under "Save_ActionBarButton".
            int sequenceNumber = 0;


            foreach (XElement xmlAction in xmlActions.Elements("Action"))
            {

                sequenceNumber++;

                JSON.Action buttonAction = m_Converter.Parser.ParseAction(xmlAction, actionBarButtonId, sequenceNumber, ENUMS.BUTTON_ACTION_SOURCE.BUTTON);

                list.Add(buttonAction);

            }

            // Explicit XAttribute casts give null for a missing attribute, so absent optional
            // attributes stay null. A TabIndex that is present but not an integer makes the int?
            // cast throw FormatException.
            ActionBarButton actionBarButton = new ActionBarButton()
            {

                // XML Action properties

                id = (string)parentElement.Attribute("ID"), //ID of the Action Bar Action
                label = (string)parentElement.Attribute("Label"), // name of button, stored as an resource file value.
                icon = (string)parentElement.Attribute("Icon"),
                group = (string)parentElement.Attribute("ButtonAlignmentGroup"),
                tooltipText = (string)parentElement.Attribute("TooltipText"),  // Set to a resource file reference $$$MyTooltip
                disabled = this.ParseExpression(parentElement.Attribute("Disabled")),
                tabIndex = (int?)parentElement.Attribute("TabIndex"),

                clickActions = list //for complex object

            };

            return actionBarButton;

        }

        protected override IConfig ParseConfig()
        {

            // The bool? casts accept XML boolean text such as true, false, 1 and 0, and give null
            // when the attribute is absent.
            ActionBarConfig config = new ActionBarConfig()
            {

                // XML Config
                maxWidth = (string)this.m_Configuration.Attribute("MaxWidth"),
                tabOrder = (int?)this.m_Configuration.Attribute("TabOrder"),
                hideLabels = (bool?)this.m_Configuration.Attribute("HideLabels"),
                disableAcceleratorKeys = (bool?)this.m_Configuration.Attribute("DisableAcceleratorKeys"),
                disableTooltips = (bool?)this.m_Configuration.Attribute("DisableTooltips")

            };

            return config;

        }

        /// <summary>
        /// One logger shared by every instance and handed to each ExceptionSupport call in this
        /// class.
        /// </summary>
        private readonly static Logger logger = Logger.GetLogger(typeof(ActionBar));
    }
}
