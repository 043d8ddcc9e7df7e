using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// This interface definition will instantiate the PRIVADOR core
    /// </summary>
    public interface ICore
    {
        /// <summary>
        /// This method will pass the necessary parameters to the core & initialize the Core
        /// </summary>
        /// <param name="config">Required configurations settings are passed to be set</param>
        void Init(Config config);

        /// <summary>
        /// This method should to be called when core instance has to be shutdown as it releases all the unmanaged
        /// resources aquired
        /// </summary>
        void Shutdown();

        /// <summary>
        /// This method should be called when PRIVADOR core is being requested to start an instance for a particular device
        /// Upon successful creation, the session would be returned along with other request parameters. This
        /// session will be a Session instance object.
        /// </summary>
        /// <param name="deviceViewFile">DeviceView XML string - XML which defines details of PRIVADOR to be started(e.g. device_cd, vendor_id, etc).</param>
        /// <param name="startpoints">Array of startpoint objects which are created/instantiated.</param>
        /// <returns>returns a valid session object to the host</returns>
        ISession OpenSession(string deviceViewFile, Startpoint[] startpoints);

        /// <summary>
        /// This method would be called when WCF Host changes the language during runtime.
        /// </summary>
        /// <param name="languageCode">identifier of language</param>
        void ChangeLanguage(string languageCode);
    }
}
