/*
 * Describes one TAP register setting for probe-mode enter or exit, with name, mask, value,
 * condition and TAP name all kept as strings. Two subclasses add no members and only mark enter or
 * exit use.
 */
using System;

namespace Intel.DAL.Services.ExecutionControl
{
    public class PMTapRegisters : MarshalByRefObject
    {
        /// <summary>
        /// Parameters come in the order name, mask, value, so callers must pass the mask before the
        /// value.
        /// </summary>
        public PMTapRegisters(string Name, string Mask, string Value, string Condition, string TapName) 
        {
            this.Name = Name;
            this.Value = Value;
            this.Mask = Mask;
            this.Condition = Condition;
            this.TapName = TapName;
        }
        public string Name { get; internal set; }
        public string Mask { get; internal set; }
        public string Value { get; internal set; }
        public string Condition { get; internal set; }
        public string TapName { get; internal set; }
    }

    /// <summary>
    /// Its instances can be stored in the List&lt;PMTapRegisters&gt; properties of
    /// IMinStateInfoQuery.
    /// </summary>
    public class PMExitTapRegisters : PMTapRegisters
    {
        public PMExitTapRegisters(string Name, string Mask, string Value, string Condition, string TapName)
            : base(Name, Mask, Value, Condition, TapName)
        {
        }
    }

    public class PMEnterTapRegisters : PMTapRegisters
    {
        public PMEnterTapRegisters(string Name, string Mask, string Value, string Condition, string TapName)
            : base(Name, Mask, Value, Condition, TapName)
        {
        }
    }
}
