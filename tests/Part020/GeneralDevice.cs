using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using BRARAREL.Tests.Part012;
using BRARAREL.Tests.Part019;
using BRARAREL.Tests.Part021;
using Host;
using HostModule;

namespace BRARAREL.Tests.Part020
{
    /// <summary>
    /// The stand-in device opened by the stand-in host (StandInHost.Open: ServicesMain.SetInterfaces, with the frame
    /// module); then a view of the general pages opened. Requests go to the core as the UI sends them.
    /// </summary>
    internal sealed class GeneralDevice
    {
        private readonly CoreFixture m_core;
        private readonly StandInHost m_host;

        private GeneralDevice(CoreFixture core, StandInHost host)
        {
            m_core = core;
            m_host = host;
        }

        public Module Module => m_host.Module;

        public HostViewConnector View => m_host.ViewConnector;

        public ISession14 Session => (ISession14)m_host.Session;

        public static GeneralDevice Open(CoreFixture core, string viewType, Action<ModuleData> edit = null)
        {
            var device = new GeneralDevice(core, HostFixture.Open(core, "StandInModule.json", edit));
            device.OpenView(viewType);
            return device;
        }

        /// <summary>
        /// Opens one more view in the session, as the UI does when the user switches pages.
        /// </summary>
        public void OpenView(string viewType)
        {
            m_core.Send(Session, "view_open", null, new Dictionary<string, object> { { "viewType", viewType } }).Wait();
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
