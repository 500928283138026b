// Stand-in for the builders' break reason, which this repository does not hold.
using System;

namespace Intel.DAL.Builders
{
    /// <summary>
    /// Why a node broke; serializable, as the event arguments that carry it are.
    /// </summary>
    [Serializable]
    public class BreakReason
    {
    }
}
