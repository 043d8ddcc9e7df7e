/*
 * Lets managed code attach delegates to a COM object's notifications through its connection-point
 * container. The constructor only stores the container. The first add of any kind calls Init,
 * which looks up one connection point and creates the sink list. Each add creates a separate sink
 * helper holding a single delegate, advises it and keeps its cookie. Each remove unadvises the
 * first helper whose delegate of that kind equals the handler, and once the list empties the
 * connection point is released and cleared, so a later add starts again with Init.
 */
namespace RSProj
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	internal sealed partial class IRSProjectEvents_EventProvider : IRSProjectEvents_Event, IDisposable 
	{
		/// <summary>
		/// Kept for the object's lifetime so Init can look the connection point up again after a
		/// full release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per subscription, of any event kind; it is null before the first
		/// add and again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected; the add methods test it to decide whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Runs under the caller's lock and replaces the helper list with an empty one, so it is
		/// only called while the connection point is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmp = null;
			Guid iidIRSProjectEvents = new Guid(new byte[] { 250, 6, 98, 222, 126, 204, 208, 17, 173, 99, 0, 192, 79, 217, 21, 185 });
			// If the container does not expose this interface, the call throws and the add method
			// exits before anything is stored.
			m_ConnectionPointContainer.FindConnectionPoint(ref iidIRSProjectEvents, out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		// event IRSProjectEvents.OnProjectChanged
		public void add_OnProjectChanged(IRSProjectEvents_OnProjectChangedEventHandler handler)
		{
			// The lock keeps the lazy Init, the Advise and the list update together, so concurrent
			// adds and removes see a matching list and connection.
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IRSProjectEvents_SinkHelper helper = new IRSProjectEvents_SinkHelper();
				int cookie;
				// The sink is advised before it is stored, so if Advise throws nothing is added to
				// the list; the cookie is the only handle Unadvise accepts later.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// Each helper carries exactly one delegate, so one list entry corresponds to one
				// subscription.
				helper.m_OnProjectChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		// event IRSProjectEvents.OnProjectChanged
		public void remove_OnProjectChanged(IRSProjectEvents_OnProjectChangedEventHandler handler)
		{
			lock(this)
			{
				// Null means nothing is subscribed, so removing a handler that was never added is
				// a silent no-op.
				if (m_aEventSinkHelpers == null) 
					return;
				// len is the count before removal; it stays valid because the loop breaks right
				// after RemoveAt.
				int len = m_aEventSinkHelpers.Count;
				for (int i=0; i<len; i++)
				{
					IRSProjectEvents_SinkHelper helper  = (IRSProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Helpers of other event kinds have this delegate null and are skipped.
					// Delegate Equals compares target and method, so a separately created but
					// equivalent delegate also matches. Only the first match is removed, so a
					// handler added twice needs two removes.
					if (helper.m_OnProjectChangedDelegate != null && helper.m_OnProjectChangedDelegate.Equals(handler)) 
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						// len == 1 means the list has just become empty. Example: with two
						// subscriptions, the first remove sees len 2 and only unadvises; the
						// second sees len 1, releases the connection point and clears the list, so
						// the next add calls Init again.
						if (len == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}			
			}
		}

		// event IRSProjectEvents.OnObjectCreated
		public void add_OnObjectCreated(IRSProjectEvents_OnObjectCreatedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IRSProjectEvents_SinkHelper helper = new IRSProjectEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// Only the object-created slot is set, so this subscription can be removed only
				// through remove_OnObjectCreated.
				helper.m_OnObjectCreatedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		// event IRSProjectEvents.OnObjectCreated
		public void remove_OnObjectCreated(IRSProjectEvents_OnObjectCreatedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null) 
					return;
				int len = m_aEventSinkHelpers.Count;
				for (int i=0; i<len; i++)
				{
					IRSProjectEvents_SinkHelper helper  = (IRSProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_OnObjectCreatedDelegate != null && helper.m_OnObjectCreatedDelegate.Equals(handler)) 
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (len == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}			
			}
		}

		// event IRSProjectEvents.OnObjectPersist
		public void add_OnObjectPersist(IRSProjectEvents_OnObjectPersistEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IRSProjectEvents_SinkHelper helper = new IRSProjectEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnObjectPersistDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		// event IRSProjectEvents.OnObjectPersist
		public void remove_OnObjectPersist(IRSProjectEvents_OnObjectPersistEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null) 
					return;
				int len = m_aEventSinkHelpers.Count;
				for (int i=0; i<len; i++)
				{
					IRSProjectEvents_SinkHelper helper  = (IRSProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_OnObjectPersistDelegate != null && helper.m_OnObjectPersistDelegate.Equals(handler)) 
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (len == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}			
			}
		}

		// event IRSProjectEvents.OnObjectRemoved
		public void add_OnObjectRemoved(IRSProjectEvents_OnObjectRemovedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IRSProjectEvents_SinkHelper helper = new IRSProjectEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnObjectRemovedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		// event IRSProjectEvents.OnObjectRemoved
		public void remove_OnObjectRemoved(IRSProjectEvents_OnObjectRemovedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null) 
					return;
				int len = m_aEventSinkHelpers.Count;
				for (int i=0; i<len; i++)
				{
					IRSProjectEvents_SinkHelper helper  = (IRSProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_OnObjectRemovedDelegate != null && helper.m_OnObjectRemovedDelegate.Equals(handler)) 
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (len == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}			
			}
		}

		// event IRSProjectEvents.OnObjectChanged
		public void add_OnObjectChanged(IRSProjectEvents_OnObjectChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IRSProjectEvents_SinkHelper helper = new IRSProjectEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnObjectChangedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		// event IRSProjectEvents.OnObjectChanged
		public void remove_OnObjectChanged(IRSProjectEvents_OnObjectChangedEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null) 
					return;
				int len = m_aEventSinkHelpers.Count;
				for (int i=0; i<len; i++)
				{
					IRSProjectEvents_SinkHelper helper  = (IRSProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_OnObjectChangedDelegate != null && helper.m_OnObjectChangedDelegate.Equals(handler)) 
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (len == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}			
			}
		}

		// event IRSProjectEvents.OnObjectMessage
		public void add_OnObjectMessage(IRSProjectEvents_OnObjectMessageEventHandler handler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
				IRSProjectEvents_SinkHelper helper = new IRSProjectEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnObjectMessageDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		// event IRSProjectEvents.OnObjectMessage
		public void remove_OnObjectMessage(IRSProjectEvents_OnObjectMessageEventHandler handler)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers == null) 
					return;
				int len = m_aEventSinkHelpers.Count;
				for (int i=0; i<len; i++)
				{
					IRSProjectEvents_SinkHelper helper  = (IRSProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_OnObjectMessageDelegate != null && helper.m_OnObjectMessageDelegate.Equals(handler)) 
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						if (len == 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
						}
						break;
					}
				}			
			}
		}

		/// <summary>
		/// Makes no connection until the first handler is added; the cast throws if the object does
		/// not implement IConnectionPointContainer.
		/// </summary>
		public IRSProjectEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}
		/// <summary>
		/// Runs the finalization cleanup at once, then tells the garbage collector not to run it
		/// again.
		/// </summary>
		public void Dispose()
		{
			ReleaseSinks();
			GC.SuppressFinalize(this);
		}
	}
}
