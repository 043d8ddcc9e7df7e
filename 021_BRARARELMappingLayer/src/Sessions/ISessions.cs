using System.Timers;

namespace BRARAREL.MappingLayer.Sessions
{
    internal interface ISessions
    {
        bool StopTimerRequest { get; }
        void AddSession(string sessionId, ISession sessionItem);
        ISession GetSession(string sessionId);
        void Clear();
        void ResetSession(string sessionId);

        int Count();
        bool ContainsSession(string sessionId);
        void DeleteSession(string sessionId);
        void StartTimer();
        void StartAutoRefreshTimer();
        void StopTimer();
        void StopTimer(bool isNeedToRemoveSession);
        void StopAutoRefreshTimer();
        void EventPerformThread();
        void AutoRefreshEvent(object source, ElapsedEventArgs eventArgs);
        void EventDispatch(string sessionId, string eventId, bool suppressRepeatEventProtection = false);
        
        void ResumeEventProcessing();
    }
}
