/*
 * Keeps the result task of the latest request sequence ID so that a repeated ID gets the same task
 * back instead of new work. TryGetResult must run first for each ID: a higher ID moves the current
 * ID forward and clears the slot, and SetResult fills the slot only for that current ID.
 */
using System;
using System.Threading.Tasks;
using BRARAREL.Common.Logging;

internal class IdempotencyOperation
{
    private static readonly Logger logger = Logger.GetLogger(typeof(IdempotencyOperation));

    /// <summary>
    /// Starts at -1, so any first ID of 0 or more counts as new.
    /// </summary>
    private long m_lastSequenceId = -1;
    private Task<object> m_result;

    public object Lock { get; } = new object();

    public bool TryGetResult(long seqId, out Task<object> value)
    {
        bool result = false;
        if (seqId > m_lastSequenceId)
        {
            m_lastSequenceId = seqId;
            m_result = null;
            value = null;
        }
        else if (seqId == m_lastSequenceId)
        {
            // Returns true with a null value when the ID was already seen but SetResult has not
            // yet run for it.
            value = m_result;
            result = true;
        }
        else
        {
            value = null;
            logger.Error(String.Format("Unexpected sequence ID '{0}' - previous ID was '{1}'", seqId, m_lastSequenceId));
        }

        return result;
    }

    public void SetResult(long seqId, Task<object> newResult)
    {
        if (seqId == m_lastSequenceId)
        {
            if (m_result == null)
            {
                m_result = newResult;
            }
            else
            {
                logger.Error(String.Format("Result already set for sequence ID '{0}'", seqId));
            }
        }
        else
        {
            logger.Error(String.Format("Invalid state - setting value for sequence ID '{0}' current is '{1}'", seqId, m_lastSequenceId));
        }
    }
}
