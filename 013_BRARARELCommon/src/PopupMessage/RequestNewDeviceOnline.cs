namespace BRARAREL.Common.PopupMessage
{
    public class RequestNewDeviceOnline : PopupMessageBaseRequest
    {
        public RequestNewDeviceOnline( string sessionId, string title, string message, string icon ) : base( sessionId, title, message, icon )
        {
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( "dialog.createInhibit", "100", true, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.createUninhibit", "101", false, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.no", "4", false, true )
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
