using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using Xunit.Abstractions;
namespace VestaDB.Tests;
public class DebugTmp(ITestOutputHelper o)
{
    [Fact]
    public void Kb()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        o.WriteLine(TallaRen.Vesta.Vesta.DB.DeviceInfoHelper.DeviceInfos[EDeviceType.D_64].Mode.ToString());
        var dev = (Device)DeviceHelper.AddModuleDevice(new TallaRen.Vesta.Vesta.DB.Models.DeviceSetting { DeviceType = EDeviceType.D_64, DeviceInfo = TallaRen.Vesta.Vesta.DB.DeviceInfoHelper.DeviceInfos[EDeviceType.D_64], Serial = "1", Address = 5, Active = true }, panel, EDeviceType.SwingReset);
        o.WriteLine(dev.GetType().Name);
        var kbDev = new Device { Type = EDeviceType.D_64, Parent = panel, ParentPanel = panel };
        kbDev.Keyboard = KeyboardHelper.AddKeyboard(kbDev);
        panel.Children.Add(kbDev);
        config.Manager.AddNewDevices([kbDev]);
        try { config.SaveAndWait(db => db.Keyboards.Count() == 1); o.WriteLine("saved"); } catch (Exception e) { o.WriteLine(e.ToString()[..1500]); }
    }
}
