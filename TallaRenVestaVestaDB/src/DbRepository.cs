/*
 * Generic Entity Framework Core repository over one entity set, working on a shared context. Add,
 * AddRange, Update and Remove only change tracked state, and nothing reaches the store until Save
 * or SaveAsync runs. Lookups by ElementGuid go through Items.
 */
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace TallaRen.Vesta.Vesta.DB;

internal class DbRepository<T> : IRepository<T>
    where T : Entity, new()
{
    private readonly IVestaDb db;
    private readonly DbSet<T> set;

    public DbRepository(IVestaDb db)
    {
        this.db = db;
        this.set = db.Set<T>();
    }
    /// <summary>
    /// Get and GetAsync query through this virtual property, so an override also changes what they
    /// find.
    /// </summary>
    public virtual IQueryable<T> Items => set;

    public T Add(T item)
    {
        ArgumentNullException.ThrowIfNull(item);

        db.Entry(item).State = EntityState.Added;
        // A fresh Guid is always assigned, replacing any ElementGuid the caller set.
        item.ElementGuid = Guid.NewGuid();

        return item;
    }

    public List<T> AddRange(List<T> items)
    {
        ArgumentNullException.ThrowIfNull(items);

        items.ForEach(AddEntity);

        return items;

        void AddEntity(T item)
        {
            db.Entry(item).State = EntityState.Added;
            item.ElementGuid = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Returns null when no row matches, and throws if more than one row shares the guid.
    /// </summary>
    public T? Get(Guid guid) => Items.SingleOrDefault(item => item.ElementGuid == guid);

    public async Task<T?> GetAsync(Guid guid, CancellationToken cancel = default)
        => await Items.SingleOrDefaultAsync(item => item.ElementGuid == guid, cancel).ConfigureAwait(false);

    public void Remove(Guid guid)
    {
        // Reuses an instance already tracked in the local cache; otherwise the stored row is read.
        // An added entity removed with its parent is detached already and is found in neither.
        var item = db.ChangeTracker.Entries<T>().Select(entry => entry.Entity).FirstOrDefault(i => i.ElementGuid == guid) ?? Get(guid);

        // Skipping an entity already marked Deleted makes a repeated Remove for the same guid do
        // nothing.
        if (item != null && db.Entry(item).State != EntityState.Deleted)
        {
            db.Remove(item);
        }
    }

    public void Save() => db.SaveChanges();
    public async Task SaveAsync(CancellationToken cancel = default) => await db.SaveChangesAsync(cancel).ConfigureAwait(false);

    public void Update(T item)
    {
        ArgumentNullException.ThrowIfNull(item);

        // Setting Modified attaches an untracked item and flags every property for update on save.
        db.Entry(item).State = EntityState.Modified;
    }
}
