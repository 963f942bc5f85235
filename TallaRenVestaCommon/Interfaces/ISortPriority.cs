namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// Sort order of an element among its neighbours in a tree.
    /// </summary>
    public interface ISortPriority
    {
        int Priority { get; }
    }
}
