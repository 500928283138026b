// Stand-in for the target topology's nodes, which this repository does not hold: a node keeps only
// the name the host gives it.
namespace Intel.DAL.Services.TargetTopology
{
    /// <summary>
    /// A node of the target.
    /// </summary>
    public class LNode
    {
        public LNode(string Name)
        {
            this.Name = Name;
        }
        public string Name { get; private set; }
    }

    /// <summary>
    /// A hardware thread node.
    /// </summary>
    public class LNodeThread : LNode
    {
        public LNodeThread(string Name)
            : base(Name)
        {
        }
    }
}
