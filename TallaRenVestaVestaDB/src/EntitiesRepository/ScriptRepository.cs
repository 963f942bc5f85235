/*
 * Repository for scripts that loads their actions and the operator element tree beneath each
 * script.
 */
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;

using Microsoft.EntityFrameworkCore;

namespace TallaRen.Vesta.Vesta.DB.EntitiesRepository;

internal sealed class ScriptRepository: DbRepository<Script> {
    public ScriptRepository(IVestaDb db): base(db) { }

    /// <summary>
    /// In the last ThenInclude the cast is read as an expression: Elements loads only for
    /// ConditionScriptElement items, and the ! only silences nullability warnings.
    /// </summary>
    public override IQueryable<Script> Items => base.Items
        .Include(item => item.Actions)
            .ThenInclude(item => item.Elements)
        .Include(item => item.OperatorScriptElement)
            .ThenInclude((LogicOperatorScriptElement? item) => item.ScriptElements)
            .ThenInclude((ScriptElement item) => (item as ConditionScriptElement)!.Elements);
}
