// Stand-in for the assembler's instruction type, which this repository does not hold.
namespace Intel.DAL.Services.AsmDasm
{
    /// <summary>
    /// The instruction width code is assembled in.
    /// </summary>
    public enum EInstrType
    {
        Use16,
        Use32,
        Use64
    }
}
