using BRARAREL.Common.Interfaces;
using BRARAREL.Tests.Part012;
using BRARAREL.Tests.Part021;
using Host;
using HostModule;

namespace BRARAREL.Tests.Part016
{
    /// <summary>
    /// A module of the stand-in profile opened by the stand-in host (StandInHost.Open: ServicesMain.SetInterfaces); then
    /// the given view opened.
    /// </summary>
    public class ModuleSession
    {
        private readonly StandInHost m_host;

        public ModuleSession(CoreFixture core, string moduleFile, string viewType)
        {
            m_host = HostFixture.Open(core, moduleFile);
            core.Send(Session, "view_open", null, CoreFixture.Endpoint("viewType", viewType)).Wait();
        }

        public Module Module => m_host.Module;

        public ISession14 Session => (ISession14)m_host.Session;
    }
}
