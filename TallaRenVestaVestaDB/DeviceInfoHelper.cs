using System.Reflection;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB;

/// <summary>
/// The catalogue of device models: each Autogenerate class describes one model and lists the device
/// types it stands for. A type listed by two classes keeps the first class, taken in the order of
/// the class names.
/// </summary>
public static class DeviceInfoHelper
{
    public static Dictionary<EDeviceType, IDeviceInfo> DeviceInfos { get; } = Build();

    private static Dictionary<EDeviceType, IDeviceInfo> Build()
    {
        var infos = new Dictionary<EDeviceType, IDeviceInfo>();
        typeof(IDeviceInfo).Assembly.GetTypes()
            .Where(type => type is { IsClass: true, IsAbstract: false } && typeof(IDeviceInfo).IsAssignableFrom(type) &&
                           type.GetConstructor(Type.EmptyTypes) != null)
            .OrderBy(type => type.FullName, StringComparer.Ordinal)
            .Select(type => (IDeviceInfo)Activator.CreateInstance(type)!)
            .ForEach(info => info.DeviceTypes.ForEach(deviceType => infos.TryAdd(deviceType, info)));
        return infos;
    }
}
