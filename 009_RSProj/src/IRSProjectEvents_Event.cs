/*
 * The event form of IRSProjectEvents: the events that IRSProjectClass raises, and the provider's
 * side of it. The provider's add_/remove_ methods stand as the accessors of these events; its
 * finalization unadvises every sink still connected and releases the connection point.
 */
namespace RSProj
{
	using System;
	using System.Runtime.InteropServices;

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComEventInterface(typeof(IRSProjectEvents), typeof(IRSProjectEvents_EventProvider))]
	public interface IRSProjectEvents_Event
	{
		event IRSProjectEvents_OnProjectChangedEventHandler OnProjectChanged;
		event IRSProjectEvents_OnObjectCreatedEventHandler OnObjectCreated;
		event IRSProjectEvents_OnObjectPersistEventHandler OnObjectPersist;
		event IRSProjectEvents_OnObjectRemovedEventHandler OnObjectRemoved;
		event IRSProjectEvents_OnObjectChangedEventHandler OnObjectChanged;
		event IRSProjectEvents_OnObjectMessageEventHandler OnObjectMessage;
	}

	internal sealed partial class IRSProjectEvents_EventProvider
	{
		event IRSProjectEvents_OnProjectChangedEventHandler IRSProjectEvents_Event.OnProjectChanged { add { add_OnProjectChanged(value); } remove { remove_OnProjectChanged(value); } }
		event IRSProjectEvents_OnObjectCreatedEventHandler IRSProjectEvents_Event.OnObjectCreated { add { add_OnObjectCreated(value); } remove { remove_OnObjectCreated(value); } }
		event IRSProjectEvents_OnObjectPersistEventHandler IRSProjectEvents_Event.OnObjectPersist { add { add_OnObjectPersist(value); } remove { remove_OnObjectPersist(value); } }
		event IRSProjectEvents_OnObjectRemovedEventHandler IRSProjectEvents_Event.OnObjectRemoved { add { add_OnObjectRemoved(value); } remove { remove_OnObjectRemoved(value); } }
		event IRSProjectEvents_OnObjectChangedEventHandler IRSProjectEvents_Event.OnObjectChanged { add { add_OnObjectChanged(value); } remove { remove_OnObjectChanged(value); } }
		event IRSProjectEvents_OnObjectMessageEventHandler IRSProjectEvents_Event.OnObjectMessage { add { add_OnObjectMessage(value); } remove { remove_OnObjectMessage(value); } }

		~IRSProjectEvents_EventProvider()
		{
			ReleaseSinks();
		}

		private void ReleaseSinks()
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					return;
				foreach (IRSProjectEvents_SinkHelper helper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
	}
}
