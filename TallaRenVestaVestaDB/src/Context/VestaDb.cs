/*
 * Defines the Entity Framework Core context for the Vesta database. It exposes one DbSet per
 * stored entity and connects to SQLite when built from a connection string. Its model maps the
 * Device and ScriptElement class hierarchies into shared tables told apart by string
 * discriminators. OnModelCreating also sets enum-array-to-text converters with matching value
 * comparers, one-to-one, one-to-many and many-to-many relations with named join tables, and the
 * delete behavior that decides which rows are removed together. The options constructor leaves the
 * connection string null, so OnConfiguring then relies on the supplied options.
 */
namespace TallaRen.Vesta.Vesta.DB.Context;

using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

/// <summary>
/// Sealed, so the model built in OnModelCreating cannot be extended by a subclass; the IVestaDb
/// interface is the other way callers can reach the sets.
/// </summary>
public sealed class VestaDb : DbContext, IVestaDb
{
  /// <summary>
  /// Set only by the string constructor and null under the options constructor; OnConfiguring reads
  /// it to decide whether to add the SQLite provider itself.
  /// </summary>
  private readonly string connectionString;

  /// <summary>
  /// For use without externally built options: the context configures SQLite from this string on
  /// first use.
  /// </summary>
  public VestaDb (string connectionString)
  {
    this.connectionString = connectionString;
  }

  /// <summary>
  /// For options built elsewhere: connectionString stays null, so OnConfiguring adds no provider
  /// and the one in these options is used.
  /// </summary>
  public VestaDb (DbContextOptions<VestaDb> options): base (options)
  {
  }

  /// <summary>
  /// Holds every Device subtype in one table, split by the DeviceTypeSettings discriminator, so
  /// queries return ExitDevice, EntryDevice and the others as their own classes.
  /// </summary>
  public DbSet<Device> Devices { get; set; }

  public DbSet<Description> Descriptions { get; set; }

  public DbSet<GeneralSetting> GeneralSettings { get; set; }

  public DbSet<Ray> Rays { get; set; }

  public DbSet<LogicalElement> LogicalElements { get; set; }

  public DbSet<Group> Groups { get; set; }

  public DbSet<Tactic> Tactics { get; set; }

  public DbSet<TacticElement> TacticElements { get; set; }

  public DbSet<Keyboard> Keyboards { get; set; }

  public DbSet<Key> Keys { get; set; }

  public DbSet<Led> Leds { get; set; }

  public DbSet<PublicLed> PublicLeds { get; set; }

  public DbSet<Panel> Panels { get; set; }

  public DbSet<Section> Sections { get; set; }

  public DbSet<AccessKey> AccessKeys { get; set; }

  public DbSet<Script> Scripts { get; set; }

  /// <summary>
  /// Like Devices, one table for all script element kinds, split by the Type discriminator.
  /// </summary>
  public DbSet<ScriptElement> ScriptElements { get; set; }

  /// <summary>
  /// A non-empty connection string wins over any options passed in. With a null or empty string,
  /// the provider must come from the options constructor, or EF Core reports that no database
  /// provider is configured.
  /// </summary>
  protected override void OnConfiguring (DbContextOptionsBuilder optionsBuilder)
  {
    if (!string.IsNullOrEmpty (this.connectionString))
      _ = optionsBuilder.UseSqlite (this.connectionString);
    else
      base.OnConfiguring (optionsBuilder);
  }

  /// <summary>
  /// EF Core runs this when it builds the model and caches the result. Any change here alters the
  /// expected schema, including column names, join table names and cascade rules, and an existing
  /// SQLite file must match it.
  /// </summary>
  protected override void OnModelCreating (ModelBuilder modelBuilder)
  {
    // Maps every Device subclass into one table whose string column DeviceTypeSettings holds the
    // class name; for example, a saved IPDDevice row stores "IPDDevice". Because nameof is used,
    // renaming a class changes the stored value, and old rows no longer map to that class.
    _ = modelBuilder.Entity<Device> ().HasDiscriminator<string> ("DeviceTypeSettings")
     .HasValue<Device> (nameof (Device))
     .HasValue<ExitDevice> (nameof (ExitDevice))
     .HasValue<EntryDevice> (nameof (EntryDevice))
     .HasValue<AMKDevice> (nameof (AMKDevice))
     .HasValue<SirenDevice> (nameof (SirenDevice))
     .HasValue<IPTDevice> (nameof (IPTDevice))
     .HasValue<IPFDevice> (nameof (IPFDevice))
     .HasValue<IPDDevice> (nameof (IPDDevice))
     .HasValue<UDPSHADevice> (nameof (UDPSHADevice))
     .HasValue<UDPDevice> (nameof (UDPDevice))
     .HasValue<DetectorDevice> (nameof (DetectorDevice))
     .HasValue<DetectorIprDevice> (nameof (DetectorIprDevice))
     .HasValue<PowerSupplyDevice> (nameof (PowerSupplyDevice))
     .HasValue<IPDLDevice> (nameof (IPDLDevice))
     .HasValue<IPDADevice> (nameof (IPDADevice))
     .HasValue<AMPCEntryDevice> (nameof (AMPCEntryDevice))
     .HasValue<AMPCExitDevice> (nameof (AMPCExitDevice));
    // Same single-table scheme for script elements, with the class name written to a column named
    // Type.
    _ = modelBuilder.Entity<ScriptElement> ().HasDiscriminator<string> ("Type")
     .HasValue<ScriptElement> (nameof (ScriptElement))
     .HasValue<ActionScriptElement> (nameof (ActionScriptElement))
     .HasValue<ConditionScriptElement> (nameof (ConditionScriptElement))
     .HasValue<LogicOperatorScriptElement> (nameof (LogicOperatorScriptElement));

    // These three properties are excluded from the base Device mapping; the next lines map them
    // only on the subtypes that store them.
    _ = modelBuilder.Entity<Device> ().Ignore (static p => p.TypeSignal).
      Ignore (static p => p.TypeEntry).
      Ignore (static p => p.Signal);
    // ExitDevice rows store Signal as a required integer column, converted to and from int on save
    // and load.
    _ = modelBuilder.Entity<ExitDevice> ().Property (static ed => ed.Signal).IsRequired ().HasConversion<int> ();
    // EntryDevice rows store both TypeSignal and TypeEntry the same way, as required int columns.
    _ = modelBuilder.Entity<EntryDevice> ().Property (static ed => ed.TypeSignal).IsRequired ().HasConversion<int> ();
    _ = modelBuilder.Entity<EntryDevice> ().Property (static ed => ed.TypeEntry).IsRequired ().HasConversion<int> ();

    // Stores the ETextForLoading array as one text column of numeric values joined by semicolons.
    // For example, values 3 and 7 are saved as "3;7" and read back by splitting and int.Parse, and
    // an empty array becomes "", which reads back as an empty array because empty entries are
    // dropped. The comparer lets change tracking see edits inside the array: equality is
    // element-by-element in order, the hash folds each element with HashCode.Combine, and the
    // snapshot is a new array of the distinct values.
    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingPanel)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
       .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    // The same text conversion and comparer as TextSettingPanel. The blocks through
    // TextSettingStartModule repeat it for nine properties in all, so a change to the stored
    // format must be made in every one, or the columns will be read and written differently.
    modelBuilder.Entity<GeneralSetting> ()
    .Property (e => e.TextSettingDetector)
    .HasConversion (
        v => string.Join (";", v.Select (val => (int) val)),
        v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                  .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
    .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingExit)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingEntry)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingPowerSupply)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingIC)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingPoo)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
        .Property (e => e.TextSettingSiren)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    modelBuilder.Entity<GeneralSetting> ()
    .Property (e => e.TextSettingStartModule)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (ETextForLoading) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<ETextForLoading []> (
          (c1, c2) => c1.SequenceEqual (c2),
          c => c.Aggregate (0,
            (a, v) => HashCode.Combine (a, v.GetHashCode ())),
          c => c.ToHashSet ().ToArray ()));

    // Devices form a tree through ParentId. Deleting a device deletes its children, and theirs in
    // turn.
    _ = modelBuilder.Entity<Device> ().
        HasOne (one => one.Parent).
        WithMany (many => many.Children).
        HasForeignKey (key => key.ParentId).
        OnDelete (DeleteBehavior.Cascade);

    // Devices also hang under a panel through ParentPanelId. Deleting the panel deletes all its
    // devices, each of which cascades into its own dependents.
    _ = modelBuilder.Entity<Device> ().
        HasOne (one => one.ParentPanel).
        WithMany (many => many.ChildrenDevices).
        HasForeignKey (key => key.ParentPanelId).
        OnDelete (DeleteBehavior.Cascade);

    // One-to-one relation with the foreign key RayId on LogicalElement. Deleting a Ray deletes its
    // logical element.
    _ = modelBuilder.Entity<LogicalElement> ().
     HasOne (one => one.Ray).
     WithOne (many => many.LogicalElement).
     HasForeignKey<LogicalElement> (key => key.RayId).
     OnDelete (DeleteBehavior.Cascade);

    // No key property is named, so EF Core chooses the foreign key to Device by convention.
    // Deleting a device deletes its logical elements.
    _ = modelBuilder.Entity<LogicalElement> ().
     HasOne (one => one.Device).
     WithMany (many => many.LogicalElements).
     OnDelete (DeleteBehavior.Cascade);

    // Logical elements nest through ParentId, and a deleted parent takes its whole subtree with
    // it.
    _ = modelBuilder.Entity<LogicalElement> ().
     HasOne (one => one.Parent).
     WithMany (many => many.Children).
     HasForeignKey (key => key.ParentId).
     OnDelete (DeleteBehavior.Cascade);

    // Rays belong to a parent panel and are deleted with it.
    _ = modelBuilder.Entity<Ray> ().
     HasOne (one => one.ParentPanel).
     WithMany (many => many.Rays).
     OnDelete (DeleteBehavior.Cascade);

    //Группы
    _ = modelBuilder.Entity<Group> ().
      HasOne (one => one.ParentPanel).
      WithMany (many => many.Groups).
      OnDelete (DeleteBehavior.Cascade);

    // Second one-to-one on LogicalElement, keyed by GroupId, so a logical element can point to a
    // Ray, a Group, or both. Deleting the group deletes the element.
    _ = modelBuilder.Entity<LogicalElement> ().
    HasOne (one => one.Group).
    WithOne (many => many.LogicalElement).
    HasForeignKey<LogicalElement> (key => key.GroupId).
    OnDelete (DeleteBehavior.Cascade);

    //Тактики
    _ = modelBuilder.Entity<TacticElement> ().
     HasOne (one => one.Tactic).
     WithMany (many => many.TacticElements).
     OnDelete (DeleteBehavior.Cascade);

    // Together with the Tactic relation above, a TacticElement is removed when either its tactic
    // or its logical element is deleted.
    _ = modelBuilder.Entity<TacticElement> ().
     HasOne (one => one.LogicalElement).
     WithMany (many => many.TacticElements).
     OnDelete (DeleteBehavior.Cascade);

    //Клавиатуры
    _ = modelBuilder.Entity<Key> ().
    HasOne (one => one.Keyboard).
    WithMany (many => many.Keys).
    HasForeignKey (key => key.KeyboardId).
    OnDelete (DeleteBehavior.Cascade);

    // LEDs belong to a keyboard through KeyboardId and are deleted with it, as are keys and public
    // LEDs.
    _ = modelBuilder.Entity<Led> ().
    HasOne (one => one.Keyboard).
    WithMany (many => many.Leds).
    HasForeignKey (key => key.KeyboardId).
    OnDelete (DeleteBehavior.Cascade);

    // Public LEDs follow the same rule, and deleting a device also removes its keyboard through
    // the one-to-one relation above.
    _ = modelBuilder.Entity<PublicLed> ().
    HasOne (one => one.Keyboard).
    WithMany (many => many.PublicLeds).
    HasForeignKey (key => key.KeyboardId).
    OnDelete (DeleteBehavior.Cascade);

    //Клавиатуры
    _ = modelBuilder.Entity<Device> ().
   HasOne (one => one.Keyboard).
   WithOne (one => one.Device).
   HasForeignKey<Keyboard> (key => key.DeviceId).
   OnDelete (DeleteBehavior.Cascade);

    // Many-to-many through its own join table. An LED keeps two separate lists of logical
    // elements, one for devices and one for zones, each in a distinct table so the same element
    // can appear in one list and not the other. Deleting either side removes only the join rows.
    _ = modelBuilder.Entity<Led> ()
              .HasMany (many => many.DeviceLogicalElements)
              .WithMany (many => many.LedsDevices)
              .UsingEntity (table => table.ToTable ("LedDevicesToLogicalElement"));

    _ = modelBuilder.Entity<Led> ()
              .HasMany (many => many.ZoneLogicalElements)
              .WithMany (many => many.LedsZones)
              .UsingEntity (table => table.ToTable ("LedZonesToLogicalElement"));

    // Keys mirror the LED setup, with separate device and zone join tables.
    _ = modelBuilder.Entity<Key> ()
              .HasMany (many => many.DeviceLogicalElements)
              .WithMany (many => many.KeysDevices)
              .UsingEntity (table => table.ToTable ("KeyDevicesToLogicalElement"));

    // Join table names are exactly what the schema holds, so renaming one here points EF Core at a
    // different table.
    _ = modelBuilder.Entity<Key> ()
              .HasMany (many => many.ZoneLogicalElements)
              .WithMany (many => many.KeysZones)
              .UsingEntity (table => table.ToTable ("ZonesToLogicalElement"));

    // Groups link to other groups in two independent self-referencing many-to-many relations,
    // additional and reserve, each with its own join table.
    _ = modelBuilder.Entity<Group> ()
              .HasMany (many => many.AdditionalGroups)
              .WithMany (many => many.ParentAdditionalGroups)
              .UsingEntity (table => table.ToTable ("AdditionalGroups"));

    _ = modelBuilder.Entity<Group> ()
              .HasMany (many => many.ReservGroups)
              .WithMany (many => many.ParentReservGroups)
              .UsingEntity (table => table.ToTable ("ReservGroups"));

    //Тактики
    _ = modelBuilder.Entity<Tactic> ().
    HasOne (one => one.ParentPanel).
    WithMany (many => many.Tactics).
    OnDelete (DeleteBehavior.Cascade);

    // Links devices to panels through the ShowMsgRoot join table, separate from the ParentPanel
    // ownership above.
    _ = modelBuilder.Entity<Device> ()
        .HasMany (many => many.ShowMsgRootPanels)
        .WithMany (many => many.ShowMsgDevices)
        .UsingEntity (table => table.ToTable ("ShowMsgRoot"));

    //Секции и принадлежности
    _ = modelBuilder.Entity<Section> ().
    HasOne (one => one.Keyboard).
    WithMany (many => many.Sections).
    HasForeignKey (key => key.KeyboardId).
    OnDelete (DeleteBehavior.Cascade);

    // A Section has four separate device or zone lists (fire zones, leakage, door and done-ok),
    // each stored in its own join table.
    _ = modelBuilder.Entity<Section> ()
        .HasMany (many => many.FireZones)
        .WithMany (many => many.FireSections)
        .UsingEntity (table => table.ToTable ("FireZone"));

    _ = modelBuilder.Entity<Section> ()
        .HasMany (many => many.LeakageDevices)
        .WithMany (many => many.LeakageSections)
        .UsingEntity (table => table.ToTable ("LeakageDevice"));

    _ = modelBuilder.Entity<Section> ()
        .HasMany (many => many.DoorDevices)
        .WithMany (many => many.DoorSections)
        .UsingEntity (table => table.ToTable ("DoorDevice"));

    _ = modelBuilder.Entity<Section> ()
        .HasMany (many => many.DoneOkDevices)
        .WithMany (many => many.DoneOkSections)
        .UsingEntity (table => table.ToTable ("DoneOkDevice"));

    // SetNull rather than cascade: deleting the zone keeps the section and clears its zone
    // reference, so that foreign key must allow null.
    _ = modelBuilder.Entity<Section> ().
        HasOne (one => one.Zone).
        WithMany (many => many.Sections).
        OnDelete (DeleteBehavior.SetNull);

    // Rays list exit devices through the ExitsDevices join table, independent of the device tree.
    _ = modelBuilder.Entity<Ray> ().
        HasMany (many => many.ExitsDevices).
        WithMany (many => many.ExitsRays).
        UsingEntity (table => table.ToTable ("ExitsDevices"));

    // Descriptions are shared by many devices. Deleting one clears the reference on those devices
    // instead of deleting them.
    _ = modelBuilder.Entity<Device> ()
      .HasOne (one => one.Description)
      .WithMany (many => many.Devices)
      .OnDelete (DeleteBehavior.SetNull);

    // IPDDevice and IPDLDevice both declare PreDust. Naming the same column for each makes the
    // shared device table hold one PreDust column for both types, not two.
    _ = modelBuilder.Entity<IPDDevice> ().Property (e => e.PreDust).HasColumnName ("PreDust");
    _ = modelBuilder.Entity<IPDLDevice> ().Property (e => e.PreDust).HasColumnName ("PreDust");

    // Access keys link to logical elements through separate device and zone join tables, as keys
    // and LEDs do.
    _ = modelBuilder.Entity<AccessKey> ()
        .HasMany (many => many.DeviceLogicalElements)
        .WithMany (many => many.AccessKeysDevices)
        .UsingEntity (table => table.ToTable ("AccessKeysDevicesToLogicalElement"));

    _ = modelBuilder.Entity<AccessKey> ()
              .HasMany (many => many.ZoneLogicalElements)
              .WithMany (many => many.AccessKeysZones)
              .UsingEntity (table => table.ToTable ("AccessKeysZonesToLogicalElement"));

    // Also links access keys to keys themselves, in a join table separate from the element lists.
    _ = modelBuilder.Entity<AccessKey> ()
              .HasMany (many => many.Keys)
              .WithMany (many => many.AccessKeys)
              .UsingEntity (table => table.ToTable ("AccessKeyUseKeys"));

    // Same semicolon-joined numeric format as the text settings, for EPassword values. For
    // example, 1, 4 and 4 save as "1;4;4". This comparer snapshots with a plain ToArray copy, so
    // the snapshot keeps the order and the repeated values.
    modelBuilder.Entity<Panel> ()
        .Property (e => e.Password2)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (EPassword) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<EPassword []> (
                  (c1, c2) => c1.SequenceEqual (c2),
                  c => c.Aggregate (0, (a, v) => HashCode.Combine (a, v.GetHashCode ())),
                  c => c.ToArray ()));

    // Password3 uses the identical conversion and comparer, so both password columns share one
    // stored format.
    modelBuilder.Entity<Panel> ()
        .Property (e => e.Password3)
        .HasConversion (
            v => string.Join (";", v.Select (val => (int) val)),
            v => v.Split (";", StringSplitOptions.RemoveEmptyEntries)
                      .Select (val => (EPassword) int.Parse (val)).ToArray ())
        .Metadata.SetValueComparer (new ValueComparer<EPassword []> (
                  (c1, c2) => c1.SequenceEqual (c2),
                  c => c.Aggregate (0, (a, v) => HashCode.Combine (a, v.GetHashCode ())),
                  c => c.ToArray ()));

    // Access keys are also bound to whole keyboards and panels, each through its own join table.
    _ = modelBuilder.Entity<AccessKey> ()
              .HasMany (many => many.Keyboards)
              .WithMany (many => many.AccessKeys)
              .UsingEntity (table => table.ToTable ("AccessKeysKeyboards"));

    _ = modelBuilder.Entity<AccessKey> ()
              .HasMany (many => many.Panels)
              .WithMany (many => many.AccessKeys)
              .UsingEntity (table => table.ToTable ("PanelsAccessKeys"));

    // Descriptions form a tree through ParentId, and deleting a parent removes all its
    // descendants.
    _ = modelBuilder.Entity<Description> ().
      HasOne (one => one.Parent).
      WithMany (many => many.Children).
      HasForeignKey (key => key.ParentId).
      OnDelete (DeleteBehavior.Cascade);

    // A Modbus register depends on both a logical element and a Modbus entry, and deleting either
    // one deletes the register.
    _ = modelBuilder.Entity<LogicalElement> ().
      HasMany (many => many.ModbusRegisters).
      WithOne (one => one.LogicalElement).
      OnDelete (DeleteBehavior.Cascade);

    _ = modelBuilder.Entity<Modbus> ().
     HasMany (many => many.ModbusRegisters).
     WithOne (one => one.Modbus).
     OnDelete (DeleteBehavior.Cascade);

    // The foreign key OperatorScriptElementId lives on Script, so deleting the operator element it
    // points to deletes the script.
    _ = modelBuilder.Entity<Script> ()
     .HasOne (one => one.OperatorScriptElement)
     .WithOne (one => one.Script)
     .HasForeignKey<Script> (key => key.OperatorScriptElementId)
     .OnDelete (DeleteBehavior.Cascade);

    // Action elements belong to an ActionScript's Actions list and are deleted with that script.
    _ = modelBuilder.Entity<ActionScriptElement> ()
     .HasOne (one => one.ActionScript)
     .WithMany (many => many.Actions)
     .OnDelete (DeleteBehavior.Cascade);

    // Script elements refer to any number of logical elements, and each element to many script
    // elements. Deleting either side removes only the rows in ElementsToScriptElements.
    _ = modelBuilder.Entity<LogicalElement> ()
              .HasMany (many => many.ScriptElements)
              .WithMany (many => many.Elements)
              .UsingEntity (table => table.ToTable ("ElementsToScriptElements"));

    // Script elements nest through ParentId, so deleting an operator or condition node deletes
    // everything beneath it.
    _ = modelBuilder.Entity<ScriptElement> ()
      .HasOne (one => one.ParentElement)
      .WithMany (many => many.ScriptElements)
      .HasForeignKey (key => key.ParentId)
      .OnDelete (DeleteBehavior.Cascade);

    // Script elements can also belong to a tactic and are deleted along with it.
    _ = modelBuilder.Entity<Tactic> ().
      HasMany (many => many.ScriptElements).
      WithOne (many => many.Tactic).
      OnDelete (DeleteBehavior.Cascade);

    // Poo clients belong to a PooDevice and are deleted with that device.
    _ = modelBuilder.Entity<PooDevice> ().
      HasMany (many => many.PooClients).
      WithOne (one => one.Poo).
      OnDelete (DeleteBehavior.Cascade);
  }
}
