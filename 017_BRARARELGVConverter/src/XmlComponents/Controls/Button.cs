/*
 * Turns a button XML element into JSON properties, a constant model item listing its click
 * actions, and a config read from the Configuration attributes. Parse numbers each Action child
 * and hands it to the shared parser, then stores the resulting list under ElementId, which
 * clickActions also names. AppendDirtyGroupToParams is static and can be called without a Button
 * instance. It extends an endpoint parameter list with a dirty group constant and, for indexed
 * tables, a row index item.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.Button;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using BRARAREL.Common;
using BRARAREL.Common.Logging;
#endregion
namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class Button : ControlBase
    {
        internal Button(GVConvertParser converter) : base(converter, "RA_UDC_BUTTON")
        {

        }

        protected override void Parse(XElement element, ENUMS.CONTROL_SCOPE controlScope)
        {

            try
            {

                this.ElementProperties = new ButtonProperties()
                {
                    clickActions = this.ElementId
                };

                XElement xmlActions = element.Element("Actions");

                List<JsonComponents.Action> list = new List<JsonComponents.Action>();
                
                int sequenceNumber = 0;

                // Actions are numbered from 1 in document order; with ElementId "Btn1", the second
                // Action is parsed as sequence 2 under endpoint key "Btn1".
                foreach (XElement xmlAction in xmlActions.Elements("Action"))
                {

                    sequenceNumber++;

                    JsonComponents.Action buttonAction = m_Converter.Parser.ParseAction(xmlAction, this.ElementId, sequenceNumber, ENUMS.BUTTON_ACTION_SOURCE.BUTTON);


                    list.Add(buttonAction);

                }


                m_Converter.ModelItems.AddModelItem(this.ElementId, m_Converter.Parser.ParseConstModelItem(list));

            }
            catch (ZalbeLorLocatedException) { throw; }
            catch (ZalbeLorUnlocatedException exc)
            {
                // Located exceptions pass through unchanged, so their original location survives.
                // An unlocated exception is relocated to the element's ID attribute using its
                // CleanMessage.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(exc.CleanMessage, element.Attribute("ID")), exc);
            }
            catch (Exception exc)
            {
                // Any other failure is wrapped the same way, using its raw Message and pointing at
                // the ID attribute.
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(exc.Message, element.Attribute("ID")), exc);
            }

            
        }

        protected override IConfig ParseConfig()
        {
            
            // Text attributes that may hold variables go through ReplaceElementVariable. The rest
            // are plain casts that stay null when the attribute is absent.
            ButtonConfig config = new ButtonConfig()
            {

                // Configuration element properties

                buttonText = this.ReplaceElementVariable("ButtonText"),
                icon = (string)m_Configuration.Attribute("Icon"),
                defaultAction = (bool?)m_Configuration.Attribute("DefaultAction"),
                immediateCommitArrowFlag = (bool?)m_Configuration.Attribute("ImmediateCommitArrowFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                buttonType = (string)m_Configuration.Attribute("ButtonType"),
                maxWidth = (string)m_Configuration.Attribute("MaxWidth"),
                horizontalAlign = (string)m_Configuration.Attribute("HorizontalAlign"),
                fillParent = (bool?)m_Configuration.Attribute("FillParent"),
                isShowProgressDialog = (bool?)m_Configuration.Attribute("IsShowProgressDialog"),
                progressBarTitle = this.ReplaceElementVariable("ProgressBarTitle"),
                progressBarMessage = this.ReplaceElementVariable("ProgressBarMessage")

            };

            return config;

        }

        // Parameter indexedEndpoint enables handling renderers with indexedTable = true. Include
        // the internally generated column row index as a parameter identified as "ROW_INDEX".        

        // Some ButtonControls contain 'Actions' used by other parent controls (Detail View and Diagram)
        internal static IList<EndpointParamItem> AppendDirtyGroupToParams(XElement xmlAction, IList<EndpointParamItem> parameters, bool indexedEndpoint, ModelItem rootTableItem)
        {

            IList<EndpointParamItem> eplist;

            XAttribute adirty = xmlAction.Attribute("DirtyGroupID");

            // With a DirtyGroupID, the caller's list is copied, or a new list is started when it
            // is null, before a const _DIRTY_GROUP_ item is added; the passed list is not changed
            // by this step.
            if (adirty != null)
            {

                if (parameters == null)
                {
                    eplist = new List<EndpointParamItem>();
                }
                else
                {
                    eplist = new List<EndpointParamItem>(parameters);
                }

                EndpointParamItem item = new EndpointParamItem()
                {
                    source = "const",
                    backend = "_DIRTY_GROUP_",
                    value = GetIdentValue(adirty)
                };

                eplist.Add(item);

            }
            else
            {
                // Without a DirtyGroupID, the caller's own list instance is reused, so the
                // ROW_INDEX item below is appended to that list directly.
                eplist = parameters;
            }

            // For indexed tables, a system ROW_INDEX item is appended under the root table's index
            // backend. For example, parameters [A] with a dirty group and indexedEndpoint true
            // gives a new list [A, _DIRTY_GROUP_, ROW_INDEX].
            if (indexedEndpoint)
            {

                if (eplist == null)
                {
                    eplist = new List<EndpointParamItem>();
                }

                EndpointParamItem item = new EndpointParamItem()
                {
                    source = "system",
                    backend = rootTableItem.index.backend,
                    value = "ROW_INDEX"

                };

                eplist.Add(item);

            }

            // Returns null only when parameters was null, no DirtyGroupID is present and
            // indexedEndpoint is false.
            return eplist;

        }

        private readonly static Logger logger = Logger.GetLogger(typeof(Button));
    }
}
