/*
 * Repository for script elements that loads each element's children, its parent operator with that
 * parent's elements, and its tactic.
 */
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;

using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

internal sealed class ScriptElementRepository: DbRepository<ScriptElement> {
    public ScriptElementRepository(IVestaDb db): base(db) { }

    /// <summary>
    /// The typed LogicOperatorScriptElement? parameter lets ThenInclude reach the parent's
    /// ScriptElements collection.
    /// </summary>
    public override IQueryable<ScriptElement> Items => base.Items
        .Include(item => item.Elements)
        .Include(item => item.ParentElement)
            .ThenInclude((LogicOperatorScriptElement? item) => item.ScriptElements)
        .Include(item => item.Tactic);
}
