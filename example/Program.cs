/*
 * Builds one node's execution-control service on a fresh event broker, hooks console printers to
 * the four events it publishes, then drives the service and reads back one thread's min-state
 * data. The subscriptions come first because each event hands a payload only to subscribers
 * already added when it is published. Setting Halted and then Running each publishes a
 * state-change event, followed by a break or running event naming the node. The thread's query is
 * then filled with one named entry-step set and one enter TAP register, and both are printed back.
 */
using System;
using System.Collections.Generic;
using Intel.Composite.Interface;
using Intel.DAL.Services.TargetTopology;
using Intel.DAL.Services.ExecutionControl;

namespace Example
{
    /// <summary>
    /// Does the host program's part: creates the service for a node, subscribes to its events,
    /// halts and runs the node and fills one thread's min-state information.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            EventBroker eventBroker = new EventBroker();
            LNode node = new LNode("CPU0");
            ServiceExecutionControl service = new ServiceExecutionControl(node, eventBroker);

            eventBroker.GetEvent<ExecutionStateChangedEvent>().Subscribe(args => Console.WriteLine("State of {0}: {1}", args.DeviceNode.Name, args.NewState));
            eventBroker.GetEvent<ProcessorBreakEvent>().Subscribe(name => Console.WriteLine("Break: {0}", name));
            eventBroker.GetEvent<ProcessorRunningEvent>().Subscribe(name => Console.WriteLine("Running: {0}", name));
            eventBroker.GetEvent<PlatformBreakEvent>().Subscribe(message => Console.WriteLine("Platform: {0}", message));

            // Prints "State of CPU0: Halted" and then "Break: CPU0", since the setter publishes
            // the state change before the break event.
            service.ExecutionState = EExecutionState.Halted;
            service.ExecutionState = EExecutionState.Running;
            // Broadcasts are not stifled by default, so this prints "Platform: Break: 4 threads, 1
            // interesting threads".
            service.PublishExecutionStateSummaryBreakMessageToEventBroker(4, 1);

            IMinStateInfoQuery query = service.GetMinStateInfoQuery(new LNodeThread("CPU0_T0"));
            List<SetTapRegisterValue> tapValues = new List<SetTapRegisterValue>
            {
                new SetTapRegisterValue("CORE_TAP", "PROBE_MODE", "1", new List<string>(), new List<PMBitwiseOperation> { new PMBitwiseOperation("|", "0x1", "") })
            };
            List<BuilderCall> builderCalls = new List<BuilderCall> { new BuilderCall("Core", "EnterProbeMode", new List<string>()) };
            // Dictionary.Add throws on a key already present; the query is fresh, so "default" is
            // free.
            query.PMEntrySteps.Add("default", new PMEntryExitSteps(tapValues, builderCalls));
            query.PMEnterTapRegisters.Add(new PMEnterTapRegisters("PROBE_STATUS", "0x1", "0x1", "", "CORE_TAP"));

            foreach (KeyValuePair<string, PMEntryExitSteps> steps in query.PMEntrySteps)
            {
                foreach (SetTapRegisterValue tapValue in steps.Value.listSetTapRegisterValue)
                {
                    Console.WriteLine("Entry step {0}: set {1}.{2} = {3}", steps.Key, tapValue.TapName, tapValue.Name, tapValue.Value);
                }
                foreach (BuilderCall call in steps.Value.listBuilderCalls)
                {
                    Console.WriteLine("Entry step {0}: call {1}.{2}", steps.Key, call.Builder, call.Function);
                }
            }
            foreach (PMTapRegisters register in query.PMEnterTapRegisters)
            {
                Console.WriteLine("Enter TAP register: {0}.{1} mask {2} value {3}", register.TapName, register.Name, register.Mask, register.Value);
            }
        }
    }
}
