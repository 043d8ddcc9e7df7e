using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using BRARAREL.Common.Base;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Tests.Part021;
using HostModule;

namespace BRARAREL.Tests.Part016
{
    /// <summary>
    /// A module of the stand-in profile opened as the bridge opens it (ServicesMain.SetInterfaces, as Part019's StandIn):
    /// the in-memory module from its JSON file wrapped in the AopPrimaryModule startpoint, its device view and the core's
    /// session; then the given view opened.
    /// </summary>
    public class ModuleSession
    {
        public ModuleSession(CoreFixture core, string moduleFile, string viewType)
        {
            string profile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInProfile");
            ModuleData data = ModuleData.Load(Path.Combine(profile, moduleFile));
            data.Identity.InstanceID += "-" + Guid.NewGuid().ToString("N");
            Module = new Module(data, profile);
            // the host calls the bridge on a thread of its own, without a synchronization context
            Task.Run(() =>
            {
                var aopHelper = new AOPHelper();
                aopHelper.InitAopModule(Module, null);
                Session = (ISession14)core.Core.OpenSession(data.Identity.InstanceID, CommonInformationHelper.DeviceView(aopHelper.AopPrimaryModule),
                    Module.VendorID.ToString(CultureInfo.InvariantCulture), Module.ProductType.ToString(CultureInfo.InvariantCulture),
                    Module.ProductCode.ToString(CultureInfo.InvariantCulture), new Startpoint[] { aopHelper });
                aopHelper.Init(Session, "AopPrimaryModule");
            }).Wait();
            core.Send(Session, "view_open", null, CoreFixture.Endpoint("viewType", viewType)).Wait();
        }

        public Module Module { get; }

        public ISession14 Session { get; private set; }
    }
}
