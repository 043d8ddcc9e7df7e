namespace BRARAREL.Common.PopupMessage
{
    public class RequestInhibitChange : PopupMessageBaseRequest
    {
        public RequestInhibitChange( string sessionId, string title, string message, string icon ) : base( sessionId, title, message, icon )
        {
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( "dialog.yesInhibit", "5", true, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.yesUninhibit", "6", false, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.no", "4", false, true )
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
