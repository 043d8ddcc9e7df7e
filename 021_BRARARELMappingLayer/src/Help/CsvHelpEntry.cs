/*
 * Pairs a remote and a local path with a shared deliverable context and derives two locations from
 * them: a full filesystem path under the context's folder, and a name/version/remote string for
 * online lookup.
 */
using System;

namespace BRARAREL.MappingLayer.Help
{
    class CsvHelpEntry
    {
        public string RemotePath { get; }
        public string LocalPath { get; }
        public CsvDeliverableContext Context { get; }

        // Absolute offline path for the current entry.
        public string OfflinePath
        {
            // GetFullPath resolves segments such as ".." against Context.Path; a relative
            // Context.Path is resolved against the process's current directory.
            get => System.IO.Path.GetFullPath(System.IO.Path.Combine(Context.Path, LocalPath));
        }

        public string OnlineSubPath
        {
            // Returns an empty path if name or version is missing.
            get
            {
                if (Context.Name != null && Context.Version != null)
                {
                    // Example: name "Guide", version "2.1" and remote "index.html" give
                    // "Guide/2.1/index.html"; a null RemotePath adds nothing, leaving
                    // "Guide/2.1/".
                    return Context.Name + "/" + Context.Version + "/" + RemotePath;
                }
                else
                {
                    return System.String.Empty;
                }
            }
        }

        public CsvHelpEntry(String remotePath, String localPath, CsvDeliverableContext context)
        {
            this.RemotePath = remotePath;
            this.LocalPath = localPath;
            this.Context = context;
        }
    }
}
