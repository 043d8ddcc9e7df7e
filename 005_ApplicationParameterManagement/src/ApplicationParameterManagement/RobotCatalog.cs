/*
 * The catalog APMRepository uses by default. An application catalog number is a robot base name
 * followed by the part it names ("Solrenex_Racer7_140" + "_J1", "_CS"); the base selects the
 * repository table, and a number with an unknown base has none (null). The repository version is
 * the version of this assembly.
 */
using System;
using System.Collections.Generic;

namespace ApplicationParameterManagement
{
    public class RobotCatalog : IRobotCatalog
    {
        private static readonly Dictionary<string, Func<ARepositoryTable>> TablesByBase = new Dictionary<string, Func<ARepositoryTable>>
        {
            { "Solrenex_NJ40_250", SolrenexNJ40250.GetThisTable },
            { "Solrenex_NJ60_220", () => new SolrenexNJ60220() },
            { "Solrenex_PAL180_310", SolrenexPAL180310.GetThisTable },
            { "Solrenex_PAL260_310", SolrenexPAL260310.GetThisTable },
            { "Solrenex_Racer3_063", SolrenexRacer3063.GetThisTable },
            { "Solrenex_Racer5_063", SolrenexRacer5063.GetThisTable },
            { "Solrenex_Racer7_140", SolrenexRacer7140.GetThisTable },
            { "Solrenex_RebelS6_045", SolrenexRebelS6045.GetThisTable },
            { "Solrenex_RebelS6_060", SolrenexRebelS6060.GetThisTable },
            { "Solrenex_RebelS6_060c", () => new SolrenexRebelS6060c() },
            { "Solrenex_RebelS6_075", () => new SolrenexRebelS6075() },
            { "Solrenex_RebelS6_075c", SolrenexRebelS6075c.GetThisTable },
        };

        public ARepositoryTable GetRepositoryTable(string applicationCatalogNumber)
        {
            int baseLength = applicationCatalogNumber?.LastIndexOf('_') ?? -1;
            return baseLength > 0 && TablesByBase.TryGetValue(applicationCatalogNumber.Substring(0, baseLength), out var getTable)
                ? getTable()
                : null;
        }

        public int MajorRevision => typeof(RobotCatalog).Assembly.GetName().Version.Major;

        public int MinorRevision => typeof(RobotCatalog).Assembly.GetName().Version.Minor;
    }
}
