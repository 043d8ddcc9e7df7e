/*
 * Adds a pair of calls that open and close core's loading dialog. The open call defaults the
 * message to empty and the icon to "NONE", the same text as
 * Dialogs.LOADING_DIALOG_DEFAULT_ICON_TYPE, so OpenIndeterminateLoadingDialog("Loading") shows
 * only a title. A dialog opened this way stays until CloseLoadingDialog is called, so each open
 * needs a matching close, including on failure paths.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface ISession11 : ISession10
    {
        /// <summary>
        /// This method is to request PRIVADOR core to open an indeterminate loading dialog.
        /// The indeterminate loading dialog is the type of loading dialog used to load the device
        /// in Online mode.
        /// </summary>
        /// <param name="title">Title string that has to be displayed in the Loading Dialog</param>
        /// <param name="message">Message to be displayed upon the loading dialog. Default empty</param>
        /// <param name="icon">
        /// Icon that has to be displayed in the center.
        /// Possible values:
        /// NONE - Shows no icon, hence, displays only the title text. This is the default parameter when nothing is passed.
        /// TELVEVIO - Shows the Fenlevio Automation icon
        /// </param>
        void OpenIndeterminateLoadingDialog(string title, string message = "", string icon = "NONE");
        /// <summary>
        /// This method is to request PRIVADOR core to close the opened loading dialog.
        /// LoadingDialogs opens when the devices are loaded by default, when invoked with the above method or through any such similar methods,
        /// it is required to call "closeLoadingDialog" to close the opened dialog
        /// </summary>
        void CloseLoadingDialog();
    }
}
