namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can edit the selected element.
    /// </summary>
    public interface IEditElement
    {
        Task OnShowEditElementCommandExecuted();

        bool CanEditElementCommandExecute();
    }
}
