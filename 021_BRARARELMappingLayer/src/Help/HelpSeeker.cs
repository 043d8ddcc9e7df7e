/*
 * Base for the help lookups: each subclass turns a help id into an online sub-path and an offline
 * file path through FindHelp. Subclasses share the session and a single-slot semaphore, which both
 * use to guard their lazily loaded lookup tables. Disposing releases the semaphore.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;

namespace BRARAREL.MappingLayer.Help
{
  /// <summary>
  /// Abstract base class for help seeker. Implements IDisposable.
  /// </summary>
  internal abstract class HelpSeeker : IDisposable
  {
    protected const string HELP_FOLDER = "help";
    protected readonly ISession m_session;
    protected readonly SemaphoreSlim m_semaphore;

    internal abstract Task<(string OnlineSubPath, string OfflinePath)> FindHelp(string helpId);

    public HelpSeeker(ISession session)
    {
      m_session = session;
      // An initial count of 1 lets exactly one caller in at a time.
      m_semaphore = new SemaphoreSlim(1);
    }

    #region IDisposable Support

    private bool disposedValue;

    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
          m_semaphore.Dispose();
        }
        disposedValue = true;
      }
    }

    /// <summary>
    /// Disposes managed resources
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion IDisposable Support
  }
}
