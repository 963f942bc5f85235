namespace TallaRen.Vesta.Common.UI.Settings;

/// <summary>The "Database" section of the settings.</summary>
public class Database
{
    public string ConnectionStrings { get; set; } = string.Empty;
}
