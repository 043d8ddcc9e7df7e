// Stand-in for the host engineering program's side of the add-on bridge (012): it loads the module of a
// device profile into memory (Module/), hands it to the bridge as the host does (ServicesMain.SetInterfaces
// with the module's and the view connector's interface pointers, its event subscriber and its session
// data), then creates the add-on's view. It must run on the main thread (MainThreadContext current).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using BRARAREL.AOPBridge.Services;
using BRARAREL.AOPBridge.View;
using BRARAREL.Common.Interfaces;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Interfaces;
using HostModule;
using Module = HostModule.Module;

namespace Host
{
    public class StandInHost : IPSEventSubscriber, ISessionData
    {
        public const string DefaultModuleFile = "StandInModule.json";

        private readonly List<object> m_eventProviders = new List<object>();

        private StandInHost(Module module)
        {
            Module = module;
        }

        public Module Module { get; }

        public HostViewConnector ViewConnector { get; } = new HostViewConnector();

        public ServicesMain Services { get; private set; }

        /// <summary>
        /// The add-on's view; null when SetInterfaces failed.
        /// </summary>
        public View_Main View { get; private set; }

        /// <summary>
        /// What SetInterfaces answered.
        /// </summary>
        public bool IsSetModule { get; private set; }

        /// <summary>
        /// The session id the add-on handed back (ISessionData).
        /// </summary>
        public string SessionId { get; private set; }

        /// <summary>
        /// The add-on's session as its helpers and its view hold it (View_Main reads it through the
        /// bridge's internal ServicesMain.AopPrimaryModule).
        /// </summary>
        public ISession Session => ((AopPrimaryModule)typeof(ServicesMain)
            .GetProperty("AopPrimaryModule", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Services)).Session;

        /// <summary>
        /// Loads the module of the profile folder and starts the add-on for it as the host does.
        /// </summary>
        public static StandInHost Open(string profileDirectory, int hostId, string moduleFile = DefaultModuleFile)
        {
            var host = new StandInHost(new Module(ModuleData.Load(Path.Combine(profileDirectory, moduleFile)), profileDirectory));
            IntPtr module5 = Marshal.GetIUnknownForObject(host.Module);
            IntPtr hostViewConnector = Marshal.GetIUnknownForObject(host.ViewConnector);
            try
            {
                host.Services = host.ViewConnector.Services = new ServicesMain();
                host.IsSetModule = host.Services.SetInterfaces(module5, host, hostViewConnector, host, hostId);
            }
            finally
            {
                Marshal.Release(module5);
                Marshal.Release(hostViewConnector);
            }

            if (host.IsSetModule)
            {
                // The host tells the add-on whenever the module's data changes.
                host.Module.Changed += () => host.Services.UpdateDirty(host.Module.IsDirty);
                host.View = CreateView(host.Services);
            }
            return host;
        }

        /// <summary>
        /// The host's view of the add-on: View_Main with the session's browser control (WinForms hosting
        /// WPF). WPF does not run under Mono: there the view is made without its constructor (which builds
        /// the WPF ElementHost), and its own code still serves the host's calls (services, help).
        /// </summary>
        private static View_Main CreateView(ServicesMain services)
        {
            View_Main view;
            if (Type.GetType("Mono.Runtime") == null)
            {
                view = new View_Main();
                view.SetServicesMain(services);
                view.InitializeUI();
                return view;
            }

            Console.Error.WriteLine("The add-on view does not run here (WPF under Mono); its code serves the host's calls without its WPF control.");
            view = (View_Main)FormatterServices.GetUninitializedObject(typeof(View_Main));
            GC.SuppressFinalize(view);
            view.SetServicesMain(services);
            return view;
        }

        #region IPSEventSubscriber
        /// <summary>
        /// The add-on hands an event source as a GC handle pointer; the host keeps it subscribed.
        /// </summary>
        public void AdviseToObject(IntPtr providerObject)
        {
            m_eventProviders.Add(GCHandle.FromIntPtr(providerObject).Target);
        }

        public void UnAdvise(IntPtr providerObject)
        {
            m_eventProviders.Remove(GCHandle.FromIntPtr(providerObject).Target);
        }
        #endregion

        #region ISessionData
        public void SetSessionId(string sessionId)
        {
            SessionId = sessionId;
        }
        #endregion
    }
}
