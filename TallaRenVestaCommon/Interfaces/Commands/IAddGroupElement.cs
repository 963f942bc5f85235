namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can add a group element.
    /// </summary>
    public interface IAddGroupElement
    {
        Task OnShowAddGroupElementCommandExecuted();

        bool CanAddGroupElementCommandExecute();

        string Description { get; }
    }
}
