namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can add an element (toolbar command "Add").
    /// </summary>
    public interface IAddElement
    {
        Task OnShowAddElementCommandExecuted();

        bool CanAddElementViewCommandExecute();
    }
}
