using BRARAREL.Common.Base;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    /// <summary>
    /// Converts bool values to their respective Yes or No string.
    /// </summary>
    public class BoolToString : CustomConversion
    {
        private const string TRUE_VALUE = "value.true";
        private const string FALSE_VALUE = "value.false";

        public override object Convert(object input)
        {
            object returnValue = input;
            if (input is bool)
            {
                returnValue = (bool)input ? TRUE_VALUE : FALSE_VALUE;
            }
            return returnValue;
        }
    }
}
