namespace TallaRen.Vesta.Common.UI.Settings;

/// <summary>
/// The saved layout of a window's grids and panes, handed to the element views' SaveLayout and
/// RestoreSettingsControl. The first commit's files read no member of it.
/// </summary>
public class WindowSettings
{
}
