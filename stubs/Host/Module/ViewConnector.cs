// Stand-in host's view connector: what the add-on view tells the host (close the add-on, update the
// title from the module's name).
using Interop.ModuleConfig;

namespace HostModule
{
    public class ViewConnector : IHostViewConnector, IHostViewConnector2
    {
        private readonly Module m_module;

        public ViewConnector(Module module)
        {
            m_module = module;
            OnUpdateTitle();
        }

        public bool Closed { get; private set; }

        public string Title { get; private set; }

        public void CloseAddOn() => Closed = true;

        public void OnUpdateTitle() => Title = $"Module Properties: {m_module.ParentName} ({m_module.CatalogNumber} {m_module.MajorRevision}.{m_module.MinorRevision:000}) {m_module.UserName}";
    }
}
