using System;
using System.Threading;
using System.Threading.Tasks;

namespace BRARAREL.Common.Threading
{
    /// <summary>
    /// Runs work on the thread that created it (the host's main thread, through that thread's
    /// synchronization context) and hands back the result. Without a context the work runs on the
    /// calling thread.
    /// </summary>
    public class ThreadInvoker
    {
        private readonly SynchronizationContext m_context;

        private ThreadInvoker( SynchronizationContext context )
        {
            m_context = context;
        }

        /// <summary>
        /// Captures the calling thread's synchronization context.
        /// </summary>
        public static ThreadInvoker Current
        {
            get { return new ThreadInvoker( SynchronizationContext.Current ); }
        }

        public void RunActionOnMainThread( Action action )
        {
            RunFuncOnMainThread( () =>
            {
                action();
                return true;
            } );
        }

        public T RunFuncOnMainThread<T>( Func<T> func )
        {
            if ( m_context == null || m_context == SynchronizationContext.Current )
            {
                return func();
            }

            T result = default( T );
            System.Exception error = null;
            m_context.Send( _ =>
            {
                try
                {
                    result = func();
                }
                catch ( System.Exception e )
                {
                    error = e;
                }
            }, null );

            if ( error != null )
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture( error ).Throw();
            }

            return result;
        }

        /// <summary>
        /// Starts the asynchronous work on the main thread; its continuations return there.
        /// </summary>
        public Task<T> RunFuncOnMainThread<T>( Func<Task<T>> func )
        {
            return RunFuncOnMainThread<Task<T>>( func );
        }

        public TResult RunFuncOnMainThread<T1, T2, T3, T4, T5, TResult>( Func<T1, T2, T3, T4, T5, TResult> func, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5 )
        {
            return RunFuncOnMainThread( () => func( arg1, arg2, arg3, arg4, arg5 ) );
        }
    }
}
