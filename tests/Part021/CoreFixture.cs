using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Common;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Models.DeviceView;
using BRARAREL.MappingLayer;
using Xunit;

namespace BRARAREL.Tests.Part021
{
    /// <summary>
    /// Starts the core once as the bridge does (Init) and takes its exported functions as the server does.
    /// </summary>
    public class CoreFixture
    {
        public WebTechUDCWrapper Core { get; } = new WebTechUDCWrapper();
        public TestHelpHandler Help { get; } = new TestHelpHandler();
        public Func<object, Task<object>> Request { get; }
        public Func<object, Task<object>> Navigation { get; }
        public Func<object, Task<object>> ViewDefinition { get; }
        public Func<object, Task<object>> PopupResponse { get; }
        private readonly BlockingCollection<IDictionary<string, object>> m_pushes = new BlockingCollection<IDictionary<string, object>>();

        public CoreFixture()
        {
            Core.Init(new Config { Host = "DralaTia", LanguageId = 1033, HostHelpNotificationHandler = Help });
            dynamic exports = new ExpandoObject();
            Core.AddExports(exports);
            Request = exports.request;
            Navigation = exports.navigation;
            ViewDefinition = exports.viewDefinition;
            PopupResponse = exports.popupResponse;
            Func<object, Task<object>> registerPush = exports.registerPush;
            registerPush(new Func<object, Task<object>>(message =>
            {
                m_pushes.Add((IDictionary<string, object>)message);
                return Task.FromResult<object>(true);
            })).Wait();
        }

        public ISession14 Open()
        {
            string dvFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part021", "Profile", "TestDevice.DV.xml");
            var session = (ISession14)Core.OpenSession(null, new AddonDeviceView(dvFile), "1", "7", "100", new Startpoint[] { new TestFrame() });
            Send(session, "view_open", null, new Dictionary<string, object> { { "viewType", "{Main}" } }).Wait();
            return session;
        }

        /// <summary>
        /// A request as the UI sends it: endpoints with their parameter value arrays.
        /// </summary>
        public async Task<IDictionary<string, object>> Send(ISession session, string type, IDictionary<string, object> endPoints,
            IDictionary<string, object> more = null)
        {
            var request = new Dictionary<string, object> { { "sessionId", session.SessionId }, { "type", type } };
            if (endPoints != null)
            {
                request["endPoints"] = endPoints;
            }
            foreach (var item in more ?? new Dictionary<string, object>())
            {
                request[item.Key] = item.Value;
            }
            return (IDictionary<string, object>)await Request(request).ConfigureAwait(false);
        }

        public static IDictionary<string, object> Endpoint(params object[] nameAndValues)
        {
            var parameters = new Dictionary<string, object>();
            for (int i = 0; i < nameAndValues.Length; i += 2)
            {
                parameters[(string)nameAndValues[i]] = nameAndValues[i + 1];
            }
            return parameters;
        }

        public static object[] Values(IDictionary<string, object> response, string endpointId, string key = "value")
        {
            return ((IDictionary<string, object[]>)((IDictionary<string, object>)response["values"])[endpointId])[key];
        }

        /// <summary>
        /// The next message pushed to the server for the session with the given type.
        /// </summary>
        public IDictionary<string, object> NextPush(ISession session, string type)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (m_pushes.TryTake(out IDictionary<string, object> message, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
            {
                if ((string)message["sessionId"] == session.SessionId && (string)message["type"] == type)
                {
                    return message;
                }
            }
            throw new TimeoutException("No push of type " + type);
        }
    }

    [CollectionDefinition("Part021")]
    public class CoreCollection : ICollectionFixture<CoreFixture>
    {
    }
}
