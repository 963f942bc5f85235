namespace TallaRen.Vesta.Common.Interfaces.Commands
{
    /// <summary>
    /// A screen that can show the device-type report.
    /// </summary>
    public interface ISystemDevices
    {
        void GetDeviceTypeReport();
    }
}
