/*
 * Shows the helpers' message boxes through the session's popup round trip and reports the user's
 * answer: an OK box, and Yes/No and OK/Cancel questions that give true for Yes and OK. Title and
 * message are text ids the page translates; parameters fill the message's placeholders.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Common.PublicConstants;

namespace BRARAREL.Helper.AOPCore.Common.Support
{
    public static class MessagesSupport
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(MessagesSupport));

        public static Task ShowOkMessage(ISession session, string title, string message, string icon, string helpId = null)
        {
            return ShowOkMessage(session, title, message, icon, null, helpId);
        }

        public static async Task ShowOkMessage(ISession session, string title, string message, string icon,
            IDictionary<string, object> parameters, string helpId)
        {
            var request = string.IsNullOrEmpty(helpId)
                ? new RequestOk(session.SessionId, title, message, icon)
                : new RequestOk(session.SessionId, title, message, icon, helpId);
            if (parameters != null)
            {
                ((IDictionary<string, object>)request.RequestProperties["message"])["parameters"] = parameters;
            }

            await Ask(session, request).ConfigureAwait(true);
        }

        public static Task<bool> UserResponseToYesNo(ISession session, string title, string message, string helpId)
        {
            return UserResponseToYesNo(session, title, message, null, helpId);
        }

        public static async Task<bool> UserResponseToYesNo(ISession session, string title, string message,
            IDictionary<string, object> parameters, string helpId)
        {
            var request = parameters == null
                ? new RequestYesNo(session.SessionId, title, message, Dialogs.ICON_WARN, helpId)
                : new RequestYesNo(session.SessionId, title, message, Dialogs.ICON_WARN, parameters, helpId);
            return await Ask(session, request).ConfigureAwait(true) == Dialogs.YES_VALUE;
        }

        public static async Task<bool> UserResponseToOkCancel(ISession session, string title, string message, string helpId)
        {
            var request = new RequestOkCancel(session.SessionId, title, message, Dialogs.ICON_WARN, helpId);
            return await Ask(session, request).ConfigureAwait(true) == Dialogs.OK_VALUE;
        }

        private static async Task<string> Ask(ISession session, PopupMessageBaseRequest request)
        {
            PopupMessageResponse response = await session.SendDialogRequest(request).ConfigureAwait(true);
            logger.Debug($"User action: {response.Action}");
            return response.Action;
        }
    }
}
