using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.GeneralView;
using BRARAREL.Tests.Part019;
using BRARAREL.Tests.Part021;
using HostModule;

namespace BRARAREL.Tests.Part020
{
    /// <summary>
    /// The stand-in device opened as the bridge opens a module (ServicesMain.SetInterfaces): the in-memory module of
    /// the stand-in profile in the AopPrimaryModule startpoint and the frame module (FrameHelper); then a view of the
    /// general pages opened. Requests go to the core as the UI sends them.
    /// </summary>
    internal sealed class GeneralDevice
    {
        private readonly CoreFixture m_core;

        private GeneralDevice(CoreFixture core, Module module)
        {
            m_core = core;
            Module = module;
        }

        public Module Module { get; }

        public ViewConnector View { get; private set; }

        public ISession14 Session { get; private set; }

        public static GeneralDevice Open(CoreFixture core, string viewType, Action<ModuleData> edit = null)
        {
            ModuleData data = ModuleData.Load(Path.Combine(StandIn.Profile, "StandInModule.json"));
            // the session id is the module's instance id: one session per module
            data.Identity.InstanceID = "StandIn-" + Guid.NewGuid().ToString("N");
            edit?.Invoke(data);
            var device = new GeneralDevice(core, new Module(data, StandIn.Profile));
            // the host calls the bridge on a thread of its own, without a synchronization context
            Task.Run(() => device.Start()).Wait();
            core.Send(device.Session, "view_open", null, new Dictionary<string, object> { { "viewType", viewType } }).Wait();
            return device;
        }

        /// <summary>
        /// Opens one more view in the session, as the UI does when the user switches pages.
        /// </summary>
        public void OpenView(string viewType)
        {
            m_core.Send(Session, "view_open", null, new Dictionary<string, object> { { "viewType", viewType } }).Wait();
        }

        private void Start()
        {
            var aopHelper = new AOPHelper();
            aopHelper.InitAopModule(Module, null);
            View = new ViewConnector(Module);
            aopHelper.AopPrimaryModule.SetProfileView(new ProfileView(View));
            var frame = new FrameHelper();
            string instanceId = string.Empty;
            ((Interop.ModuleServicesInterfaces.IModule14)Module).InstanceID(ref instanceId);
            Session = (ISession14)m_core.Core.OpenSession(instanceId, CommonInformationHelper.DeviceView(aopHelper.AopPrimaryModule),
                Module.VendorID.ToString(), Module.ProductType.ToString(), Module.ProductCode.ToString(), new Startpoint[] { aopHelper, frame });
            aopHelper.Init(Session, "AopPrimaryModule");
            frame.Init(Session, "FrameModule");
            Module.Changed += () => Session.UpdateServicesDirty(Module.IsDirty);
        }

        public Task<IDictionary<string, object>> Get(string endpoint, params object[] nameAndValues) => Send("get", endpoint, nameAndValues);

        public Task<IDictionary<string, object>> Set(string endpoint, params object[] nameAndValues) => Send("set", endpoint, nameAndValues);

        public Task<IDictionary<string, object>> Action(string endpoint, params object[] nameAndValues) => Send("action", endpoint, nameAndValues);

        public async Task<object> Read(string endpoint, params object[] nameAndValues)
        {
            return StandIn.Value(await Get(endpoint, nameAndValues).ConfigureAwait(false), endpoint);
        }

        /// <summary>
        /// The value an action gives back.
        /// </summary>
        public async Task<object> Run(string endpoint, params object[] nameAndValues)
        {
            return StandIn.Value(await Action(endpoint, nameAndValues).ConfigureAwait(false), endpoint);
        }

        /// <summary>
        /// The error text of a request that the endpoint refused; null when it went through.
        /// </summary>
        public static string Error(IDictionary<string, object> response, string endpoint)
        {
            var values = (IDictionary<string, object[]>)((IDictionary<string, object>)response["values"])[endpoint];
            return values.TryGetValue("errors", out object[] errors) ? errors.FirstOrDefault() as string : null;
        }

        /// <summary>
        /// Waits for the next dialog of the session, answers it with the button's value as the UI does and gives the
        /// dialog's message id (or its title id).
        /// </summary>
        public string Answer(string buttonValue, string part = "message")
        {
            IDictionary<string, object> dialog = m_core.NextPush(Session, "dialog");
            m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", buttonValue } }).Wait();
            var properties = (IDictionary<string, object>)dialog["data"];
            return (string)((IDictionary<string, object>)properties[part])["id"];
        }

        private Task<IDictionary<string, object>> Send(string type, string endpoint, object[] nameAndValues)
        {
            object[] parameters = nameAndValues.Select((item, i) => i % 2 == 0 ? item : new[] { item }).ToArray();
            return m_core.Send(Session, type, CoreFixture.Endpoint(endpoint, CoreFixture.Endpoint(parameters)));
        }
    }
}
