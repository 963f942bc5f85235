namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can show the settings of the selected element.
    /// </summary>
    public interface IShowSettings
    {
        void OnShowSettings();

        bool CanShowSettings();
    }
}
