namespace BRARAREL.Helper.AOPCore.Common.Support
{
    // This exists to support run-time conversions of chars to strings - should only be used as a ValueConverter
    // input to CreateStringFromStringTable.
    internal class DropdownListWithoutIndexes : DropdownList
    {
        public override object Convert(object input)
        {
            return DropdownList.ConvertWithIndexes(input, false);
        }
    }

}
