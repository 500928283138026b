using System;

namespace Intel.DAL.Services.ExecutionControl
{
    // Do not change the order of the enum members, as they have been used
    // to sort the nodes
    public enum EExecutionState
    {
        // Unknown Status (It shouldn't really be used)
        Unknown,

        // Halting
        Halting,

        // Halted status
        Halted,

        // Running status
        Running,

        // Disable status
        Disabled,

        // Stalled
        Stalled,

        // Power Off status (Exclusive of Sleep states, if platform is capable of register reads in this level)
        PowerOff,

        // No clock status, (platform is in platform state controlled by pmc. Exclusive of the PowerOff status)
        NoClock,

        // In sleep status
        InSleep,

        // In Eliminate all systems restart status
        InEAR,
        /// <summary>
        /// The EAR steps follow InEAR directly; inserting members between them changes sort order
        /// and the numeric values.
        /// </summary>
        InEARStep1,
        InEARStep2,
        InEARStep3,

        //In TESTMODE
        InTESTMODE,

        // In FIVR mode
        InFIVR,

        // In RTEST mode
        InRTEST,

        // In BOOTSTALL mode
        InBOOTSTALL,

        // In Error
        InError,

        // Connection Stopped
        Stopped
    };

    /// <summary>
    /// Only the common levels are listed; callers carry the level as a string, which allows levels
    /// outside this set.
    /// </summary>
    public enum EMinStateLevelCommon
    {
        None,
        Minimum,
        Maximum,
        Full
            // User will define his/her own architecture/platform based MCS levels
    }

    /// <summary>
    /// Flags: modes combine by OR, e.g. Protected | Paged | VMXGuest is 0x0086; every value must
    /// stay a distinct single bit.
    /// </summary>
    [FlagsAttribute]
    public enum EOperatingMode : int
    {
        None = 0x0000,
        Real = 0x0001,
        Protected = 0x0002,
        Paged = 0x0004,
        Virtual86 = 0x0008,
        SMM = 0x0010,
        EPT = 0x0020,
        VMXRoot = 0x0040,
        VMXGuest = 0x0080,
        // Compatibility is Long operating mode
        Compatibility = 0x0100,
        // SixtyFourBit is Long-compatibility or 64-bit sub-mode
        SixtyFourBit = 0x0200,
        Legacy = 0x0400,
        Enhanced = 0x0800,
    }

    /// <summary>
    /// Unknown is last, so its numeric value is 3 and the default value 0 means UsePIN, not
    /// Unknown.
    /// </summary>
    public enum EPMEnterMethod
    {
        UsePIN,
        UseUncoreScan,
        UseCoreScan,
        Unknown
    }
}
