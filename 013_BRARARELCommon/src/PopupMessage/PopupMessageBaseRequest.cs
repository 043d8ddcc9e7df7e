using System.Collections.Generic;

namespace BRARAREL.Common.PopupMessage
{
    /// <summary>
    /// A popup message sent to the front-end: its properties (title, message, icon, help id and the
    /// buttons the derived requests add) travel as "data" of the message.
    /// </summary>
    public class PopupMessageBaseRequest
    {
        public PopupMessageBaseRequest( string sessionId, string title, string message, string icon )
        {
            SessionId = sessionId;
            RequestProperties["title"] = new Dictionary<string, object>() { { "id", title } };
            RequestProperties["message"] = new Dictionary<string, object>() { { "id", message } };
            RequestProperties["icon"] = icon;
        }

        public PopupMessageBaseRequest( string sessionId, string title, string message, string icon, string helpId ) : this( sessionId, title, message, icon )
        {
            RequestProperties["helpId"] = helpId;
        }

        public string SessionId { get; }

        public int RequestId { get; set; }

        public IDictionary<string, object> RequestProperties { get; } = new Dictionary<string, object>();

        public IDictionary<string, object> RequestData
        {
            get
            {
                return new Dictionary<string, object>()
                {
                    { "type", "dialog" },
                    { "sessionId", SessionId },
                    { "requestId", RequestId },
                    { "data", RequestProperties }
                };
            }
        }

        public static object CreateButton( string label, string value, bool isDefault, bool isCancel )
        {
            return new Dictionary<string, object>()
            {
                { "label", label },
                { "value", value },
                { "isDefault", isDefault },
                { "isCancel", isCancel }
            };
        }
    }
}
