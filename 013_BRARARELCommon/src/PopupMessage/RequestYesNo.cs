/*
 * Builds a popup request with yes and no buttons, optionally adding translation parameters to the
 * message entry. Overloads with parameters chain to a button-creating constructor first, so the
 * buttons are always present before the parameters are added.
 */
namespace BRARAREL.Common.PopupMessage
{
    public class RequestYesNo : PopupMessageBaseRequest
    {
        public RequestYesNo( string sessionId, string title, string message, string icon) : base( sessionId, title, message, icon)
        {
            CreateButtons();
        }
        
        /// <summary>
        /// This requires RequestProperties["message"] to be an IDictionary&lt;string, object&gt;;
        /// otherwise the as-cast yields null and the assignment throws a NullReferenceException.
        /// </summary>
        public RequestYesNo( string sessionId, string title, string message, string icon, System.Collections.Generic.IDictionary<string, object> translateParameters ) : this( sessionId, title, message, icon )
        {
            (RequestProperties["message"] as System.Collections.Generic.IDictionary<string, object>)["parameters"] = translateParameters;
        } 

        public RequestYesNo( string sessionId, string title, string message, string icon, System.Collections.Generic.IDictionary<string, object> translateParameters, string helpId ) : this( sessionId, title, message, icon, helpId )
        {
            (RequestProperties["message"] as System.Collections.Generic.IDictionary<string, object>)["parameters"] = translateParameters;
        } 

        public RequestYesNo( string sessionId, string title, string message, string icon, string helpId ) : base( sessionId, title, message, icon, helpId )
        {
            CreateButtons();
        }

        /// <summary>
        /// Yes gets value "1" with flags true,false and no gets "4" with flags false,true.
        /// </summary>
        private void CreateButtons()
        {
            var actionButtons = new System.Collections.Generic.List<object>()
            {
                PopupMessageBaseRequest.CreateButton( "dialog.yes", "1", true, false ),
                PopupMessageBaseRequest.CreateButton( "dialog.no", "4", false, true )
            };
            this.RequestProperties["actionButtons"] = actionButtons;
        }
    }
}
