using BRARAREL.Common.PublicConstants;

namespace BRARAREL.Common
{
    /// <summary>
    /// The port range in which the browser's server looks for a free port.
    /// </summary>
    public class PortConfiguration
    {
        public int StartRangePort { get; set; } = PortConfigurationValues.START_RANGE_PORT;
        public int EndRangePort { get; set; } = PortConfigurationValues.END_RANGE_PORT;
    }
}
