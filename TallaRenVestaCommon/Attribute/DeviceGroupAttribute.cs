using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Common.Attribute
{
    /// <summary>
    /// Put on each EDeviceType member: the group the device type belongs to and its sort priority
    /// (read by the device sorting and the device-type report).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DeviceGroupAttribute : System.Attribute
    {
        public DeviceGroupAttribute(EDeviceGroup group, int priority = 0)
        {
            Group = group;
            Priority = priority;
        }

        public EDeviceGroup Group { get; }

        public int Priority { get; }
    }
}
