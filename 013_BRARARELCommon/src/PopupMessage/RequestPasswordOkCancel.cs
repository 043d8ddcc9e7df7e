namespace BRARAREL.Common.PopupMessage
{
    /// <summary>
    /// Asks for a password: the text entered comes back as the response's InputValue.
    /// </summary>
    public class RequestPasswordOkCancel : PopupMessageBaseRequest
    {
        public RequestPasswordOkCancel( string sessionId, string title, string message, string okLabel, string inputLabel, string inputValue, string icon, string helpId ) : base( sessionId, title, message, icon, helpId )
        {
            this.RequestProperties["input"] = new System.Collections.Generic.Dictionary<string, object>()
            {
                { "type", "password" },
                { "label", inputLabel },
                { "value", inputValue }
            };
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( okLabel, "3", true, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.cancel", "2", false, true )
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
