/*
 * Repository whose Items query eager-loads each access key's logical elements, keys, keyboards and
 * panels.
 */
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository
{
    internal sealed class AccessKeyRepository(IVestaDb db) : DbRepository<AccessKey>(db)
    {
        /// <summary>
        /// Builds on the base query, so any base filtering still applies.
        /// </summary>
        public override IQueryable<AccessKey> Items =>
            base.Items
                .Include(item => item.DeviceLogicalElements)
                .Include(item => item.ZoneLogicalElements)
                .Include(item => item.Keys)
                .Include(item => item.Keyboards)
                .Include(item => item.Panels);
    }
}
