// Stand-in for the host engineering program's view connector (ModuleConfig IHostViewConnector): what the
// add-on's view asks of the host window - close the add-on, or fetch the title again (the host asks the
// add-on for it: GetProfileTitle).
using System;
using BRARAREL.AOPBridge.Services;
using Interop.ModuleConfig;

namespace Host
{
    public class HostViewConnector : IHostViewConnector, IHostViewConnector2
    {
        public ServicesMain Services { get; set; }

        public bool Closed { get; private set; }

        public string Title { get; private set; } = string.Empty;

        public void CloseAddOn()
        {
            Closed = true;
            Console.WriteLine("host: the add-on asked to close its window");
        }

        public void OnUpdateTitle()
        {
            Services.GetProfileTitle(out string title);
            Title = title;
            Console.WriteLine("host: window title '" + title + "'");
        }
    }
}
