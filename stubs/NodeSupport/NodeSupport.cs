// Stand-in for BRARAREL.NodeSupport, the in-process Node.js bridge of the mapping layer (it starts a native
// libnode inside the process; not served). This replacement runs the code in this machine's `node` as a child
// process. Both sides talk by line-delimited JSON over its stdin/stdout: the JS gets the parameter object with
// each .NET Func<object, Task<object>> as a JS function (payload, callback), and a JS function handed to .NET
// arrives as a Func<object, Task<object>>. JS objects arrive as ExpandoObject, arrays as object[].
// The code is a function body returning (or a function expression of) function (data, callback); the task of a
// call completes when the JS calls callback(error, result) - for serverHost.js, when the server is up.
// Namespace: WebTechUDCHostedServer (021) calls it as `NodeSupport.Func` with `using BRARAREL.MappingLayer.NodeJsSupport`;
// a namespace BRARAREL.NodeSupport would hide the class from that call.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARAREL.MappingLayer.NodeJsSupport
{
    public static class NodeSupport
    {
        /// <summary>
        /// Compiles the JS code in a new node process and returns the function that calls it.
        /// </summary>
        public static Func<object, Task<object>> Func(string js)
        {
            NodeProcess node = new NodeProcess(js);
            return data => node.Call(null, data);
        }
    }

    internal sealed class NodeProcess
    {
        private const string BridgeJs = @"
const send = m => process.stdout.write(JSON.stringify(m) + '\n');
console.log = console.info = console.error;
const waiting = new Map(), jsFunctions = [];
let entry = null, nextId = 0;
const fromNet = v => {
  if (Array.isArray(v)) return v.map(fromNet);
  if (v && typeof v === 'object') {
    if (typeof v.$fn === 'number') return (data, cb) => { const id = ++nextId; waiting.set(id, cb || (() => {})); send({ invoke: v.$fn, id, data: toNet(data) }); };
    for (const k of Object.keys(v)) v[k] = fromNet(v[k]);
  }
  return v;
};
const toNet = v => {
  if (typeof v === 'function') return { $js: jsFunctions.push(v) - 1 };
  if (Array.isArray(v)) return v.map(toNet);
  if (v && typeof v === 'object' && Object.getPrototypeOf(v) === Object.prototype) { const o = {}; for (const k of Object.keys(v)) o[k] = toNet(v[k]); return o; }
  return v;
};
require('readline').createInterface({ input: process.stdin }).on('line', line => {
  const m = JSON.parse(line);
  if (m.reply !== undefined) { const cb = waiting.get(m.reply); waiting.delete(m.reply); cb(m.error ? new Error(m.error) : null, fromNet(m.result)); return; }
  const done = (err, res) => send({ done: m.call, error: err ? String(err.stack || err) : undefined, result: toNet(res) });
  try {
    if (m.code !== undefined) {
      const req = require('module').createRequire(require('path').join(process.cwd(), 'index.js'));
      const body = /^\s*(async\s+)?function\b/.test(m.code) ? 'return (' + m.code + ');' : m.code;
      entry = new Function('require', '__dirname', body)(req, process.cwd());
      if (typeof entry !== 'function') throw new Error('The code does not return a function.');
      done(null);
    } else {
      (m.js !== undefined ? jsFunctions[m.js] : entry)(fromNet(m.data), done);
    }
  } catch (e) { done(e); }
}).on('close', () => process.exit(0));
";

        private readonly Process m_node;
        private readonly StreamWriter m_input;
        private readonly object m_writeLock = new object();
        private readonly ConcurrentDictionary<int, TaskCompletionSource<object>> m_calls = new ConcurrentDictionary<int, TaskCompletionSource<object>>();
        private readonly List<Func<object, Task<object>>> m_netFunctions = new List<Func<object, Task<object>>>();
        private int m_nextCall;

        internal NodeProcess(string js)
        {
            string bridgeFile = Path.Combine(Path.GetTempPath(), "BRARAREL.NodeSupport." + Guid.NewGuid().ToString("N") + ".js");
            File.WriteAllText(bridgeFile, BridgeJs);
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("node", "\"" + bridgeFile + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = new UTF8Encoding(false),
                };
                m_node = Process.Start(info);
                m_input = new StreamWriter(m_node.StandardInput.BaseStream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                new Thread(ReadOutput) { IsBackground = true, Name = "NodeSupport" }.Start();

                // compile the code; a syntax error is thrown here as by the native bridge
                Call(null, null, js).GetAwaiter().GetResult();
            }
            finally
            {
                File.Delete(bridgeFile);
            }
        }

        /// <summary>
        /// Calls the code's function (jsFunction null) or a JS function handed to .NET.
        /// </summary>
        internal Task<object> Call(int? jsFunction, object data, string code = null)
        {
            int id = Interlocked.Increment(ref m_nextCall);
            TaskCompletionSource<object> completion = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            m_calls[id] = completion;
            JObject message = new JObject { ["call"] = id, ["data"] = ToJson(data) };
            if (jsFunction != null)
                message["js"] = jsFunction.Value;
            if (code != null)
                message["code"] = code;
            if (m_node.HasExited)
                Fail(id);
            else
                Send(message);
            return completion.Task;
        }

        private void Send(JObject message)
        {
            lock (m_writeLock)
            {
                m_input.WriteLine(message.ToString(Formatting.None));
            }
        }

        private void ReadOutput()
        {
            string line;
            while ((line = m_node.StandardOutput.ReadLine()) != null)
            {
                JObject message = JsonConvert.DeserializeObject<JObject>(line, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                if (message["done"] != null)
                {
                    TaskCompletionSource<object> completion;
                    if (m_calls.TryRemove((int)message["done"], out completion))
                    {
                        if (message["error"] != null)
                            completion.TrySetException(new InvalidOperationException((string)message["error"]));
                        else
                            completion.TrySetResult(FromJson(message["result"]));
                    }
                }
                else if (message["invoke"] != null)
                {
                    Task.Run(() => Invoke(message));
                }
            }
            foreach (int id in m_calls.Keys.ToList())
                Fail(id);
        }

        private void Fail(int id)
        {
            TaskCompletionSource<object> completion;
            if (m_calls.TryRemove(id, out completion))
                completion.TrySetException(new InvalidOperationException("The node process has exited."));
        }

        // the JS calls a .NET function of the parameter object
        private async Task Invoke(JObject message)
        {
            JObject reply = new JObject { ["reply"] = message["id"] };
            try
            {
                Func<object, Task<object>> function;
                lock (m_netFunctions)
                {
                    function = m_netFunctions[(int)message["invoke"]];
                }
                reply["result"] = ToJson(await function(FromJson(message["data"])).ConfigureAwait(false));
            }
            catch (Exception e)
            {
                reply["error"] = (e is AggregateException ? e.InnerException : e).Message;
            }
            Send(reply);
        }

        private JToken ToJson(object value)
        {
            if (value == null)
                return JValue.CreateNull();
            Func<object, Task<object>> function = value as Func<object, Task<object>>;
            if (function != null)
            {
                lock (m_netFunctions)
                {
                    m_netFunctions.Add(function);
                    return new JObject { ["$fn"] = m_netFunctions.Count - 1 };
                }
            }
            IDictionary<string, object> dictionary = value as IDictionary<string, object>;
            if (dictionary != null)
            {
                JObject result = new JObject();
                foreach (KeyValuePair<string, object> item in dictionary)
                    result[item.Key] = ToJson(item.Value);
                return result;
            }
            if (value is IEnumerable && !(value is string) && !(value is IDictionary) && !(value is byte[]))
                return new JArray(((IEnumerable)value).Cast<object>().Select(ToJson));
            return JToken.FromObject(value);
        }

        private object FromJson(JToken token)
        {
            switch (token?.Type)
            {
                case JTokenType.Object:
                    JObject source = (JObject)token;
                    if (source["$js"] != null)
                    {
                        int jsFunction = (int)source["$js"];
                        return new Func<object, Task<object>>(data => Call(jsFunction, data));
                    }
                    IDictionary<string, object> result = new ExpandoObject();
                    foreach (JProperty property in source.Properties())
                        result[property.Name] = FromJson(property.Value);
                    return result;
                case JTokenType.Array:
                    return token.Select(FromJson).ToArray();
                case JTokenType.Integer:
                    long number = (long)token;
                    return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : (double)number;
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.String:
                    return (string)token;
                case JTokenType.Boolean:
                    return (bool)token;
                default:
                    return null;
            }
        }
    }
}
