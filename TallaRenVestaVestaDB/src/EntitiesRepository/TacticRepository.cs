/*
 * Repository for tactics that loads each tactic together with its tactic elements and script
 * elements.
 */
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;

using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

internal sealed class TacticRepository: DbRepository<Tactic> {
    public TacticRepository(IVestaDb db): base(db) { }

    public override IQueryable<Tactic> Items => base.Items
        .Include(item => item.TacticElements)
        .Include(item => item.ScriptElements);
}
