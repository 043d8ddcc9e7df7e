/*
 * Defines the base session contract that core returns from OpenSession. It covers the browser
 * control and its URL, dialog requests answered asynchronously, help, events, startpoint lookup
 * and a dirty flag. Startpoints are kept in a concurrent dictionary, so individual reads and
 * writes can come from several threads at once.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using CEF_Control = BRARAREL.Common.Browser;
using PopupMessage = BRARAREL.Common.PopupMessage;

namespace BRARAREL.Common.Interfaces
{
    public interface ISession
    {
        Uri GetURL();
        CEF_Control.CEFWindow GetCEFControl();
        void Reset();
        void Close();
        void OpenHelp();
        void ModuleDeleted();
        void SendEvent(string eventId);
        Task<PopupMessage.PopupMessageResponse> SendDialogRequest(PopupMessage.PopupMessageBaseRequest dialogRequest);
        string SessionId { get; }
        Base.Startpoint GetHelper(string startpointId, string dllFileName, string className);
        ConcurrentDictionary<string, Base.Startpoint> Startpoints { get; }

        string HostId { get; }
		bool IsDirty { get; set; }
	}
}
