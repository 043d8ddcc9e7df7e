namespace BRARAREL.GVConverter.JsonComponents
{
    /// <summary>
    /// Type description with ID of type and also from GVS in "schema.json" and in UDC in "udc-model.json".
    /// </summary>
    internal class Info
    {
        /// <summary>
        /// ID of type in UDC and GVS.
        /// </summary>
        public string typeId { get; set; }

        /// <summary>
        /// Type of a element or object in UDC and GVS.
        /// </summary>
        public string type { get; set; }
    }
}
