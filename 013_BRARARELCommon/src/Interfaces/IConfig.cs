/*
 * Defines the settings a host hands core at initialization: mode, language, host identity, browser
 * port range, and the host's logging and help callbacks. Every member is read-write, so a value
 * can be replaced after the object is created. Later configuration interfaces extend this one
 * instead of changing it.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface IConfig
    {
        /// <summary>
        /// This property has the mode required for the instance of PRIVADOR - Online or Offline
        /// </summary>
        string Mode { get; set; }

        /// <summary>
        /// This property has the id of Language set for the selected language(in hex) - eg: English 0x0409
        /// </summary>
        int LanguageId { get; set; }

        /// <summary>
        /// This property identifies which host of PRIVADOR is being launched. - DralaTia, RAIDER or Mock
        /// </summary>
        string Host { get; set; }

        /// <summary>
        /// This property contains the port configuration range for browser. 
        /// </summary>
        PortConfiguration PortConfiguration { get; set; }

        /// <summary>
        /// Logger callback of the host
        /// </summary>
        ILoggerHost HostLogger { get; set; }

        /// <summary>
        /// This property is the callback when user invokes help using the host specific help system.
        /// </summary>
        IHelpNotificationHandler HostHelpNotificationHandler { get; set; }
    }
}
