namespace BRARAREL.GVConverter.XmlComponents.Controls.Base
{
    using JsonComponents;

    /// <summary>
    /// Structure where parsed control gets packed, so it can be processed by prepared method inside JsonRoot
    /// </summary>
    internal struct ParsedControl
    {
        internal ControlProperties ElementProperties { get; set; }
        internal string ElementType { get; set; }

        internal ParsedControl(string elementType, ControlProperties elementProperties)
        {
            ElementType = elementType;
            ElementProperties = elementProperties;
        }
    }
}
