/*
 * Describes the database context as an interface. It has one DbSet per stored entity type, plus
 * the Database facade, the ChangeTracker and the save, entry, remove and set members. Their
 * signatures match EF Core's DbContext, so a DbContext subclass can implement the interface with
 * its inherited members. Extending IDisposable lets callers dispose it.
 */
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TallaRen.Vesta.Vesta.DB.Context
{
    public interface IVestaDb : IDisposable
    {
        DbSet<Device> Devices { get; set; }
        DbSet<Description> Descriptions { get; set; }
        DbSet<GeneralSetting> GeneralSettings { get; set; }
        DbSet<Ray> Rays { get; set; }
        DbSet<LogicalElement> LogicalElements { get; set; }
        DbSet<Group> Groups { get; set; }
        DbSet<Tactic> Tactics { get; set; }
        DbSet<TacticElement> TacticElements { get; set; }
        DbSet<Keyboard> Keyboards { get; set; }
        DbSet<Key> Keys { get; set; }
        DbSet<Led> Leds { get; set; }
        DbSet<PublicLed> PublicLeds { get; set; }
        DbSet<Panel> Panels { get; set; }
        DbSet<Section> Sections { get; set; }
        DbSet<AccessKey> AccessKeys { get; set; }
        DbSet<Script> Scripts { get; set; }
        DbSet<ScriptElement> ScriptElements { get; set; }

        DatabaseFacade Database { get; }
        ChangeTracker ChangeTracker { get; }

        /// <summary>
        /// In EF Core, both save methods write all tracked changes in one call and return the
        /// number of state entries written.
        /// </summary>
        int SaveChanges();
        Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
        EntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class;
        /// <summary>
        /// Remove only marks the entity as Deleted in the change tracker; the row goes away when a
        /// save runs.
        /// </summary>
        EntityEntry<TEntity> Remove<TEntity>(TEntity entity) where TEntity : class;
        DbSet<TEntity> Set<TEntity>() where TEntity : class;
    }
}
