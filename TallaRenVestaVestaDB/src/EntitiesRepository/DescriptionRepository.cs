/*
 * Repository whose Items query eager-loads each description's devices with their settings, plus
 * child and parent descriptions.
 */
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository
{
    internal sealed class DescriptionRepository(IVestaDb db) : DbRepository<Description>(db)
    {
        /// <summary>
        /// ThenInclude loads Setting for each device.
        /// </summary>
        public override IQueryable<Description> Items =>
            base.Items
                .Include(item => item.Devices)
                .ThenInclude(item => item.Setting)
                .Include(item => item.Children)
                .Include(item => item.Parent);
    }
}
