// Stand-in for CefSharp.OutOfProcess Settings: the cache path and command line arguments handed to the
// browser process.
using System.Collections.Generic;

namespace CefSharp.OutOfProcess
{
   public class Settings
   {
      public string CachePath { get; private set; }
      public IList<string> CommandLineArgs { get; } = new List<string>();

      public static Settings WithCachePath(string cachePath)
      {
         return new Settings { CachePath = cachePath };
      }

      public Settings AddCommandLineArg(string arg)
      {
         CommandLineArgs.Add(arg);
         return this;
      }
   }
}
