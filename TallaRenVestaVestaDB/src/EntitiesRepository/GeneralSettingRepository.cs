/*
 * Extends the generic repository so that general settings queried through Items also load their
 * devices.
 */
using System.Diagnostics.CodeAnalysis;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

[SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
internal sealed class GeneralSettingRepository : DbRepository<GeneralSetting>
{
    public GeneralSettingRepository(IVestaDb db) : base(db)
    {
    }

    /// <summary>
    /// Only the Devices collection is loaded here, not the navigations that the device repository's
    /// Items includes.
    /// </summary>
    public override IQueryable<GeneralSetting> Items => base.Items.Include(item => item.Devices);
}
