/*
 * Flex setting whose grow factor is fixed at 1; only basis varies.
 */
namespace BRARAREL.GVConverter.JsonComponents
{
    internal class FlexValue
    {
        public int grow => 1;

        public string basis { get; set; }
    }
}
