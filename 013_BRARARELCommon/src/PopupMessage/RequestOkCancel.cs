/*
 * Builds a popup request with two action buttons, ok and cancel. Both constructors add the buttons
 * after the base class has set up RequestProperties.
 */
namespace BRARAREL.Common.PopupMessage
{
    public class RequestOkCancel : PopupMessageBaseRequest
    {
        public RequestOkCancel( string sessionId, string title, string message, string icon ) : base( sessionId, title, message, icon )
        {
            CreateButtons();
        }

        public RequestOkCancel( string sessionId, string title, string message, string icon, string helpId ) : base( sessionId, title, message, icon, helpId )
        {
            CreateButtons();
        }

        private void CreateButtons()
        {
            // The ok button gets value "3" with flags true,false and the cancel button gets "2"
            // with flags false,true; this replaces any existing actionButtons entry.
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( "dialog.ok", "3", true, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.cancel", "2", false, true ) 
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
