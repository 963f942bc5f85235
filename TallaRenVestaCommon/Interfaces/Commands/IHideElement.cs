namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can hide and show elements.
    /// </summary>
    public interface IHideElement
    {
        void OnHideElementCommandExecuted();

        string HideString { get; }

        bool IsHidden { get; }
    }
}
