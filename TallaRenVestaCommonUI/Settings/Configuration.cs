namespace TallaRen.Vesta.Common.UI.Settings;

/// <summary>A recently opened configuration database.</summary>
public class Configuration
{
    public string FullPath { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string FolderPath { get; set; } = string.Empty;
    public DateTime LastOpen { get; set; }
}
