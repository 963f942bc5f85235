namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can copy and paste elements by dragging.
    /// </summary>
    public interface ICopyPasteDragElement
    {
        void OnCopyDragElement();

        bool CanCopyDragElement();

        void OnPasteDragElement();

        bool CanPasteDragElement();
    }
}
