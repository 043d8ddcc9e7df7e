/*
 * Custom conversion that casts its input to string and returns the parser's context-menu parse of
 * it, passing false.
 */
using System;
using BRARAREL.Common.Base;
using BRARAREL.GVConverter;
using Newtonsoft.Json.Serialization;

namespace BRARAREL.MappingLayer.Support
{
    public class GcvMenuToJson : CustomConversion
    {
        public override object Convert(object input)
        {
            return new GVConvertParser().ParseGeneratedComplexViewContextMenu((string) input, false);
        }
    }
}
