/*
 * Custom conversion that casts its input to string and returns the parser's tree parse of it,
 * passing false.
 */
using System;
using BRARAREL.Common.Base;
using BRARAREL.GVConverter;
using Newtonsoft.Json.Serialization;

namespace BRARAREL.MappingLayer.Support
{
    public class GcvTreeToJson : CustomConversion
    {
        public override object Convert(object input)
        {
            return new GVConvertParser().ParseGeneratedComplexViewTree((string)input, false);
        }
    }
}
