using System.ComponentModel.DataAnnotations;
using System.Reflection;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Helpers;

namespace Common.Tests;

public class EnumsTests
{
    [Fact]
    public void EveryDeviceType_CarriesOneDeviceGroup()
    {
        // Device.GetGroup and DeviceHelper.GetDevicePriority read [0] of this attribute on the
        // field of the device's type; a member without it throws there.
        var missing = typeof(EDeviceType).GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.GetCustomAttributes(typeof(DeviceGroupAttribute), false).Length != 1)
            .Select(f => f.Name);

        Assert.Empty(missing);
    }

    [Fact]
    public void EnumDisplayKeys_ResolveToResManagerTexts()
    {
        // EnumHelper falls back to the key itself when ResManager has no such property, so a
        // missing key would show the raw name instead of the text.
        var missing = typeof(EDeviceType).Assembly.GetTypes().Where(t => t.IsEnum)
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
            .Select(f => (Field: f, Display: f.GetCustomAttribute<DisplayAttribute>()))
            .Where(x => x.Display?.ResourceType == typeof(ResManager))
            .Where(x => string.IsNullOrEmpty(typeof(ResManager)
                .GetProperty(x.Display!.Name!, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as string))
            .Select(x => $"{x.Field.DeclaringType!.Name}.{x.Field.Name}");

        Assert.Empty(missing);
        Assert.Equal(ResManager.Fire, ELedType.Fire.GetDisplayValue());
        Assert.Equal(string.Format(ResManager.KeyboardLed, ResManager.Fire),
            string.Format(ResManager.KeyboardLed, EnumHelper.GetDisplayValue(ELedType.Fire)));
    }

    [Fact]
    public void FormattedTexts_ShowEveryArgumentTheCodePasses()
    {
        // Keys the code passes to string.Format, with the number of arguments it passes.
        var counts = new Dictionary<string, int>
        {
            [nameof(ResManager.NoCompareMessage)] = 3, [nameof(ResManager.DevicesNotFound)] = 2,
            [nameof(ResManager.AddressGreater)] = 1, [nameof(ResManager.CountDevices)] = 1,
            [nameof(ResManager.CountDeviceType)] = 1, [nameof(ResManager.KeyboardLed)] = 1,
            [nameof(ResManager.KeyboardTooManyDevicesError)] = 1, [nameof(ResManager.KeyboardTooManyKeysError)] = 1,
            [nameof(ResManager.KeyboardTooManyZonesError)] = 1, [nameof(ResManager.TermClassA1)] = 1,
            [nameof(ResManager.TermClassA2)] = 1, [nameof(ResManager.TermClassA3)] = 1,
            [nameof(ResManager.TermClassB)] = 1, [nameof(ResManager.TermClassC)] = 1,
        };

        foreach (var (key, count) in counts)
        {
            var format = (string)typeof(ResManager).GetProperty(key)!.GetValue(null)!;
            var args = Enumerable.Range(0, count).Select(i => $"<arg{i}>").ToArray();

            var text = string.Format(format, args);

            Assert.All(args, a => Assert.Contains(a, text));
        }
    }
}
