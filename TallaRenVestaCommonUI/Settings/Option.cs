using System.Data.Common;

namespace TallaRen.Vesta.Common.UI.Settings;

/// <summary>
/// The application settings kept in appsettings.json beside the executable (the property names
/// are the file's keys).
/// </summary>
public class Option
{
    /// <summary>"Dark" or "Light".</summary>
    public string Theme { get; set; } = "Light";

    public bool ShouldCollectDeviceTypesAutomatically { get; set; }

    public bool ShouldCollectDeviceNamesAutomatically { get; set; }

    /// <summary>The configuration database in use.</summary>
    public Database Database { get; set; } = new();

    /// <summary>The recently opened configuration databases.</summary>
    public List<Configuration> Configurations { get; set; } = [];

    /// <summary>The database file named by the connection string ("Data Source=path" gives path).</summary>
    public static string GetConnectionStrings(Database database)
    {
        var builder = new DbConnectionStringBuilder { ConnectionString = database.ConnectionStrings ?? string.Empty };
        return builder.TryGetValue("Data Source", out var source) ? source?.ToString() ?? string.Empty : database.ConnectionStrings ?? string.Empty;
    }
}
