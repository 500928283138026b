/*
 * Holds one thread's min-state data as settable properties: cached register names, bitstream
 * definitions keyed by name, four PM enter method strings, entry and exit step sets keyed by name,
 * and enter and exit TAP register lists.
 */
using System.Collections.Generic;

namespace Intel.DAL.Services.ExecutionControl
{
    /// <summary>
    /// One thread's min-state information; its lists and dictionaries start empty, so a caller can
    /// add definitions to them.
    /// </summary>
    public class MinStateInfoQuery : IMinStateInfoQuery
    {
        public List<string> CachedRegisters { get; set; } = new List<string>();
        public Dictionary<string, RegisterBitstreams> BitstreamDefs { get; set; } = new Dictionary<string, RegisterBitstreams>();
        public Dictionary<string, RegisterBitstreams> Bitstream64Defs { get; set; } = new Dictionary<string, RegisterBitstreams>();
        /// <summary>
        /// The four method strings have no initializer, so they read null until a caller sets them.
        /// </summary>
        public string OverridePMEnterMethod { get; set; }
        public string BreakAllOffPMEnterMethod { get; set; }
        public string PreSiliconPMEnterMethod { get; set; }
        public string JtagOnlyModePMEnterMethod { get; set; }
        /// <summary>
        /// Adding a second set under a key already present throws; the indexer replaces it instead.
        /// </summary>
        public Dictionary<string, PMEntryExitSteps> PMEntrySteps { get; set; } = new Dictionary<string, PMEntryExitSteps>();
        public Dictionary<string, PMEntryExitSteps> PMExitSteps { get; set; } = new Dictionary<string, PMEntryExitSteps>();
        public List<PMTapRegisters> PMEnterTapRegisters { get; set; } = new List<PMTapRegisters>();
        public List<PMTapRegisters> PMExitTapRegisters { get; set; } = new List<PMTapRegisters>();
    }
}
