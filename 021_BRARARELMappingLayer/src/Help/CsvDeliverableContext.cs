/*
 * Immutable holder for a deliverable's name, version and base folder, set once in the constructor
 * and read by help entries to build their offline and online paths.
 */
using System;

namespace BRARAREL.MappingLayer.Help
{
    class CsvDeliverableContext
    {
        public string Name { get; }

        public string Version { get; }

        public string Path { get; }

        public CsvDeliverableContext(
            String name,
            String version,
            String path
            )
        {
            this.Name = name;
            this.Version = version;
            this.Path = path;
        }
    }
}
