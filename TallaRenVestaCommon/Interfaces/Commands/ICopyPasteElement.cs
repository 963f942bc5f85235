namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can copy, cut and paste elements.
    /// </summary>
    public interface ICopyPasteElement
    {
        void OnCopyElementCommandExecuted();

        bool CanCopyElementViewCommandExecute();

        void OnCutElementCommandExecuted();

        bool CanCutElementViewCommandExecute();

        void OnPasteElementCommandExecuted();

        bool CanPasteElementViewCommandExecute();

        void OnCancelCopyingElementCommandExecuted();

        bool CanCancelCopyingElementCommandExecute();

        bool CopyElementVisible { get; }

        bool PasteElementVisible { get; }

        bool CutElementVisible { get; }

        bool CancelElementVisible { get; }
    }
}
