namespace BRARAREL.Common.PopupMessage
{
    public class RequestOk : PopupMessageBaseRequest
    {
        public RequestOk( string sessionId, string title, string message, string icon ) : base( sessionId, title, message, icon )
        {
            CreateButtons();
        }

        public RequestOk( string sessionId, string title, string message, string icon, string helpId ) : base( sessionId, title, message, icon, helpId )
        {
            CreateButtons();
        }

        private void CreateButtons()
        {
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( "dialog.ok", "3", true, true )
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
