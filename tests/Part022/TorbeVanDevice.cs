using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;
using HostModule;

namespace BRARAREL.Tests.Part022
{
    /// <summary>
    /// A view of the stand-in filter (TorbeVanPQCModule.json) or actuator (TorbeVanActuatorModule.json) opened as the
    /// bridge opens it, and the requests its page sends: one endpoint per request, a value array per parameter.
    /// </summary>
    internal sealed class TorbeVanDevice
    {
        private readonly CoreFixture m_core;
        private readonly ModuleSession m_session;

        public TorbeVanDevice(CoreFixture core, string moduleFile, string viewType)
        {
            m_core = core;
            m_session = new ModuleSession(core, moduleFile, viewType);
        }

        public Module Module => m_session.Module;

        public Task<IDictionary<string, object>> Send(string type, string endpoint, params object[] nameAndValues)
        {
            object[] parameters = nameAndValues.Select((item, i) => i % 2 == 0 || item is object[] ? item : new[] { item }).ToArray();
            return m_core.Send(m_session.Session, type, CoreFixture.Endpoint(endpoint, CoreFixture.Endpoint(parameters)));
        }

        /// <summary>The values of a get (one per index of its parameters) as the UI receives them.</summary>
        public async Task<object[]> Get(string endpoint, params object[] nameAndValues)
        {
            return CoreFixture.Values(await Send("get", endpoint, nameAndValues).ConfigureAwait(false), endpoint);
        }

        public async Task<object> Read(string endpoint, params object[] nameAndValues)
        {
            return (await Get(endpoint, nameAndValues).ConfigureAwait(false))[0];
        }

        public async Task<object> Act(string endpoint, params object[] nameAndValues)
        {
            return CoreFixture.Values(await Send("action", endpoint, nameAndValues).ConfigureAwait(false), endpoint)[0];
        }

        /// <summary>The value the device holds in its parameter object (class 15), attribute 1 of the instance.</summary>
        public string Device(int instance) => (string)Module.GetAttributeValue(string.Empty, new object[] { 15, instance, 1 });

        /// <summary>Answers the session's next popup with the button's value; gives its message.</summary>
        public string Answer(string buttonValue)
        {
            IDictionary<string, object> dialog = m_core.NextPush(m_session.Session, "dialog");
            m_core.PopupResponse(new Dictionary<string, object> { { "RequestId", dialog["requestId"] }, { "Action", buttonValue } }).Wait();
            return (string)((IDictionary<string, object>)((IDictionary<string, object>)dialog["data"])["message"])["id"];
        }

        /// <summary>
        /// Sends an action that shows a file dialog (on the request's thread, as the host does) and, as the user, types
        /// the file name into the dialog and presses its Open button.
        /// </summary>
        public Task<object> ActWithFileDialog(string file, string endpoint, params object[] nameAndValues)
        {
            Task<object> action = Task.Run(() => Act(endpoint, nameAndValues));
            Form dialog = null;
            for (int i = 0; i < 100 && dialog == null && !action.IsCompleted; i++)
            {
                Thread.Sleep(100);
                dialog = Application.OpenForms.Cast<Form>().FirstOrDefault();
            }
            dialog?.Invoke((Action)(() =>
            {
                All(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(dialog).OfType<Button>().First(button => button.Text.Replace("&", string.Empty) == "Open").PerformClick();
            }));
            return action;
        }

        /// <summary>
        /// Runs a progress dialog as the page does: opens it, reads its status twice (an event is followed only once the
        /// status endpoint is registered, by the first read), then follows the status pushed after each step (each
        /// step fires the status's event) up to the final one (none: the wait for a push times out); closes the dialog.
        /// </summary>
        public async Task Progress(string dlgType, string final)
        {
            await Act("PQC_ProgressInit", "dlgType", dlgType).ConfigureAwait(false);
            await Read("PQC_ProgressStatus", "dlgType", dlgType).ConfigureAwait(false);
            string status = (string)await Read("PQC_ProgressStatus", "dlgType", dlgType).ConfigureAwait(false);
            while (status != final)
            {
                var update = (IDictionary<string, object>)m_core.NextPush(m_session.Session, "update")["data"];
                if (update.TryGetValue("PQC_ProgressStatus", out object pushed))
                {
                    status = (string)((object[])((IDictionary<string, object>)pushed)["value"])[0];
                }
            }
            await Send("unregister", "PQC_ProgressStatus", "dlgType", dlgType).ConfigureAwait(false);
            await Act("PQC_ProgressButton", "dlgType", dlgType).ConfigureAwait(false);
        }

        /// <summary>The row of the current group's list that shows the parameter.</summary>
        public async Task<int> Row(string prefix, string name)
        {
            int size = Convert.ToInt32(await Read(prefix + "GroupSize").ConfigureAwait(false));
            object[] names = await Get(prefix + "Name", "index", Enumerable.Range(0, size).Cast<object>().ToArray()).ConfigureAwait(false);
            return Array.IndexOf(names, name);
        }

        private static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }
    }
}
