using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRARAREL.Tests.Part016;
using BRARAREL.Tests.Part021;

namespace BRARAREL.Tests.Part022
{
    /// <summary>
    /// A view of the stand-in filter (TorbeVanPQCModule.json) or actuator (TorbeVanActuatorModule.json) opened as the
    /// bridge opens it, and what its pages do over several requests.
    /// </summary>
    internal sealed class TorbeVanDevice : ModuleSession
    {
        public TorbeVanDevice(CoreFixture core, string moduleFile, string viewType) : base(core, moduleFile, viewType)
        {
        }

        /// <summary>The value the device holds in its parameter object (class 15), attribute 1 of the instance.</summary>
        public string Device(int instance) => (string)Module.GetAttributeValue(string.Empty, new object[] { 15, instance, 1 });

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
                var update = (IDictionary<string, object>)Core.NextPush(Session, "update")["data"];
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
    }
}
