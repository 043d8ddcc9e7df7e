// Stand-in for the host program's UI message loop: the synchronization context of its main thread.
// Work posted from any thread runs in order on the thread that runs the loop; Send waits for it. The
// add-on captures this context (ThreadInvoker.Current) while the host creates it on that thread.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Host
{
    public sealed class MainThreadContext : SynchronizationContext
    {
        private readonly BlockingCollection<Tuple<SendOrPostCallback, object>> m_queue = new BlockingCollection<Tuple<SendOrPostCallback, object>>();
        private Thread m_thread;

        public override void Post(SendOrPostCallback d, object state)
        {
            m_queue.Add(Tuple.Create(d, state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == m_thread)
            {
                d(state);
                return;
            }

            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ =>
                {
                    try
                    {
                        d(state);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                }, null);
                done.Wait();
            }

            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Runs the loop on the calling thread (the main thread) until Stop.
        /// </summary>
        public void Run()
        {
            m_thread = Thread.CurrentThread;
            try
            {
                // the file dialogs of the add-on must not replace the loop's context with their own
                System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            }
            catch (TypeInitializationException)
            {
                // no display: no WinForms either
            }
            SetSynchronizationContext(this);
            foreach (Tuple<SendOrPostCallback, object> work in m_queue.GetConsumingEnumerable())
            {
                try
                {
                    work.Item1(work.Item2);
                }
                catch (Exception e)
                {
                    // as the host's unhandled-exception handler: reported, and the loop goes on
                    Console.Error.WriteLine("Unhandled on the main thread: " + e);
                }
            }
        }

        public void Stop() => m_queue.CompleteAdding();
    }
}
