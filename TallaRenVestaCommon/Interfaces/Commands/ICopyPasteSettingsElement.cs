namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can copy the settings of one element to another.
    /// </summary>
    public interface ICopyPasteSettingsElement
    {
        void OnCopySettingsElementCommandExecuted();

        bool CanCopySettingsElementViewCommandExecute();

        void OnPasteSettingsElementCommandExecuted();

        bool CanPasteSettingsElementCommandExecute();
    }
}
