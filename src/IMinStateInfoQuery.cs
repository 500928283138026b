/*
 * Declares serializable data shapes for register handling: a named sub-register field with start,
 * mask and save name, and paired lists of assembly instruction strings for reading and writing.
 * The interface exposes settable cached register names, per-key instruction-list maps,
 * enter-method name strings, and per-key entry and exit step sets with their TAP register lists.
 */
using System;
using System.Collections.Generic;

namespace Intel.DAL.Services.ExecutionControl
{
    [Serializable]
    public class SubRegisterDef
    {
        public string Name { get; set; }
        public int Start { get; set; }
        /// <summary>
        /// The mask is a ulong, so a single sub-register field can cover at most 64 bits.
        /// </summary>
        public ulong Mask { get; set; }
        public string SaveAs { get; set; }
    }
    
    [Serializable]
    public class RegisterBitstreams
    {
        /// <summary>
        /// Both lists are public fields with no initializer, so they stay null until a caller
        /// assigns them.
        /// </summary>
        public List<String> readAsmInstrs;
        public List<String> writeAsmInstrs;
    }

    public interface IMinStateInfoQuery
    {   
        List<string> CachedRegisters
        {
            get;
            set;
        }

        Dictionary<string, RegisterBitstreams> BitstreamDefs
        {
            get;
            set;
        }

        Dictionary<string, RegisterBitstreams> Bitstream64Defs
        {
            get;
            set;
        }

        string OverridePMEnterMethod
        {
            get;
            set;
        }

        string BreakAllOffPMEnterMethod
        {
            get;
            set;
        }

        string PreSiliconPMEnterMethod
        {
            get;
            set;
        }

        string JtagOnlyModePMEnterMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Entry and exit steps share the PMEntryExitSteps type and are told apart only by which
        /// map holds them.
        /// </summary>
        Dictionary<string, PMEntryExitSteps> PMEntrySteps
        {
            get;
            set;
        }

        Dictionary<string, PMEntryExitSteps> PMExitSteps
        {
            get;
            set;
        }

        List<PMTapRegisters> PMEnterTapRegisters
        {
            get;
            set;
        }

        List<PMTapRegisters> PMExitTapRegisters
        {
            get;
            set;
        }
    }
}
