using BRARAREL.Common.Base;
using BRARAREL.Common.Browser;
using BRARAREL.Common.Interfaces.Clipboard;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.EndpointConnector;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BRARAREL.MappingLayer.Sessions
{
    internal interface ISession : IDisposable
    {
        void LoadEndpointDefinition(string viewType, bool isInclude = false);

        int EventsCount { get; }
        DeviceData DeviceData { get; }

        string ProgramCode { get; }
        EndpointSet GetRequestedEndpoints(string eventId);

        Startpoints Startpoints { get; }

        void AddRequestedEndpoints(IDictionary<string, RequestEndpointParameters> requestEndpoints, string serviceToUse, string requestType, IDictionary<string, object> defaultValues);

        void AddRequestedEndpoint(string name, RequestEndpointParameters parameters, string[] eventIds);
        
        bool UnregisterEndpoint(string endpointId, RequestEndpointParameters parameters);

        void ClearRequestedEndpoints();

        bool AddEvent(String eventId, bool suppressRepeatEventProtection = false);

        bool PerformEvent();
        Endpoints Endpoints { get; }

        string SessionId { get; }

        void Close();

        void StopTimer();
        Startpoint GetHelper(string startpointId, string dllFileName, string className);
        ConcurrentDictionary<string, Startpoint> GetStartpoints();
        string GetHostId();

        bool IsDirty { get; set; }

        void ResetStartpoints();

        int LanguageId { get; }
        
        void OnViewOpen(string viewId);
        void OnViewClose(string viewId);

        void AddTimer(string timerId, string eventId, int period, string viewId);

        void SuspendEventProcessing();
        bool ResumeEventProcessing();
        IdempotencyOperation LastResult { get; }
        IncludeUsedInViews GetIncludesInViewCollection { get; }
        void SetRequestedObjectToTempCache(RequestObject requestObject);
        void ClearRequestedObject();

        Task DataExternallyChanged();
        void LoadFocusEndpointDefinition(string[] viewTypes);
        void WaitLoadFocusEndpointsTasks();
        bool IsClosing();

        IWTUDCClipboard PRIVADORClipboardMonitor { get; }
    }
}
