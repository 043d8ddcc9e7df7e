/*
 * Extends the host configuration with a callback that core uses to report faults back to the host.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface IConfig2 : IConfig
    {
        /// <summary>
        /// This property is the callback used to report faults to the host.
        /// </summary>
        IFaultReportingHandler HostFaultReportingHandler { get; set; }
    }
}
