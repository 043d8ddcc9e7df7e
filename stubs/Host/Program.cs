// Stand-in for the host engineering program: starts the add-on bridge (012) for the module of a device
// profile, prints the session's address and serves until stopped. Usage:
//   Host <profile folder> <host id: 1 DralaTia, 2 RAIDER> [module file, default StandInModule.json]
// Commands typed at the console call what the host calls from its menus ("?" lists them, "quit" stops).
using System;
using System.Threading;
using BRARAREL.Common.Logging;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[1], out int hostId))
            {
                Console.Error.WriteLine("Usage: Host <profile folder> <host id> [module file]");
                return 2;
            }

            Logger.SetHostLogger(new HostLog());
            var context = new MainThreadContext();
            StandInHost host = null;
            context.Post(_ =>
            {
                try
                {
                    host = StandInHost.Open(args[0], hostId, args.Length > 2 ? args[2] : StandInHost.DefaultModuleFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine("The module could not be loaded: " + e.Message);
                    context.Stop();
                    return;
                }
                if (!host.IsSetModule)
                {
                    Console.WriteLine("The add-on did not start: SetInterfaces answered false (its log says why).");
                    context.Stop();
                    return;
                }
                host.Module.HelpOpened += (online, offline) => Console.WriteLine($"host: help window for online '{online}', offline '{offline}'");
                Console.WriteLine($"Session {host.SessionId}: {host.Services.GetURL()}");
                Console.WriteLine("Type a command (? lists them, quit stops).");
                new Thread(() => ReadCommands(context, host)) { IsBackground = true }.Start();
            }, null);
            context.Run();
            // the add-on's threads (events, web server) end with the host process
            Environment.Exit(host != null && host.IsSetModule ? 0 : 1);
            return 0;
        }

        /// <summary>
        /// Each typed line runs on the main thread, as the host's menus do. Without input the host serves
        /// until it is killed.
        /// </summary>
        private static void ReadCommands(MainThreadContext context, StandInHost host)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string command = line.Trim();
                if (command == "quit")
                {
                    context.Post(_ =>
                    {
                        host.Services.Dispose();
                        context.Stop();
                    }, null);
                    return;
                }
                if (command.Length > 0)
                {
                    context.Post(async _ => Console.WriteLine(await HostCommands.Run(host, command)), null);
                }
            }
        }
    }
}
