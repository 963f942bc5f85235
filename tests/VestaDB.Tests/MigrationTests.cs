using System.Data.Common;
using System.Reflection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace VestaDB.Tests;

public sealed class MigrationTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own empty file.
    /// </summary>
    private readonly string path = Path.Combine(Path.GetTempPath(), $"migration-{Guid.NewGuid():N}.svc");

    public void Dispose()
    {
        SqliteConnection.ClearAllPools();
        File.Delete(path);
    }

    [Fact]
    public void Migrate_NewFile_AppliesEveryMigrationAndGivesTheMappedSchema()
    {
        using var db = new VestaDb($"Data Source={path}");
        db.Database.Migrate();

        // The expected count is every type in the context's assembly that carries
        // MigrationAttribute, so a new file must have all of them applied.
        var count = typeof(VestaDb).Assembly.GetTypes().Count(t => t.GetCustomAttribute<MigrationAttribute>() != null);
        Assert.Equal(count, db.Database.GetAppliedMigrations().Count());

        var connection = db.Database.GetDbConnection();
        connection.Open();
        // Every (table, column, store type) the model maps must exist in the file. Except only
        // works one way, so extra columns in the file, such as the migrations history table, are
        // allowed.
        var missing = db.Model.GetRelationalModel().Tables
            .SelectMany(table => table.Columns.Select(column => (table.Name, column.Name, column.StoreType)))
            .Except(Columns(connection))
            .ToList();
        Assert.Empty(missing);
        var schema = Columns(connection);
        connection.Close();

        // Migrating an up-to-date file again must change nothing: the applied count and the whole
        // schema listing stay the same.
        db.Database.Migrate();

        Assert.Equal(count, db.Database.GetAppliedMigrations().Count());
        connection.Open();
        Assert.Equal(schema, Columns(connection));
        connection.Close();
    }

    [Fact]
    public void Migrate_OldFile_KeepsEntryRowsThroughTheDeviceMerge()
    {
        using var db = new VestaDb($"Data Source={path}");
        // Stops at AddDetectorTermSettings so rows can be written in the older layout, where entry
        // settings sit in a separate Entries table keyed by DeviceId.
        db.Database.Migrate("20220719131308_AddDetectorTermSettings");
        var connection = db.Database.GetDbConnection();
        connection.Open();
        // Insert returns the new rowid, which becomes the DeviceId of the linked entry row.
        var ipt = Insert(connection, "Devices", ("Type", 68));
        Insert(connection, "Entries", ("DeviceId", ipt), ("TermFire", 70));
        var ipf = Insert(connection, "Devices", ("Type", 69));
        Insert(connection, "Entries", ("DeviceId", ipf));
        connection.Close();

        db.Database.Migrate();

        // After the remaining migrations, values from Entries, such as TermFire 70, must be on the
        // device rows. Those rows load as IPTDevice and IPFDevice, and the IPF row keeps defaults.
        Assert.Equal(70, db.Devices.OfType<IPTDevice>().AsNoTracking().Single().TermFire);
        var ipfDevice = db.Devices.OfType<IPFDevice>().AsNoTracking().Single();
        Assert.Equal(default, ipfDevice.FireDetectorType);
        Assert.False(ipfDevice.IsHeating);
        // A copy from a column that does not exist would store its name as text, which reads as 0.
        connection.Open();
        using var command = connection.CreateCommand();
        // SQLite's typeof reports the storage class of each stored value, so any text left in
        // these columns is counted.
        command.CommandText = "SELECT COUNT(*) FROM Devices WHERE typeof(FireDetectorType) <> 'integer' OR typeof(IsHeating) <> 'integer'";
        Assert.Equal(0L, command.ExecuteScalar());
        connection.Close();
    }

    [Fact]
    public void Migrate_AmpcRows_LoadAsTheClassTheirTypeCreates()
    {
        using var db = new VestaDb($"Data Source={path}");
        // Stops at UnionDevice and writes an AmpcMode3 row whose DeviceTypeSettings holds the base
        // class name. After the rest of the migrations, it must load as the class CreateDevice
        // builds for that type, with TypeEntry Delay.
        db.Database.Migrate("20240317133720_UnionDevice");
        var connection = db.Database.GetDbConnection();
        connection.Open();
        Insert(connection, "Devices", ("Type", (int)EDeviceType.AmpcMode3), ("DeviceTypeSettings", nameof(Device)));
        connection.Close();

        db.Database.Migrate();

        var device = db.Devices.AsNoTracking().Single();
        Assert.IsType(DeviceTypeHelper.CreateDevice(EDeviceType.AmpcMode3).GetType(), device);
        Assert.Equal(ETypeEntry.Delay, device.TypeEntry);
    }

    [Fact]
    public void Migrate_DeviceWithoutDeviceType_Completes()
    {
        using var db = new VestaDb($"Data Source={path}");
        db.Database.Migrate("20220512072532_AddEntryInversion");
        var connection = db.Database.GetDbConnection();
        connection.Open();
        // A Devices row with only the zeros Insert adds for required columns, and no type given,
        // must not stop the later migrations. Every migration must still be applied.
        Insert(connection, "Devices");
        connection.Close();

        db.Database.Migrate();

        Assert.Equal(db.Database.GetMigrations().Count(), db.Database.GetAppliedMigrations().Count());
    }

    private static List<(string Table, string Column, string Type)> Columns(DbConnection connection)
    {
        var tables = new List<string>();
        using (var command = connection.CreateCommand())
        {
            command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name";
            using var reader = command.ExecuteReader();
            while (reader.Read())
                tables.Add(reader.GetString(0));
        }

        var columns = new List<(string, string, string)>();
        foreach (var table in tables)
        {
            using var command = connection.CreateCommand();
            command.CommandText = $"PRAGMA table_info(\"{table}\")";
            using var reader = command.ExecuteReader();
            while (reader.Read())
                columns.Add((table, reader.GetString(1), reader.GetString(2)));
        }

        return columns;
    }

    /// <summary>
    /// Inserts a row as an older program version would have: the given values, and 0 in every
    /// other NOT NULL column that has no default.
    /// </summary>
    private static long Insert(DbConnection connection, string table, params (string Column, object Value)[] values)
    {
        var columns = values.Select(v => v.Column).ToList();
        var arguments = values.Select(v => v.Value).ToList();
        using (var info = connection.CreateCommand())
        {
            info.CommandText = $"PRAGMA table_info(\"{table}\")";
            using var reader = info.ExecuteReader();
            while (reader.Read())
            {
                // Fields 3, 4 and 5 of table_info are notnull, dflt_value and pk. A column gets 0
                // only if it is NOT NULL, has no default, is not a key column and was not given by
                // the caller. Leaving key columns out lets SQLite assign the row id.
                if (reader.GetInt64(3) == 1 && reader.IsDBNull(4) && reader.GetInt64(5) == 0 && !columns.Contains(reader.GetString(1)))
                {
                    columns.Add(reader.GetString(1));
                    arguments.Add(0);
                }
            }
        }

        using var insert = connection.CreateCommand();
        // Columns and values are bound as @p0, @p1 and so on in the same order. The trailing
        // last_insert_rowid query makes ExecuteScalar return the new row's id.
        insert.CommandText = $"INSERT INTO \"{table}\" ({string.Join(", ", columns.Select(c => $"\"{c}\""))}) "
            + $"VALUES ({string.Join(", ", columns.Select((_, i) => "@p" + i))}); SELECT last_insert_rowid();";
        for (var i = 0; i < arguments.Count; i++)
        {
            var parameter = insert.CreateParameter();
            parameter.ParameterName = "@p" + i;
            parameter.Value = arguments[i];
            insert.Parameters.Add(parameter);
        }

        return (long)insert.ExecuteScalar()!;
    }
}
