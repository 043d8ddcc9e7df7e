/*
 * Connects .NET event handlers to a COM object's event source and declares the COM interfaces used
 * to reach motion, axis association, diagnostics and digital I/O features. The event provider
 * keeps a weak reference to the COM object's connection point container. On the first handler it
 * finds the connection point. For each handler it advises a new sink helper, which forwards the
 * incoming IDispatch calls to the one delegate it holds. Removing the last handler, or disposing
 * the provider, unadvises the sinks and releases the connection point; a later add starts the
 * cycle again.
 */
namespace Interop.PSMotionIO
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;

    /// <summary>
    /// Event sink passed to IConnectionPoint.Advise, which the COM source calls through the
    /// _IMotionEvents dispatch IDs. One instance is made per added handler, so at most one of its
    /// two delegate fields is set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IMotionEvents_SinkHelper : _IMotionEvents
    {
        /// <summary>
        /// Cookie returned by Advise for this sink; the provider passes it back to Unadvise to
        /// disconnect exactly this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Set only by add_AxisModuleAssociationChange; the provider's remove method also compares
        /// against this field to find the sink to drop.
        /// </summary>
        public _IMotionEvents_AxisModuleAssociationChangeEventHandler m_AxisModuleAssociationChangeDelegate;

        public _IMotionEvents_AxisCollectionChangeEventHandler m_AxisCollectionChangeDelegate;

        /// <summary>
        /// Called by the COM source for dispatch ID 1. The null check lets a sink registered for
        /// the other event ignore this call.
        /// </summary>
        public void AxisModuleAssociationChange()
        {
            if ((this.m_AxisModuleAssociationChangeDelegate != null))
            {
                this.m_AxisModuleAssociationChangeDelegate();
            }
        }

        public void AxisCollectionChange()
        {
            if ((this.m_AxisCollectionChangeDelegate != null))
            {
                this.m_AxisCollectionChangeDelegate();
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks. The provider fills the cookie and
        /// delegate after Advise succeeds.
        /// </summary>
        internal _IMotionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_AxisModuleAssociationChangeDelegate = null;
            this.m_AxisCollectionChangeDelegate = null;
        }
    }

    internal sealed partial class _IMotionEvents_EventProvider : _IMotionEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM object alive. It is read only in Init, when
        /// the connection point is first looked up.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, in the order they were added. Null until Init runs and
        /// again after the last removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Both add methods test it to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the fixed interface ID built below and starts an empty
        /// sink list. Callers hold the lock and call it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // Built from raw bytes passed to the Guid(byte[]) constructor; FindConnectionPoint
            // takes it by ref.
            System.Guid g = new System.Guid(new byte[] { 0x93, 0xD4, 0x61, 0x9D, 0x45, 0x8D, 0x36, 0x48, 0xAA, 0x3A, 0x23, 0x60, 0xE0, 0x27, 0xD5, 0xE5 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tmp));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a separate sink, even for a handler that is already added. Adding the
        /// same handler twice gives two sinks, two cookies, and two calls per event.
        /// </summary>
        public void add_AxisModuleAssociationChange(_IMotionEvents_AxisModuleAssociationChangeEventHandler handler)
        {
            lock (this)
            {
                // A lazy start: no connection point is held until the first handler is added, or
                // after everything has been released.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IMotionEvents_SinkHelper sinkHelper = new _IMotionEvents_SinkHelper();
                int dwCookie = 0;
                // The cookie and delegate are stored only after Advise returns. If Advise throws,
                // the sink never enters the list and the handler is not attached.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_AxisModuleAssociationChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removes at most one sink: the first whose delegate equals the handler by delegate
        /// equality, meaning the same target and method. A handler that is not found, or a call
        /// made before any add, does nothing.
        /// </summary>
        public void remove_AxisModuleAssociationChange(_IMotionEvents_AxisModuleAssociationChangeEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    int eventSinkIndex = 0;
                    for (; (eventSinkIndex < eventSinkCount); eventSinkIndex = (eventSinkIndex + 1))
                    {
                        _IMotionEvents_SinkHelper sink = ((_IMotionEvents_SinkHelper)(this.m_aEventSinkHelpers[eventSinkIndex]));
                        // Skips sinks made for the other event, since their field for this event
                        // is null.
                        if (((sink.m_AxisModuleAssociationChangeDelegate != null)
                                    && sink.m_AxisModuleAssociationChangeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(eventSinkIndex);
                            // The sink is already out of the list before Unadvise runs. If
                            // Unadvise throws, the connection point may still call it, but nothing
                            // can reach it here any more.
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // eventSinkCount was taken before RemoveAt, so 1 means the list is now
                            // empty. For example, with two handlers the first removal leaves the
                            // connection in place; the second finds a count of 1 and releases it,
                            // so the next add calls Init again.
                            if ((eventSinkCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as add_AxisModuleAssociationChange, except that the handler goes into the
        /// collection-change delegate field.
        /// </summary>
        public void add_AxisCollectionChange(_IMotionEvents_AxisCollectionChangeEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IMotionEvents_SinkHelper sinkHelper = new _IMotionEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_AxisCollectionChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Mirrors remove_AxisModuleAssociationChange, matching on the collection-change delegate
        /// field instead.
        /// </summary>
        public void remove_AxisCollectionChange(_IMotionEvents_AxisCollectionChangeEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    int eventSinkIndex = 0;
                    for (; (eventSinkIndex < eventSinkCount); eventSinkIndex = (eventSinkIndex + 1))
                    {
                        _IMotionEvents_SinkHelper sink = ((_IMotionEvents_SinkHelper)(this.m_aEventSinkHelpers[eventSinkIndex]));
                        if (((sink.m_AxisCollectionChangeDelegate != null)
                                    && sink.m_AxisCollectionChangeDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(eventSinkIndex);
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            if ((eventSinkCount == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast fails with InvalidCastException if the container does not expose
        /// IConnectionPointContainer. No COM call happens here; the lookup waits for the first add.
        /// </summary>
        public _IMotionEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }

        /// <summary>
        /// Unadvises every sink, then releases the connection point. If nothing was ever added, or
        /// everything was removed, m_ConnectionPoint is null and only SuppressFinalize runs. A
        /// later add reconnects through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (_IMotionEvents_SinkHelper sink in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock on every call, including repeated Dispose calls.
            System.GC.SuppressFinalize(this);
        }
    }

    #region _IMotionEvents
    /// <summary>
    /// Dispatch-only source interface, so the COM source calls its members by the DispId values
    /// below, not by their order. The sink helper implements it.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
    [Guid("9D61D493-8D45-4836-AA3A-2360E027D5E5")]
    public interface _IMotionEvents
    {
        [DispId(1)]
        void AxisModuleAssociationChange();

        [DispId(2)]
        void AxisCollectionChange();
    }

    /// <summary>
    /// Parameterless, matching the two event methods; both carry no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMotionEvents_AxisModuleAssociationChangeEventHandler();

    [ComVisible(false)]
    public delegate void _IMotionEvents_AxisCollectionChangeEventHandler();

    /// <summary>
    /// ComEventInterface links this interface to _IMotionEvents as the source and to
    /// _IMotionEvents_EventProvider as the class that carries out the add and remove methods.
    /// </summary>
    [ComEventInterface(typeof(_IMotionEvents), typeof(_IMotionEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMotionEvents_Event
    {
        void add_AxisModuleAssociationChange(_IMotionEvents_AxisModuleAssociationChangeEventHandler handler);

        void remove_AxisModuleAssociationChange(_IMotionEvents_AxisModuleAssociationChangeEventHandler handler);

        void add_AxisCollectionChange(_IMotionEvents_AxisCollectionChangeEventHandler handler);

        void remove_AxisCollectionChange(_IMotionEvents_AxisCollectionChangeEventHandler handler);
    }
    #endregion

    #region DPSMotionMdlExtensionEvents
    /// <summary>
    /// Dispatch-only interface with a single member, AxisCollectionChanged, at dispatch ID 1.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
    [Guid("7420BCCC-572D-4007-834A-F99CD24EDF99")]
    public interface DPSMotionMdlExtensionEvents
    {
        [DispId(1)]
        void AxisCollectionChanged();
    }
    #endregion

    #region IAxisAssociationInternal
    /// <summary>
    /// IUnknown-based, so calls bind by vtable slot. The order of the two methods must match the
    /// COM interface.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("24E23CCA-2AFE-48AD-8111-6D600EDBF5A8")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IAxisAssociationInternal
    {
        /// <summary>
        /// Returns two arrays as out SAFEARRAYs: integers marshalled from VT_I4 and strings from
        /// VT_BSTR.
        /// </summary>
        void FilterFeedbackPorts([In] int AxisIndex, [In] int AxisPortIndex, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] FeedbackPortNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] FeedbackPortDescriptions);

        void DirtyFeedbackPort([In] int AxisIndex, [In] int PortIndex);
    }
    #endregion

    #region IMotion
    /// <summary>
    /// Dual interface: vtable callers depend on the order of the methods, and IDispatch callers
    /// depend on the DispId values.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    [Guid("98D83E94-79F2-414A-80E2-9390F087EC9B")]
    public interface IMotion
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the return as a VARIANT, so the boxed type depends on what
        /// the COM object returns for memberName.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MinValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MaxValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(4)]
        int get_EnumValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        /// <summary>
        /// Shares DispId 4 with get_EnumValue as the get and put halves of one property that takes
        /// memberName as a parameter.
        /// </summary>
        [DispId(4)]
        void set_EnumValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName, [In] int EnumValue);

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] get_EnumStrings([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] get_EnumValues([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(10)]
        void ResetCyclicRWCounts();

        /// <summary>
        /// Returned as a bare IUnknown; the caller must cast it to whatever interface it needs.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetCipDrive([In] int AxisIndex);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] QueryModuleType([MarshalAs(UnmanagedType.BStr)] [In] string xpath, [In] ushort destVarType);
    }
    #endregion

    #region IMotion2
    /// <summary>
    /// Repeats every IMotion member because a ComImport interface does not take its base's vtable
    /// slots. The slot order here must match the COM interface, with the indexer first.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    [Guid("B6D0307F-941C-4ABF-9DB5-CBA3C956790A")]
    public interface IMotion2 : IMotion
    {
        /// <summary>
        /// IndexerName exposes this as the "Value" property at DispId 1. The get and set take a
        /// member name and pass the value as a VARIANT.
        /// </summary>
        [IndexerName("Value")]
        [DispId(1)]
        object this[[MarshalAs(UnmanagedType.BStr)] [In] string memberName]
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(1)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MinValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MaxValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(4)]
        int get_EnumValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(4)]
        void set_EnumValue([MarshalAs(UnmanagedType.BStr)] [In] string memberName, [In] int EnumValue);

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] get_EnumStrings([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] get_EnumValues([MarshalAs(UnmanagedType.BStr)] [In] string memberName);

        /// <summary>
        /// Read-only properties at DispIds 7 to 9, with get-only accessors.
        /// </summary>
        [DispId(7)]
        int ConfigurationRevision
        {
            [DispId(7)]
            get;
        }

        [DispId(8)]
        int MaxCyclicReadCount
        {
            [DispId(8)]
            get;
        }

        [DispId(9)]
        int MaxCyclicWriteCount
        {
            [DispId(9)]
            get;
        }

        [DispId(10)]
        void ResetCyclicRWCounts();

        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetCipDrive([In] int AxisIndex);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] QueryModuleType([MarshalAs(UnmanagedType.BStr)] [In] string xpath, [In] ushort destVarType);

        /// <summary>
        /// Each of these three support checks returns its answer through an out parameter, not a
        /// return value.
        /// </summary>
        [DispId(13)]
        void IsDigitalIOSupported(out bool IsSupported);

        [DispId(14)]
        void IsFeedbackSupported(out bool IsSupported);

        [DispId(15)]
        void IsTrackSupported(out bool IsSupported);
    }
    #endregion

    #region IMotionDiagnostics
    /// <summary>
    /// Dual interface: StatusTag comes back as an IUnknown, IsConnectionFaulted is read-only, and
    /// Reset takes no arguments.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    [Guid("A808F2B3-3108-47E5-8C7B-5B6ADB80445C")]
    public interface IMotionDiagnostics
    {
        [DispId(1)]
        object StatusTag
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(2)]
        void Reset();

        [DispId(3)]
        bool IsConnectionFaulted
        {
            [DispId(3)]
            get;
        }
    }
    #endregion

    #region IMotionDigitalIO
    /// <summary>
    /// Dual interface with void methods; every result comes back through out parameters, as VT_I4
    /// or VT_BSTR SAFEARRAYs or plain ints.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    [Guid("52A04348-B677-4B7D-970A-B93F6D436A99")]
    public interface IMotionDigitalIO
    {
        [DispId(1)]
        void GetDeviceAssignments([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] PortNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] DeviceIDs);

        /// <summary>
        /// Both arrays are passed into COM as VT_I4 SAFEARRAYs.
        /// </summary>
        [DispId(2)]
        void SetDeviceAssignments([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [In] int[] PortNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [In] int[] DeviceIDs);

        [DispId(3)]
        void DeleteDeviceAssignments();

        [DispId(4)]
        void GetMaxDeviceAssignments(out int MaxAssignments);

        [DispId(5)]
        void GetDevices([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] DeviceIDs, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] CatalogNumbers);

        [DispId(6)]
        void GetDevicePorts([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] PortNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] PortDescriptions);

        [DispId(7)]
        void GetCompatiblePortsForDevice([In] int DeviceID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] PortNumbers, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] PortDescriptions);

        [DispId(8)]
        void GetDeviceInputCount([In] int DeviceID, out int Value);

        [DispId(9)]
        void GetDeviceOutputCount([In] int DeviceID, out int Value);

        [DispId(10)]
        void GetDeviceInputCountPerAxis([In] int DeviceID, [In] int AxisNumber, out int Value);

        [DispId(11)]
        void GetDeviceOutputCountPerAxis([In] int DeviceID, [In] int AxisNumber, out int Value);
    }
    #endregion
}
