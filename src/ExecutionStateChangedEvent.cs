using System;
using Intel.Composite.Interface;
using Intel.DAL.Services.TargetTopology;
using Intel.DAL.Builders;

namespace Intel.DAL.Services.ExecutionControl
{
    /// <summary>
    /// Serializable so the arguments are copied, not proxied, when the event crosses process or
    /// AppDomain boundaries.
    /// </summary>
    [Serializable]
    public class ExecutionStateChangedEventArgs
    {
        /// <summary>
        /// Readonly fields make each event's snapshot fixed once published.
        /// </summary>
        public readonly EExecutionState NewState;
        public readonly LNode DeviceNode;
        public readonly BreakReason LastBreakReason;

        public ExecutionStateChangedEventArgs(EExecutionState newState, LNode node, BreakReason lastBreakReason)
        {
            NewState = newState;
            DeviceNode = node;
            LastBreakReason = lastBreakReason;
        }
    }
    
    // Reason to create a special class for ExecutionStateChangedEvent is because it
    // is IMPORTANT to define a unqiue event type for EACH composite UI logical thread.
    // This way, we ENSURE that the event is UNIQUE to a particular composite UI crate
    // and will NOT impact any other crates' event subscribers.

    public class ExecutionStateChangedEvent : CompositeEvent<ExecutionStateChangedEventArgs>
    {
        public ExecutionStateChangedEvent()
            : base()
        {
        }
    }
        
    /// <summary>
    /// Each event type is a distinct subclass even with the same payload, so subscribers to one
    /// never receive the others.
    /// </summary>
    public class ProcessorBreakEvent : CompositeEvent<string>
    {
        public ProcessorBreakEvent()
            : base()
        {
        }
    }

    public class ProcessorRunningEvent : CompositeEvent<string>
    {
        public ProcessorRunningEvent()
            : base()
        {
        }
    }

    public class PlatformBreakEvent : CompositeEvent<string>
    {
        public PlatformBreakEvent()
            : base()
        {
        }
    }
}
