/*
 * Keeps sessions by id in a concurrent dictionary and processes their events on one background
 * thread. Events arrive through EventDispatch or from a 500 ms auto-refresh timer; whenever a
 * session's AddEvent returns true, the manual reset event is signalled and the thread wakes,
 * running PerformEvent on every session and repeating while any returns true. StartTimer and
 * StopTimer start and abort that thread, StartAutoRefreshTimer and StopAutoRefreshTimer switch the
 * timer, and Dispose releases the wait handle and the timer.
 */
using Newtonsoft.Json.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter;
using BRARAREL.MappingLayer.Common;
using BRARAREL.MappingLayer.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;

namespace BRARAREL.MappingLayer.Sessions
{
    internal class Sessions : ISessions, IDisposable
    {
        private Thread m_eventPerformThread;      // thread responsible for processing of the initial and push updates
        /// <summary>
        /// Set by both StopTimer overloads and never cleared here; read through StopTimerRequest.
        /// </summary>
        private bool m_stopTimerRequest = false;

        bool ISessions.StopTimerRequest { get { return m_stopTimerRequest; } }

        private static readonly Logger logger = Logger.GetLogger(typeof(Sessions));

        private readonly ConcurrentDictionary<string, ISession> m_sessionCollection = new ConcurrentDictionary<string, ISession>();
        /// <summary>
        /// Wakes the event thread; starts unsignalled so the thread blocks until the first accepted
        /// event or ResumeEventProcessing.
        /// </summary>
        private readonly ManualResetEvent m_insertBufferEvent = new ManualResetEvent(false);
        /// <summary>
        /// Runs only once StartAutoRefreshTimer enables it.
        /// </summary>
        private readonly System.Timers.Timer m_autoRefreshTimer = new System.Timers.Timer(500);

        internal Sessions()
        {
            // Created but not started; StartTimer starts it.
            m_eventPerformThread = new Thread(((ISessions)this).EventPerformThread);
        }

        void ISessions.AddSession(string sessionId, ISession sessionItem)
        {
            // A duplicate id keeps the session already stored; the new item is only logged and not
            // added.
            if (m_sessionCollection.TryAdd(sessionId, sessionItem))
            {
                logger.Debug("The session was added into session collection - for session ID: " + sessionId);
            }
            else
            {
                logger.Debug("The session exists in the session collection - for session ID: " + sessionId);
            }
        }

        ISession ISessions.GetSession(string sessionId)
        {
            ISession session = null;
            // Returns null after logging when the id is unknown, so callers must check the result.
            if (!m_sessionCollection.TryGetValue(sessionId, out session))
            {
                logger.Error(BRARAREL.MappingLayer.Common.Constants.ERRORS.SESSION_ID_NOT_FOUND + " - session ID: " + sessionId);
            }

            return session;
        }

        void ISessions.Clear()
        {
            // Removes sessions without calling Close or Dispose on them, unlike DeleteSession.
            m_sessionCollection.Clear();
        }

        void ISessions.ResetSession(string sessionId)
        {
            ISession session;
            if (m_sessionCollection.TryGetValue(sessionId, out session))
            {
                session.ClearRequestedEndpoints();

            }
            else
            {
                logger.Error("Session not found! SessionId: " + sessionId);
            }
        }
        int ISessions.Count()
        {
            return m_sessionCollection.Count;
        }

        bool ISessions.ContainsSession(string sessionId)
        {
            return m_sessionCollection.ContainsKey(sessionId);
        }

        void ISessions.DeleteSession(string sessionId)
        {
            if (m_sessionCollection.ContainsKey(sessionId))
            {
                ISession removedItem = null;
                // The removed session is closed and then disposed; if another caller removed it
                // first, only a message is logged.
                if (!m_sessionCollection.TryRemove(sessionId, out removedItem))
                {
                    logger.Info("Cannot remove session - for session ID: " + sessionId);
                }
                else
                {
                    removedItem.Close();
                    removedItem.Dispose();
                    logger.Info("Session was removed - session ID: " + sessionId);
                }

            }
            else
            {
                logger.Info("Session id is not present in the session collection.");
            }

        }

        void ISessions.StartTimer()
        {

            // A thread blocked in WaitOne reports WaitSleepJoin and is left alone. Any other
            // state, such as Stopped after an abort, gets a new thread, because a finished Thread
            // cannot be started again.
            switch (m_eventPerformThread.ThreadState)
            {
                case ThreadState.Running:
                case ThreadState.WaitSleepJoin:
                    break;
                case ThreadState.Unstarted:
                    m_eventPerformThread.Start();
                    break;
                default:
                    m_eventPerformThread = new Thread(((ISessions)this).EventPerformThread);

                    m_eventPerformThread.Start();
                    break;
            }
        }

        void ISessions.StartAutoRefreshTimer()
        {
            if (!m_autoRefreshTimer.Enabled)
            {
                // Removing before adding keeps the handler attached exactly once across repeated
                // start and stop cycles.
                m_autoRefreshTimer.Elapsed -= ((ISessions)this).AutoRefreshEvent;
                m_autoRefreshTimer.Elapsed += ((ISessions)this).AutoRefreshEvent;
                m_autoRefreshTimer.Enabled = true;
            }
            else
            {
                logger.Debug("Timer is already running.");
            }
        }

        void ISessions.StopTimer()
        {
            logger.Debug("PUSH time loop is finishing");
            m_stopTimerRequest = true;
            // Aborting ends the event loop through its ThreadAbortException handler; sessions are
            // closed but stay in the collection.
            m_eventPerformThread.Abort();

            foreach (ISession sessionItem in m_sessionCollection.Values)
            {
                sessionItem.Close();
            }
        }

        void ISessions.StopTimer(bool isNeedToRemoveSession)
        {
            logger.Debug("PUSH time loop is finishing");
            m_stopTimerRequest = true;
            m_eventPerformThread.Abort();

            foreach (ISession sessionItem in m_sessionCollection.Values)
            {
                // With true every session is closed as in the other overload; with false each
                // session only stops its own timer.
                if (isNeedToRemoveSession)
                {
                    sessionItem.Close();
                }
                else
                {
                    sessionItem.StopTimer();
                }
            }
        }

        void ISessions.StopAutoRefreshTimer()
        {
            m_autoRefreshTimer.Enabled = false;
        }


        void ISessions.EventPerformThread()
        {
            while (true)
            {
                try
                {
                    logger.Debug("Waiting for the event was started");
                    m_insertBufferEvent.WaitOne();
                    logger.Debug("Waiting for the event was stopped");
                    // Resetting before the pass means an event accepted during the pass sets the
                    // handle again and causes another pass instead of being lost.
                    m_insertBufferEvent.Reset();

                    bool isNeededToReset;

                    do
                    {
                        isNeededToReset = false;
                        foreach (ISession sessionItem in m_sessionCollection.Values)
                        {
                            // The non-short-circuit |= makes every session run on each pass, even
                            // after an earlier one has asked for a repeat.
                            isNeededToReset |= sessionItem.PerformEvent();
                        }
                    } while (isNeededToReset);
                }
                catch (ThreadAbortException)
                {
                    logger.Debug("PUSH time loop is finished");
                    break;
                }
                catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException || ex is PRIVADORGeneralException)
                {
                    // Known failure types are logged and the loop goes back to waiting; any other
                    // exception is logged as fatal and rethrown, which ends the thread until
                    // StartTimer replaces it.
                    logger.Error(ex);
                }
                catch (Exception e)
                {
                    logger.Fatal(e.Message, e);
                    throw;
                }
            }
        }

        void ISessions.AutoRefreshEvent(object source, ElapsedEventArgs eventArgs)
        {
            try
            {
                bool isNeedToSendEvent = false;

                foreach (ISession sessionItem in m_sessionCollection.Values)
                {
                    // Every session is offered "Auto_Refresh" with repeat protection on; the
                    // thread is signalled only if at least one session accepted it.
                    isNeedToSendEvent |= sessionItem.AddEvent("Auto_Refresh", false);
                }

                if (isNeedToSendEvent)
                {
                    m_insertBufferEvent.Set();
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is ArithmeticException || ex is ArgumentException || ex is NullReferenceException || ex is InvalidOperationException)
            {
                logger.Error(ex.Message, ex);
            }
            catch (Exception e)
            {
                logger.Fatal(e.Message, e);
                throw;
            }
        }
        void ISessions.EventDispatch(string sessionId, string eventId, bool suppressRepeatEventProtection)
        {
            // "No_Update" is rejected and logged before any session lookup.
            if (eventId.Equals("No_Update", StringComparison.Ordinal))
            {
                logger.Error("Event: 'No_Update' received on session: '" + sessionId + "'");
                return;
            }

            ISession sessionItem;
            if (m_sessionCollection.TryGetValue(sessionId, out sessionItem))
            {
                if (sessionItem.AddEvent(eventId, suppressRepeatEventProtection))
                {
                    m_insertBufferEvent.Set();
                }
            }
            else
            {
                // Events for unknown sessions are dropped with an info log, not an error.
                logger.Info("Required session '" + sessionId + "' doesn't exist (probably has been closed) - event '" + eventId + "' is ignored");

            }
        }

        void ISessions.ResumeEventProcessing()
        {
            // Signals the thread without adding an event, so it runs a pass over the events
            // already queued in sessions.
            m_insertBufferEvent.Set();
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Releases only the wait handle and the timer; the event thread and the sessions are not
        /// touched here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    m_insertBufferEvent.Dispose();
                    m_autoRefreshTimer.Dispose();
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
