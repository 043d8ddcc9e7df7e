/*
 * Builds a loading-dialog request with no session id and marks its loadingDialogType as
 * indeterminate.
 */
namespace BRARAREL.Common.PopupMessage
{
    public class RequestIndeterminateLoadingDialog : PopupMessageBaseRequest
    {
        public RequestIndeterminateLoadingDialog( string title, string message, string icon ) : base ( null, title, message, icon )
        {
            RequestProperties["loadingDialogType"] = "indeterminate";
        }
    }
}
