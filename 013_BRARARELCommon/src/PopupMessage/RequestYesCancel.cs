/*
 * Builds a popup request with yes and cancel buttons. The shorter constructor delegates with a
 * null helpId, so the buttons are added once in either case.
 */
namespace BRARAREL.Common.PopupMessage
{
    public class RequestYesCancel : PopupMessageBaseRequest
    {
        public RequestYesCancel( string sessionId, string title, string message, string icon ) : this( sessionId, title, message, icon, null )
        {
        }

        public RequestYesCancel( string sessionId, string title, string message, string icon, string helpId ) : base( sessionId, title, message, icon, helpId )
        {
            // The yes button gets value "1" with flags true,false and the cancel button gets "2"
            // with flags false,true.
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( "dialog.yes", "1", true, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.cancel", "2", false, true )
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
