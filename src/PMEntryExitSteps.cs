/*
 * Holds probe-mode entry or exit steps as remotable data: a step set pairs TAP register writes
 * with builder function calls, and each register write can carry bitwise operations. Every class
 * derives from MarshalByRefObject, so callers in another application domain reach it through a
 * proxy rather than a copy. Setters are internal, so code outside the assembly sees values fixed
 * at construction.
 */
using System;
using System.Collections.Generic;

namespace Intel.DAL.Services.ExecutionControl
{
    public class PMEntryExitSteps : MarshalByRefObject
    {
        /// <summary>
        /// The lists are stored by reference with no null check or copy, so later changes the
        /// caller makes to them show through this object.
        /// </summary>
        public PMEntryExitSteps(List<SetTapRegisterValue> listSetTapRegisterValue, List<BuilderCall> listBuilderCalls)
        {
            this.listSetTapRegisterValue = listSetTapRegisterValue;
            this.listBuilderCalls = listBuilderCalls;
        }
        public List<SetTapRegisterValue> listSetTapRegisterValue { get; internal set; }
        public List<BuilderCall> listBuilderCalls { get; internal set; }

    }

    public class SetTapRegisterValue : MarshalByRefObject
    {
        /// <summary>
        /// Value and each bitwise operand are plain strings; nothing here parses or checks them.
        /// </summary>
        public SetTapRegisterValue(string TapName, string Name, string Value, List<string> Parameters, List<PMBitwiseOperation> BitwiseOperations)
        {
            this.TapName = TapName;
            this.Name = Name;
            this.Value = Value;
            this.Parameters = Parameters;
            this.BitwiseOperations = BitwiseOperations;
        }
        public string TapName { get; internal set; }
        public string Name { get; internal set; }
        public string Value { get; internal set; }
        public List<string> Parameters { get; internal set; }
        public List<PMBitwiseOperation> BitwiseOperations { get; internal set; }
    }

    public class PMBitwiseOperation : MarshalByRefObject
    {
        /// <summary>
        /// Operator and If are stored as strings only; nothing in this class applies the operator
        /// or evaluates the condition.
        /// </summary>
        public PMBitwiseOperation(string Operator, string Value, string If)
        {
            this.Operator = Operator;
            this.Value = Value;
            this.If = If;
        }
        public string Operator { get; internal set; }
        public string Value { get; internal set; }
        public string If { get; internal set; }
    }

    public class BuilderCall : MarshalByRefObject
    {
        /// <summary>
        /// The builder and function are named by strings and their parameters are strings, so these
        /// calls are only described here and carried as data.
        /// </summary>
        public BuilderCall(string Builder, string Function, List<string> Parameters)
        {
            this.Builder = Builder;
            this.Function = Function;
            this.Parameters = Parameters;
        }
        public string Builder { get; internal set; }
        public string Function { get; internal set; }
        public List<string> Parameters { get; internal set; }
    }
}
