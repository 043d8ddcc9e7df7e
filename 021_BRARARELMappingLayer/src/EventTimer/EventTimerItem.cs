/*
 * Wraps one System.Threading.Timer with a fixed period that can be started, stopped and restarted.
 * The system timer exists only while running and is null when stopped, and that is how StartTimer,
 * StopTimer and ResetTimer tell the state. The callback and event ID from the last start are kept
 * for ResetTimer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using BRARAREL.Common.Logging;

namespace BRARAREL.MappingLayer.EventTimer;

internal class EventTimerItem : IDisposable
{
    public string TimerId { get; }

    public bool IsDisposed { get; private set; }

    private readonly int m_period;
    private Timer? m_systemTimer;
    private System.Action<object?>? m_callBackFunction;
    private string? m_eventId;

    private static readonly Logger logger = Logger.GetLogger(typeof(EventTimerItem));

    public EventTimerItem(string timerId, int period)
    {
        TimerId = timerId;
        m_period = period;
    }

    ~EventTimerItem()
    {
        Dispose(false);
    }

    [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly",
        Justification = "Excessive initialization of objects")]
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        // The flag makes repeated Dispose calls harmless. The finalizer path passes false and so
        // does not stop the timer.
        if (!this.IsDisposed)
        {
            if (disposing)
            {
                this.StopTimer();
            }

            IsDisposed = true;
        }
    }

    public bool StartTimer(System.Action<object?> callBackFunction, string? eventId)
    {
        if (m_systemTimer == null)
        {
            m_callBackFunction = callBackFunction;
            // The state passed to each callback is the event ID, so the callback receives it as
            // its object argument.
            var callBack = new TimerCallback(m_callBackFunction.Invoke);
            m_eventId = eventId;

            // The period in milliseconds is both the first delay and the interval, so 5000 fires
            // after 5 s and then every 5 s.
            m_systemTimer = new Timer(callBack, m_eventId, m_period, m_period);

            logger.Debug("Timer '" + TimerId + "' with period " + m_period +
                         " ms for Event ID '" + eventId + "' was started.");
            return true;
        }

        logger.Debug("Timer '" + TimerId + "' with period " + m_period +
                     " ms for Event ID '" + eventId + "' is already running.");
        return false;
    }

    public bool StopTimer()
    {
        if (m_systemTimer == null)
        {
            logger.Debug("Timer '" + TimerId + "' with period " + m_period + " ms is not running.");
            return false;
        }

        this.m_systemTimer.Dispose();
        this.m_systemTimer = null;
        logger.Debug("Timer '" + TimerId + "' with period " + m_period + " ms was stopped.");
        return true;
    }

    public string ResetTimer()
    {
        var resetResult = string.Empty;

        // Reset restarts only a running timer, using its remembered callback and event ID, which
        // also restarts its period. A stopped timer stays stopped and the result is empty.
        if (this.StopTimer())
        {
            if (this.StartTimer(m_callBackFunction, m_eventId))
            {
                resetResult = m_eventId;
            }
        }

        return resetResult;
    }
}
