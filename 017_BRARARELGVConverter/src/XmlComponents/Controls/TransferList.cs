/*
 * Converts a transfer list control element into JSON. Parse derives model ids from ElementId and
 * stores them in the component properties. It then registers string model items for the two lists,
 * the selected item and the button action. The context-menu pair is registered only when the
 * element carries both of its attributes, and carrying just one of them raises an exception.
 * ParseConfig maps the configuration attributes, mixing direct casts with the ParseAttribute
 * helpers.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls.TransferList;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System.Xml.Linq;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    /// <summary>
    /// This class follows IEC and used for converting IEC Transfer List Component to Json Transfer List Component.
    /// </summary>
    internal class TransferList : ControlBase
    {
        #region Fields

        /// <summary>
        /// Static, so all instances share it; it logs the exception raised for a half-specified
        /// context menu.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(TransferList));
        #endregion
        #region Constructors

        /// <summary>
        /// The class adds only the static logger, so construction just hands "RA_UDC_TRANSFER_LIST"
        /// to the base class.
        /// </summary>
        internal TransferList(GVConvertParser converter) : base(converter, "RA_UDC_TRANSFER_LIST")
        {
            //Intentionally left empty   
        }
        #endregion

        #region Methods

        /// <summary>
        /// This method is used to parse the IEC XMl control.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="controlScope"></param>
        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            /// Parse the component
            string leftItems = ElementId + "_LeftItems";
            // Each id is ElementId plus a fixed suffix, so ElementId "TL1" yields "TL1_LeftItems"
            // here and "TL1_RightItems" for the right list.
            string rightItems = ElementId + "_RightItems";
            // For "TL1" this is "TL1_SelectedContextMenuItem", and it is placed in the properties
            // whether or not its model item is registered later.
            string selectedContextMenuItem = ElementId + "_SelectedContextMenuItem";
            // For "TL1" this is "TL1_ContextMenuItems", and like the line above it always reaches
            // the properties.
            string contextMenuItems = ElementId + "_ContextMenuItems";

            // For "TL1" this gives "TL1_ButtonAction", while the selected item takes no suffix at
            // all.
            string buttonAction = ElementId + "_ButtonAction";

            // Populate the Js Component Properties
            ElementProperties = new TransferListProperties
            {
                leftItems = leftItems,
                rightItems = rightItems,
                selectedItem = ElementId,
                buttonAction = buttonAction,
                selectedContextMenuItem = selectedContextMenuItem,
                contextMenuItems = contextMenuItems
            };

            // Adding Model Items for LeftItems, RightItems, SelectedItem, ButtonAction
            m_Converter.ModelItems.AddModelOrDataItem(element, "LeftItems", leftItems, controlScope,
                                                      VALUE_TYPE.STRING, null);
            // The right list is registered unconditionally, like the left list before it, with no
            // dirty group.
            m_Converter.ModelItems.AddModelOrDataItem(element, "RightItems", rightItems, controlScope,
                                                      VALUE_TYPE.STRING, null);
            // The selected item's model id is ElementId itself, matching selectedItem in the
            // properties.
            m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedItem", ElementId, controlScope,
                                                      VALUE_TYPE.STRING, null);

            // The button action is the last of the four items registered regardless of the
            // context-menu attributes.
            m_Converter.ModelItems.AddModelOrDataItem(element, "ButtonAction", buttonAction, controlScope,
                                                        VALUE_TYPE.STRING, null);

            // Both context-menu attributes are read from the element passed to Parse.
            XAttribute selectedContextMenuItemAttr = element.Attribute("SelectedContextMenuItem");
            // This attribute is checked together with the one above, because the pair must be
            // given together.
            XAttribute contextMenuItemsAttr = element.Attribute("ContextMenuItems");

            // When both are present, both model items are added. When neither is present, nothing
            // is added, yet the properties still name the two context-menu ids.
            if (selectedContextMenuItemAttr != null && contextMenuItemsAttr != null)
            {
                // The selected context-menu item is registered under the id already stored in the
                // properties.
                m_Converter.ModelItems.AddModelOrDataItem(element, "SelectedContextMenuItem",
                                                            selectedContextMenuItem, controlScope,
                                                            VALUE_TYPE.STRING, null);
                // The context-menu items list is registered under its stored id, completing the
                // pair.
                m_Converter.ModelItems.AddModelOrDataItem(element, "ContextMenuItems",
                                                            contextMenuItems, controlScope,
                                                            VALUE_TYPE.STRING, null);
            }
            else if (selectedContextMenuItemAttr != null || contextMenuItemsAttr != null)
            {
                // The ?? operator picks SelectedContextMenuItem when that is the one present and
                // otherwise ContextMenuItems, so the message points at whichever attribute was
                // actually set.
                string errorMessage = ExceptionSupport.GetErrMessageFromAttribute("SelectedContextMenuItem and ContextMenuItems should be set both or neither", selectedContextMenuItemAttr ?? contextMenuItemsAttr);
                // By the time this throws, the four unconditional model items have already been
                // added to the converter.
                throw ExceptionSupport.CreateLocatedException(logger, errorMessage, null);
            }
        }

        /// <summary>
        /// This method is used to parse the Json Controls.
        /// </summary>
        /// <returns>The object of type TransferListConfig with all attribute set.</returns>
        protected override IConfig ParseConfig()
        {
            /// Parse the Configuration 
            return new TransferListConfig()
            {
                leftLabel = ParseAttributeString("LeftLabel", true),
                rightLabel = ParseAttributeString("RightLabel", true),
                addButtonDisabled = ParseAttributeBool("AddButtonDisabled"),
                removeButtonDisabled = ParseAttributeBool("RemoveButtonDisabled"),
                upButtonDisabled = ParseAttributeBool("UpButtonDisabled"),
                downButtonDisabled = ParseAttributeBool("DownButtonDisabled"),
                maxRightItemsCount = (int?)m_Configuration.Attribute("MaxRightItemsCount"),
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
                tabOrder = (int?)m_Configuration.Attribute("TabOrder"),
                required = ParseAttributeBool("Required"),
                listHeight = (string)m_Configuration.Attribute("ListHeight"),
                listWidth = (string)m_Configuration.Attribute("ListWidth"),
            };
        }
        #endregion
    }
}
