using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using BRARAREL.Tests.Part012;
using BRARAREL.Tests.Part021;
using Host;
using HostModule;

namespace BRARAREL.Tests.Part019
{
    /// <summary>
    /// The stand-in device opened by the stand-in host (StandInHost.Open: ServicesMain.SetInterfaces); then the view
    /// {Common} opened.
    /// </summary>
    internal sealed class StandIn
    {
        public static readonly string Profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInProfile");

        private readonly CoreFixture m_core;
        private readonly StandInHost m_host;

        private StandIn(CoreFixture core, StandInHost host)
        {
            m_core = core;
            m_host = host;
        }

        public Module Module => m_host.Module;

        public HostViewConnector View => m_host.ViewConnector;

        public ISession14 Session => (ISession14)m_host.Session;

        public static StandIn Open(CoreFixture core, Action<ModuleData> edit = null)
        {
            var standIn = new StandIn(core, HostFixture.Open(core, "StandInModule.json", edit));
            core.Send(standIn.Session, "view_open", null, new Dictionary<string, object> { { "viewType", "{Common}" } }).Wait();
            return standIn;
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
