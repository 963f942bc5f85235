namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can search for devices.
    /// </summary>
    public interface ISearch
    {
        void Search();
    }
}
