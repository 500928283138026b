/*
 * Checks the execution-control service through a real event broker whose four events feed
 * recording lists. xUnit builds a new instance for each test, so every test starts with a fresh
 * broker, node and service and with empty lists. The tests cover the state-change payload, the
 * split between break and running events, the summary message, stifled broadcasts, per-thread
 * min-state data and the stored probe-mode enter method.
 */
using System.Collections.Generic;
using Intel.Composite.Interface;
using Intel.DAL.Builders;
using Intel.DAL.Services.TargetTopology;
using Intel.DAL.Services.ExecutionControl;
using Xunit;

namespace ExecutionControl.Tests
{
    public class ServiceExecutionControlTests
    {
        private readonly EventBroker eventBroker = new EventBroker();
        private readonly LNode node = new LNode("CPU0");
        private readonly ServiceExecutionControl service;
        /// <summary>
        /// Every state-change payload in publish order, so a test can check both the count and the
        /// contents.
        /// </summary>
        private readonly List<ExecutionStateChangedEventArgs> stateChanges = new List<ExecutionStateChangedEventArgs>();
        private readonly List<string> breaks = new List<string>();
        private readonly List<string> runs = new List<string>();
        private readonly List<string> platformBreaks = new List<string>();

        /// <summary>
        /// Subscribing before any test step matters: a payload published before a subscriber is
        /// added never reaches it.
        /// </summary>
        public ServiceExecutionControlTests()
        {
            service = new ServiceExecutionControl(node, eventBroker);
            eventBroker.GetEvent<ExecutionStateChangedEvent>().Subscribe(stateChanges.Add);
            eventBroker.GetEvent<ProcessorBreakEvent>().Subscribe(breaks.Add);
            eventBroker.GetEvent<ProcessorRunningEvent>().Subscribe(runs.Add);
            eventBroker.GetEvent<PlatformBreakEvent>().Subscribe(platformBreaks.Add);
        }

        [Fact]
        public void StateChangeIsBroadcastWithNodeAndBreakReason()
        {
            BreakReason reason = new BreakReason();
            service.LastBreakReason = reason;

            // Stalled is neither Halted nor Running, so only the state-change event fires, and
            // breaks and runs stay empty.
            service.ExecutionState = EExecutionState.Stalled;

            // Assert.Single fails unless exactly one event arrived, and hands back that one
            // payload.
            ExecutionStateChangedEventArgs args = Assert.Single(stateChanges);
            Assert.Equal(EExecutionState.Stalled, args.NewState);
            Assert.Same(node, args.DeviceNode);
            // Assert.Same passes only if the args hold the very reason object set above.
            Assert.Same(reason, args.LastBreakReason);
            Assert.Equal(EExecutionState.Stalled, service.ExecutionState);
            Assert.Empty(breaks);
            Assert.Empty(runs);
        }

        [Fact]
        public void HaltedAndRunningEachReachOnlyTheirOwnSubscribers()
        {
            service.ExecutionState = EExecutionState.Halted;
            Assert.Equal(new[] { "CPU0" }, breaks);
            Assert.Empty(runs);

            service.ExecutionState = EExecutionState.Running;
            // Still one break: setting Running publishes only the running event on top of the
            // state change.
            Assert.Equal(new[] { "CPU0" }, breaks);
            Assert.Equal(new[] { "CPU0" }, runs);
            Assert.Empty(platformBreaks);
        }

        [Fact]
        public void SummaryBreakMessageNamesBothCounts()
        {
            service.PublishExecutionStateSummaryBreakMessageToEventBroker(12, 3);

            string message = Assert.Single(platformBreaks);
            // The message reads "Break: 12 threads, 3 interesting threads", holding both counts.
            Assert.Contains("12", message);
            Assert.Contains("3", message);
        }

        [Fact]
        public void StifledBroadcastStoresStateButPublishesNothing()
        {
            service.StifleExeStateBroadcast = true;

            service.ExecutionState = EExecutionState.Halted;
            // The setter stores the value before checking the flag, so the last state, Running, is
            // kept though nothing is published.
            service.ExecutionState = EExecutionState.Running;
            service.PublishExecutionStateSummaryBreakMessageToEventBroker(4, 1);

            Assert.Equal(EExecutionState.Running, service.ExecutionState);
            Assert.False(service.ShouldOutputBreakMessage());
            Assert.Empty(stateChanges);
            Assert.Empty(breaks);
            Assert.Empty(runs);
            Assert.Empty(platformBreaks);
        }

        [Fact]
        public void MinStateInfoIsKeptPerThread()
        {
            LNodeThread thread = new LNodeThread("CPU0_T0");
            IMinStateInfoQuery query = service.GetMinStateInfoQuery(thread);
            Assert.Empty(query.PMEntrySteps);
            Assert.Empty(query.PMEnterTapRegisters);

            PMEntryExitSteps steps = new PMEntryExitSteps(
                new List<SetTapRegisterValue> { new SetTapRegisterValue("CORE_TAP", "PROBE_MODE", "1", new List<string>(), new List<PMBitwiseOperation> { new PMBitwiseOperation("|", "0x1", "") }) },
                new List<BuilderCall> { new BuilderCall("Core", "EnterProbeMode", new List<string>()) });
            query.PMEntrySteps.Add("default", steps);
            query.PMEnterTapRegisters.Add(new PMEnterTapRegisters("PROBE_STATUS", "0x1", "0x1", "", "CORE_TAP"));

            // The service keys queries by thread object; LNodeThread overrides no equality, so a
            // different object, even one with the same name, would get a new query.
            IMinStateInfoQuery again = service.GetMinStateInfoQuery(thread);
            Assert.Same(query, again);
            Assert.Same(steps, again.PMEntrySteps["default"]);
            Assert.Equal("PROBE_STATUS", Assert.Single(again.PMEnterTapRegisters).Name);
            // A different thread gets its own query, which starts empty.
            Assert.Empty(service.GetMinStateInfoQuery(new LNodeThread("CPU0_T1")).PMEntrySteps);
        }

        [Fact]
        public void ProbeModeEnterMethodIsTheOneGiven()
        {
            service.SetProbeModeEnterMethod(EPMEnterMethod.UseCoreScan);

            Assert.Equal(EPMEnterMethod.UseCoreScan, service.PMEnterMethod);
        }
    }
}
