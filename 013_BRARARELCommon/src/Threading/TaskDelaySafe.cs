using System.Threading;
using System.Threading.Tasks;
using BRARAREL.Common.Logging;

namespace BRARAREL.Common.Threading
{
    public static class TaskDelaySafe
    {
        private static readonly Logger logger = Logger.GetLogger( typeof( TaskDelaySafe ) );

        /// <summary>
        /// Waits the given time; a cancellation ends the wait early instead of throwing.
        /// </summary>
        public static async Task DelaySafety( int milliseconds, string caller, CancellationToken token )
        {
            try
            {
                await Task.Delay( milliseconds, token ).ConfigureAwait( false );
            }
            catch ( TaskCanceledException )
            {
                logger.Debug( "Delay cancelled in " + caller );
            }
        }
    }
}
