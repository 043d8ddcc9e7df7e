using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common.Interfaces;
using BRARAREL.Tests.Part012;
using BRARAREL.Tests.Part021;
using Host;
using HostModule;

namespace BRARAREL.Tests.Part016
{
    /// <summary>
    /// A module of the stand-in profile opened by the stand-in host (StandInHost.Open: ServicesMain.SetInterfaces); then
    /// the given view opened. Requests go to the core as the UI sends them: one endpoint per request, a value array per
    /// parameter.
    /// </summary>
    public class ModuleSession
    {
        private readonly StandInHost m_host;

        public ModuleSession(CoreFixture core, string moduleFile, string viewType, Action<ModuleData> edit = null)
        {
            Core = core;
            m_host = HostFixture.Open(core, moduleFile, edit);
            OpenView(viewType);
        }

        /// <summary>
        /// The stand-in device (StandInModule.json) with the given view open.
        /// </summary>
        public static ModuleSession Open(CoreFixture core, string viewType, Action<ModuleData> edit = null)
        {
            return new ModuleSession(core, "StandInModule.json", viewType, edit);
        }

        protected CoreFixture Core { get; }

        public Module Module => m_host.Module;

        public HostViewConnector View => m_host.ViewConnector;

        public ISession14 Session => (ISession14)m_host.Session;

        /// <summary>
        /// Opens one more view in the session, as the UI does when the user switches pages.
        /// </summary>
        public void OpenView(string viewType)
        {
            Core.Send(Session, "view_open", null, CoreFixture.Endpoint("viewType", viewType)).Wait();
        }

        /// <summary>
        /// A request as the UI sends it: one endpoint with a value for each of its parameters (an array as it is).
        /// </summary>
        public Task<IDictionary<string, object>> Send(string type, string endpoint, params object[] nameAndValues)
        {
            object[] parameters = nameAndValues.Select((item, i) => i % 2 == 0 || item is object[] ? item : new[] { item }).ToArray();
            return Core.Send(Session, type, CoreFixture.Endpoint(endpoint, CoreFixture.Endpoint(parameters)));
        }

        public Task<IDictionary<string, object>> Set(string endpoint, params object[] nameAndValues) => Send("set", endpoint, nameAndValues);

        public Task<IDictionary<string, object>> Action(string endpoint, params object[] nameAndValues) => Send("action", endpoint, nameAndValues);

        /// <summary>The values of a get (one per index of its parameters) as the UI receives them.</summary>
        public async Task<object[]> Get(string endpoint, params object[] nameAndValues)
        {
            return CoreFixture.Values(await Send("get", endpoint, nameAndValues).ConfigureAwait(false), endpoint);
        }

        public async Task<object> Read(string endpoint, params object[] nameAndValues)
        {
            return (await Get(endpoint, nameAndValues).ConfigureAwait(false))[0];
        }

        /// <summary>
        /// The value an action gives back.
        /// </summary>
        public async Task<object> Act(string endpoint, params object[] nameAndValues)
        {
            return Value(await Action(endpoint, nameAndValues).ConfigureAwait(false), endpoint);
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
        /// dialog's message id (or its title id).
        /// </summary>
        public string Answer(string buttonValue, string part = "message")
        {
            IDictionary<string, object> dialog = Core.NextPush(Session, "dialog");
            Core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", buttonValue } }).Wait();
            var properties = (IDictionary<string, object>)dialog["data"];
            return (string)((IDictionary<string, object>)properties[part])["id"];
        }
    }
}
