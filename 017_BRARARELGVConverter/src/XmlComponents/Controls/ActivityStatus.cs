#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.ActivityStatus;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
#endregion
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class ActivityStatus : ControlBase
    {

        internal ActivityStatus(GVConvertParser converter) : base(converter, "RA_UDC_ACTIVITY_STATUS")
        {
        }

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {

            string elementIdStateList = this.ElementId + "_StateList";

            //Define the Activity Status Json Properties Member
            this.ElementProperties = new ActivityStatusProperties()
            {
                activityState = this.ElementId,
                stateList = elementIdStateList
            };

            m_Converter.ModelItems.AddModelOrDataItem(element, "ActivityState", this.ElementId, controlScope, ENUMS.VALUE_TYPE.INT);

            // See if the "StateList" parameter in the Remarks of Activity_Status has the value: "Use existing element".
            // If the parameter exists, it needs to be added as a model item. If the parameter does not exist, 
            // then the existing UDC StateList element containing the enumerated state and color values must exist.

            XAttribute a = element.Attribute("StateList");
            XElement e = element.Element("StateList");

            // XAttribute and XElement are mutually exclusive

            if (a != null && e == null)
            {
                m_Converter.ModelItems.AddModelOrDataItem(element, "StateList", elementIdStateList, controlScope, ENUMS.VALUE_TYPE.STRING);
            }
            else if (a == null && e != null)
            {

                // Media programming user manual contains examples of the Activity Status control that are missing the 'DisplayColor" element.

                //Json ActivityStatusStateList stateList[] = { "value", "label", "color"}, where color corresponds to the PRIVADOR background image name (src) value. 

                /*

                <StateList>
                        <State Value="0" Label="Example 1" Color="Green"/>
				        <State Value="2" Label="Example 2" Color="Red"/>
                        <State Value="3" Label="Example 3" Color="Yellow"/>
				        <State Value="4" Label="In Progress" Color="Yellow"/>
                        <State Value="1" Label="Complete" Color="Green"/>
				        <State Value="5" Label="Failure"/>
                        <State Value="6" Label="Aborted"/>
                </StateList>

                  "stateList":
                [
                    { value: 0, label: "Example 1", color: "green"},
                    { value: 2, label: "Example 2", color: "red"},
                    { value: 3, label: "Example 3", color: "yellow"},
                    { value: 4, label: "In Progress", color: "yellow"},
                    { value: 1, label: "Complete", color: "green"},
                    { value: 5, label: "Failure"},
                    { value: 6, label: "Aborted"}
                ]
                */

                List<StateListValue> values = new List<StateListValue>();

                foreach (XElement eparent in e.Elements("State"))
                {

                    StateListValue value = new StateListValue()
                    {

                        value = (int)eparent.Attribute("Value"),
                        label = m_Converter.Parser.ReplaceVariables((string)eparent.Attribute("Label")),
                        color = (string)eparent.Attribute("Color")

                    };

                    values.Add(value);

                }

                try
                {
                    m_Converter.ModelItems.AddModelItem(elementIdStateList, m_Converter.Parser.ParseConstModelItem(values));
                }
                catch (ZalbeLorUnlocatedException exc)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(exc.CleanMessage, e), exc);
                }
                catch (Exception exc)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(exc.Message, e), exc);
                }

            }
            else
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("the element should either contain StateList element or attribute", element));
            }


        }

        protected override IConfig ParseConfig()
        {

            ActivityStatusConfig config = new ActivityStatusConfig()
            {
                // Configuration

                blankWhenDisabled = this.ParseAttributeBool("BlankWhenDisabled"),
                maxWidth = (string)this.m_Configuration.Attribute("MaxWidth")

            };

            return config;
        }

        private readonly static Logger logger = Logger.GetLogger(typeof(ActivityStatus));
    }
}
