/*
 * Extends the generic device repository so that queries built on Items eager-load each device's
 * keyboard, setting, sections and logical elements, plus the collections that exist only on
 * certain device subtypes.
 */
using System.Diagnostics.CodeAnalysis;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Microsoft.EntityFrameworkCore;
using Device = TallaRen.Vesta.Vesta.DB.Entities.Devices.Device;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

[SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
internal sealed class DeviceRepository : DbRepository<Device>
{
    public DeviceRepository(IVestaDb db) : base(db)
    {
    }

    /// <summary>
    /// The as-casts are how EF Core includes navigations that only derived types such as Panel,
    /// Modbus and PooDevice have; for devices of other types those includes are skipped. Each
    /// ThenInclude continues from the Include just before it, loading tactic elements under tactics
    /// and a logical element under each Modbus register.
    /// </summary>
    public override IQueryable<Device> Items => base.Items
        .Include(item => (item as Panel)!.ShowMsgDevices)
        .Include(item => (item as Panel)!.AccessKeys)
        .Include(item => item.Keyboard)
        .Include(item => item.Setting)
        .Include(item => item.LeakageSections)
        .Include(item => item.DoorSections)
        .Include(item => item.DoneOkSections)
        .Include(item => (item as Panel)!.Tactics)
        .ThenInclude(item => item.TacticElements)
        .Include(item => item.LogicalElements)
        .Include(item => (item as Modbus)!.ModbusRegisters)
        .ThenInclude(item => item.LogicalElement)
        .Include(item => (item as PooDevice)!.PooClients)
        .Include(item => (item as Panel)!.Groups);
}
