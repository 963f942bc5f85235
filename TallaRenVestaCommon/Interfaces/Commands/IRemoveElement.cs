namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can remove the selected element.
    /// </summary>
    public interface IRemoveElement
    {
        void OnShowRemoveElementCommandExecuted();

        bool CanRemoveElementViewCommandExecute();

        string RemoveString { get; }
    }
}
