/*
 * Keeps, for one session, the periodic timers grouped by event ID and decides which of them run.
 * AddTimer registers a timer and a view against an event, StartTimers and StopTimers switch a view
 * on or off for every event, and ResetTimers restarts timers by ID. Each timer that fires calls
 * EventTimerCB, which dispatches the event for this session. Every access to the event list
 * happens under m_lock, and logging is done after the lock is released.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Sessions;

namespace BRARAREL.MappingLayer.EventTimer;

/// <summary>
/// Manager that mate with the Session manager. The event pases all the way to profile view handler
/// </summary>
class EventTimerManager
{
    private static readonly Logger logger = Logger.GetLogger(typeof(EventTimerManager));
    private readonly string m_sessionId;
    /// <summary>
    /// Holds one entry per event ID. Entries are created on first use in AddTimer and are never
    /// removed.
    /// </summary>
    private List<EventTimerEvents> m_eventsList;

    private readonly object m_lock;

    public EventTimerManager(string sessionId)
    {
        m_sessionId = sessionId;
        m_eventsList = new List<EventTimerEvents>();
        m_lock = new object();
    }

    public void AddTimer(string timerId, string eventId, int period, string viewId)
    {
        bool addTimerResult;
        bool addViewIdResult;
        lock (m_lock)
        {
            // An existing entry for the event is reused, so several timers and views can share one
            // event.
            var eventTimer = m_eventsList.FirstOrDefault(i => i.EventId == eventId);

            if (eventTimer == null)
            {
                // Passing EventTimerCB ties every timer of this manager to this session's ID.
                eventTimer = new EventTimerEvents(m_sessionId, eventId, EventTimerCB);
                m_eventsList.Add(eventTimer);
            }

            // Both additions are tried even if one is a duplicate; their results only decide the
            // log messages below.
            addTimerResult = eventTimer.AddTimer(timerId, period);
            addViewIdResult = eventTimer.AddViewId(viewId);
        }

        // log outside the lock statement
        if (addTimerResult)
        {
            logger.Info(string.Format(CultureInfo.InvariantCulture,
                "Event Timer ID: '{0}', Event ID: '{1}', Period: {2} successfully added.",
                timerId, eventId, period));
        }
        else
        {
            logger.Info(string.Format(CultureInfo.InvariantCulture,
                "Event Timer ID: '{0}', Event ID: '{1}', Period: {2} wasn't added - item already exists.",
                timerId, eventId, period));
        }

        if (addViewIdResult)
        {
            logger.Info(string.Format(CultureInfo.InvariantCulture,
                "View ID: '{0}' for Event Timer ID: '{1}', Event ID: '{2}', Period: {3} successfully added.",
                viewId, timerId, eventId, period));
        }
        else
        {
            logger.Warn(string.Format(CultureInfo.InvariantCulture,
                "View ID: '{0}' for Event Timer ID: '{1}', Event ID: '{2}', Period: {3} wasn't added - item already exists.",
                viewId, timerId, eventId, period));
        }
    }

    public void StartTimers(string viewId)
    {
        lock (m_lock)
        {
            foreach (var eventsItem in m_eventsList)
            {
                eventsItem.AddActiveViewId(viewId);
            }
        }

        logger.Debug("Starting event timers for Session ID '" + m_sessionId + "', View ID '" + viewId + "'.");
    }

    public void StopTimers(string viewId)
    {
        lock (m_lock)
        {
            foreach (var eventsItem in m_eventsList)
            {
                eventsItem.RemoveActiveViewId(viewId);
            }
        }

        logger.Debug("Stopping event timers for Session ID '" + m_sessionId + "', View ID '" + viewId + "'.");
    }

    public void StopAllTimers()
    {
        lock (m_lock)
        {
            foreach (var eventsItem in m_eventsList)
            {
                eventsItem.StopAllTimers();
            }
        }

        logger.Debug("Stopping all event timers for Session ID '" + m_sessionId + "'.");
    }

    /// <summary>
    /// Takes the lock separately for each timer ID and asks every event about it, so an ID present
    /// under several events adds several entries. Only running timers are restarted: with 't1'
    /// running under event 'e1' and 't2' stopped, the result is ['e1'].
    /// </summary>
    public List<string> ResetTimers(List<string> timerIds)
    {
        var resetEvents = new List<string>();

        foreach (var timerId in timerIds)
        {
            lock (m_lock)
            {
                foreach (var eventsItem in m_eventsList)
                {
                    var resetEvent = eventsItem.ResetTimer(timerId);
                    if (!string.IsNullOrEmpty(resetEvent))
                    {
                        resetEvents.Add(resetEvent);
                    }
                }
            }
        }

        return resetEvents;
    }

    /// <summary>
    /// Runs on a timer thread with the event ID as the timer state and does not take m_lock. A null
    /// state is only logged.
    /// </summary>
    internal void EventTimerCB(Object? eventIdObj)
    {
        if (eventIdObj != null)
        {
            var eventId = eventIdObj.ToString();
            logger.Debug("timer fire event '" + eventId + "' for sessionId " + m_sessionId);
            WebTechUDCWrapper.EventDispatch(m_sessionId, eventId, false);
        }
        else
        {
            logger.Debug("eventIdObj is null");
        }
    }
}
