using System;
using System.Collections.Generic;
using Intel.Composite.Interface;
using Intel.DAL.Services.TargetTopology;
using Intel.DAL.Services.AsmDasm;
using Intel.DAL.Builders;

namespace Intel.DAL.Services.ExecutionControl
{
    /// <summary>
    /// Controls one node of the target and publishes its state changes and breaks to the event
    /// broker it is given.
    /// </summary>
    public class ServiceExecutionControl : IServiceExecutionControl
    {
        private readonly LNode node;
        private readonly EventBroker eventBroker;
        private readonly Dictionary<LNodeThread, MinStateInfoQuery> minStateInfoQueries = new Dictionary<LNodeThread, MinStateInfoQuery>();
        private EExecutionState executionState;

        public ServiceExecutionControl(LNode node, EventBroker eventBroker)
        {
            this.node = node;
            this.eventBroker = eventBroker;
        }

        /// <summary>
        /// The reason the node last broke, carried in each state-change event.
        /// </summary>
        public BreakReason LastBreakReason { get; set; }

        /// <summary>
        /// Each set is stored and, unless broadcasts are stifled, published; Halted and Running
        /// also publish the processor break or running event with the node's name.
        /// </summary>
        public EExecutionState ExecutionState
        {
            get
            {
                return executionState;
            }
            set
            {
                executionState = value;
                if (StifleExeStateBroadcast)
                {
                    return;
                }
                eventBroker.GetEvent<ExecutionStateChangedEvent>().Publish(new ExecutionStateChangedEventArgs(value, node, LastBreakReason));
                if (value == EExecutionState.Halted)
                {
                    eventBroker.GetEvent<ProcessorBreakEvent>().Publish(node.Name);
                }
                else if (value == EExecutionState.Running)
                {
                    eventBroker.GetEvent<ProcessorRunningEvent>().Publish(node.Name);
                }
            }
        }

        public string MinStateLevel { get; set; }
        public bool SaveStateOnDemand { get; set; }
        public bool PMRedirectBitSet { get; set; }
        public EPMEnterMethod PMEnterMethod { get; set; }
        public bool StateSaved { get; set; }
        public EInstrType UseMode { get; set; }
        public bool StifleExeStateBroadcast { get; set; }
        public bool KeepTurboDisandFreezeIAFreqUserDefined { get; set; }

        /// <summary>
        /// Made on a thread's first request and returned again for that thread after.
        /// </summary>
        public IMinStateInfoQuery GetMinStateInfoQuery(LNodeThread thread)
        {
            if (!minStateInfoQueries.TryGetValue(thread, out MinStateInfoQuery query))
            {
                query = new MinStateInfoQuery();
                minStateInfoQueries.Add(thread, query);
            }
            return query;
        }

        public void PublishExecutionStateSummaryBreakMessageToEventBroker(uint uNumberOfThreads, uint uNumberOfInterestingThreads)
        {
            if (ShouldOutputBreakMessage())
            {
                eventBroker.GetEvent<PlatformBreakEvent>().Publish(String.Format("Break: {0} threads, {1} interesting threads", uNumberOfThreads, uNumberOfInterestingThreads));
            }
        }

        public bool ShouldOutputBreakMessage()
        {
            return !StifleExeStateBroadcast;
        }

        public void SetProbeModeEnterMethod(EPMEnterMethod method)
        {
            PMEnterMethod = method;
        }
    }
}
