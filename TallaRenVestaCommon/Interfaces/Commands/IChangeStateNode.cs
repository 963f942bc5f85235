namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen whose tree nodes can all be expanded or collapsed.
    /// </summary>
    public interface IChangeStateNode
    {
        void OnExpandAllNodes();

        void OnCollapseAllNodes();
    }
}
