using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Tests.Part021;
using HostModule;

namespace BRARAREL.Tests.Part019
{
    /// <summary>
    /// The stand-in device opened as the bridge opens a module (ServicesMain.SetInterfaces): the in-memory module of
    /// the stand-in profile wrapped in the AopPrimaryModule startpoint, its device view, the host's view connector, and
    /// the host's dirty notice passed on as the bridge's UpdateDirty does; then the view {Common} opened.
    /// </summary>
    internal sealed class StandIn
    {
        public static readonly string Profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInProfile");

        private readonly CoreFixture m_core;

        private StandIn(CoreFixture core, Module module)
        {
            m_core = core;
            Module = module;
        }

        public Module Module { get; }

        public ViewConnector View { get; private set; }

        public ISession14 Session { get; private set; }

        public static StandIn Open(CoreFixture core, Action<ModuleData> edit = null)
        {
            ModuleData data = ModuleData.Load(Path.Combine(Profile, "StandInModule.json"));
            edit?.Invoke(data);
            // each module the host opens is another instance
            data.Identity.InstanceID += "-" + Guid.NewGuid().ToString("N");
            var standIn = new StandIn(core, new Module(data, Profile));
            // the host calls the bridge on a thread of its own, without a synchronization context
            Task.Run(() => standIn.Start()).Wait();
            core.Send(standIn.Session, "view_open", null, new Dictionary<string, object> { { "viewType", "{Common}" } }).Wait();
            return standIn;
        }

        private void Start()
        {
            var aopHelper = new AOPHelper();
            aopHelper.InitAopModule(Module, null);
            View = new ViewConnector(Module);
            aopHelper.AopPrimaryModule.SetProfileView(new ProfileView(View));
            string instanceId = string.Empty;
            ((Interop.ModuleServicesInterfaces.IModule14)Module).InstanceID(ref instanceId);
            Session = (ISession14)m_core.Core.OpenSession(instanceId, CommonInformationHelper.DeviceView(aopHelper.AopPrimaryModule),
                Module.VendorID.ToString(), Module.ProductType.ToString(), Module.ProductCode.ToString(), new Startpoint[] { aopHelper });
            aopHelper.Init(Session, "AopPrimaryModule");
            Module.Changed += () => Session.UpdateServicesDirty(Module.IsDirty);
        }

        public Task<IDictionary<string, object>> Get(string endpoint, params object[] nameAndValues) => Send("get", endpoint, nameAndValues);

        public Task<IDictionary<string, object>> Set(string endpoint, params object[] nameAndValues) => Send("set", endpoint, nameAndValues);

        public Task<IDictionary<string, object>> Action(string endpoint, params object[] nameAndValues) => Send("action", endpoint, nameAndValues);

        /// <summary>
        /// The value of a get as the UI receives it.
        /// </summary>
        public async Task<object> Read(string endpoint, params object[] nameAndValues)
        {
            return Value(await Get(endpoint, nameAndValues).ConfigureAwait(false), endpoint);
        }

        /// <summary>
        /// The first value of an endpoint in a response.
        /// </summary>
        public static object Value(IDictionary<string, object> response, string endpointId, string key = "value")
        {
            return CoreFixture.Values(response, endpointId, key)[0];
        }

        /// <summary>
        /// Waits for the next dialog of the session, answers it with the button's value as the UI does and gives the
        /// dialog's message id.
        /// </summary>
        public string Answer(string buttonValue)
        {
            IDictionary<string, object> dialog = m_core.NextPush(Session, "dialog");
            m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", buttonValue } }).Wait();
            var properties = (IDictionary<string, object>)dialog["data"];
            return (string)((IDictionary<string, object>)properties["message"])["id"];
        }

        /// <summary>
        /// A request as the UI sends it: one endpoint with a value for each of its parameters.
        /// </summary>
        private Task<IDictionary<string, object>> Send(string type, string endpoint, object[] nameAndValues)
        {
            object[] parameters = nameAndValues.Select((item, i) => i % 2 == 0 ? item : new[] { item }).ToArray();
            return m_core.Send(Session, type, CoreFixture.Endpoint(endpoint, CoreFixture.Endpoint(parameters)));
        }
    }
}
