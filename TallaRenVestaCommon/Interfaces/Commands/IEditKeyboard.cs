namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can edit a keyboard.
    /// </summary>
    public interface IEditKeyboard
    {
        Task EditKeyboard();

        bool CanEditKeyboard();
    }
}
