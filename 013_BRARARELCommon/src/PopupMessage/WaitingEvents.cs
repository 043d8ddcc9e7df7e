/*
 * Routes popup requests and responses between sessions. Each session lazily gets its own
 * WaitingEvent, and every request gets a process-wide id recorded against its session, so
 * ReceiveResponse can find the right WaitingEvent from the response's RequestId alone. Close ends
 * a session's pending waits, forgets its request ids and disposes its WaitingEvent; responses that
 * arrive for those ids afterwards are rejected with false.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using System.Collections.Concurrent;

namespace BRARAREL.Common.PopupMessage
{
    public class WaitingEvents
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(WaitingEvents));

        private readonly ISendMessage m_messageSender;
        /// <summary>
        /// Incremented atomically, so concurrent senders get distinct ids; the first id issued is
        /// 1.
        /// </summary>
        private int m_counterIds;
        /// <summary>
        /// Maps each request id to its session. Entries stay until that session is closed.
        /// </summary>
        private ConcurrentDictionary<int, string> m_sessionIDs = new ConcurrentDictionary<int, string>();
        
        private ConcurrentDictionary<string, WaitingEvent> m_waitingEvents = new ConcurrentDictionary<string, WaitingEvent>();
        private readonly object m_waitingEventsLocker = new object();
        
        public WaitingEvents( ISendMessage messageSender )
        {
            m_messageSender = messageSender;
        }

        private int GetNewRequestId()
        {
            return Interlocked.Increment( ref m_counterIds );
        }

        private WaitingEvent GetWaitingEvent( string sessionId )
        {
            WaitingEvent waitingEvent = null;
            if ( sessionId == null )
            {
                logger.Error( "SessionId cannot be null" );
                throw new RequestException( "SessionId cannot be null" );
            }

            // The lock makes the check-then-create step atomic, so concurrent callers for a new
            // session share a single WaitingEvent. Because of this, the TryAdd failure branch is
            // reached only if the dictionary is changed outside this lock.
            lock ( m_waitingEventsLocker )
            {
                if ( !m_waitingEvents.TryGetValue( sessionId, out waitingEvent ) ) 
                {
                    logger.Debug( "WaitingEvent for session " + sessionId + " created" );
                    waitingEvent = new WaitingEvent( m_messageSender );
                    if ( m_waitingEvents.TryAdd( sessionId, waitingEvent ) )
                    {
                        logger.Debug( "WaitingEvent for session " + sessionId + " added to dictionary" );
                    }
                    else
                    {
                        logger.Error( "WaitingEvent for session " + sessionId + " was not created" );
                        throw new RequestException( "Can not create WaitingEvent for session " + sessionId + "!" );
                    }
                }
                else
                {
                    logger.Debug( "WaitingEvent for session " + sessionId + " exist" );
                }
            }

            return waitingEvent;
        }

        public virtual async Task<PopupMessageResponse> SendRequest( PopupMessageBaseRequest request, string sessionId )
        {
            int requestId = GetNewRequestId();
            // The id is recorded before sending, so a response arriving during the wait can
            // already be routed to this session.
            m_sessionIDs.TryAdd( requestId, sessionId );
            return await GetWaitingEvent( sessionId ).SendRequest( request, requestId ).ConfigureAwait( false );
        }

        public void Close( string sessionId )
        {
            // GetWaitingEvent creates a WaitingEvent if the session has none, so closing an
            // unknown session creates one and then removes and disposes it below.
            GetWaitingEvent( sessionId ).Close();
            
            // The matching ids are copied into a list before removal, so the dictionary is not
            // changed while it is being enumerated.
            var requestIds = m_sessionIDs.Where( x => x.Value == sessionId ).Select( x => x.Key ).ToList();
            foreach ( var item in requestIds )
            {
                string id;
                m_sessionIDs.TryRemove( item, out id );
            }

            bool isRemovedWaitingEvent = false;
            WaitingEvent waitingEvent = null;
            lock ( m_waitingEventsLocker )
            {
                // Removal and disposal happen under the same lock that GetWaitingEvent uses, so no
                // caller can fetch this instance in between.
                isRemovedWaitingEvent = m_waitingEvents.TryRemove( sessionId, out waitingEvent );
            
                if ( waitingEvent != null)
                {
                    waitingEvent.Dispose();
                }
                    
            }

            if ( !isRemovedWaitingEvent )
            {
                logger.Warn( "WaitingEvent object for '" + sessionId + "' session has not been removed from cache" );
            }
        }

        public bool ReceiveResponse( PopupMessageResponse response )
        {
            string sessionId;
            bool result = true;
            if ( response != null )
            {
                // Returns false, without throwing, for ids that were never issued or whose session
                // has been closed.
                if ( !m_sessionIDs.TryGetValue( response.RequestId, out sessionId ) )
                {
                    return false;
                }
                result = GetWaitingEvent( sessionId ).ReceiveResponse( response );
            }
            else
            {
                logger.Error( "Response is null." );
                throw new RequestException( "Response is null" );
            }

            return result;
        }
    }
}
