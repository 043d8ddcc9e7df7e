using System;
using System.Threading;
using System.Threading.Tasks;

namespace BRARAREL.MappingLayer.Clipboard
{
    /// <summary>
    /// Gives out a task that completes with the value passed to SetResult, or is canceled if none
    /// arrives within 1000 milliseconds; each WaitAsync call replaces the previous wait.
    /// </summary>
    internal class SafeAwaiter<T> : IDisposable
    {
        private readonly object m_lock = new object();
        private TaskCompletionSource<T> m_tcs;
        private CancellationTokenSource m_cts;
        private CancellationTokenRegistration m_registration;
        private bool m_disposed;

        public virtual Task<T> WaitAsync()
        {
            lock (m_lock)
            {
                // Continuations run asynchronously, so awaiting code does not run inline while
                // SetResult or the timeout callback still holds m_lock.
                m_tcs = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                m_cts = new CancellationTokenSource(1000);
                m_registration = m_cts.Token.Register(() =>
                {
                    lock (m_lock)
                    {
                        m_tcs.TrySetCanceled();
                    }
                });

                // Local copies let the cleanup below dispose this call's own token source and
                // registration, even after a later WaitAsync has replaced the fields.
                Task<T> awaiter = m_tcs.Task;
                CancellationTokenSource cts = m_cts;
                CancellationTokenRegistration registration = m_registration;
                awaiter.ContinueWith(_ =>
                {
                    registration.Dispose();
                    cts.Dispose();
                    lock (m_lock)
                    {
                        // The field is cleared only if no newer wait has taken it over.
                        if (m_cts == cts)
                        {
                            m_cts = null;
                        }
                    }
                }, TaskScheduler.Default);
                return awaiter;
            }
        }

        public virtual void SetResult(T result)
        {
            lock (m_lock)
            {
                // Requires an earlier WaitAsync, since m_tcs is null until then; a late result
                // after timeout is ignored.
                m_tcs.TrySetResult(result);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    m_cts?.Dispose();
                }
                m_disposed = true;
            }
        }
    }
}
