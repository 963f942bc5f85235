namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can read the firmware version of the selected element.
    /// </summary>
    public interface IGetVersion
    {
        void GetVersion();

        bool CanGetVersion();
    }
}
