/*
 * Declares the execution-control service contract: a settable execution state, probe-mode and
 * state-saving settings, a per-thread lookup of register query data, and calls that publish a
 * break summary and decide whether break messages are printed.
 */
using Intel.DAL.Services.TargetTopology;
using Intel.DAL.Services.AsmDasm;

namespace Intel.DAL.Services.ExecutionControl
{
    public interface IServiceExecutionControl
    {
        EExecutionState ExecutionState
        {
            get;
            set;
        }

        string MinStateLevel
        {
            get;
            set;
        }

        bool SaveStateOnDemand
        {
            get;
            set;
        }

        bool PMRedirectBitSet
        {
            get;
            set;
        }

        /// <summary>
        /// The same setting can also be changed through SetProbeModeEnterMethod below.
        /// </summary>
        EPMEnterMethod PMEnterMethod
        {
            get;
            set;
        }

        bool StateSaved
        {
            get;
            set;
        }

        EInstrType UseMode
        {
            get;
            set;
        }

        bool StifleExeStateBroadcast
        {
            get;
            set;
        }

        /// <summary>
        /// Takes a thread node, so each thread can be given its own query object.
        /// </summary>
        IMinStateInfoQuery GetMinStateInfoQuery(LNodeThread thread);

        bool KeepTurboDisandFreezeIAFreqUserDefined { get; set; }
        /// <summary>
        /// Send summary break message to event broker.
        /// </summary>
        void PublishExecutionStateSummaryBreakMessageToEventBroker(uint uNumberOfThreads, uint uNumberOfInterestingThreads);
        /// <summary>
        /// Should the output break message be printed.
        /// </summary>
        bool ShouldOutputBreakMessage();

        /// <summary>
        /// Set the probe mode enter method.
        /// </summary>
        void SetProbeModeEnterMethod(EPMEnterMethod method);

    }
}
