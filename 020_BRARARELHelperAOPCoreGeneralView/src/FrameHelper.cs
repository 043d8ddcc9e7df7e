/*
 * Supplies a frame's header, banner, topology and button state by forwarding each property to one
 * of two helpers taken from the session: the AOP primary-module startpoint and the banner helper.
 * Both helpers are resolved on first use and cached, so a failed lookup surfaces on the first
 * property read rather than at construction. OK, Apply and Cancel go to the common-information
 * helper. Invoke and GetNavigationTree are marshalled onto the thread that created this object
 * before they touch the module or the startpoint callback.
 */
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.Common.Threading;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Support;
using System;
using System.Threading.Tasks;
using ModuleServicesInterfaces = Interop.ModuleServicesInterfaces;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    public class FrameHelper : FrameStartpoint
    {
        /// <summary>
        /// Captured when the instance is constructed, so later calls arriving from other threads
        /// run on the construction thread.
        /// </summary>
        private readonly ThreadInvoker m_mainInvoker = ThreadInvoker.Current;

        private static readonly Logger logger = Logger.GetLogger(typeof(FrameHelper));
        private AOPHelper m_refAOPHelper = null;
        private BannerHelper m_refBannerHelper = null;
        protected virtual BannerHelper BannerHelper
        {
            get
            {
                if (null == m_refBannerHelper)
                {
                    // Looked up by name, assembly module and type name. A helper of another type
                    // becomes null through the as cast, and the lookup is retried on the next
                    // access.
                    m_refBannerHelper = Session.GetHelper("PRIVADORHelperGeneralView_Banner", typeof(BannerHelper).Assembly.ManifestModule.Name, typeof(BannerHelper).ToString()) as BannerHelper;
                }
                return m_refBannerHelper;
            }
        }

        protected virtual AOPHelper AOPHelper
        {
            get
            {
                if (m_refAOPHelper == null)
                {
                    Startpoint startpoint = null;
                    // A missing AopPrimaryModule startpoint throws, except on the "MOCK" host.
                    // There the property yields null, and because nothing is cached, the lookup is
                    // repeated on the next access.
                    if (!Session.Startpoints.TryGetValue("AopPrimaryModule", out startpoint))
                    {
                        if (Session.HostId != "MOCK")
                        {
                            logger.Fatal("AopPrimaryModule did not found!");
                            throw new PRIVADORInvalidOperationException("AopPrimaryModule did not found!");
                        }
                    }

                    AOPHelper helper = startpoint as AOPHelper;
                    // A startpoint that exists but is not an AOPHelper is an error; only the mock
                    // case above can leave the helper null.
                    if (helper == null && startpoint != null)
                    {
                        throw new PRIVADORInvalidOperationException("AopPrimaryModule startpoint has incorrect type!");
                    }

                    m_refAOPHelper = helper;
                }

                return m_refAOPHelper;
            }
        }

        public override int ConfigID
        {
            get
            {
                // Modules implementing IEDSModule report -1 instead of a configuration ID.
                if (AOPHelper.Module5 is ModuleServicesInterfaces.IEDSModule)
                {
                    return -1;
                }
                return AOPHelper.Module5.ConfigID;
            }
        }

        public override int SelectedMajorRevision
        {
            get
            {
                return AOPHelper.Module5.MajorRevision;
            }
        }

        public override int ProductCode
        {
            get
            {
                return AOPHelper.Module5.ProductCode;
            }
        }

        public override int ProductType
        {
            get
            {
                return AOPHelper.Module5.ProductType;
            }
        }

        public override int VendorID
        {
            get
            {
                return AOPHelper.Module5.VendorID;
            }
        }

        public override bool IsNewModule
        {
            get
            {
                return AOPHelper.CommonInformationHelper.IsNewModule;
            }
        }

        public override int ControllerMode
        {
            get
            {
                return (int)AOPHelper.CommonInformationHelper.LanlerixMode;
            }
        }

        public override bool IsSafetySecured
        {
            get
            {
                return AOPHelper.SafetyHelper.IsSafetySecured();
            }
        }

        /// <summary>
        /// These pass-through properties re-read the helpers on every access, so they reflect the
        /// current module state rather than a snapshot.
        /// </summary>
        public override string BannerName { get => BannerHelper.BannerName; }
        public override string UpstreamLabel { get => AOPHelper.TopologyHelper.UpstreamPortLabel; }
        public override string DownstreamLabel { get => AOPHelper.TopologyHelper.DownstreamPortLabel; }
        public override string UpstreamValue { get => AOPHelper.TopologyHelper.UpstreamPortValue; }
        public override string UpstreamValueB { get => AOPHelper.TopologyHelper.UpstreamPortValueB; }
        public override string DownstreamValue { get => AOPHelper.TopologyHelper.DownstreamPortAddress; }
        public override bool DownstreamPresent { get => AOPHelper.TopologyHelper.DownstreamPortPresent; }
        public override bool UpstreamBPresent { get => AOPHelper.TopologyHelper.UpstreamBPresent; }
        public override bool RedundantEnabled { get => AOPHelper.TopologyHelper.RedundantEnabled; }
        public override string RedundantAddresses { get => AOPHelper.TopologyHelper.RedundantAddresses; }
        public override string Parent { get => (AOPHelper.Module5 as ModuleServicesInterfaces.ITopology2).ParentName; }
        public override int StatusBar { get => BannerHelper.StatusBarState(); }
        public override string WorkstationStatus { get => BannerHelper.WorkstationDeviceConnectionStatusKey; }
        public override string ConnectionStatus { get => BannerHelper.ConnectionStatus; }
        public override string DeviceStatus { get => BannerHelper.ControllerDeviceConnectionStatus(); }
        public override bool UpstreamPortIsEthernet { get => AOPHelper.TopologyHelper.UpstreamPortIsEthernet; }
        public override bool RcpGatewayAddressesValid { get => AOPHelper.TopologyHelper.RcpGatewayAddressesValid; }
        public override string RcpGatewayAddressesLabel { get => AOPHelper.TopologyHelper.RcpGatewayAddressesLabel; }
        public override string RcpGatewayAddresses { get => AOPHelper.TopologyHelper.RcpGatewayAddresses; }
        /// <summary>
        /// ConfigureAwait(true) resumes on the captured synchronization context after the
        /// common-information helper finishes.
        /// </summary>
        public override async Task<bool> Ok() => await AOPHelper.CommonInformationHelper.Ok().ConfigureAwait(true);
        public override bool OkVisible => true;
        public override async Task<bool> Apply() => await AOPHelper.CommonInformationHelper.Apply().ConfigureAwait(true);
        /// <summary>
        /// Apply is offered only for an existing module, while OK, Cancel and Help are always
        /// shown.
        /// </summary>
        public override bool ApplyVisible => !IsNewModule;
        public override bool Cancel()
        {
            return AOPHelper.CommonInformationHelper.Cancel();
        }
        public override bool CancelVisible => true;

        public override bool HelpVisible => true;

        public override async Task<object> Invoke(object invokeTarget, string invokeType, object requestParameters, string sessionId)
        {
            object retObj = null;

            if (invokeTarget != null)
            {
                try
                {
                    // The lambda receives this helper, its runtime type and the request values as
                    // arguments and runs on the construction thread.
                    retObj = await m_mainInvoker.RunFuncOnMainThread(async (FrameHelper primMod, Type modType, object target, string targetType, object endPointParameters) =>
                    {
                        // Waits for StartpointCallback to be set, polling every 100 ms up to 10
                        // times, about one second in all. If it is still null after that, the call
                        // below throws and is reported as a RequestException.
                        for (int loop = 0; StartpointCallback == null && loop < 10; loop++)
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(100)).ConfigureAwait(true);
                        }

                        // RunEndpoint's result is cast to Task<object> and awaited, so an endpoint
                        // returning any other type fails at the cast.
                        return await ((Task<object>)StartpointCallback.RunEndpoint(primMod, modType, target, targetType, endPointParameters, sessionId)).ConfigureAwait(true);
                    }, this, GetType(), invokeTarget, invokeType, requestParameters).ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    // Each failure, whether from waiting, the endpoint or marshalling, is logged
                    // with its exception and rethrown as a RequestException that carries only the
                    // message.
                    logger.Error(e.Message, e);
                    throw new RequestException(e.Message);
                }
            }
            else
            {
                // A null target is rejected before any thread switch.
                logger.Error("Invoke target is null.");
                throw new RequestException("Invoke target is null.");
            }

            return retObj;
        }

        public override string GetNavigationTree(string viewSetID, string viewSetData)
        {
            return m_mainInvoker.RunFuncOnMainThread(() =>
            {
                // Modules without IDynamicView get viewSetData back unchanged.
                ModuleServicesInterfaces.IDynamicView dynamicView = AOPHelper.Module5 as ModuleServicesInterfaces.IDynamicView;
                return dynamicView != null ? dynamicView.GetDynamicViewSet(viewSetID, viewSetData) : viewSetData;
            });
        }
    }
}
