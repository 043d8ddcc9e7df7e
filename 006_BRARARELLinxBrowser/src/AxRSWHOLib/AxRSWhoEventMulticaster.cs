/*
 * Bridges the native control's event interface to .NET events. AxRSWhoEventMulticaster implements
 * _DRSWhoEvents, so the control can call it directly. Each callback packs its arguments into one
 * of the event classes here, which are plain holders with public fields. It then calls the
 * matching Raise method on the owning AxRSWho, passing that host as sender. Each delegate type
 * here pairs a plain object sender with one of these event classes.
 */
namespace AxRSWHOLib
{
    public delegate void _DRSWhoEvents_ClientMenuItemSelectedEventHandler(object sender, _DRSWhoEvents_ClientMenuItemSelectedEvent e);

    public delegate void _DRSWhoEvents_RightClickEventHandler(object sender, _DRSWhoEvents_RightClickEvent e);

    public delegate void _DRSWhoEvents_EnterEventHandler(object sender, _DRSWhoEvents_EnterEvent e);

    public delegate void _DRSWhoEvents_SelChangedEventHandler(object sender, _DRSWhoEvents_SelChangedEvent e);

    /// <summary>
    /// The menu id and path are stored exactly as the native control passed them, with no checks.
    /// </summary>
    public class _DRSWhoEvents_ClientMenuItemSelectedEvent
    {
        public object path;
        public short menuID;

        public _DRSWhoEvents_ClientMenuItemSelectedEvent(object path, short menuID)
        {
            this.path = path;
            this.menuID = menuID;
        }
    }

    public class _DRSWhoEvents_RightClickEvent
    {
        public object clientMenu;
        public object path;

        /// <summary>
        /// The constructor takes path first, then clientMenu, which is the same order the
        /// RightClick callback receives them in.
        /// </summary>
        public _DRSWhoEvents_RightClickEvent(object path, object clientMenu)
        {
            this.path = path;
            this.clientMenu = clientMenu;
        }
    }

    public class _DRSWhoEvents_DoubleClickEvent
    {
        public object selection;

        public _DRSWhoEvents_DoubleClickEvent(object selection)
        {
            this.selection = selection;
        }
    }

    public class _DRSWhoEvents_EnterEvent
    {
        public object selection;

        public _DRSWhoEvents_EnterEvent(object selection)
        {
            this.selection = selection;
        }
    }

    public class _DRSWhoEvents_SelChangedEvent
    {
        public object selection;

        public _DRSWhoEvents_SelChangedEvent(object selection)
        {
            this.selection = selection;
        }
    }

    public delegate void _DRSWhoEvents_DoubleClickEventHandler(object sender, _DRSWhoEvents_DoubleClickEvent e);

    /// <summary>
    /// An instance is built in AxRSWho.CreateSink and keeps a reference to its host for its whole
    /// lifetime.
    /// </summary>
    public class AxRSWhoEventMulticaster : RSWHOLib._DRSWhoEvents
    {
        private AxRSWho parent;
        public AxRSWhoEventMulticaster(AxRSWho parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The sender is the AxRSWho host rather than this multicaster, so handlers can cast sender
        /// to the control they subscribed on.
        /// </summary>
        public virtual void ClientMenuItemSelected(object path, short menuID)
        {
            _DRSWhoEvents_ClientMenuItemSelectedEvent e = new _DRSWhoEvents_ClientMenuItemSelectedEvent(path, menuID);
            this.parent.RaiseOnClientMenuItemSelected(this.parent, e);
        }

        public virtual void RightClick(object path, object clientMenu)
        {
            _DRSWhoEvents_RightClickEvent e = new _DRSWhoEvents_RightClickEvent(path, clientMenu);
            this.parent.RaiseOnRightClick(this.parent, e);
        }

        public virtual void DoubleClick(object selection)
        {
            _DRSWhoEvents_DoubleClickEvent e = new _DRSWhoEvents_DoubleClickEvent(selection);
            this.parent.RaiseOnDoubleClickEvent(this.parent, e);
        }

        public virtual void Enter(object selection)
        {
            _DRSWhoEvents_EnterEvent e = new _DRSWhoEvents_EnterEvent(selection);
            this.parent.RaiseOnEnterEvent(this.parent, e);
        }

        public virtual void SelChanged(object selection)
        {
            _DRSWhoEvents_SelChangedEvent e = new _DRSWhoEvents_SelChangedEvent(selection);
            this.parent.RaiseOnSelChanged(this.parent, e);
        }
    }
}
