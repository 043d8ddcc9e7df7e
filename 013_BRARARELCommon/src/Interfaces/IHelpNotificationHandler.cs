/*
 * Defines the host callbacks core calls to open help. Given an online sub path and an offline
 * path, the host decides which source to show.
 */
namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// This interface definition supplies the required methods for the host to either call core
    /// when a user requests help or to ask the host when a filter needs to be set
    /// </summary>
    public interface IHelpNotificationHandler
    {
        /// <summary>
        /// This callback will be called by core when the user has clicked on the help button or other to launch
        /// host specific help system.
        /// Help file can be launched in any of below different ways
        /// 1. Call of the host's help system with help parameters(devicecat, revision,...) for up-to-date help content.
        /// 2. Call with the online path(if help fails due to offline) and offline help path has help zip file used with all help content.
        /// 3. Call directly with offline help path.
        /// Host decides the logic of online or offline and decides on the file to launch.
        /// </summary>
        /// <param name="onlineSubPath">Online sub path</param>
        /// <param name="offlinePath">Path to locate the offline help file</param>
        void OpenHelp(string onlineSubPath, string offlinePath);
    }

    /// <summary>
    /// Adds a session-aware overload. The original OpenHelp is inherited, so an implementer of this
    /// interface must provide both overloads.
    /// </summary>
    public interface IHelpNotificationHandler2 : IHelpNotificationHandler
    {
        /// <summary>
        /// Takes the session first so that the host can tell which open session asked for help.
        /// </summary>
        void OpenHelp(ISession session, string onlineSubPath, string offlinePath);
    }
}
