namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can edit a keyboard element.
    /// </summary>
    public interface IEditKeyboardElement
    {
        Task EditKeyboardElement();

        bool CanEditKeyboardElement();
    }
}
