// Stand-in for the Eremex Avalonia control suite (not served by any registry): the suite's two XML namespaces.
using Avalonia.Metadata;

[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls.Common")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls.DataControl")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls.TreeList")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls.Docking")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls.Bars")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia", "Eremex.AvaloniaUI.Controls.PropertyGrid")]
[assembly: XmlnsDefinition("https://schemas.eremexcontrols.net/avalonia/editors", "Eremex.AvaloniaUI.Controls.Editors")]
