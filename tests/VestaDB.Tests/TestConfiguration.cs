using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;

// The undo/redo history is static, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VestaDB.Tests;

/// <summary>
/// A configuration file opened the way the program opens it: one shared context, the repositories
/// registered by RepositoryRegistrator and the singleton RepositoryManager.
/// </summary>
internal sealed class TestConfiguration : IDisposable
{
    private readonly ServiceProvider provider;

    private TestConfiguration(string path)
    {
        Path = path;
        Db = VestaDbFile.Open(path);
        provider = new ServiceCollection()
            .AddSingleton<IVestaDb>(Db)
            .AddRepositoriesInDb()
            .BuildServiceProvider();
        Manager = provider.GetRequiredService<IRepositoryManager>();
    }

    public string Path { get; }

    public VestaDb Db { get; }

    public IRepositoryManager Manager { get; }

    public static TestConfiguration CreateNew() =>
        new(System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"vesta-{Guid.NewGuid():N}.svc"));

    /// <summary>Opens the same file again in a fresh context and manager.</summary>
    public TestConfiguration Reopen() => new(Path);

    /// <summary>
    /// Saves through RepositoryManager.Save and waits until a second connection sees the saved
    /// state.
    /// </summary>
    public void SaveAndWait(Func<VestaDb, bool> saved)
    {
        Manager.Save();
        var deadline = DateTime.UtcNow.AddSeconds(20);
        while (true)
        {
            using (var check = new VestaDb($"Data Source={Path}"))
            {
                if (saved(check))
                    break;
            }
            if (DateTime.UtcNow > deadline)
                throw new TimeoutException("Save did not reach the file.");
            Thread.Sleep(50);
        }
        // The save task finishes its bookkeeping after the commit.
        Thread.Sleep(200);
    }

    /// <summary>A panel at the given address, added the way the program adds it.</summary>
    public Panel AddPanel(int address, string serial)
    {
        var panel = (Panel)DeviceHelper.AddRootDevice(Setting(EDeviceType.MasterPanel, serial, address), EDeviceType.MasterPanel);
        Manager.AddNewDevices([panel]);
        return panel;
    }

    /// <summary>An AMK module under the panel.</summary>
    public AMKDevice AddModule(Panel panel, int address, string serial)
    {
        var module = (AMKDevice)DeviceHelper.AddModuleDevice(Setting(EDeviceType.SwingReset, serial, address), panel, EDeviceType.SwingReset);
        panel.Children.Add(module);
        panel.ChildrenDevices.Add(module);
        Manager.AddNewDevices([module]);
        return module;
    }

    private static DeviceSetting Setting(EDeviceType type, string serial, int address) => new()
    {
        DeviceType = type,
        DeviceInfo = DeviceInfoHelper.DeviceInfos[type],
        Serial = serial,
        Address = address,
        Active = true
    };

    public void Dispose()
    {
        provider.Dispose();
        Db.Dispose();
        SqliteConnection.ClearAllPools();
    }
}
