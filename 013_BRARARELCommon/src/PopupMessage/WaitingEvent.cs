/*
 * Waits for popup responses within one session by polling. SendRequest stamps the request id,
 * sends the request data and then checks a concurrent response cache every WAITING_TIMEOUT
 * milliseconds. ReceiveResponse, called from elsewhere, places responses into that cache. Close
 * makes pending waits finish with a synthetic "No response" result and cancels the token used by
 * the delays; Dispose releases that token source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using System.Collections.Concurrent;

namespace BRARAREL.Common.PopupMessage
{
    internal class WaitingEvent : IDisposable
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(WaitingEvent));

        private readonly ISendMessage m_messageSender;
        /// <summary>
        /// Polling interval in milliseconds. A response that arrives 450 ms after sending is picked
        /// up at the third check, about 600 ms after sending.
        /// </summary>
        private readonly int WAITING_TIMEOUT = 200;
        private bool m_sessionClosed;
        private CancellationTokenSource m_cancellationTokenSource;
        /// <summary>
        /// Holds responses keyed by request id until the matching SendRequest removes them; each id
        /// can be cached only once at a time.
        /// </summary>
        private readonly ConcurrentDictionary<int, PopupMessageResponse> m_requestIds = new ConcurrentDictionary<int, PopupMessageResponse>();

        internal WaitingEvent( ISendMessage messageSender )
        {
            m_messageSender = messageSender;
            m_cancellationTokenSource = new CancellationTokenSource();
        }

        internal virtual async Task<PopupMessageResponse> SendRequest( PopupMessageBaseRequest request, int requestId )
        {
            PopupMessageResponse response = null;
            if ( request != null )
            {
                // The id is stamped onto the request before RequestData is sent, so the reply can
                // be matched to this call.
                request.RequestId = requestId;

                m_messageSender.SendMessage( request.RequestData );
                logger.Debug( "Request sent.: " + requestId );

                while ( true )
                {
                    await Threading.TaskDelaySafe.DelaySafety( WAITING_TIMEOUT, nameof( WaitingEvent ) + "." + nameof( SendRequest ), m_cancellationTokenSource.Token).ConfigureAwait( false );
                    // TryRemove both reads and clears the entry, so a single response is handed to
                    // only one waiting loop. The cache is checked before the closed flag, so a
                    // response that arrives just before Close is still returned.
                    m_requestIds.TryRemove( requestId, out response );

                    if ( response != null )
                    {
                        logger.Debug( "Response received for request ID: " + requestId + " Response: " + response.ToString() );
                        break;
                    }
                    else if ( m_sessionClosed )
	                {
                        logger.Debug( "PRIVADOR closed - response will never come: " + requestId );
                        // The synthetic response has only a "Message" entry, so callers receive a
                        // result instead of waiting forever.
                        response = new PopupMessageResponse( new System.Collections.Generic.Dictionary<string, object> { { "Message", "No response" } } );
                        break;
	                }

                    logger.Debug( "Waiting - RequestId: " + requestId );
                }
            }
            else
            {
                logger.Error( "Request is null." );
                throw new RequestException( "Request is null." );
            }

            return response;
        }

        /// <summary>
        /// Only the first call has an effect; later calls leave the token source alone, which also
        /// keeps Cancel from being called again.
        /// </summary>
        internal void Close()
        {
            if ( !m_sessionClosed )
            {
                m_sessionClosed = true;
                m_cancellationTokenSource.Cancel();
            }
        }

        internal bool ReceiveResponse( PopupMessageResponse response )
        {
            bool retVal = true;
            if ( response != null )
            {
                // TryAdd fails when a response with the same request id is already waiting; in
                // that case false is returned and the new response is dropped.
                if ( m_requestIds.TryAdd( response.RequestId, response ) )
                {
                    logger.Debug( "The response for request ID " + response.RequestId + " was added to cache." );
                }
                else
                {
                    logger.Error( "The value for request ID " + response.RequestId + " was not added to cache." );
                    retVal = false;
                }
            }
            else
            {
                logger.Error( "Response is null." );
                throw new RequestException( "Response is null" );
            }

            return retVal;
        }

        #region IDisposable Support
        private bool DisposedValue { get; set; } // To detect redundant calls

        protected virtual void Dispose( bool disposing )
        {
            if ( !DisposedValue )
            {
                if ( disposing )
                {
                    m_cancellationTokenSource.Dispose();
                }

                DisposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
        #endregion
    }
}
