/*
 * Repository for logical elements that eager-loads each element with its device, ray, group, LED
 * and key links, children, script elements and tactics.
 */
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Entities.Base;

using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

internal sealed class LogicalElementRepository: DbRepository<LogicalElement> {
    public LogicalElementRepository(IVestaDb db): base(db) { }

    /// <summary>
    /// Group is included five times because each Include/ThenInclude chain loads only one path; EF
    /// Core merges the repeated Group navigation and adds a different collection each time.
    /// AsSplitQuery sends one SQL query per collection instead of a single join, which avoids
    /// multiplied rows, but the results can disagree if data changes between the queries.
    /// </summary>
    public override IQueryable<LogicalElement> Items => base.Items
        .Include(item => item.Device)
            .ThenInclude(item => item.ExitsRays)
        .Include(item => item.Ray)
            .ThenInclude(item => item.ExitsDevices)
        .Include(item => item.Group)
            .ThenInclude(item => item.AdditionalGroups)
        .Include(item => item.Group)
            .ThenInclude(item => item.ParentAdditionalGroups)
        .Include(item => item.Group)
            .ThenInclude(item => item.ReservGroups)
        .Include(item => item.Group)
            .ThenInclude(item => item.ParentReservGroups)
        .Include(item => item.Group)
            .ThenInclude(item => item.Sections)
        .Include(item => item.LedsDevices)
        .Include(item => item.LedsZones)
        .Include(item => item.KeysDevices)
        .Include(item => item.KeysZones)
        .Include(item => item.PublicLeds)
        .Include(item => item.Children)
        .Include(item => item.ScriptElements)
        .Include(item => item.TacticElements)
            .ThenInclude(item => item.Tactic)
        .AsSplitQuery();
}
