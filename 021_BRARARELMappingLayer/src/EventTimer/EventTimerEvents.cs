/*
 * Groups the timers that detect one event and tracks which views use that event. The timers start
 * when the first active view arrives and stop when the last one leaves. The class has no lock of
 * its own; EventTimerManager calls it under that manager's lock.
 */
using System.Collections.Generic;
using System.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.MappingLayer.Sessions;

namespace BRARAREL.MappingLayer.EventTimer;

internal class EventTimerEvents
{
    private readonly List<EventTimerItem> m_timers;
    /// <summary>
    /// Holds every view registered through AddViewId. A view must be found here, or reached through
    /// the session's included views, to become active.
    /// </summary>
    private readonly List<string> m_allViewsList;
    /// <summary>
    /// Holds the views currently active. Its count rising from 0 to 1 starts the timers, and
    /// falling from 1 to 0 stops them.
    /// </summary>
    private readonly List<string> m_activeViewsList;
    private readonly System.Action<object?> m_callBackFunction;
    private readonly string m_sessionId;

    public string EventId { get; }

    public EventTimerEvents(string sessionId, string eventId, System.Action<object?> callBackFunction)
    {
        m_sessionId = sessionId;
        EventId = eventId;
        m_callBackFunction = callBackFunction;

        m_timers = new List<EventTimerItem>();

        m_allViewsList = new List<string>();
        m_activeViewsList = new List<string>();
    }

    /// <summary>
    /// Disposing each item stops its running timer.
    /// </summary>
    ~EventTimerEvents()
    {
        foreach (var timerItem in this.m_timers)
        {
            timerItem.Dispose();
        }
    }

    private static readonly Logger logger = Logger.GetLogger(typeof(EventTimerEvents));

    public bool AddTimer(string timerId, int period)
    {
        // A timer ID that is already present is ignored and returns false, so a second call with a
        // different period keeps the first period.
        var timer = m_timers.FirstOrDefault(e => e.TimerId == timerId);

        if (timer == null)
        {
            var timerItem = new EventTimerItem(timerId, period);
            m_timers.Add(timerItem);
            return true;
        }

        return false;
    }

    public void StopAllTimers()
    {
        logger.Debug("Stopping " + m_timers.Count + " timer(s) for Event ID '" + EventId + "'.");
        foreach (var timer in this.m_timers)
        {
            timer.StopTimer();
        }
    }

    public bool AddViewId(string viewId)
    {
        // The view ID is normalised through IncludeUsedInViews.GetViewId before it is compared or
        // stored.
        viewId = IncludeUsedInViews.GetViewId(viewId);

        // Add new view id into the list for all Views in which is this event (UniqueEventId) used.
        var item = m_allViewsList.FirstOrDefault(i => i == viewId);
        // The lookup compares whole IDs, so only an identical stored ID makes the view count as
        // already present, and AddViewId then returns false.
        if (item == null)
        {
            m_allViewsList.Add(viewId);
            return true;
        }

        return false;
    }

    public void AddActiveViewId(string viewId)
    {
        viewId = IncludeUsedInViews.GetViewId(viewId);

        // Don't continue if session view doesn't have this event defined
        // either it directly has the eventID defined or it contains the eventID via an 'includedID' in the 'includesInView'
        var viewIdFind = this.m_allViewsList.FirstOrDefault(i => i == viewId);
        // A view is accepted if a registered view has its ID, or if the session's
        // included-views collection links it to one of them. Otherwise it is ignored and the
        // timers are left untouched.
        if (viewIdFind == null && !WebTechUDCWrapper.SessionCache
            .GetSession(m_sessionId)
            .GetIncludesInViewCollection
            .IsViewInIncludedList(viewId, m_allViewsList, 0))
        {
            logger.Debug("View ID '" + viewId + "' doesn't belong to Event ID: '" + EventId + "'. " +
                           "It will not be added to the Active View IDs list.");
            return;
        }
        else
        {
            // Add current view id into the list for all active Views in which is event used.
            var activeViewIdFind = this.m_activeViewsList.FirstOrDefault(i => i == viewId);
            if (activeViewIdFind == null)
            {
                this.m_activeViewsList.Add(viewId);

                logger.Debug("View ID '" + viewId + "' was added to the Active Views list for Event ID: '" + EventId + "'.");
            }
            else
            {
                // Activating the same view twice is logged and returns before the timer check, so
                // it cannot restart the timers.
                logger.Warn("View ID '" + viewId + "' is already in the Active Views list for Event ID: '" + EventId + "'.");
                return;
            }
        }

        // Start all timers - i.e. start detection of UniqueEventId event - only if there are no running timers
        if (this.m_activeViewsList.Count == 1)
        {
            // A count of exactly one after adding means this was the first active view, so the
            // timers start now. StartTimer also refuses to create a second system timer for an
            // item that is already running.
            logger.Info("Starting " + this.m_timers.Count + " timer(s) for Event ID: '" + this.EventId + "'.");
            foreach (var timer in this.m_timers)
            {
                timer.StartTimer(this.m_callBackFunction, this.EventId);
            }
        }
        else
        {
            logger.Debug("Timer(s) for Event ID: '" + this.EventId + "' are already running.");
        }
    }

    public void RemoveActiveViewId(string viewId)
    {
        viewId = IncludeUsedInViews.GetViewId(viewId);

        // Don't continue if there is no item with viewId in the list
        var activeViewIdFind = this.m_activeViewsList.FirstOrDefault(i => i == viewId);
        // Removal matches the whole ID and drops only the first matching entry. An unknown
        // view is logged and changes nothing.
        if (activeViewIdFind == null)
        {
            logger.Debug("Cannot remove View ID '" + viewId + "' from the Active Views list for Event ID: '" + EventId + "' - this ID isn't in the list.");
            return;
        }

        // Remove current view id from the list for all running Views with this event.
        this.m_activeViewsList.Remove(activeViewIdFind);
        logger.Debug("View ID '" + viewId + "' was removed from the Active Views list for Event ID: '" + EventId + "'.");

        // Stop all timers - i.e. stop detection of UniqueEventId event - only if there are no running views with this event
        if (this.m_activeViewsList.Count == 0)
        {
            // The last active view has left, so the timers stop. They start again when
            // AddActiveViewId next brings the count to one.
            logger.Info("Stopping " + this.m_timers.Count + " timer(s) for Event ID: '" + this.EventId + "'.");
            foreach (var timer in this.m_timers)
            {
                timer.StopTimer();
            }
        }
        else
        {
            logger.Debug("Timer(s) for Event ID: '" + this.EventId + "' are still running (" + this.m_activeViewsList.Count + " item(s) are still in the Active views list).");
        }
    }

    public string ResetTimer(string timerId)
    {
        string eventId = string.Empty;

        // Returns an empty string when the timer ID is unknown. EventTimerItem.ResetTimer also
        // returns empty when the timer was not running.
        var timer = this.m_timers.FirstOrDefault(e => e.TimerId == timerId);

        if (timer == null)
        {
            logger.Debug("Timer with ID '" + timerId + "' not found.");
        }
        else
        {
            eventId = timer.ResetTimer();
        }

        return eventId;
    }

}
