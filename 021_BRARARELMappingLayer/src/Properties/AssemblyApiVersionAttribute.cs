namespace BRARAREL.MappingLayer.Properties
{
    using System;

    /// <summary>
    /// Assembly attribute that holds the API version string
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AssemblyApiVersionAttribute : Attribute
    {
        /// <summary>Value of the API version</summary>
        public string Value { get; private set; }

        /// <summary>Constructor for the Attribute</summary>
        public AssemblyApiVersionAttribute(string value)
        {
            Value = value;
        }        
    }
}
