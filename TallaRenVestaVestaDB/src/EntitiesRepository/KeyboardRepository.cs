/*
 * Supplies keyboard entities with their device, LEDs, keys, access keys, public LEDs and sections
 * eagerly loaded, by overriding the base repository's query. Callers reading Items receive these
 * related collections filled in with the keyboards, without separate loads.
 */
using System.Linq;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

internal sealed class KeyboardRepository : DbRepository<Keyboard>
{
    public KeyboardRepository(IVestaDb db) : base(db)
    {
    }

    /// <summary>
    /// Each repeated Include of Leds, Keys or Sections restarts the path at the keyboard, so the
    /// next ThenInclude loads a sibling collection instead of descending from the previous one. For
    /// example, Keys, AccessKeys, then ZoneLogicalElements loads three levels deep.
    /// </summary>
    public override IQueryable<Keyboard> Items =>
        base.Items.Include(item => item.Device)
            .Include(item => item.Leds)
            .ThenInclude(item => item.DeviceLogicalElements)
            .Include(item => item.Leds)
            .ThenInclude(item => item.ZoneLogicalElements)
            .Include(item => item.Keys)
            .ThenInclude(item => item.DeviceLogicalElements)
            .Include(item => item.Keys)
            .ThenInclude(item => item.ZoneLogicalElements)
            .Include(item => item.Keys)
            .ThenInclude(item => item.AccessKeys)
            .ThenInclude(item => item.ZoneLogicalElements)
            .Include(item => item.Keys)
            .ThenInclude(item => item.AccessKeys)
            .ThenInclude(item => item.DeviceLogicalElements)
            .Include(item => item.PublicLeds)
            .ThenInclude(item => item.Devices)
            .Include(item => item.Sections)
            .ThenInclude(item => item.FireZones)
            .Include(item => item.Sections)
            .ThenInclude(item => item.LeakageDevices)
            .Include(item => item.Sections)
            .ThenInclude(item => item.DoorDevices)
            .Include(item => item.Sections)
            .ThenInclude(item => item.DoneOkDevices)
            .Include(item => item.Sections)
            .ThenInclude(item => item.Zone)
            .Include(item => item.AccessKeys);
}
