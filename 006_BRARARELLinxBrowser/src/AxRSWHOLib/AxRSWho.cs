/*
 * Wraps an ActiveX control in a Windows Forms host so .NET code can call it and receive its
 * events. AxHost creates the native control and then calls AttachInterfaces, which stores the
 * control's interface in ocx; every method and property wrapper forwards to ocx and throws
 * InvalidActiveXStateException while ocx is still null. CreateSink connects an
 * AxRSWhoEventMulticaster to the control's event interface; that multicaster calls the internal
 * Raise methods here, which fire the public .NET events. DetachSink breaks that connection again.
 */
namespace AxRSWHOLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultEvent makes SelChanged the handler the form designer generates when the control is
    /// double-clicked on a design surface.
    /// </summary>
    [ClsidAttribute("{172c823f-7624-11d0-a1bf-0060b01a661c}"), DesignTimeVisible(true), DefaultEvent("SelChanged")]
    public class AxRSWho : AxHost
    {
        /// <summary>
        /// Receives the native event callbacks and forwards them to the Raise methods below; it is
        /// created in CreateSink.
        /// </summary>
        private AxRSWhoEventMulticaster eventMulticaster;
        /// <summary>
        /// Null until AttachInterfaces succeeds, and left null if the cast there fails, so every
        /// wrapper checks it before use.
        /// </summary>
        private RSWHOLib._DRSWho ocx;
        /// <summary>
        /// Holds the event connection made in CreateSink so that DetachSink can disconnect it.
        /// </summary>
        private ConnectionPointCookie cookie;

        public event _DRSWhoEvents_ClientMenuItemSelectedEventHandler ClientMenuItemSelected;
        public event _DRSWhoEvents_RightClickEventHandler RightClick;
        /// <summary>
        /// The Event suffix on this name and on EnterEvent keeps them apart from the DoubleClick
        /// and Enter events that AxHost inherits from Control.
        /// </summary>
        public event _DRSWhoEvents_DoubleClickEventHandler DoubleClickEvent;
        public event _DRSWhoEvents_EnterEventHandler EnterEvent;
        public event _DRSWhoEvents_SelChangedEventHandler SelChanged;
        /// <summary>
        /// The class-id string passed to the base constructor is the same one given in the
        /// ClsidAttribute above, and AxHost uses it to create the native control.
        /// </summary>
        public AxRSWho() : base("172c823f-7624-11d0-a1bf-0060b01a661c")
        {
            // Routes the designer's About command to AboutBox below.
            base.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Throws until the native control has been attached, then forwards the call to it.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// AxHost calls this once the native control exists; a failed cast is swallowed, so ocx
        /// stays null and later calls throw InvalidActiveXStateException instead.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (RSWHOLib._DRSWho) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any failure here is swallowed, and no .NET event fires afterwards because nothing is
        /// connected to the control.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxRSWhoEventMulticaster(this);
                // Registers eventMulticaster with the control's connection point for the
                // _DRSWhoEvents interface; this needs ocx to have been set by AttachInterfaces
                // first.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(RSWHOLib._DRSWhoEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null; the exception this raises lands in the
                // empty catch, so detaching never throws.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the native control's result unchanged; GetPathToSelection below returns an
        /// untyped object form instead of a string.
        /// </summary>
        public virtual string GetPathStringToSelection()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPathStringToSelection", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPathStringToSelection();
        }

        public virtual object GetPathToSelection()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPathToSelection", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPathToSelection();
        }

        /// <summary>
        /// Each Raise method checks for subscribers first, because invoking an event that has no
        /// handlers would throw a NullReferenceException.
        /// </summary>
        internal void RaiseOnClientMenuItemSelected(object sender, _DRSWhoEvents_ClientMenuItemSelectedEvent e)
        {
            if (this.ClientMenuItemSelected != null)
            {
                this.ClientMenuItemSelected(sender, e);
            }
        }

        internal void RaiseOnDoubleClickEvent(object sender, _DRSWhoEvents_DoubleClickEvent e)
        {
            if (this.DoubleClickEvent != null)
            {
                this.DoubleClickEvent(sender, e);
            }
        }

        internal void RaiseOnEnterEvent(object sender, _DRSWhoEvents_EnterEvent e)
        {
            if (this.EnterEvent != null)
            {
                this.EnterEvent(sender, e);
            }
        }

        internal void RaiseOnRightClick(object sender, _DRSWhoEvents_RightClickEvent e)
        {
            if (this.RightClick != null)
            {
                this.RightClick(sender, e);
            }
        }

        internal void RaiseOnSelChanged(object sender, _DRSWhoEvents_SelChangedEvent e)
        {
            if (this.SelChanged != null)
            {
                this.SelChanged(sender, e);
            }
        }

        /// <summary>
        /// The path object passes to the native control unchanged, and the bool it returns goes
        /// back to the caller.
        /// </summary>
        public virtual bool SetSelectionFromPath(object path)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetSelectionFromPath", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSelectionFromPath(path);
        }

        public virtual bool SetSelectionFromPathString(string pathString)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetSelectionFromPathString", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSelectionFromPathString(pathString);
        }

        /// <summary>
        /// The server name is forwarded as given, and the control's bool result is returned to the
        /// caller.
        /// </summary>
        public virtual bool SetServer(string serverName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetServer", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetServer(serverName);
        }

        /// <summary>
        /// Hidden keeps the designer from writing this property into generated form code; the
        /// DispId maps it to the matching member of the control's dispatch interface.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual bool DisplayNavigationMenu
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayNavigationMenu", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayNavigationMenu;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayNavigationMenu", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplayNavigationMenu = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11)]
        public virtual bool DisplayRSWhoSpecificMenu
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayRSWhoSpecificMenu", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayRSWhoSpecificMenu;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayRSWhoSpecificMenu", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplayRSWhoSpecificMenu = value;
            }
        }

        [DispId(-504), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BorderStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BorderStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BorderStyle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual bool CollectionsOnly
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CollectionsOnly", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CollectionsOnly;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CollectionsOnly", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CollectionsOnly = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
        public virtual bool BrowseEnabled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BrowseEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BrowseEnabled;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BrowseEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BrowseEnabled = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
        public virtual short ViewStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ViewStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ViewStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ViewStyle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ViewStyle = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual int SplitterPosition
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("SplitterPosition", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SplitterPosition;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("SplitterPosition", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SplitterPosition = value;
            }
        }
    }
}
